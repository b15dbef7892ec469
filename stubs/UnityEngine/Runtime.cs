// Stand-in for the Unity engine's player loop: the loaded scene, frames, messages by name and
// coroutines. The host builds scenes and drives frames through it; every effect is printed here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Runtime
	{
		public const float Step = 1f / 60;
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<string> lines = new List<string> ();
		public static Action<string> builder;
		public static string scene, gui;
		public static bool quit;
		static bool building;
		static int frame;
		static List<Routine> routines = new List<Routine> ();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float until;
		}

		public static void Print (string line)
		{
			lines.Add (line);
			Console.WriteLine (line);
		}

		/// <summary>
		/// Destroys all but the DontDestroyOnLoad objects, builds the new scene whole, then wakes it.
		/// </summary>
		public static void LoadScene (string name)
		{
			foreach (GameObject go in objects.Where (go => !go.keep && go.transform.parent == null).ToList ()) {
				Object.Destroy (go);
			}
			int first = objects.Count;
			scene = name;
			building = true;
			builder (name);
			building = false;
			Print ("scene " + name + " loaded");
			foreach (GameObject go in objects.Skip (first).Where (go => go.transform.parent == null).ToList ()) {
				Wake (go);
			}
		}

		/// <summary>
		/// Takes a built object out of the scene, to stand as a prefab for Instantiate.
		/// </summary>
		public static GameObject Prefab (GameObject go)
		{
			objects.Remove (go);
			foreach (Transform child in go.transform.children) {
				Prefab (child.gameObject);
			}
			return go;
		}

		public static void Remove (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			foreach (Component c in go.components) {
				c.destroyed = true;
			}
			foreach (Transform child in go.transform.children.ToList ()) {
				Remove (child.gameObject);
			}
		}

		/// <summary>
		/// Awake and OnEnable for the components of an object that has come alive, and its children.
		/// </summary>
		public static void Wake (GameObject go)
		{
			if (!building && objects.Contains (go) && go.activeInHierarchy) {
				foreach (Component c in go.components.ToList ()) {
					Wake (c);
				}
				foreach (Transform child in go.transform.children.ToList ()) {
					Wake (child.gameObject);
				}
			}
		}

		public static void Wake (Component c)
		{
			if (!building && c && c.gameObject.activeInHierarchy && objects.Contains (c.gameObject)) {
				if (!c.awoken) {
					c.awoken = true;
					Send (c, "Awake");
				}
				if (c is Behaviour && ((Behaviour)c).enabled) {
					Send (c, "OnEnable");
				}
			}
		}

		static bool Alive (Component c)
		{
			return c && c.gameObject.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled);
		}

		public static MethodInfo Method (Type type, string name, int count)
		{
			for (Type t = type; t != null; t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name == name && m.GetParameters ().Length == count) {
						return m;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Calls a method by name on one component, as Unity's messages do; an exception is printed
		/// and play goes on.
		/// </summary>
		public static void Send (Component c, string name, params object[] args)
		{
			MethodInfo m = Method (c.GetType (), name, args.Length);
			if (m != null) {
				try {
					m.Invoke (c, args);
				} catch (TargetInvocationException e) {
					Print (e.InnerException.GetType ().Name + " in " + c.GetType ().Name + "." + name + ": " + e.InnerException.Message);
				}
			}
		}

		public static void SendAll (string name, params object[] args)
		{
			foreach (Component c in Object.FindObjectsOfType<Component> ()) {
				if (Alive (c)) {
					Send (c, name, args);
				}
			}
		}

		/// <summary>
		/// One frame: Start for components that have not started, Update, then coroutines that are due.
		/// </summary>
		public static void Frame ()
		{
			frame++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			Starts ();
			foreach (MonoBehaviour b in Live ()) {
				if (Alive (b) && b.started) {
					Send (b, "Update");
				}
			}
			foreach (Routine r in routines.ToList ()) {
				if (r.frame < frame && Time.time >= r.until) {
					Resume (r);
				}
			}
			Input.keys.Clear ();
		}

		static MonoBehaviour[] Live ()
		{
			return Object.FindObjectsOfType<MonoBehaviour> ();
		}

		/// <summary>
		/// Start for each live component that has not started, as a frame runs it before any input.
		/// </summary>
		public static void Starts ()
		{
			foreach (MonoBehaviour b in Live ()) {
				if (Alive (b) && !b.started) {
					b.started = true;
					Send (b, "Start");
				}
			}
		}

		public static void StartCoroutine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Resume (r);
		}

		static void Resume (Routine r)
		{
			bool more = false;
			if (r.owner && r.owner.gameObject.activeInHierarchy) {
				try {
					more = r.steps.MoveNext ();
				} catch (Exception e) {
					Print (e.GetType ().Name + " in " + r.owner.GetType ().Name + " coroutine: " + e.Message);
				}
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = frame;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
		}

		/// <summary>
		/// Back to a fresh start of the application: no objects, saved data, coroutines or keys.
		/// </summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToList ()) {
				Remove (go);
			}
			routines.Clear ();
			lines.Clear ();
			PlayerPrefs.DeleteAll ();
			Input.keys.Clear ();
			Time.time = 0;
			Time.scale = 1;
			quit = false;
		}
	}
}
