// A stand-in for the Unity engine: vectors, rotations, rectangles and random numbers.
using System;
using System.Globalization;
using System.Linq;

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

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return System.Numerics.Vector3.Distance(new System.Numerics.Vector3(a.x, a.y, a.z), new System.Numerics.Vector3(b.x, b.y, b.z));
		}
	}

	public struct Quaternion
	{
		System.Numerics.Quaternion value;

		public static Quaternion identity { get { return new Quaternion { value = System.Numerics.Quaternion.Identity }; } }

		// Degrees; turns about z, then x, then y, as the engine does.
		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = MathF.PI / 180;
			return new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians) };
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			System.Numerics.Vector3 turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.value);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			// Four plain numbers with spaces, which the tests split and parse; Unity's
			// Rect.ToString gives a labelled, parenthesized form instead.
			return string.Join(" ", new[] { x, y, width, height }.Select(n => n.ToString(CultureInfo.InvariantCulture)));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}
