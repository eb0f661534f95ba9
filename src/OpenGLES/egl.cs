/*
 * P/Invoke of the phone's EGL library over the handle structs of Windows_CE_Displays.cs: the
 * display, config, surface and context calls that GameForm makes to draw into its window, with
 * the EGL_* values that its config list names.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLES
{
	public struct EGLNativeDisplayType
	{
		internal IntPtr Pointer;
		/// <summary>
		/// Never assigned, so it holds the zero pointer, EGL_DEFAULT_DISPLAY.
		/// </summary>
		public static readonly EGLNativeDisplayType Default;
	}

	public static class EGL
	{
		public const int EGL_DONT_CARE = -1;
		public const int EGL_WINDOW_BIT = 0x0004;
		public const int EGL_BLUE_SIZE = 0x3022;
		public const int EGL_GREEN_SIZE = 0x3023;
		public const int EGL_RED_SIZE = 0x3024;
		public const int EGL_DEPTH_SIZE = 0x3025;
		public const int EGL_STENCIL_SIZE = 0x3026;
		public const int EGL_SURFACE_TYPE = 0x3033;
		public const int EGL_NONE = 0x3038;
	}

	public static class egl
	{
		private const string Library = "libEGL";

		[DllImport(Library, EntryPoint = "eglGetDisplay")]
		public static extern EGLDisplay GetDisplay(EGLNativeDisplayType displayId);

		[DllImport(Library, EntryPoint = "eglInitialize")]
		public static extern bool Initialize(EGLDisplay display, out int major, out int minor);

		[DllImport(Library, EntryPoint = "eglChooseConfig")]
		public static extern bool ChooseConfig(EGLDisplay display, int[] attribList, [Out] EGLConfig[] configs, int configSize, out int numConfig);

		[DllImport(Library, EntryPoint = "eglCreateWindowSurface")]
		public static extern EGLSurface CreateWindowSurface(EGLDisplay display, EGLConfig config, IntPtr window, int[] attribList);

		[DllImport(Library, EntryPoint = "eglCreateContext")]
		public static extern EGLContext CreateContext(EGLDisplay display, EGLConfig config, EGLContext shareContext, int[] attribList);

		[DllImport(Library, EntryPoint = "eglMakeCurrent")]
		public static extern bool MakeCurrent(EGLDisplay display, EGLSurface draw, EGLSurface read, EGLContext context);

		[DllImport(Library, EntryPoint = "eglSwapBuffers")]
		public static extern bool SwapBuffers(EGLDisplay display, EGLSurface surface);

		[DllImport(Library, EntryPoint = "eglDestroySurface")]
		public static extern bool DestroySurface(EGLDisplay display, EGLSurface surface);

		[DllImport(Library, EntryPoint = "eglDestroyContext")]
		public static extern bool DestroyContext(EGLDisplay display, EGLContext context);

		[DllImport(Library, EntryPoint = "eglTerminate")]
		public static extern bool Terminate(EGLDisplay display);
	}
}
