/*
 * A panel that draws, in order, a background bitmap scaled to its width and centered, then rotated
 * text on Windows CE only, then an optional white border. The background can be made transparent
 * by its top-left pixel. Each property setter invalidates the panel so the next OnPaint shows the
 * change, and setting Background rescales the bitmap first. The rotated font is built on the first
 * paint that needs it and then kept in rotatedFont until TextFont or RotationAngle changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.WindowsCE.Forms;
using System.Drawing.Imaging;

namespace CALMENO
{
	public class CustomPanel : Panel
	{
		private string m_StringToDraw = "";
		private Font m_Font = new Font("Arial",12,FontStyle.Regular);
		private Color m_ForeColor = Color.White;
		private Bitmap m_Background;
		private ColorMap[] m_ColorMaps;
		private bool m_border;
		private int m_RotationAngle;
		private Font rotatedFont;
		private IContainer components;

		public Bitmap Background
		{
			get { return m_Background; }
			set
			{
				m_Background = value;
				ResizeImage();
				Invalidate();
			}
		}

		public bool DrawBorder
		{
			get { return m_border; }
			set
			{
				m_border = value;
				Invalidate();
			}
		}


		public bool Transparent
		{
			get;
			set;
		}

		public CustomPanel()
		{
			InitializeComponent();
		}

		public string TextToDraw
		{
			get { return m_StringToDraw; }
			set
			{
				m_StringToDraw = value;
				Invalidate();
			}
		}

		public Font TextFont
		{
			get { return m_Font; }
			set
			{
				m_Font = value;
				if (rotatedFont != null) { rotatedFont.Dispose(); rotatedFont = null; }
				Invalidate();
			}
		}

		public Color TextColor
		{
			get { return m_ForeColor; }
			set
			{
				m_ForeColor = value;
				Invalidate();
			}
		}

		public int RotationAngle
		{
			get { return m_RotationAngle; }
			set
			{
				m_RotationAngle = value;
				if (rotatedFont != null) { rotatedFont.Dispose(); rotatedFont = null; }
				Invalidate();
			}
		}


		/// <summary>
		/// Left empty so no default background erase happens; OnPaint clears to BackColor itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		private void ResizeImage()
		{
			if (Background == null) return;

			// Scales to the panel width and keeps the aspect ratio: a 480x640 bitmap on a 240-wide
			// panel gives a ratio of 0.5 and becomes 240x320.
			if (Background.Width != Width)
			{
				double ratio = (double)Width / Background.Width;

				Bitmap resized = new Bitmap((int)(Background.Width * ratio), (int)(Background.Height * ratio));

				using (Graphics gr = Graphics.FromImage(resized))
				{
					gr.DrawImage(Background, new Rectangle(0, 0, resized.Width, resized.Height),
									  new Rectangle(0, 0, Background.Width, Background.Height),
									  GraphicsUnit.Pixel);
					gr.Dispose();
				}

				Background.Dispose();

				// Each assignment goes back through the setter, so ResizeImage runs again. On null
				// it returns at once; on the copy it rescales only if the width still differs.
				Background = null;

				Background = new Bitmap(resized);
				resized.Dispose();
			}
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			ImageAttributes picAttr = new ImageAttributes();

			// The top-left pixel is both the low and high bound, so only pixels of exactly that
			// color are left undrawn.
			if (Transparent && Background != null) { picAttr.SetColorKey(Background.GetPixel(0, 0), Background.GetPixel(0, 0)); }

			e.Graphics.Clear(BackColor);

			// Centered by halving the spare space on each axis; a bitmap taller than the panel
			// gets a negative offset and is cropped equally at top and bottom.
			if (Background != null) e.Graphics.DrawImage(Background, new Rectangle((Width - Background.Width) / 2,
							   (Height - Background.Height) / 2,
								Background.Width, Background.Height),
								0, 0, Background.Width, Background.Height, GraphicsUnit.Pixel, picAttr);

			if (Environment.OSVersion.Platform == PlatformID.WinCE && m_StringToDraw != "")
			{
				if (rotatedFont == null) { rotatedFont = CreateRotatedFont(TextFont.Name); }

				SolidBrush sb = new SolidBrush(TextColor);
				SizeF textSize = e.Graphics.MeasureString(m_StringToDraw, rotatedFont);
				// The measured width and height are swapped to match text turned a quarter turn.
				// For a 240x320 panel and text measuring 100x20, x = (240-20)/2 = 110 and y =
				// 320-(320-100)/2 = 210.
				StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
				e.Graphics.DrawString(m_StringToDraw, rotatedFont, sb, ((Width - textSize.Height) / 2),
																									Height - ((Height - textSize.Width) / 2),
																									format);
				format.Dispose();
				sb.Dispose();
			}

			if (DrawBorder)
			{
				using (Pen borderPen = new Pen(Color.White, 5))
					e.Graphics.DrawRectangle(borderPen, ClientRectangle);
			}

			picAttr.Dispose();
		}

		private Font CreateRotatedFont(string fontname)
		{
			Graphics gr = CreateGraphics();
			int dpiYOrg = (int)gr.DpiY;
			
			LogFont logFont = new LogFont();
			// dpiYOrg is the same DpiY truncated, so for whole-number DPI the factor is 1 and a
			// 12-point font gives Height -12; a negative LOGFONT height asks for character height.
			logFont.Height = (int)(-TextFont.Size*gr.DpiY / dpiYOrg);
			// Escapement is in tenths of a degree, so 90 becomes 900; Orientation matches it so
			// the glyphs turn with the baseline.
			logFont.Escapement = m_RotationAngle*10;
			logFont.Orientation = logFont.Escapement;
			logFont.FaceName = fontname;
			logFont.CharSet = LogFontCharSet.Default;
			logFont.OutPrecision = LogFontPrecision.Default;
			logFont.ClipPrecision = LogFontClipPrecision.Default;
			logFont.Quality = LogFontQuality.ClearType;
			logFont.PitchAndFamily = LogFontPitchAndFamily.Default;

			gr.Dispose();

			//Create a font and return it.
			return Font.FromLogFont(logFont);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
