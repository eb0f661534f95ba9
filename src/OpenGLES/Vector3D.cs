/*
 * A three-component vector with the math that Draw.getNormal needs: difference, cross product and
 * scaling to unit length.
 */
using System;

namespace OpenGLES
{
	public struct Vector3D
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3D(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public static Vector3D operator -(Vector3D a, Vector3D b)
		{
			return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		}

		public static Vector3D CrossProduct(Vector3D a, Vector3D b)
		{
			return new Vector3D(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
		}

		/// <summary>
		/// Returns this vector divided by its length; a zero vector gives NaN components.
		/// </summary>
		public Vector3D Normalize()
		{
			float length = (float)Math.Sqrt(X * X + Y * Y + Z * Z);
			return new Vector3D(X / length, Y / length, Z / length);
		}
	}
}
