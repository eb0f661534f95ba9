/*
 * Static helpers for OpenGL ES fixed-function drawing: quads as four-vertex triangle strips,
 * optionally textured, plus lines, a look-at view matrix, plane equations, shadow projection
 * matrices and a stencil-based shadow mode. Each draw call enables the client arrays it needs,
 * pins the managed arrays while OpenGL reads them, draws, then disables the arrays and texturing
 * again and flushes. So every call leaves that state off for the next one. shadowMode and
 * restoreBasicMode must bracket any shadow drawing.
 */
using System;
using OpenGLES;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace NightStand
{
	public class Draw
	{
		/// <summary>
		/// Four (s,t) pairs, one per strip vertex in the order the vertices are passed; the tables
		/// differ only in which image corner lands on which vertex, which flips or turns the
		/// texture.
		/// </summary>
		public static readonly float[] TexCoords = new float[]{
			0.0f,1.0f,
			1.0f,1.0f,
			0.0f,0.0f,
			1.0f,0.0f
			};

		public static readonly float[] TexCoords2 = new float[]{
			1.0f,1.0f,
			1.0f,0.0f,
			0.0f,0.0f,
			0.0f,1.0f
			};

		public static readonly float[] TexCoordsH = new float[]{
			0.0f,0.0f,
			0.0f,1.0f,
			1.0f,0.0f,
			1.0f,1.0f
			};

		public static readonly float[] TexCoordsV = new float[]{
			1.0f,0.0f,
			1.0f,1.0f,
			0.0f,0.0f,
			0.0f,1.0f
			};

		public static readonly float[] TexCoords3 = new float[]{
			0.0f,0.0f,
			1.0f,0.0f,
			1.0f,1.0f,
			0.0f,1.0f
			};


		/// <summary>
		/// Packs the four corners in argument order into one array and hands it to the array
		/// overload, which reads three floats per vertex from its twelve.
		/// </summary>
		public static void Rectangle(float x1, float y1, float z1, 
									 float x2, float y2, float z2, 
									 float x3, float y3, float z3,
									 float x4, float y4, float z4, 
									 Texture texture, float[] textureCoords)
		{
			float[] square = new float[12];
			int k = 0;

			square[k++] = x1;
			square[k++] = y1;
			square[k++] = z1;
			square[k++] = x2;
			square[k++] = y2;
			square[k++] = z2;
			square[k++] = x3;
			square[k++] = y3;
			square[k++] = z3;
			square[k++] = x4;
			square[k++] = y4;
			square[k++] = z4;

			Rectangle(square, texture, textureCoords);
		}

		/// <summary>
		/// Draws one segment from the first four floats, read as x1,y1,x2,y2; texturing is turned
		/// off so the current color shows.
		/// </summary>
		unsafe public static void Line(float[] line)
		{

			gl.Disable((int)All.TEXTURE_2D);

			gl.EnableClientState((uint)All.VERTEX_ARRAY);

			fixed (float* pl = line)
			{
				gl.VertexPointer(2, (uint)All.FLOAT, 0, (IntPtr)pl);
				gl.DrawArrays((uint)All.LINES, 0, 2);
			}
			gl.DisableClientState((uint)All.VERTEX_ARRAY);
			gl.Flush();
		}

		/// <summary>
		/// Fills a quad from eight floats, two per vertex in strip order; corners given as
		/// bottom-left, bottom-right, top-left, top-right make two triangles that cover the
		/// rectangle.
		/// </summary>
		unsafe public static void ColorRectangle(float[] square)
		{

			gl.Disable((int)All.TEXTURE_2D);

			gl.EnableClientState((uint)All.VERTEX_ARRAY);

			fixed (float* psquare = square)
			{
				gl.VertexPointer(2, (uint)All.FLOAT, 0, (IntPtr)psquare);
				gl.DrawArrays((uint)All.TRIANGLE_STRIP, 0, 4);
			}
			gl.DisableClientState((uint)All.VERTEX_ARRAY);
			gl.Flush();
		}

		unsafe public static void Rectangle(float[] square, Texture texture, float[] textureCoords)
		{
			gl.Enable((int)All.TEXTURE_2D);

			gl.ActiveTexture((uint)All.TEXTURE0);

			// Binds on texture unit 0; texture.Name is used as the OpenGL texture name.
			gl.BindTexture((int)All.TEXTURE_2D, texture.Name);

			gl.EnableClientState((uint)All.TEXTURE_COORD_ARRAY);
			gl.EnableClientState((uint)All.VERTEX_ARRAY);

			// Both arrays stay pinned only inside this block, so DrawArrays must run here; outside
			// it the collector may move them and the pointers passed to OpenGL would be stale.
			fixed (float* ptexture =textureCoords,psquare = square)
			{
				gl.VertexPointer(square.Length / 4, (uint)All.FLOAT, 0, (IntPtr)psquare);
				gl.TexCoordPointer(2, (uint)All.FLOAT, 0, (IntPtr)ptexture);
				gl.DrawArrays((uint)All.TRIANGLE_STRIP, 0, 4);
			}

			gl.DisableClientState((uint)All.TEXTURE_COORD_ARRAY);
			gl.DisableClientState((uint)All.VERTEX_ARRAY);
			gl.Disable((int)All.TEXTURE_2D);
			gl.Flush();

		}

		/// <summary>
		/// Returns the normalized cross product of (v1 - v2) and (v3 - v2); the parameters are
		/// listed v3, v2, v1, so their winding decides which side the normal faces.
		/// </summary>
		public static Vector3D getNormal(Vector3D v3, Vector3D v2, Vector3D v1)
		{
			Vector3D s1 = v1 - v2;
			Vector3D s2 = v3 - v2;

			Vector3D res = Vector3D.CrossProduct(s1, s2);
			res = res.Normalize();

			return res;
		}

		/// <summary>
		/// Writes the cross product into res, which needs at least three elements; for (1,0,0) and
		/// (0,1,0) it gives res = (0,0,1).
		/// </summary>
		private static void CrossProd(float x1, float y1, float z1, 
									  float x2, float y2, float z2, float[] res)
		{	
			res[0] = y1*z2 - y2*z1;	
			res[1] = x2*z1 - x1*z2;
			res[2] = x1*y2 - x2*y1;	
		}

		/// <summary>
		/// Builds a view transform from a normalized forward vector, side = forward x up normalized
		/// and a recomputed up = side x forward, then multiplies it onto the current matrix and
		/// translates by -eye.
		/// </summary>
		unsafe public static void GluLookAt(float eyeX, float eyeY, float eyeZ,	
											float lookAtX, float lookAtY,float lookAtZ,	
											float upX, float upY, float upZ)	
		{		
			float[] forward = new float[3], side = new float[3], up = new float[3];
		
			forward[0] = lookAtX - eyeX;
			forward[1] = lookAtY - eyeY;	
			forward[2] = lookAtZ - eyeZ;
	
			float forwardLength = (float)Math.Sqrt(forward[0]*forward[0] + forward[1]*forward[1] + forward[2]*forward[2]);
			float upLength = (float)Math.Sqrt(upX*upX + upY*upY + upZ*upZ);

			// A zero-length forward or up vector is left as is rather than divided by zero; an eye
			// equal to lookAt leaves forward all zeros.
			if (forwardLength != 0)
			{
				forward[0] = forward[0]/ forwardLength;	
				forward[1] = forward[1]/ forwardLength;
				forward[2] = forward[2]/ forwardLength;	
			}

			if (upLength != 0)
			{
				upX /= upLength;
				upY /= upLength;
				upZ /= upLength;
			}

			CrossProd(forward[0],forward[1],forward[2],upX,upY,upZ,side);	
			float sideLength = (float)Math.Sqrt(side[0]*side[0] + side[1]*side[1] + side[2]*side[2]);
			if (sideLength != 0)
			{
				side[0] = side[0]/ sideLength;
				side[1] = side[1]/ sideLength;
				side[2] = side[2]/ sideLength;
			}
			CrossProd(side[0],side[1],side[2],forward[0],forward[1],forward[2],up);
	
			// OpenGL reads this column-major, so each literal row is one column and the rotation's
			// rows are side, up and -forward.
			float[] m = new float[16] {
						side[0], up[0], -forward[0], 0,
						side[1], up[1], -forward[1], 0,
						side[2], up[2], -forward[2], 0,
							  0,     0,           0, 1
			};


			fixed (float* pm = m)
			gl.MultMatrixf(pm);
			
			// The translation multiplies in after the rotation, so it moves vertices first and
			// puts the eye at the origin.
			gl.Translatef(-eyeX, -eyeY,-eyeZ);
		}

		/// <summary>
		/// Reads the first nine floats as three xyz points.
		/// </summary>
		public static float[] CalculatePlane(float[] points)
		{

			float[] p1 = new float[3];
			float[] p2 = new float[3];
			float[] p3 = new float[3];

			p1[0] = points[0]; 
			p1[1] = points[1]; 
			p1[2] = points[2]; 
			p2[0] = points[3]; 
			p2[1] = points[4]; 
			p2[2] = points[5]; 
			p3[0] = points[6]; 
			p3[1] = points[7]; 
			p3[2] = points[8]; 

			return calculatePlane(p1, p2, p3);

		}

		/// <summary>
		/// a, b and c are the components of (p2-p1) x (p3-p1), and d makes
		/// p1 satisfy ax+by+cz+d=0. For p1=(0,0,0), p2=(1,0,0) and p3=(0,1,0) it returns (0,0,1,0).
		/// </summary>
		public static float[] calculatePlane(float[]  p1, float[]  p2, float[]  p3){
			float[] q = new float[4];
			q[0]= (p2[1] - p1[1])*(p3[2] - p1[2]) - (p2[2] - p1[2])*(p3[1] - p1[1]);
			q[1]= (p2[2] - p1[2])*(p3[0] - p1[0]) - (p2[0] - p1[0])*(p3[2] - p1[2]);
			q[2]= (p2[0] - p1[0])*(p3[1] - p1[1]) - (p2[1] - p1[1])*(p3[0] - p1[0]);
			q[3]= -(q[0]*p1[0]+q[1]*p1[1]+q[2]*p1[2]);
			return q;
		}	

		/// <summary>
		/// Builds the planar projection n*I - L*P^T, column-major, where n is the dot of the plane
		/// with the homogeneous light; a light_pos[3] of 0 treats the light as directional and 1 as
		/// a point.
		/// </summary>
		public static float[] ShadowMatrix(float[] plane, float[] light_pos){
		
			float[] q = new float[16];

			float n = plane[0] * light_pos[0] + plane[1] * light_pos[1] + plane[2] * 
						light_pos[2] + plane[3] * light_pos[3];

			q[0] = n - light_pos[0] * plane[0];
			q[4] = -light_pos[0] * plane[1];
			q[8] = -light_pos[0] * plane[2];
			q[12] = -light_pos[0] * plane[3];

			q[1] = -light_pos[1] * plane[0];
			q[5] = n - light_pos[1] * plane[1];
			q[9] = -light_pos[1] * plane[2];
			q[13] = -light_pos[1] * plane[3];

			q[2] = -light_pos[2] * plane[0];
			q[6] = -light_pos[2] * plane[1];
			q[10] = n - light_pos[2] * plane[2];
			q[14] = -light_pos[2] * plane[3];

			q[3] = -light_pos[3] * plane[0];
			q[7] = -light_pos[3] * plane[1];
			q[11] = -light_pos[3] * plane[2];
			q[15] = n - light_pos[3] * plane[3];

			return q;
		}

		/// <summary>
		/// Draws only where the stencil equals type_of_plane, and the pass op ZERO clears those
		/// stencil values, so overlapping shadow triangles darken a pixel once. Blending black at
		/// alpha 0.5 halves the brightness beneath. Depth testing is off so the shadow is not
		/// rejected against the surface it lies on.
		/// </summary>
		public static void shadowMode(int type_of_plane){
			gl.Disable((uint)All.DEPTH_TEST);
			gl.Enable((uint)All.STENCIL_TEST);
			gl.StencilFunc((uint)All.EQUAL, type_of_plane, 0xffff);
			gl.StencilOp((uint)All.KEEP, (uint)All.KEEP, (uint)All.ZERO);
			gl.Enable((uint)All.BLEND);
			gl.BlendFunc((uint)All.SRC_ALPHA, (uint)All.ONE_MINUS_SRC_ALPHA);
			
			gl.Disable((uint)All.LIGHTING);
			gl.Color4f(0.0f, 0.0f, 0.0f, 0.5f);

		}

		/// <summary>
		/// Undoes shadowMode except the color, which stays translucent black until it is set again.
		/// </summary>
		public static void restoreBasicMode(){

			gl.Disable((uint)All.BLEND);
			gl.Disable((uint)All.STENCIL_TEST);
			gl.Enable((uint)All.DEPTH_TEST);

			gl.Enable((uint)All.LIGHTING);

		}


		/// <summary>
		/// Multiplies the modelview by a projection from lightPos onto the plane through ep with
		/// the given normal. a is normal·light and b is normal·ep - a. The bottom row (normal, -a)
		/// produces the perspective divide.
		/// </summary>
		unsafe public static void ShadowProjection(float[] lightPos, float[] ep, float[] normal)
		{
			float a,b;
			float[] m = new float[16];

			a = normal[0] * lightPos[0] + normal[1] * lightPos[1] + normal[2] * lightPos[2];
			b = ep[0] * normal[0] + ep[1] * normal[1] + ep[2] * normal[2] - a;

			m[0] = lightPos[0] * normal[0] + b;
			m[4] = normal[1] * lightPos[0];
			m[8] = normal[2] * lightPos[0];
			m[12] = -lightPos[0] * b - lightPos[0] * a;

			m[1] = normal[0] * lightPos[1];
			m[5] = lightPos[1] * normal[1] + b;
			m[9] = normal[2] * lightPos[1];
			m[13] = -lightPos[1] * b - lightPos[1] * a;

			m[2] = normal[0] * lightPos[2];
			m[6] = normal[1] * lightPos[2];
			m[10] = lightPos[2] * normal[2] + b;
			m[14] = -lightPos[2] * b - lightPos[2] * a;

			m[3] = normal[0];
			m[7] = normal[1];
			m[11] = normal[2];
			m[15] = -a;
			//multiply current ModelViewMatrix by m
			fixed (float* pm = m)
				gl.MultMatrixf(pm);

		}

	}
}
