// Stand-in for the Unity engine: GameObject and the component classes scripts derive from.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool inScene;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool register)
		{
			this.name = name;
			Transform t = new Transform();
			t.go = this;
			components.Add(t);
			transform = t;
			if (register)
				Scene.Register(this);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>The old Unity flag: whether the object is active in the hierarchy.</summary>
		public bool active
		{
			get { return activeInHierarchy; }
		}

		/// <summary>Activating an object wakes the components below it that have not woken yet.</summary>
		public void SetActive(bool value)
		{
			// Setting false here only clears the flag, while Unity also runs OnDisable on the
			// scripts that were active.
			activeSelfValue = value;
			if (value)
				Scene.AwakeTree(this);
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.SetActiveRecursively(value);
			SetActive(value);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)Scene.AddComponent(this, typeof(T));
		}

		public Component AddComponent(System.Type componentType)
		{
			return Scene.AddComponent(this, componentType);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					found.Add((T)(object)c);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		/// <summary>This object and its active children.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found)
		{
			if (!go.activeInHierarchy)
				return;
			found.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, found);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null)
					return c;
			}
			return default(T);
		}

		public void SendMessage(string methodName, object value)
		{
			Scene.SendMessage(this, methodName, value, true, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Scene.SendMessage(this, methodName, null, false, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Scene.SendMessage(this, methodName, value, true, options);
		}

		/// <summary>Sends to this object, then to each parent in turn.</summary>
		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				received |= Scene.SendMessage(t.gameObject, methodName, null, false, SendMessageOptions.DontRequireReceiver);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// This stub returns an empty array for a tag that matches no object, whether or not that
		/// tag is defined; Unity throws a UnityException for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Scene.objects)
				if (go.activeInHierarchy && go.tag == tag)
					found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject
		{
			get { return go; }
		}

		public Transform transform
		{
			get { return go.transform; }
		}

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		/// <summary>
		/// The tag can only be read through a component in this stub; Unity's Component.tag can
		/// also be set.
		/// </summary>
		public string tag
		{
			get { return go.tag; }
		}

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return go.GetComponents<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return go.GetComponentsInChildren<T>();
		}

		public T GetComponentInParent<T>()
		{
			return go.GetComponentInParent<T>();
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			go.SendMessage(methodName, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			go.SendMessage(methodName, value, options);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			go.SendMessageUpwards(methodName, options);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Calls the named method after the given time, in scaled seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			Scene.AddInvoke(this, methodName, time);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Scene.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return Scene.StartCoroutine(this, (IEnumerator)Scene.Call(this, methodName, null, false), methodName);
		}

		/// <summary>Stops the coroutines this behaviour started by that name.</summary>
		public void StopCoroutine(string methodName)
		{
			Scene.StopCoroutine(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
