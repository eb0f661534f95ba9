/*
 * Stand-in for the phone framework's Microsoft.WindowsCE.Forms: the LogFont that CustomPanel fills
 * for rotated text, and SystemSettings.ScreenOrientation, which keeps the angle it is set to. Setting
 * the orientation is what turns the phone's display, so a new angle prints one line and is handed
 * to every SystemState that watches DisplayRotation.
 */
using System;
using Microsoft.WindowsMobile.Status;

namespace Microsoft.WindowsCE.Forms
{
	public class LogFont
	{
		public int Height;
		public int Escapement;
		public int Orientation;
		public string FaceName;
		public LogFontCharSet CharSet;
		public LogFontPrecision OutPrecision;
		public LogFontClipPrecision ClipPrecision;
		public LogFontQuality Quality;
		public LogFontPitchAndFamily PitchAndFamily;
	}

	public enum LogFontCharSet : byte { Default = 1 }

	public enum LogFontPrecision : byte { Default = 0 }

	public enum LogFontClipPrecision : byte { Default = 0 }

	public enum LogFontQuality : byte { ClearType = 5 }

	public enum LogFontPitchAndFamily : byte { Default = 0 }

	public enum ScreenOrientation
	{
		Angle0 = 0,
		Angle90 = 90,
		Angle180 = 180,
		Angle270 = 270
	}

	public static class SystemSettings
	{
		private static ScreenOrientation orientation = ScreenOrientation.Angle0;

		public static ScreenOrientation ScreenOrientation
		{
			get { return orientation; }
			set
			{
				if (value == orientation) return;
				orientation = value;
				Console.WriteLine("phone: display rotated to {0} degrees", (int)value);
				SystemState.Notify(SystemProperty.DisplayRotation, (int)value);
			}
		}
	}
}
