// Stand-in for the Unity engine's math types: Vector2, Vector3, Quaternion (kept as Euler angles,
// as nothing here rotates) and Mathf.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0f);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3 (0f, 0f, 0f);
		public static readonly Vector3 forward = new Vector3 (0f, 0f, 1f);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt (Dot (this, this)); }
		}

		public Vector3 normalized
		{
			get { return magnitude > 1e-5f ? this / magnitude : zero; }
		}

		public static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 v, float d)
		{
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}

		public static Vector3 operator / (Vector3 v, float d)
		{
			return new Vector3 (v.x / d, v.y / d, v.z / d);
		}
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler)
		{
			// Only stores the angles as given, unlike Unity, which converts to a rotation and
			// reads eulerAngles back in 0 to 360.
			return new Quaternion { eulerAngles = euler };
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		/// <summary>
		/// 1 for zero or more, else -1.
		/// </summary>
		public static float Sign (float f)
		{
			return f >= 0f ? 1f : -1f;
		}

		public static float Repeat (float t, float length)
		{
			// No clamp to 0 to length here, unlike Unity's Repeat, which clamps.
			return t - (float)Math.Floor (t / length) * length;
		}
	}
}
