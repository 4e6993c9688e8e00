// Stand-in for the Unity engine's physics: sphere colliders, trigger/collision messages, raycasts, CharacterController.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
		/// <summary>
		/// Every collider here, box and capsule too, is a sphere of radius times its largest local
		/// scale axis, unlike Unity, where boxes and capsules keep their own shapes.
		/// </summary>
		internal float WorldRadius { get { Vector3 s = transform.localScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
	}
	public class SphereCollider : Collider { }
	public class BoxCollider : Collider { }
	public class CapsuleCollider : Collider { }

	public class Collision
	{
		public Collider collider;
	}

	[Flags]
	public enum CollisionFlags { None = 0, CollidedBelow = 4 }

	public class CharacterController : Collider
	{
		// No ground collider here: the plane y = 0 stops a fall from above it (the river's surface).
		public CollisionFlags Move(Vector3 motion)
		{
			if (!enabled) return CollisionFlags.None;    // a disabled controller does not move
			Vector3 p = transform.position + motion;
			bool isGrounded = motion.y < 0 && transform.position.y >= 0 && p.y <= 0;
			if (isGrounded) p.y = 0;
			// A non-trigger collider beside it (a wall, not the ground under it) stops the move's horizontal part.
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 d = p - c.transform.position;
				if (!c.isTrigger && c.gameObject != gameObject && d.magnitude < WorldRadius + c.WorldRadius && Math.Abs(d.y) < 0.7f * d.magnitude) { p.x = transform.position.x; p.z = transform.position.z; }
			}
			transform.position = p;
			return isGrounded ? CollisionFlags.CollidedBelow : CollisionFlags.None;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 oc = c.transform.position - origin;
				float along = Vector3.Dot(oc, d), r = c.WorldRadius;
				float miss = (oc - d * along).magnitude;
				if (miss > r) continue;
				float t = along - (float)Math.Sqrt(r * r - miss * miss);
				if (t < 0 || t > best) continue;
				best = t;
				hit = new RaycastHit { collider = c, distance = t, point = origin + d * t };
			}
			return hit.collider != null;
		}

		static long Key(Collider a, Collider b) { return ((long)a.GetHashCode() << 32) ^ (uint)b.GetHashCode(); }

		// Overlaps between colliders: Enter when two start to touch, Stay while they do, Exit when they part.
		internal static void Contacts(Dictionary<long, Collider[]> touching)
		{
			Collider[] cs = Engine.Colliders().ToArray();
			Dictionary<long, Collider[]> now = new Dictionary<long, Collider[]>();
			for (int i = 0; i < cs.Length; i++)
				for (int j = i + 1; j < cs.Length; j++)
				{
					Collider a = cs[i], b = cs[j];
					if (a.gameObject == b.gameObject || a.destroyed || b.destroyed) continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.WorldRadius + b.WorldRadius) continue;
					long k = Key(a, b);
					now[k] = new Collider[] { a, b };
					// Unlike Unity, these messages need no Rigidbody, and non-trigger pairs get
					// only OnCollisionEnter here, never OnCollisionStay or OnCollisionExit.
					bool trigger = a.isTrigger || b.isTrigger;
					if (!touching.ContainsKey(k))
					{
						if (trigger) { Engine.Send(a.gameObject, "OnTriggerEnter", b, true, false); Engine.Send(b.gameObject, "OnTriggerEnter", a, true, false); }
						else { Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b }, true, false); Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a }, true, false); }
					}
					else if (trigger) { Engine.Send(a.gameObject, "OnTriggerStay", b, true, false); Engine.Send(b.gameObject, "OnTriggerStay", a, true, false); }
				}
			foreach (var p in touching)
			{
				Collider a = p.Value[0], b = p.Value[1];
				if (!now.ContainsKey(p.Key) && !a.destroyed && !b.destroyed && (a.isTrigger || b.isTrigger))
				{ Engine.Send(a.gameObject, "OnTriggerExit", b, true, false); Engine.Send(b.gameObject, "OnTriggerExit", a, true, false); }
			}
			touching.Clear();
			foreach (var p in now) touching[p.Key] = p.Value;
		}
	}
}
