// Stand-in for the Unity engine, which is not here and is not rebuilt: its value types and maths
// (left-handed axes, angles in degrees, rotations applied z, then x, then y). See README.md.
using System;
using Numerics = System.Numerics;

namespace UnityEngine {

	/// <summary>
	/// No == or != is defined here, unlike Unity, whose Vector3 equality allows a tiny tolerance.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		/// <summary>
		/// Any index but 0 or 1 gives z and there is no setter, unlike Unity, which throws on an
		/// index outside 0 to 2 and lets a component be set.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return Normalize (this); } }

		public static Vector3 Normalize (Vector3 v) {
			float m = v.magnitude;
			return m > 1e-5f ? v / m : zero;
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static float Dot (Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			return d.magnitude <= maxDistanceDelta ? target : current + d / d.magnitude * maxDistanceDelta;
		}

		public static Vector3 Scale (Vector3 a, Vector3 b) {
			return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
	}

	public struct Quaternion {
		const float Radians = (float)(Math.PI / 180);
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		Numerics.Quaternion value { get { return new Numerics.Quaternion (x, y, z, w); } }

		static Quaternion From (Numerics.Quaternion q) {
			return new Quaternion (q.X, q.Y, q.Z, q.W);
		}

		public static Quaternion Euler (float x, float y, float z) {
			return From (Numerics.Quaternion.CreateFromYawPitchRoll (y * Radians, x * Radians, z * Radians));
		}

		public static Quaternion Euler (Vector3 euler) {
			return Euler (euler.x, euler.y, euler.z);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return From (Numerics.Quaternion.Slerp (a.value, b.value, Mathf.Clamp (t, 0, 1)));
		}

		public static Quaternion Inverse (Quaternion q) {
			return From (Numerics.Quaternion.Inverse (q.value));
		}

		/// <summary>
		/// The rotation whose z axis points along forward and whose y axis leans toward up.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 up) {
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross (up, f).normalized;
			if (f.magnitude == 0 || r.magnitude == 0)
				return identity;
			Vector3 u = Vector3.Cross (f, r);
			return From (Numerics.Quaternion.CreateFromRotationMatrix (new Numerics.Matrix4x4 (r.x, r.y, r.z, 0, u.x, u.y, u.z, 0, f.x, f.y, f.z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion LookRotation (Vector3 forward) {
			return LookRotation (forward, Vector3.up);
		}

		public Vector3 eulerAngles {
			get {
				float ex = (float)Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1));
				float ey = (float)Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float ez = (float)Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (float radians) {
			float d = radians / Radians % 360;
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return From (a.value * b.value);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Numerics.Vector3 r = Numerics.Vector3.Transform (new Numerics.Vector3 (v.x, v.y, v.z), q.value);
			return new Vector3 (r.X, r.Y, r.Z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color (float r, float g, float b) : this (r, g, b, 1) {
		}

		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color blue { get { return new Color (0, 0, 1); } }
		public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f); } }

		/// <summary>
		/// Channels must match exactly, unlike Unity, whose Color equality allows a tiny tolerance.
		/// </summary>
		public static bool operator == (Color p, Color q) {
			return p.r == q.r && p.g == q.g && p.b == q.b && p.a == q.a;
		}

		public static bool operator != (Color p, Color q) {
			return !(p == q);
		}

		public override bool Equals (object o) {
			return o is Color c && c == this;
		}

		public override int GetHashCode () {
			return HashCode.Combine (r, g, b, a);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public bool IntersectRay (Ray ray) {
			float distance;
			return IntersectRay (ray, out distance);
		}

		/// <summary>
		/// Slab test of the ray against this box; distance is where the ray enters it.
		/// </summary>
		public bool IntersectRay (Ray ray, out float distance) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float o = ray.origin[i], d = ray.direction[i];
				float min = center[i] - Math.Abs (size[i]) / 2, max = center[i] + Math.Abs (size[i]) / 2;
				if (d == 0) {
					if (o < min || o > max)
						far = float.NegativeInfinity;
				} else {
					near = Math.Max (near, Math.Min ((min - o) / d, (max - o) / d));
					far = Math.Min (far, Math.Max ((min - o) / d, (max - o) / d));
				}
			}
			distance = Math.Max (near, 0);
			return near <= far && far >= 0;
		}
	}

	public static class Mathf {
		public static int Min (int a, int b) { return Math.Min (a, b); }
		public static float Min (float a, float b) { return Math.Min (a, b); }
		public static int Max (int a, int b) { return Math.Max (a, b); }
		public static float Max (float a, float b) { return Math.Max (a, b); }
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Floor (float f) { return (float)Math.Floor (f); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }

		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		// Halves round to the even neighbour, as in Unity.
		public static float Round (float f) {
			return (float)Math.Round (f, MidpointRounding.ToEven);
		}
	}

	public static class Random {
		static System.Random numbers = new System.Random ();

		/// <summary>
		/// An int from min up to but not including max.
		/// </summary>
		public static int Range (int min, int max) {
			return min < max ? numbers.Next (min, max) : min;
		}

		public static float Range (float min, float max) {
			// NextDouble stays below 1, so max itself is never returned, unlike Unity, whose float
			// Range includes max.
			return min + (float)numbers.NextDouble () * (max - min);
		}
	}
}
