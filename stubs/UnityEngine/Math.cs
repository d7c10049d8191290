// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
using System;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// Mathf, vectors and the rect and matrix pair rest on System.Math and LINQ.
	/// </summary>
	public static class Mathf {
		public static int Clamp(int value, int min, int max) {
			return Math.Min(Math.Max(value, min), max);
		}

		public static float Clamp(float value, float min, float max) {
			return Math.Min(Math.Max(value, min), max);
		}

		public static float Abs(float f) {
			return Math.Abs(f);
		}

		public static int RoundToInt(float f) {
			return (int)Math.Round(f);
		}

		public static float Pow(float f, float p) {
			return (float)Math.Pow(f, p);
		}

		/// <summary>
		/// With no values LINQ's Min throws, where Unity's returns 0.
		/// </summary>
		public static float Min(params float[] values) {
			return values.Min();
		}

		/// <summary>
		/// Likewise Max throws on no values.
		/// </summary>
		public static float Max(params float[] values) {
			return values.Max();
		}
	}

	public struct Vector3 {
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		// t is clamped to 0..1.
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion { w = 1 };
		public float x, y, z, w;
	}

	// Holds only the two rows that GUI reads: x and y of a transformed point.
	public struct Matrix4x4 {
		private float[] rows;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) {
			return new Matrix4x4 { rows = new float[] {
				(1 - 2 * (q.y * q.y + q.z * q.z)) * s.x, 2 * (q.x * q.y - q.z * q.w) * s.y, 2 * (q.x * q.z + q.y * q.w) * s.z, pos.x,
				2 * (q.x * q.y + q.z * q.w) * s.x, (1 - 2 * (q.x * q.x + q.z * q.z)) * s.y, 2 * (q.y * q.z - q.x * q.w) * s.z, pos.y } };
		}

		internal float X(float x, float y) {
			return rows[0] * x + rows[1] * y + rows[3];
		}

		internal float Y(float x, float y) {
			return rows[4] * x + rows[5] * y + rows[7];
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
