// Stand-in for the Unity engine: the driver that a host program uses in Unity's place. Not Unity API:
// it registers scene builders, loads scenes, steps frames and delivers keys and touches.
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Every exception a script threw; Unity logs them and goes on, and so does this.</summary>
		public static readonly List<string> Errors = new List<string>();
		static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();

		public static void Register(int index, string name, Action build)
		{
			scenes[index] = new KeyValuePair<string, Action>(name, build);
		}

		internal static int SceneIndex(string name)
		{
			foreach (KeyValuePair<int, KeyValuePair<string, Action>> scene in scenes)
				if (scene.Value.Key == name)
					return scene.Key;
			throw new ArgumentException("No scene named " + name);
		}

		/// <summary>Starts the program: the saved preferences are read, then scene 0 loads. A host that runs
		/// several starts in one process gives freshStatics, to set the game's statics as a new process has
		/// them; the clock starts again from 0, as in a new process.</summary>
		public static void Start(string prefsPath, Action freshStatics = null)
		{
			Scene.Clear();
			Errors.Clear();
			AndroidJavaClass.calls.Clear();
			Advertisement.testResult = ShowResult.Skipped;
			Time.timeScale = 1f;
			Time.time = Time.unscaledTime = 0f;
			Input.released.Clear();
			Application.pendingLevel = -1;
			Application.pendingAsync = null;
			PlayerPrefs.Load(prefsPath);
			Random.InitState(0);
			if (freshStatics != null)
				freshStatics();
			LoadScene(0);
		}

		static void LoadScene(int index)
		{
			Scene.Unload();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			Scene.loading = true;
			try
			{
				scenes[index].Value();
			}
			catch (Exception e)
			{
				Report(e);
			}
			finally
			{
				Scene.loading = false;
			}
			Scene.AwakeAll();
		}

		/// <summary>One frame: physics, Start, Update, Invoke, coroutines, LateUpdate, OnGUI, end of
		/// frame, then destroys and scene loads.</summary>
		public static void Step(float dt = 0.05f)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.unscaledTime += dt;
			foreach (Component c in Scene.components.ToArray())
				if (!c.destroyed && c.gameObject.activeInHierarchy)
				{
					if (c is Rigidbody)
						((Rigidbody)c).Simulate(Time.deltaTime);
					else if (c is NavMeshAgent)
						((NavMeshAgent)c).Simulate(Time.deltaTime);
				}
			StartPending();
			CallAll("Update");
			Scene.RunInvokes();
			Scene.RunCoroutines();
			CallAll("LateUpdate");
			CallAll("OnGUI");
			Scene.endOfFrame = true;
			Scene.RunCoroutines();
			Scene.endOfFrame = false;
			Input.released.Clear();
			Scene.RunDestroys();
			AsyncOperation op = Application.pendingAsync;
			if (op != null)
				op.progress = Math.Min(0.9f, op.progress + 0.3f);
			if (Application.pendingLevel >= 0)
			{
				int level = Application.pendingLevel;
				Application.pendingLevel = -1;
				LoadScene(level);
			}
			else if (op != null && op.allowSceneActivation && op.progress >= 0.9f)
			{
				Application.pendingAsync = null;
				LoadScene(op.level);
				op.progress = 1f;
				op.isDone = true;
			}
		}

		public static void Run(float seconds, float dt = 0.05f)
		{
			for (float t = 0; t < seconds - 0.0001f; t += dt)
				Step(dt);
		}

		static bool Runs(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static void StartPending()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (Component c in Scene.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && !mb.started && Runs(mb))
					{
						mb.started = any = true;
						Scene.Call(mb, "Start", null, false);
					}
				}
			}
		}

		static void CallAll(string method)
		{
			foreach (Component c in Scene.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.started && Runs(mb) && Scene.Has(mb, method))
					Scene.Call(mb, method, null, false);
			}
		}

		/// <summary>The key goes up during the next frame.</summary>
		public static void ReleaseKey(KeyCode key)
		{
			Input.released.Add(key);
		}

		/// <summary>A tap, as NGUI's camera delivers it: OnPress(true), OnClick, OnPress(false).
		/// False when the object is not shown.</summary>
		public static bool Touch(GameObject go)
		{
			if (!Press(go, true))
				return false;
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			Press(go, false);
			return true;
		}

		public static bool Press(GameObject go, bool pressed)
		{
			if (go == null || !go.activeInHierarchy)
				return false;
			go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
			return true;
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return Scene.objects.ToArray(); }
		}

		public static string PathOf(GameObject go)
		{
			return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
		}

		/// <summary>The object with this name or path ending; an active one whose collider, if any, is on (not a dead enemy) first.</summary>
		public static GameObject Find(string nameOrPath)
		{
			GameObject fallback = null;
			foreach (GameObject go in Scene.objects)
			{
				string path = PathOf(go);
				if (go.name == nameOrPath || path == nameOrPath || path.EndsWith("/" + nameOrPath))
				{
					Collider collider = go.GetComponent<Collider>();
					if (go.activeInHierarchy && (collider == null || collider.enabled))
						return go;
					if (fallback == null)
						fallback = go;
				}
			}
			return fallback;
		}

		/// <summary>Takes an object out of the scene: an asset that Instantiate copies.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.inScene = false;
			Scene.objects.Remove(go);
			foreach (Component c in go.components)
				Scene.components.Remove(c);
			foreach (Transform child in go.transform.children)
				MakePrefab(child.gameObject);
			return go;
		}

		internal static void Report(Exception e)
		{
			Errors.Add(e.ToString());
			Debug.LogError(e);
		}
	}
}
