// Stand-in for the Unity engine: the running scene, its objects, messages, Invoke, coroutines,
// Instantiate and Destroy. Internal; the host drives it through Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static bool loading;
		internal static bool endOfFrame;
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float time;
		}

		internal static void Clear()
		{
			objects.Clear();
			components.Clear();
			destroyQueue.Clear();
			invokes.Clear();
			routines.Clear();
		}

		internal static void Register(GameObject go)
		{
			go.inScene = true;
			objects.Add(go);
			foreach (Component c in go.components)
				components.Add(c);
		}

		internal static List<T> ActiveComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed && c.gameObject.activeInHierarchy)
					found.Add((T)(object)c);
			return found;
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = go;
			go.components.Add(c);
			if (go.inScene)
			{
				components.Add(c);
				if (!loading && go.activeInHierarchy)
					Awake(c);
			}
			return c;
		}

		static void Awake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !mb.awoken && !mb.destroyed)
			{
				mb.awoken = true;
				Call(mb, "Awake", null, false);
			}
		}

		internal static void AwakeTree(GameObject go)
		{
			if (loading || !go.inScene || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
				Awake(c);
			foreach (Transform child in go.transform.children.ToArray())
				AwakeTree(child.gameObject);
		}

		/// <summary>After a scene is built: Awake for every component on an active object.</summary>
		internal static void AwakeAll()
		{
			foreach (Component c in components.ToArray())
				if (c.gameObject.activeInHierarchy)
					Awake(c);
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo[] found;
			if (methodCache.TryGetValue(key, out found))
				return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(AnyInstance))
					if (m.Name == name && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
						list.Add(m);
			found = list.ToArray();
			methodCache[key] = found;
			return found;
		}

		/// <summary>Calls a method by name, private ones too, with the argument when it takes one.</summary>
		internal static object Call(MonoBehaviour target, string name, object arg, bool hasArg)
		{
			MethodInfo chosen = null;
			foreach (MethodInfo m in Methods(target.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (hasArg && ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg)))
				{
					chosen = m;
					break;
				}
				if (ps.Length == 0 && chosen == null)
					chosen = m;
			}
			if (chosen == null)
				return null;
			try
			{
				return chosen.Invoke(target, chosen.GetParameters().Length == 1 ? new object[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				Host.Report(e.InnerException);
				return null;
			}
		}

		internal static bool Has(MonoBehaviour target, string name)
		{
			return Methods(target.GetType(), name).Length > 0;
		}

		/// <summary>Messages go to every behaviour of an active object that has the method.</summary>
		internal static bool SendMessage(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options)
		{
			bool received = false;
			if (go.activeInHierarchy)
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.destroyed && Has(mb, name))
					{
						received = true;
						Call(mb, name, arg, hasArg);
					}
				}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
			return received;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay)
		{
			invokes.Add(new Invocation { target = target, method = method, time = Time.time + delay });
		}

		internal static void RunInvokes()
		{
			while (true)
			{
				Invocation next = null;
				foreach (Invocation i in invokes)
					if (i.time <= Time.time && (next == null || i.time < next.time))
						next = i;
				if (next == null)
					return;
				invokes.Remove(next);
				if (!next.target.destroyed)
					Call(next.target, next.method, null, false);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
			if (routine == null || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started: " + owner.name + " is inactive or has no such method");
				c.done = true;
				return c;
			}
			routines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutine(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in routines.ToArray())
				if (c.owner == owner && c.name == name)
				{
					c.done = true;
					routines.Remove(c);
				}
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Host.Report(e);
				more = false;
			}
			if (!more || c.done)
			{
				c.done = true;
				routines.Remove(c);
				return;
			}
			c.wait = c.routine.Current;
			c.resumeFrame = Time.frameCount + (c.wait is WaitForEndOfFrame && !endOfFrame ? 0 : 1);
			WaitForSeconds w = c.wait as WaitForSeconds;
			if (w != null)
				c.resumeTime = Time.time + w.seconds;
		}

		static bool Ready(Coroutine c)
		{
			if (c.wait is WaitForEndOfFrame)
				return endOfFrame && Time.frameCount >= c.resumeFrame;
			if (endOfFrame)
				return false;
			if (c.wait is WaitForSeconds)
				return Time.time >= c.resumeTime;
			if (c.wait is AsyncOperation)
				return ((AsyncOperation)c.wait).isDone;
			// A yielded Coroutine also ends up at this frame check, so the caller resumes on the
			// next frame, while Unity makes it wait until the nested coroutine has finished.
			return Time.frameCount >= c.resumeFrame;
		}

		/// <summary>Resumes the coroutines whose wait is over; those of inactive objects stop.</summary>
		internal static void RunCoroutines()
		{
			foreach (Coroutine c in routines.ToArray())
			{
				if (c.done)
					continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
				{
					c.done = true;
					routines.Remove(c);
				}
				else if (Ready(c))
					Advance(c);
			}
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position ?? source.transform.position;
			clone.transform.rotation = rotation ?? source.transform.rotation;
			RegisterTree(clone);
			AwakeTree(clone);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name, false);
			go.tag = source.tag;
			go.activeSelfValue = source.activeSelfValue;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed)
				{
					Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
					copy.go = go;
					go.components.Add(copy);
					map[c] = copy;
				}
			foreach (Transform child in source.transform.children)
			{
				Transform copy = CloneTree(child.gameObject, map).transform;
				copy.parentTransform = go.transform;
				go.transform.children.Add(copy);
			}
			return go;
		}

		static void RegisterTree(GameObject go)
		{
			Register(go);
			foreach (Transform child in go.transform.children)
				RegisterTree(child.gameObject);
		}

		/// <summary>Copies what Unity serializes: public and [SerializeField] fields of scripts,
		/// all fields of the engine's own components; references inside the copied tree follow it.</summary>
		static void CopyFields(Object source, Object target, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t == typeof(MonoBehaviour) ? new FieldInfo[0] : t.GetFields(AnyInstance))
				{
					bool engine = t.Assembly == typeof(Object).Assembly;
					if (f.IsNotSerialized || f.IsInitOnly || !engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
						continue;
					f.SetValue(target, Remap(f.GetValue(source), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			// Instances of plain [Serializable] classes come back as the same reference, so the
			// original and the clone share them; Unity gives the clone its own copy.
			return value;
		}

		internal static void Destroy(Object obj, bool now)
		{
			if (obj == null)
				return;
			if (now)
				DestroyNow(obj);
			else if (!destroyQueue.Contains(obj))
				destroyQueue.Add(obj);
		}

		internal static void RunDestroys()
		{
			Object[] queued = destroyQueue.ToArray();
			destroyQueue.Clear();
			foreach (Object obj in queued)
				DestroyNow(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			Component component = obj as Component;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
					DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
					DestroyComponent(c);
				if (go.transform.parentTransform != null)
					go.transform.parentTransform.children.Remove(go.transform);
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (component is Transform)
				Debug.LogError("Destroying the transform component is not allowed.");
			else if (component != null)
				DestroyComponent(component);
			else
				obj.destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.awoken)
				Call(mb, "OnDestroy", null, false);
			c.destroyed = true;
			c.go.components.Remove(c);
			components.Remove(c);
		}

		/// <summary>Unloads the scene: every object goes, with OnDestroy; statics stay.</summary>
		internal static void Unload()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null)
					DestroyNow(go);
			Clear();
		}
	}
}
