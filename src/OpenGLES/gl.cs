/*
 * P/Invoke of the phone's OpenGL ES 1.1 library for the calls that GameForm, Draw and Texture make,
 * with the GL_* values that GameForm names; All holds the values that Draw names.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenGLES
{
	/// <summary>
	/// The class is unsafe because GenTextures and MultMatrixf take raw pointers; callers pin their
	/// data with fixed for the length of the call.
	/// </summary>
	unsafe public static class gl
	{
		/// <summary>
		/// Every import below binds to this library by the gl-prefixed entry point name.
		/// </summary>
		private const string Library = "libGLES_CM";

		/// <summary>
		/// These values must equal the OpenGL ES header values, since they go unchanged to the
		/// native calls; the uint type matches the enum parameters, and Texture casts GL_LINEAR and
		/// GL_RGBA to int where the native parameter is an integer.
		/// </summary>
		public const uint GL_DEPTH_BUFFER_BIT = 0x0100;
		public const uint GL_COLOR_BUFFER_BIT = 0x4000;
		public const uint GL_GREATER = 0x0204;
		public const uint GL_LEQUAL = 0x0203;
		public const uint GL_SRC_ALPHA = 0x0302;
		public const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
		public const uint GL_CULL_FACE = 0x0B44;
		public const uint GL_DEPTH_TEST = 0x0B71;
		public const uint GL_ALPHA_TEST = 0x0BC0;
		public const uint GL_BLEND = 0x0BE2;
		public const uint GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;
		public const uint GL_TEXTURE_2D = 0x0DE1;
		public const uint GL_NICEST = 0x1102;
		public const uint GL_UNSIGNED_BYTE = 0x1401;
		public const uint GL_MODELVIEW = 0x1700;
		public const uint GL_PROJECTION = 0x1701;
		public const uint GL_RGBA = 0x1908;
		public const uint GL_SMOOTH = 0x1D01;
		public const uint GL_LINEAR = 0x2601;
		public const uint GL_TEXTURE_MAG_FILTER = 0x2800;
		public const uint GL_TEXTURE_MIN_FILTER = 0x2801;

		/// <summary>
		/// The texture unit is passed as TEXTURE0 plus the unit number.
		/// </summary>
		[DllImport(Library, EntryPoint = "glActiveTexture")]
		public static extern void ActiveTexture(uint texture);

		/// <summary>
		/// With GL_GREATER, a fragment passes only when its alpha is above the reference, which is
		/// how clear texture pixels are dropped.
		/// </summary>
		[DllImport(Library, EntryPoint = "glAlphaFunc")]
		public static extern void AlphaFunc(uint func, float reference);

		[DllImport(Library, EntryPoint = "glBindTexture")]
		public static extern void BindTexture(uint target, uint texture);

		[DllImport(Library, EntryPoint = "glBlendFunc")]
		public static extern void BlendFunc(uint sfactor, uint dfactor);

		[DllImport(Library, EntryPoint = "glClear")]
		public static extern void Clear(uint mask);

		[DllImport(Library, EntryPoint = "glClearColor")]
		public static extern void ClearColor(float red, float green, float blue, float alpha);

		/// <summary>
		/// The f-suffixed forms (ClearDepthf, Frustumf, Orthof) are the float versions that the ES
		/// 1.x common profile exports.
		/// </summary>
		[DllImport(Library, EntryPoint = "glClearDepthf")]
		public static extern void ClearDepthf(float depth);

		[DllImport(Library, EntryPoint = "glClearStencil")]
		public static extern void ClearStencil(int s);

		[DllImport(Library, EntryPoint = "glColor4f")]
		public static extern void Color4f(float red, float green, float blue, float alpha);

		[DllImport(Library, EntryPoint = "glDepthFunc")]
		public static extern void DepthFunc(uint func);

		[DllImport(Library, EntryPoint = "glDisable")]
		public static extern void Disable(uint cap);

		[DllImport(Library, EntryPoint = "glDisableClientState")]
		public static extern void DisableClientState(uint array);

		/// <summary>
		/// Draws count vertices from the enabled client arrays, starting at index first.
		/// </summary>
		[DllImport(Library, EntryPoint = "glDrawArrays")]
		public static extern void DrawArrays(uint mode, int first, int count);

		[DllImport(Library, EntryPoint = "glEnable")]
		public static extern void Enable(uint cap);

		[DllImport(Library, EntryPoint = "glEnableClientState")]
		public static extern void EnableClientState(uint array);

		[DllImport(Library, EntryPoint = "glFlush")]
		public static extern void Flush();

		[DllImport(Library, EntryPoint = "glFrustumf")]
		public static extern void Frustumf(float left, float right, float bottom, float top, float zNear, float zFar);

		/// <summary>
		/// Writes n new texture names through the pointer; Texture passes the address of its own
		/// pinned m_Name with n = 1.
		/// </summary>
		[DllImport(Library, EntryPoint = "glGenTextures")]
		public static extern void GenTextures(int n, uint* textures);

		[DllImport(Library, EntryPoint = "glHint")]
		public static extern void Hint(uint target, uint mode);

		[DllImport(Library, EntryPoint = "glLoadIdentity")]
		public static extern void LoadIdentity();

		[DllImport(Library, EntryPoint = "glMatrixMode")]
		public static extern void MatrixMode(uint mode);

		/// <summary>
		/// Multiplies the current matrix by the 16 floats at m, read in column-major order.
		/// </summary>
		[DllImport(Library, EntryPoint = "glMultMatrixf")]
		public static extern void MultMatrixf(float* m);

		[DllImport(Library, EntryPoint = "glOrthof")]
		public static extern void Orthof(float left, float right, float bottom, float top, float zNear, float zFar);

		[DllImport(Library, EntryPoint = "glPopMatrix")]
		public static extern void PopMatrix();

		[DllImport(Library, EntryPoint = "glPushMatrix")]
		public static extern void PushMatrix();

		[DllImport(Library, EntryPoint = "glShadeModel")]
		public static extern void ShadeModel(uint mode);

		[DllImport(Library, EntryPoint = "glStencilFunc")]
		public static extern void StencilFunc(uint func, int reference, uint mask);

		[DllImport(Library, EntryPoint = "glStencilOp")]
		public static extern void StencilOp(uint fail, uint zfail, uint zpass);

		/// <summary>
		/// The pointer is stored and read only when DrawArrays runs, so the array must stay pinned
		/// until the draw is done.
		/// </summary>
		[DllImport(Library, EntryPoint = "glTexCoordPointer")]
		public static extern void TexCoordPointer(int size, uint type, int stride, IntPtr pointer);

		/// <summary>
		/// The pixel data is read during the call, so the fixed block in Texture only needs to
		/// cover this call.
		/// </summary>
		[DllImport(Library, EntryPoint = "glTexImage2D")]
		public static extern void TexImage2D(uint target, int level, int internalformat, int width, int height, int border, uint format, uint type, IntPtr pixels);

		[DllImport(Library, EntryPoint = "glTexParameteri")]
		public static extern void TexParameteri(uint target, uint pname, int param);

		[DllImport(Library, EntryPoint = "glTranslatef")]
		public static extern void Translatef(float x, float y, float z);

		[DllImport(Library, EntryPoint = "glVertexPointer")]
		public static extern void VertexPointer(int size, uint type, int stride, IntPtr pointer);

		[DllImport(Library, EntryPoint = "glViewport")]
		public static extern void Viewport(int x, int y, int width, int height);
	}

	/// <summary>
	/// Values that also appear as gl constants, such as BLEND and TEXTURE_2D, must keep the same
	/// numbers in both places.
	/// </summary>
	public enum All
	{
		ZERO = 0,
		LINES = 0x0001,
		TRIANGLE_STRIP = 0x0005,
		EQUAL = 0x0202,
		SRC_ALPHA = 0x0302,
		ONE_MINUS_SRC_ALPHA = 0x0303,
		LIGHTING = 0x0B50,
		DEPTH_TEST = 0x0B71,
		STENCIL_TEST = 0x0B90,
		BLEND = 0x0BE2,
		TEXTURE_2D = 0x0DE1,
		FLOAT = 0x1406,
		KEEP = 0x1E00,
		VERTEX_ARRAY = 0x8074,
		TEXTURE_COORD_ARRAY = 0x8078,
		TEXTURE0 = 0x84C0,
	}
}
