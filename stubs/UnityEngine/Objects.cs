// A plain stand-in for the engine (UnityEngine), not the engine itself: objects, components and
// scripts, with only the members the scripts call. EngineHost runs them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Object defines no == of its own, so a destroyed object still differs from null here, unlike
	/// in Unity, where it compares equal to null.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Copies a GameObject, or a component's GameObject, with its children; Awake runs on the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return EngineHost.Instantiate(original, position, rotation);
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj != null) EngineHost.timed.Add(new KeyValuePair<Object, double>(obj, EngineHost.now + t));
		}

		/// <summary>
		/// Just the name here; Unity adds the type in parentheses.
		/// </summary>
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true, destroyed, prefab;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineHost.scene.Add(this);
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }

		/// <summary>In the scene, not destroyed, and active with all its parents.</summary>
		internal bool live
		{
			get { return !destroyed && !prefab && active && (transform.parent == null || transform.parent.gameObject.live); }
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T) found.Add((T)(object)c);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type)
		{
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			EngineHost.Awake(c);
			return c;
		}

		/// <summary>By name, or by a "parent/child" path; active objects only.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject g in EngineHost.scene)
			{
				if (!g.live) continue;
				Transform t = g.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.name == path[i]) { t = t.parent; i--; }
				if (i < 0) return g;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
			return EngineHost.scene.FindAll(g => g.live && g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>This object's and its active children's, depth first.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>(gameObject.GetComponents<T>());
			foreach (Transform child in transform.children)
				if (child.gameObject.active) found.AddRange(child.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		internal bool live { get { return gameObject.live && gameObject.components.Contains(this); } }

		internal virtual Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		internal Vector3 local;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation;
		public Transform parent { get; private set; }
		public Transform root { get { return parent == null ? this : parent.root; } }

		public Vector3 position
		{
			// Adds the parent's position only, ignoring its rotation and scale, which Unity
			// applies.
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}

		/// <summary>Follows the z angle of the rotation.</summary>
		public Vector3 right
		{
			get
			{
				double a = rotation.eulerAngles.z * System.Math.PI / 180;
				return new Vector3((float)System.Math.Cos(a), (float)System.Math.Sin(a), 0);
			}
		}

		/// <summary>Keeps the world position.</summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
			position = world;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield, then on as the engine's frames go.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			EngineHost.StartRoutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)EngineHost.Method(GetType(), methodName).Invoke(this, null));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Repeat(methodName, time, repeatRate));
		}

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				EngineHost.Send(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			return copy;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
