// Stand-in for Unity's Vector3 and Transform, which can't be had here: position and facing, in
// Unity's convention (a positive angle about up, +y, turns forward, +z, toward right, +x).
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>Keeps position and the object's own axes in world space.</summary>
	public class Transform {
		public Vector3 position;
		public Vector3 right = Vector3.right;
		public Vector3 up = Vector3.up;
		public Vector3 forward = Vector3.forward;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + Local(translation);
		}

		/// <summary>Turns about the object's own axis by the angle in degrees.</summary>
		public void Rotate(Vector3 axis, float angle)
		{
			Vector3 k = Normalized(Local(axis));
			double a = angle * Math.PI / 180;
			right = Turn(right, k, a);
			up = Turn(up, k, a);
			forward = Turn(forward, k, a);
		}

		public void LookAt(Vector3 worldPosition)
		{
			forward = Normalized(worldPosition + position * -1);
			right = Normalized(Cross(Vector3.up, forward));
			up = Cross(forward, right);
		}

		Vector3 Local(Vector3 v)
		{
			return right * v.x + up * v.y + forward * v.z;
		}

		/// <summary>Rodrigues' rotation of v about the unit axis k.</summary>
		static Vector3 Turn(Vector3 v, Vector3 k, double a)
		{
			float dot = k.x * v.x + k.y * v.y + k.z * v.z;
			return v * (float)Math.Cos(a) + Cross(k, v) * (float)Math.Sin(a) + k * (dot * (1 - (float)Math.Cos(a)));
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		static Vector3 Normalized(Vector3 v)
		{
			return v * (1 / (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z));
		}
	}
}
