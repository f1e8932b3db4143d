// Stand-in of the Unity engine for running these scripts outside Unity: vectors, colours and the
// math helpers that the scripts call.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		/// <summary>Moves at most maxDistanceDelta toward target and lands exactly on it.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta || distance == 0 ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion
	{
		/// <summary>
		/// This struct has no fields. In Unity, identity is (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	/// <summary>Components are never clamped, as in Unity.</summary>
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);

		public static Color operator +(Color p, Color q) => new Color(p.r + q.r, p.g + q.g, p.b + q.b, p.a + q.a);
		public static Color operator -(Color p, Color q) => new Color(p.r - q.r, p.g - q.g, p.b - q.b, p.a - q.a);
		public static Color operator *(Color p, float d) => new Color(p.r * d, p.g * d, p.b * d, p.a * d);

		public override string ToString() => FormattableString.Invariant($"({r:F2}, {g:F2}, {b:F2}, {a:F2})");
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>min included, max left out.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}
}
