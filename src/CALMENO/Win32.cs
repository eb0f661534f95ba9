/*
 * Native declarations for GraphicsAPI.Fill: the gradient vertex and rectangle structures and
 * GradientFill from the phone's coredll and from the desktop's msimg32.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CALMENO
{
	internal static class Win32
	{
		/// <summary>
		/// Colour channels are 16-bit, so each 8-bit channel goes into the high byte.
		/// </summary>
		public struct TRIVERTEX
		{
			public int x;
			public int y;
			public ushort Red;
			public ushort Green;
			public ushort Blue;
			public ushort Alpha;

			public TRIVERTEX(int x, int y, Color color)
			{
				this.x = x;
				this.y = y;
				Red = (ushort)(color.R << 8);
				Green = (ushort)(color.G << 8);
				Blue = (ushort)(color.B << 8);
				Alpha = (ushort)(color.A << 8);
			}
		}

		public struct GRADIENT_RECT
		{
			public uint UpperLeft;
			public uint LowerRight;

			public GRADIENT_RECT(uint upperLeft, uint lowerRight)
			{
				UpperLeft = upperLeft;
				LowerRight = lowerRight;
			}
		}

		[DllImport("coredll.dll", EntryPoint = "GradientFill")]
		public static extern bool GradientFillCE(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		[DllImport("msimg32.dll", EntryPoint = "GradientFill")]
		public static extern bool GradientFillWin32(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex, GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
	}
}
