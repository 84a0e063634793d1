// Stand-in for the Unity engine (UnityEngine.dll): the value types, static services, assets and
// built-in components that the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return new Vector3 (Mathf.Lerp (a.x, b.x, t), Mathf.Lerp (a.y, b.y, t), Mathf.Lerp (a.z, b.z, t));
		}

		public override string ToString () {
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity {
			get { return new Quaternion { w = 1 }; }
		}

		/// <summary>
		/// Rotates by z, then x, then y degrees.
		/// </summary>
		public static Quaternion Euler (Vector3 euler) {
			double rad = Math.PI / 360;
			double cx = Math.Cos (euler.x * rad), sx = Math.Sin (euler.x * rad);
			double cy = Math.Cos (euler.y * rad), sy = Math.Sin (euler.y * rad);
			double cz = Math.Cos (euler.z * rad), sz = Math.Sin (euler.z * rad);
			return new Quaternion {
				x = (float)(cy * sx * cz + sy * cx * sz),
				y = (float)(sy * cx * cz - cy * sx * sz),
				z = (float)(cy * cx * sz - sy * sx * cz),
				w = (float)(cy * cx * cz + sy * sx * sz)
			};
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			Quaternion q = new Quaternion { x = Mathf.Lerp (a.x, b.x, t), y = Mathf.Lerp (a.y, b.y, t), z = Mathf.Lerp (a.z, b.z, t), w = Mathf.Lerp (a.w, b.w, t) };
			float length = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion { x = q.x / length, y = q.y / length, z = q.z / length, w = q.w / length };
		}

		public override string ToString () {
			return string.Format ("({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w);
		}
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time;
	}

	public static class Screen {
		/// <summary>
		/// A fixed portrait size; Unity reports the real screen.
		/// </summary>
		public static int width = 1080;
		public static int height = 1920;
	}

	public static class Random {
		private static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The max is left out.
		/// </summary>
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Kept in memory for the run of the program.
	/// </summary>
	public static class PlayerPrefs {
		private static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static bool HasKey (string key) {
			return values.ContainsKey (key);
		}

		public static string GetString (string key) {
			return values.TryGetValue (key, out object value) ? value as string ?? "" : "";
		}

		public static int GetInt (string key) {
			return values.TryGetValue (key, out object value) && value is int ? (int)value : 0;
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteKey (string key) {
			values.Remove (key);
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame: the next frame begins by loading it.
		/// </summary>
		public static void LoadLevel (string name) {
			Player.pendingLevel = name;
		}
	}

	public static class Resources {
		public static Object Load (string path) {
			return Player.prefabs.TryGetValue (path, out Prefab prefab) ? prefab : null;
		}

		/// <summary>
		/// The type is ignored here, while Unity's Load returns only an asset of that type.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance) {
			return Load (path);
		}
	}

	public class Sprite : Object {
	}

	public class Material : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class AnimationClip : Object {
	}

	public class AudioClip : Object {
		public float length;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;

		public static Camera main {
			// The camera of any shown object counts here, taken in creation order; Unity's
			// Camera.main takes the first enabled camera tagged MainCamera.
			get { return Player.objects.Where (go => go.activeInHierarchy).Select (go => go.GetComponent<Camera> ()).FirstOrDefault (c => (object)c != null); }
		}
	}

	public class Renderer : Component {
		public Material material;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		/// <summary>
		/// Plays nothing; it only logs the clip's name.
		/// </summary>
		public void PlayOneShot (AudioClip clip) {
			Debug.Log ("Sound: " + clip.name);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Debug.Log ("Sound: " + (clip == null ? "none" : clip.name) + " at " + position);
		}
	}

	public struct AnimatorClipInfo {
		public AnimationClip clip;
	}

	/// <summary>
	/// Starts in "Idle"; a played state goes back to "Idle" after one second of game time unless
	/// the bool "IsLooping" is true.
	/// </summary>
	public class Animator : Behaviour {
		private string state = "Idle";
		private float played;
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		private readonly List<string> triggers = new List<string> ();

		public void Play (string stateName) {
			state = stateName;
			played = Time.time;
		}

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue (name, out bool value) && value;
		}

		/// <summary>
		/// Triggers here only collect for ToString and change no state; Unity's Animator consumes a
		/// trigger when a transition uses it.
		/// </summary>
		public void SetTrigger (string name) {
			if (!triggers.Contains (name)) {
				triggers.Add (name);
			}
		}

		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo (int layerIndex) {
			return new[] { new AnimatorClipInfo { clip = new AnimationClip { name = state } } };
		}

		private void Update () {
			if (state != "Idle" && Time.time - played >= 1 && !GetBool ("IsLooping")) {
				state = "Idle";
			}
		}

		public override string ToString () {
			return state + string.Concat (bools.Select (b => " " + b.Key + "=" + b.Value)) + (triggers.Count > 0 ? " triggers " + string.Join (",", triggers) : "");
		}
	}

	public class SerializeField : Attribute {
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {
		}
	}

	public class TooltipAttribute : Attribute {
		public TooltipAttribute (string tooltip) {
		}
	}

	/// <summary>
	/// Nothing reads this here, so required components are not added the way Unity adds them.
	/// </summary>
	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) {
		}
	}
}
