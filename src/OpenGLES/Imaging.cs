/*
 * The imaging library's declarations that IImage and WICTypes name: the bitmap image interface,
 * the image information block, the destination rectangle and the pixel format number. Nothing
 * calls into them.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLES
{
	[Guid("327ABDAA-072B-11D3-9D7B-0000F81EF32E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	public interface IBitmapImage
	{
	}

	public enum PixelFormatID
	{
		PixelFormatDontCare = 0
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct ImageInfo
	{
		public Guid RawDataFormat;
		public PixelFormatID PixelFormat;
		public uint Width;
		public uint Height;
		public uint TileWidth;
		public uint TileHeight;
		public double Xdpi;
		public double Ydpi;
		public uint Flags;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
