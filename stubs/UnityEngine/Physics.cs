// Stand-in for the Unity engine's physics and cameras. Nothing is simulated beyond this: a
// non-kinematic Rigidbody moves by the velocity its forces and impulses give it, slowed by drag, with
// no gravity, contacts or rotation of its own; colliders are spheres that only rays hit; a camera
// maps screen pixels to world space linearly, looking along +z.
namespace UnityEngine
{
	public enum ForceMode
	{
		Force,
		Impulse
	}

	public sealed class Rigidbody : Component
	{
		bool kinematic;
		Vector3 force;

		public float mass = 1f;
		public float drag;
		public bool freezeRotation;
		public Vector3 velocity;

		/// <summary>
		/// A kinematic body keeps no velocity.
		/// </summary>
		public bool isKinematic
		{
			get { return kinematic; }
			set {
				kinematic = value;
				if (value)
					velocity = Vector3.zero;
			}
		}

		public void AddForce (Vector3 f, ForceMode mode = ForceMode.Force)
		{
			if (kinematic)
				return;
			if (mode == ForceMode.Impulse)
				velocity += f / mass;
			else
				force += f;
		}

		/// <summary>
		/// Pushes the body away from the explosion, less with distance, not at all past the radius.
		/// </summary>
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			explosionPosition.y -= upwardsModifier;
			Vector3 away = transform.position - explosionPosition;
			if (away.magnitude <= explosionRadius)
				AddForce (away.normalized * explosionForce * (1f - away.magnitude / explosionRadius), mode);
		}

		internal void Step (float dt)
		{
			if (!kinematic) {
				velocity = (velocity + force * (dt / mass)) * Mathf.Clamp (1f - drag * dt, 0f, 1f);
				transform.position += velocity * dt;
			}
			force = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		internal Collision (GameObject other)
		{
			gameObject = other;
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;

		public Transform transform
		{
			get { return collider.transform; }
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0f, -9.81f, 0f);

		/// <summary>
		/// Hits the nearest collider of an active object on the ray.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Object.FindObjectsOfType<Collider> ()) {
				Vector3 toCentre = c.transform.position - ray.origin;
				float along = Vector3.Dot (toCentre, ray.direction);
				float missSquared = Vector3.Dot (toCentre, toCentre) - along * along;
				if (missSquared > c.radius * c.radius)
					continue;
				float distance = along - (float)System.Math.Sqrt (c.radius * c.radius - missSquared);
				if (distance >= 0f && distance < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>
		/// World units for one screen pixel.
		/// </summary>
		public const float unitsPerPixel = 0.005f;

		/// <summary>
		/// The first enabled camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get {
				foreach (Camera c in Object.FindObjectsOfType<Camera> ())
					if (c.enabled && c.CompareTag ("MainCamera"))
						return c;
				return null;
			}
		}

		/// <summary>
		/// The screen centre lies on the camera's axis; z is the distance in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (position.x - Screen.width / 2f) * unitsPerPixel,
			                    eye.y + (position.y - Screen.height / 2f) * unitsPerPixel, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3 ((position.x - eye.x) / unitsPerPixel + Screen.width / 2f,
			                    (position.y - eye.y) / unitsPerPixel + Screen.height / 2f, position.z - eye.z);
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (ScreenToWorldPoint (new Vector3 (position.x, position.y, 0f)), Vector3.forward);
		}
	}
}
