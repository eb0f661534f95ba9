/*
 * Typed wrappers for native EGL handles, each holding one pointer, so a display, config, context,
 * surface or pixmap cannot be passed where another kind is expected.
 */
using System;
using System.Windows.Forms;


namespace OpenGLES
{
	unsafe public struct EGLNativePixmapType
	{
		internal IntPtr Pointer;
	};

	public unsafe struct EGLClientBuffer
	{
		internal IntPtr Pointer;
	};

	unsafe public struct EGLDisplay
	{
		internal IntPtr Pointer;
		static public readonly EGLDisplay Null = new EGLDisplay {Pointer = IntPtr.Zero };
	};

	unsafe public struct EGLConfig
	{
		internal IntPtr Pointer;
	};

	unsafe public struct EGLContext
	{
		internal IntPtr Pointer;
		/// <summary>
		/// Never assigned, so it holds the default zero pointer, the same value as EGLDisplay.Null.
		/// </summary>
		public static readonly EGLContext None;
	};


	unsafe public struct EGLSurface
	{
		internal IntPtr Pointer;
		public static readonly EGLSurface None;
	};
}
