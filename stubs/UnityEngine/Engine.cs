// Stand-in for the Unity engine (UnityEngine.dll): objects, components and the scripts' base
// classes. Player.cs sends them Unity's messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator == (Object x, Object y) {
			return ReferenceEquals (Live (x), Live (y));
		}

		public static bool operator != (Object x, Object y) {
			return !(x == y);
		}

		public override bool Equals (object other) {
			return base.Equals (other);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		private static Object Live (Object o) {
			return ((object)o == null || o.destroyed) ? null : o;
		}

		/// <summary>
		/// Only a registered prefab can be passed here; any other object throws an
		/// InvalidCastException, while Unity clones any object.
		/// </summary>
		public static Object Instantiate (Object original) {
			return Player.Instantiate ((Prefab)original);
		}

		/// <summary>
		/// Destroy here is immediate and takes only a GameObject; Unity delays destruction until
		/// after the current Update loop and also destroys components.
		/// </summary>
		public static void Destroy (Object obj) {
			Player.Destroy ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	/// <summary>
	/// What Resources.Load returns: Instantiate runs its builder on a new object.
	/// </summary>
	internal class Prefab : Object {
		internal Action<GameObject> build;
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Player.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			if (Player.building == 0 && activeInHierarchy) {
				Player.Wake (component);
			}
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy && Player.building == 0) {
				Player.Activate (this, value);
			}
		}

		/// <summary>
		/// Calls the method on every component that has it, private and inherited ones too.
		/// </summary>
		public void SendMessage (string methodName) {
			bool received = false;
			foreach (Component c in components.ToList ()) {
				received |= Player.Send (c, methodName);
			}
			if (!received) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {
		internal bool awake, started;
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// position does not follow parent here, so moving a parent leaves its children in place,
	/// unlike Unity's world-space Transform.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			Player.timers.Add (new Player.Timer { owner = this, at = Time.time + time, method = methodName });
		}

		public Coroutine StartCoroutine (IEnumerator routine) {
			Player.Step (this, routine);
			return new Coroutine ();
		}
	}

	public sealed class Coroutine {
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
