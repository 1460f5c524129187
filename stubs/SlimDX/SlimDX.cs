// Stand-in for SlimDX (not the real library): the math types the game calls, computed for real,
// and the base of the device objects, which only keep what they are given.
using System;
using System.IO;

namespace SlimDX
{
	public struct Color4
	{
		public float Alpha, Red, Green, Blue;

		public static explicit operator Color4(System.Drawing.Color c)
		{
			return new Color4 { Alpha = c.A / 255f, Red = c.R / 255f, Green = c.G / 255f, Blue = c.B / 255f };
		}
	}

	public struct Vector3
	{
		public float X, Y, Z;

		public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
	}

	public struct Matrix
	{
		public float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;

		public static Matrix Identity { get { return new Matrix { M11 = 1, M22 = 1, M33 = 1, M44 = 1 }; } }

		public static Matrix RotationY(float angle)
		{
			float c = (float) Math.Cos(angle), s = (float) Math.Sin(angle);
			return new Matrix { M11 = c, M13 = -s, M22 = 1, M31 = s, M33 = c, M44 = 1 };
		}

		public static Matrix Translation(float x, float y, float z)
		{
			Matrix m = Identity;
			m.M41 = x; m.M42 = y; m.M43 = z;
			return m;
		}

		// Left-handed view matrix looking from eye at target.
		public static Matrix LookAtLH(Vector3 eye, Vector3 target, Vector3 up)
		{
			Vector3 z = Norm(new Vector3(target.X - eye.X, target.Y - eye.Y, target.Z - eye.Z));
			Vector3 x = Norm(Cross(up, z)), y = Cross(z, x);
			return new Matrix { M11 = x.X, M12 = y.X, M13 = z.X, M21 = x.Y, M22 = y.Y, M23 = z.Y, M31 = x.Z, M32 = y.Z, M33 = z.Z,
				M41 = -Dot(x, eye), M42 = -Dot(y, eye), M43 = -Dot(z, eye), M44 = 1 };
		}

		// Left-handed perspective projection from a vertical field of view.
		public static Matrix PerspectiveFovLH(float fov, float aspect, float znear, float zfar)
		{
			float h = 1f / (float) Math.Tan(fov / 2);
			return new Matrix { M11 = h / aspect, M22 = h, M33 = zfar / (zfar - znear), M34 = 1, M43 = -znear * zfar / (zfar - znear) };
		}

		public static unsafe Matrix operator *(Matrix a, Matrix b)
		{
			Matrix r = new Matrix();
			float* pa = &a.M11, pb = &b.M11, pr = &r.M11;
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++)
						pr[i * 4 + j] += pa[i * 4 + k] * pb[k * 4 + j];
			return r;
		}

		static float Dot(Vector3 a, Vector3 b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }
		static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X); }
		static Vector3 Norm(Vector3 v) { float l = (float) Math.Sqrt(Dot(v, v)); return new Vector3(v.X / l, v.Y / l, v.Z / l); }
	}

	public abstract class ComObject : IDisposable
	{
		public bool Disposed { get; private set; }

		public virtual void Dispose() { Disposed = true; }

		// Reads a file the way the game names it: `\` is a folder separator; a missing file throws.
		internal static void ReadFile(string fileName)
		{
			string path = fileName.Replace('\\', Path.DirectorySeparatorChar);
			if (!File.Exists(path)) throw new FileNotFoundException("File not found: " + fileName, path);
			File.ReadAllBytes(path);
		}
	}
}
