/*
 * A GL texture made from an image stream: LoadStream decodes the image with System.Drawing and
 * uploads its pixels, top row first, as RGBA bytes under a new texture name, which Draw binds.
 */
using System;
using System.Drawing;
using System.IO;

namespace OpenGLES
{
	public class Texture
	{
		private uint m_Name;

		public uint Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// transparent decides the alpha: true keeps the image's own alpha, so the alpha test set in
		/// InitializeOpenGL drops its clear pixels; false uploads every pixel opaque.
		/// </summary>
		unsafe public static Texture LoadStream(Stream stream, bool transparent)
		{
			Texture texture = new Texture();

			using (Bitmap bitmap = new Bitmap(stream))
			{
				byte[] pixels = new byte[bitmap.Width * bitmap.Height * 4];
				int k = 0;

				for (int y = 0; y < bitmap.Height; y++)
				{
					for (int x = 0; x < bitmap.Width; x++)
					{
						Color color = bitmap.GetPixel(x, y);
						pixels[k++] = color.R;
						pixels[k++] = color.G;
						pixels[k++] = color.B;
						pixels[k++] = transparent ? color.A : (byte)255;
					}
				}

				fixed (uint* pName = &texture.m_Name)
					gl.GenTextures(1, pName);

				gl.BindTexture(gl.GL_TEXTURE_2D, texture.Name);
				gl.TexParameteri(gl.GL_TEXTURE_2D, gl.GL_TEXTURE_MIN_FILTER, (int)gl.GL_LINEAR);
				gl.TexParameteri(gl.GL_TEXTURE_2D, gl.GL_TEXTURE_MAG_FILTER, (int)gl.GL_LINEAR);

				fixed (byte* pPixels = pixels)
					gl.TexImage2D(gl.GL_TEXTURE_2D, 0, (int)gl.GL_RGBA, bitmap.Width, bitmap.Height, 0, gl.GL_RGBA, gl.GL_UNSIGNED_BYTE, (IntPtr)pPixels);
			}

			return texture;
		}
	}
}
