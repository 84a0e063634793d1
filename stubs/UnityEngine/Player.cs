// Stand-in for the Unity player: the host's side of the engine. It keeps the scenes and prefabs
// that the example registers, loads scenes, and runs frames of game time, sending scripts
// Awake, OnEnable, Start, Update, OnDisable, OnDestroy and OnLevelWasLoaded as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using VoxelBusters.NativePlugins;

namespace UnityEngine {
	public static class Player {
		/// <summary>
		/// Game time that one frame advances, before Time.timeScale.
		/// </summary>
		public const float FrameTime = 0.05f;

		internal class Timer {
			internal MonoBehaviour owner;
			internal float at;
			internal string method;
			internal IEnumerator routine;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		internal static readonly Dictionary<string, Prefab> prefabs = new Dictionary<string, Prefab> ();
		internal static int building;
		internal static string pendingLevel;
		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		/// <summary>
		/// Live objects, shown or hidden, in the order they were made.
		/// </summary>
		public static IEnumerable<GameObject> Objects {
			get { return objects.ToList (); }
		}

		/// <summary>
		/// A fresh phone: no objects, scenes or prefabs, empty PlayerPrefs, game time 0, and the
		/// plug-ins as on a new install.
		/// </summary>
		public static void Reset () {
			foreach (GameObject go in objects.ToList ()) {
				Destroy (go);
			}
			timers.Clear ();
			scenes.Clear ();
			prefabs.Clear ();
			pendingLevel = null;
			Application.loadedLevelName = null;
			Time.time = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll ();
			FB.IsInitialized = false;
			NPBinding.Reset ();
		}

		/// <summary>
		/// Registers a scene for Application.LoadLevel; its build index is the order of registration.
		/// </summary>
		public static void AddScene (string name, Action build) {
			scenes.Add (new KeyValuePair<string, Action> (name, build));
		}

		/// <summary>
		/// Registers a prefab for Resources.Load; build adds its components to a new object.
		/// </summary>
		public static void AddPrefab (string name, Action<GameObject> build) {
			prefabs[name] = new Prefab { name = name, build = build };
		}

		public static void Frame () {
			Time.time += FrameTime * Time.timeScale;
			// A level asked for in the last frame is loaded before this frame's Start and Update.
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load (level);
			}
			List<Component> starting;
			while ((starting = Running ().Where (c => c.awake && !c.started).ToList ()).Count > 0) {
				foreach (Component c in starting) {
					c.started = true;
					Send (c, "Start");
				}
			}
			foreach (Component c in Running ().ToList ()) {
				if (c.started && !c.destroyed && c.gameObject.activeInHierarchy) {
					Send (c, "Update");
				}
			}
			foreach (Timer timer in timers.Where (t => t.at <= Time.time).ToList ()) {
				timers.Remove (timer);
				if (!timer.owner.destroyed) {
					if (timer.method != null) {
						Send (timer.owner, timer.method);
					} else {
						Step (timer.owner, timer.routine);
					}
				}
			}
		}

		/// <summary>
		/// Runs frames until the given game time has passed.
		/// </summary>
		public static void Wait (float seconds) {
			for (float end = Time.time + seconds; Time.time < end - FrameTime / 2;) {
				Frame ();
			}
		}

		private static IEnumerable<Component> Running () {
			return objects.Where (go => go.activeInHierarchy)
				.SelectMany (go => go.components)
				.Where (c => !(c is Behaviour) || ((Behaviour)c).enabled);
		}

		private static void Load (string level) {
			int index = scenes.FindIndex (s => s.Key == level);
			if (index < 0) {
				Debug.Log ("Level '" + level + "' couldn't be loaded: it is not in the build settings");
				return;
			}
			foreach (GameObject go in objects.Where (go => !Root (go).kept).ToList ()) {
				Destroy (go);
			}
			Application.loadedLevelName = level;
			Build (scenes[index].Value);
			foreach (Component c in Running ().ToList ()) {
				Send (c, "OnLevelWasLoaded", index);
			}
		}

		internal static GameObject Instantiate (Prefab prefab) {
			GameObject made = null;
			Build (() => prefab.build (made = new GameObject (prefab.name + "(Clone)")));
			return made;
		}

		/// <summary>
		/// Makes objects with Awake held back, then wakes the shown ones, as a scene load does.
		/// </summary>
		private static void Build (Action build) {
			int first = objects.Count;
			building++;
			build ();
			building--;
			if (building == 0) {
				foreach (GameObject go in objects.Skip (first).Where (go => go.activeInHierarchy).ToList ()) {
					foreach (Component c in go.components.ToList ()) {
						Wake (c);
					}
				}
			}
		}

		internal static void Wake (Component c) {
			if (!c.awake && !c.destroyed) {
				c.awake = true;
				Send (c, "Awake");
				if (!(c is Behaviour) || ((Behaviour)c).enabled) {
					Send (c, "OnEnable");
				}
			}
		}

		internal static void Activate (GameObject go, bool shown) {
			foreach (GameObject child in objects.Where (o => o == go || Within (o, go)).ToList ()) {
				if (!(shown ? child.activeInHierarchy : Ancestors (child, go))) {
					continue;
				}
				foreach (Component c in child.components.ToList ()) {
					if (!c.awake) {
						if (shown) {
							Wake (c);
						}
					} else if (!(c is Behaviour) || ((Behaviour)c).enabled) {
						Send (c, shown ? "OnEnable" : "OnDisable");
					}
				}
			}
		}

		internal static void Destroy (GameObject go) {
			if (go.destroyed) {
				return;
			}
			foreach (GameObject child in objects.Where (o => Within (o, go)).ToList ()) {
				Destroy (child);
			}
			foreach (Component c in go.components.Where (c => c.awake)) {
				if (go.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled)) {
					Send (c, "OnDisable");
				}
				Send (c, "OnDestroy");
			}
			go.destroyed = true;
			go.components.ForEach (c => c.destroyed = true);
			objects.Remove (go);
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				timers.Add (new Timer { owner = owner, at = Time.time + (wait == null ? 0 : wait.seconds), routine = routine });
			}
		}

		/// <summary>
		/// Calls the named method, private or inherited, if the component has one; exceptions are
		/// logged and play goes on, as in Unity.
		/// </summary>
		internal static bool Send (Component c, string name, params object[] args) {
			var key = (c.GetType (), name, args.Length);
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				Type[] types = args.Select (a => a.GetType ()).ToArray ();
				for (Type t = c.GetType (); t != null && method == null; t = t.BaseType) {
					method = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, types, null);
				}
				methods[key] = method;
			}
			if (method == null) {
				return false;
			}
			try {
				method.Invoke (c, args);
			} catch (TargetInvocationException e) {
				Debug.Log ("Exception in " + c.GetType ().Name + "." + name + ": " + e.InnerException);
			}
			return true;
		}

		private static GameObject Root (GameObject go) {
			return go.transform.parent == null ? go : Root (go.transform.parent.gameObject);
		}

		private static bool Within (GameObject go, GameObject ancestor) {
			return go.transform.parent != null && (go.transform.parent.gameObject == ancestor || Within (go.transform.parent.gameObject, ancestor));
		}

		/// <summary>
		/// Whether every object between go and ancestor, go included, is active itself.
		/// </summary>
		private static bool Ancestors (GameObject go, GameObject ancestor) {
			return go == ancestor || (go.activeSelf && Ancestors (go.transform.parent.gameObject, ancestor));
		}
	}
}
