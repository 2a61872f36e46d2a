// Stand-in for the Unity engine: only the members that src/ uses.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Extensions
	{
		extension(Vector3)
		{
			public static Vector3 forward => Vector3.UnitZ;
		}

		extension(Quaternion)
		{
			public static Quaternion LookRotation(Vector3 forward)
			{
				forward = Vector3.Normalize(forward);
				return Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.X, forward.Z), -MathF.Asin(forward.Y), 0);
			}
		}
	}

	public class MonoBehaviour
	{
		public Transform transform = new();
		public Light light = new();
	}

	public class Light
	{
		public float intensity;
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public string tag = "Untagged";

		public Vector3 TransformDirection(Vector3 v) => Vector3.Transform(v, rotation);

		public void Translate(float x, float y, float z) => position += TransformDirection(new Vector3(x, y, z));
	}

	public class Collider
	{
		public static List<Collider> all = new();
		public Transform transform;
		public string tag => transform.tag;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		// Colliders are spheres of radius 0.5; one that the ray starts inside is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			foreach (Collider c in Collider.all)
			{
				Vector3 m = origin - c.transform.position;
				float b = Vector3.Dot(m, direction), q = m.LengthSquared() - .25f;
				float d = q > 0 && b < 0 ? -b - MathF.Sqrt(b * b - q) : float.NaN;
				if (d <= maxDistance)
				{
					maxDistance = d;
					hit = new RaycastHit { collider = c, point = origin + direction * d };
				}
			}
			return hit.collider != null;
		}
	}

	public struct Color
	{
		public static Color red;
	}

	public static class Debug
	{
		/// <summary>
		/// This stub draws nothing, whereas Unity draws the line in the editor's Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 here, so every frame has the same length, unlike Unity, where deltaTime is
		/// read-only and changes each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}
}
