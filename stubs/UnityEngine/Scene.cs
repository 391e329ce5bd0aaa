// Stands in for the Unity engine: mouse input, a camera, the ground as the one collider, a navmesh
// agent that walks straight lines, and an animator that keeps its bools.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		/// <summary>Set by the host each frame: the mouse's screen point and the button pressed in this frame, -1 for none.</summary>
		public static Vector3 mousePosition;
		public static int buttonDownThisFrame = -1;

		public static bool GetMouseButtonDown(int button)
		{
			return button == buttonDownThisFrame;
		}
	}

	/// <summary>A perspective camera with a 60 degree vertical field of view, at its transform's position looking along its forward direction.</summary>
	public class Camera : Component {
		public int pixelWidth, pixelHeight;

		/// <summary>The ray through a screen point, in pixels from the bottom left.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 forward = transform.forward.normalized;
			Vector3 right = Vector3.Cross(new Vector3(0, 1, 0), forward).normalized;
			Vector3 up = Vector3.Cross(forward, right);
			float tanHalfFov = (float)Math.Tan(Math.PI / 6);
			float x = (2 * position.x / pixelWidth - 1) * tanHalfFov * pixelWidth / pixelHeight;
			float y = (2 * position.y / pixelHeight - 1) * tanHalfFov;
			return new Ray(transform.position, forward + right * x + up * y);
		}
	}

	/// <summary>The scene's one collider is the ground, the plane y = 0.</summary>
	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			float distance = -ray.origin.y / ray.direction.y;
			bool hit = distance >= 0 && distance <= maxDistance;
			hitInfo = new RaycastHit { point = hit ? ray.origin + ray.direction * distance : new Vector3() };
			return hit;
		}
	}

	public enum NavMeshPathStatus { PathComplete }

	/// <summary>No navmesh: the path is the straight line to the destination, complete as soon as it is set.</summary>
	public class NavMeshAgent : Component {
		private Vector3? target;
		public float speed = 3.5f;
		public float stoppingDistance;

		/// <summary>Its own position while it has none.</summary>
		public Vector3 destination { get { return target ?? transform.position; } set { target = value; } }
		public bool pathPending { get { return false; } }
		public NavMeshPathStatus pathStatus { get { return NavMeshPathStatus.PathComplete; } }
		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }

		// One frame's walk toward the destination, until within the stopping distance.
		private void Update()
		{
			if (remainingDistance > stoppingDistance)
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
		}
	}

	public class Animator : Component {
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.GetValueOrDefault(name); }
	}
}
