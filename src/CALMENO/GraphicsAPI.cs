/*
 * Paints a two-color gradient into a rectangle by giving the native GradientFill two corner
 * vertices and one rectangle made from them. It picks the Windows CE or desktop import by platform
 * and returns the native result.
 */
using System;
using System.Drawing;

namespace CALMENO
{
	internal class GraphicsAPI
	{
		public static bool Fill(Graphics gr, Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
		{
			Win32.TRIVERTEX[] vert = new Win32.TRIVERTEX[2];
			vert[0] = new Win32.TRIVERTEX(rc.X, rc.Y, startColor);
			vert[1] = new Win32.TRIVERTEX(rc.Right, rc.Bottom, endColor);

			// Indices 0 and 1 name the top-left and bottom-right vertices in vert.
			Win32.GRADIENT_RECT[] gRect = new Win32.GRADIENT_RECT[] { new Win32.GRADIENT_RECT(0, 1) };

			IntPtr _hDC = gr.GetHdc();

			bool bResult;

			if (Environment.OSVersion.Platform == PlatformID.WinCE) {
				bResult = Win32.GradientFillCE(_hDC, vert, (uint)vert.Length, gRect, (uint)gRect.Length, (uint)fillDir);
			} else {
				bResult = Win32.GradientFillWin32(_hDC, vert, (uint)vert.Length, gRect, (uint)gRect.Length, (uint)fillDir);
			}

			// The device context is released before returning, so the Graphics is usable again
			// whatever GradientFill returned.
			gr.ReleaseHdc(_hDC);

			return bResult;
		}
	}
}
