// Stand-in for the Unity engine (UnityEngine.dll): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only what the game's scripts and the host side use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if ((object)obj != null)
				Engine.destroyQueue.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		/// <summary>
		/// The live objects or components of type T on active objects, in creation order.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Object
		{
			List<T> found = new List<T> ();
			foreach (GameObject go in Engine.objects)
				if (go is T match && go.activeInHierarchy)
					found.Add (match);
			foreach (Component c in Engine.components)
				if (c is T match && !c.destroyed && c.gameObject.activeInHierarchy)
					found.Add (match);
			return found.ToArray ();
		}

		static bool Alive (Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		/// <summary>
		/// A destroyed object tests false and equals null.
		/// </summary>
		public static implicit operator bool (Object obj)
		{
			return Alive (obj);
		}

		public static bool operator == (Object a, Object b)
		{
			if (!Alive (a) || !Alive (b))
				return Alive (a) == Alive (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object o ? this == o : other == null && !Alive (this);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal bool keep;
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
			transform = AddComponent<Transform> ();
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody> (); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource> (); }
		}

		/// <summary>
		/// Activating an object awakes the scripts of it and its children that have not woken yet.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
			if (value)
				Engine.Awaken (this);
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default (T);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			Engine.components.Add (c);
			if (c is MonoBehaviour)
				Engine.Awaken (this);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.CompareTag (tag);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Calls the named method after time seconds of scaled time.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (this, methodName, time);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	/// <summary>
	/// Positions are world positions; a parent only decides whether its children are active.
	/// Rotation is kept as Euler angles in [0, 360).
	/// </summary>
	public sealed class Transform : Component
	{
		Vector3 angles;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 position { get; set; }

		public Transform parent { get; private set; }

		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3 (Mathf.Repeat (value.x, 360f), Mathf.Repeat (value.y, 360f), Mathf.Repeat (value.z, 360f)); }
		}

		public Quaternion rotation
		{
			get { return Quaternion.Euler (angles); }
			set { eulerAngles = value.eulerAngles; }
		}

		public void SetParent (Transform newParent)
		{
			parent = newParent;
			newParent.children.Add (this);
		}
	}
}
