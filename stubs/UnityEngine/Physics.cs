// Stand-in for the Unity engine's physics and camera: layer collision settings, box colliders hit by
// rays, and a camera whose screen maps onto a patch of world in front of it (rays run along +z).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics
	{
		static HashSet<int> ignored = new HashSet<int>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (ignore) ignored.Add(Pair(layer1, layer2));
			else ignored.Remove(Pair(layer1, layer2));
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return ignored.Contains(Pair(layer1, layer2)); }

		static int Pair(int layer1, int layer2) { return Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2); }

		// Hits the nearest active object whose BoxCollider lies across the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float distance;
			foreach (var box in Object.FindObjectsOfType<BoxCollider>())
				if (box.Cross(ray, out distance) && (hitInfo.transform == null || distance < hitInfo.distance))
				{
					hitInfo.transform = box.transform;
					hitInfo.distance = distance;
				}
			return hitInfo.transform != null;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	// An axis-aligned box of the given size round the object's position.
	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Cross(Ray ray, out float distance)
		{
			Vector3 min = transform.position - size * 0.5f, max = transform.position + size * 0.5f;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) far = -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public class Camera : Behaviour
	{
		// Half the height of the patch of world that the screen shows.
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				var cameras = Object.FindObjectsOfType<Camera>();
				return cameras.Length > 0 ? cameras[0] : null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float height = 2 * orthographicSize, width = height * Screen.width / Screen.height;
			var offset = new Vector3((position.x / Screen.width - 0.5f) * width, (position.y / Screen.height - 0.5f) * height, 0);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
		public float maxAngularVelocity = 7;
	}
}
