// Stand-in for Unity's UnityEngine: objects, game objects, components, behaviours and transforms.
// Plain: no physics, rendering or rotation maths; the host drives it through Runtime.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object reads as false and compares equal to null, as in Unity.
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			return ReferenceEquals (a ? a : null, b ? b : null);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object o)
		{
			return base.Equals (o);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// A component is removed at once here, while Unity's Destroy waits until the end of the
		/// current frame.
		/// </summary>
		public static void Destroy (Object o)
		{
			GameObject go = o as GameObject;
			if (go != null) {
				go.transform.parent = null;
				Runtime.Remove (go);
			} else if (o) {
				Component c = (Component)o;
				c.gameObject.components.Remove (c);
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad (Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.keep = true;
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			return Runtime.objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<T> ()).ToArray ();
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject src = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = Copy (src, map);
			copy.name = src.name + "(Clone)";
			// Point every reference into the original at its copy.
			foreach (Component c in map.Values.OfType<Component> ()) {
				for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (c);
						Object[] array = v as Object[];
						if (array != null) {
							Array a = Array.CreateInstance (f.FieldType.GetElementType (), array.Length);
							for (int i = 0; i < array.Length; i++) {
								a.SetValue (Remap (array [i], map), i);
							}
							f.SetValue (c, a);
						} else if (v is Object) {
							f.SetValue (c, Remap ((Object)v, map));
						}
					}
				}
			}
			Runtime.Wake (copy);
			return (T)map [original];
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate (original);
			Transform t = copy is GameObject ? ((GameObject)(Object)copy).transform : ((Component)(Object)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		static Object Remap (Object o, Dictionary<Object, Object> map)
		{
			Object copy;
			return !ReferenceEquals (o, null) && map.TryGetValue (o, out copy) ? copy : o;
		}

		static GameObject Copy (GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject (src.name);
			go.tag = src.tag;
			go.active = src.active;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.rotation = src.transform.rotation;
			map [src] = go;
			map [src.transform] = go.transform;
			foreach (Component c in src.components) {
				if (!(c is Transform)) {
					Component k = c.Clone ();
					k.gameObject = go;
					go.components.Add (k);
					map [c] = k;
				}
			}
			foreach (Transform child in src.transform.children) {
				Copy (child.gameObject, map).transform.SetParent (go.transform);
			}
			return go;
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here; Unity's tag setter rejects a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true, keep;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Runtime.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (active == value) {
				return;
			}
			active = value;
			Runtime.Print (name + (value ? " shown" : " hidden"));
			Runtime.Wake (this);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (transform != null) {
				Runtime.Wake (c);
			}
			return c;
		}

		/// <summary>
		/// A tag that matches nothing gives null in this stub; Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Runtime.objects.FirstOrDefault (go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.tag == tag;
		}

		internal Component Clone ()
		{
			Component c = (Component)MemberwiseClone ();
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Runtime.StartCoroutine (this, routine);
		}

		public static void print (object message)
		{
			Runtime.Print (message.ToString ());
		}
	}

	/// <summary>
	/// Position follows the parent by offset only; rotation is kept but never applied.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		Transform mParent;

		public Vector3 position {
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		public Transform parent {
			get { return mParent; }
			set {
				Vector3 world = position;
				SetParent (value);
				position = world;
			}
		}

		/// <summary>
		/// The local position is kept, so the world position moves with the new parent; Unity's
		/// SetParent keeps the world position by default.
		/// </summary>
		internal void SetParent (Transform value)
		{
			if (mParent != null) {
				mParent.children.Remove (this);
			}
			mParent = value;
			if (value != null) {
				value.children.Add (this);
			}
		}

		/// <summary>
		/// The offset is added to the local position without regard to rotation; Unity's Translate
		/// moves along the object's own axes by default.
		/// </summary>
		public void Translate (Vector3 translation)
		{
			localPosition = localPosition + translation;
		}
	}
}
