// Stand-in for the Unity engine: sphere colliders, rays, falling bodies and navigation agents that walk
// straight to their goal. The ground is the plane y = 0.
using System;

namespace UnityEngine
{
	/// <summary>A sphere about center (local), radius scaled by the object's x scale.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 center;
		public float radius = 0.5f;

		internal Vector3 worldCenter
		{
			get { return transform.TransformPoint(center); }
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform
		{
			get { return collider.transform; }
		}
	}

	public static class Physics
	{
		internal static readonly GameObject ground = new GameObject("Ground", false);

		/// <summary>The nearest collider the ray meets; one the ray starts inside is not met.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			Vector3 d = direction.normalized;
			foreach (Collider c in Scene.ActiveComponents<Collider>())
			{
				float r = c.radius * Math.Abs(c.transform.lossyScale.x);
				Vector3 oc = origin - c.worldCenter;
				float b = Vector3.Dot(oc, d);
				float k = Vector3.Dot(oc, oc) - r * r;
				float disc = b * b - k;
				if (!c.enabled || k <= 0f || disc < 0f)
					continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t >= 0f && t <= hitInfo.distance)
					hitInfo = new RaycastHit { point = origin + d * t, distance = t, collider = c };
			}
			return hitInfo.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public Vector3 velocity;
		[NonSerialized] bool grounded;

		/// <summary>A force over one physics step of 0.02 s.</summary>
		public void AddForce(Vector3 force)
		{
			velocity += force * (0.02f / mass);
			grounded = false;
		}

		internal void Simulate(float dt)
		{
			if (grounded || dt <= 0f)
				return;
			velocity.y -= 9.81f * dt;
			Vector3 p = transform.position + velocity * dt;
			if (p.y <= 0f)
			{
				p.y = 0f;
				velocity = Vector3.zero;
				grounded = true;
			}
			transform.position = p;
			if (grounded)
				gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Physics.ground }, SendMessageOptions.DontRequireReceiver);
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		[NonSerialized] Vector3 goal;
		[NonSerialized] bool stopped = true;

		public Vector3 destination
		{
			get { return goal; }
			set { SetDestination(value); }
		}

		/// <summary>Sets the goal and walks again after a Stop.</summary>
		public bool SetDestination(Vector3 target)
		{
			goal = target;
			stopped = false;
			return true;
		}

		public void Stop()
		{
			stopped = true;
		}

		internal void Simulate(float dt)
		{
			if (stopped || !enabled)
				return;
			Vector3 p = transform.position;
			Vector3 to = new Vector3(goal.x - p.x, 0f, goal.z - p.z);
			float d = to.magnitude;
			if (d < 0.001f)
				return;
			transform.position = p + to * (Math.Min(d, speed * dt) / d);
			transform.rotation = Quaternion.LookRotation(to);
		}
	}
}
