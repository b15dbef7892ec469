// The start: does Unity's part. Loads the first scene, "Splash", then reads commands, one a line,
// from standard input, runs frames of 1/60 s of game time and passes on the player's input.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
	/// <summary>
	/// Runs Start once and then one command for each input line. It stops at the end of input, or
	/// before reading the next line once Runtime.quit is set. A command that quits, such as a click
	/// that ends up in Application.Quit, therefore ends the session without reading further lines.
	/// </summary>
	public static void Main ()
	{
		Start ();
		string line;
		while (!Runtime.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	/// <summary>
	/// A fresh start of the application, as on the phone.
	/// </summary>
	public static void Start ()
	{
		Runtime.Reset ();
		// This static flag belongs to no scene object, so it is cleared here by hand to make a
		// restart behave like a first launch.
		RCCCarControllerV2.isReady = false;
		// The builder is set before the first LoadScene, so that this load, and every later one,
		// builds its objects through Scenes.Build.
		Runtime.builder = Scenes.Build;
		Runtime.LoadScene ("Splash");
	}

	public static GameObject Find (string name)
	{
		// An active object of that name wins over an inactive one, but an inactive one is still
		// returned, so "show" can report hidden panels.
		return Runtime.objects.FirstOrDefault (go => go.name == name && go.activeInHierarchy) ?? Runtime.objects.FirstOrDefault (go => go.name == name);
	}

	public static void Run (string line)
	{
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// Everything after the first word, with inner spaces kept; for "gui Log Event", rest is
		// "Log Event".
		string rest = line.Trim ().Substring (words [0].Length).Trim ();
		try {
			Runtime.Starts ();
			switch (words [0]) {
			case "wait":
				// The number of frames is the seconds divided by the step, rounded: "wait 0.5"
				// with a 1/60 s step runs 30 frames. A zero or negative time runs none, and the
				// loop stops early once the game quits.
				for (int i = (int)Math.Round (float.Parse (rest, CultureInfo.InvariantCulture) / Runtime.Step); i > 0 && !Runtime.quit; i--) {
					Runtime.Frame ();
				}
				break;
			case "click":
				Send (Active (rest), "OnClick");
				break;
			case "key":
				Input.keys.Add ((KeyCode)Enum.Parse (typeof(KeyCode), rest));
				// One frame runs right after the key is added, so scripts see the key during that
				// frame.
				Runtime.Frame ();
				break;
			case "send":
				// The form is "send <object> <method> <args...>". Missing words throw, and the
				// error is reported below like any other failure.
				Send (Active (words [1]), words [2], words.Skip (3).ToArray ());
				break;
			case "enter":
				// The single word is converted to the method's parameter type by Convert, so a
				// Collider parameter receives the named object's collider.
				Send (Active (words [1]), "OnTriggerEnter", words [2]);
				break;
			case "load":
				MadLevelManager.MadLevel.LoadLevelByName (rest);
				break;
			case "gui":
				// The label is set only for this one OnGUI pass, so MenuBase.Button is true for
				// that label alone. It is cleared afterwards, so later frames press nothing.
				Runtime.gui = rest;
				Runtime.SendAll ("OnGUI");
				Runtime.gui = null;
				break;
			case "show":
				// Active is reached only when Find gives null, and it serves only to raise the "no
				// active object" error.
				Show (Find (rest) ?? Active (rest));
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.saved) {
					Console.WriteLine (pref.Key + " = " + pref.Value);
				}
				Console.WriteLine ("time scale " + Time.timeScale);
				break;
			default:
				throw new ArgumentException ("unknown command " + words [0]);
			}
		} catch (Exception e) {
			// Every failure, including parse errors and exceptions thrown by scripts, is printed
			// and the loop goes on with the next line.
			Console.WriteLine ("can't " + line.Trim () + ": " + e.Message);
		}
	}

	static GameObject Active (string name)
	{
		GameObject go = Find (name);
		// An object that exists but is inactive in the hierarchy counts as missing.
		if (go == null || !go.activeInHierarchy) {
			throw new ArgumentException ("no active object " + name);
		}
		return go;
	}

	/// <summary>
	/// Calls the method on each of the object's components that has it, with the words converted
	/// to its parameter types: a GameObject by its name, a Collider as that object's collider.
	/// </summary>
	static void Send (GameObject go, string method, params string[] args)
	{
		bool found = false;
		// This iterates over a copy of the list, because the called methods may add or destroy
		// components.
		foreach (Component c in go.components.ToList ()) {
			MethodInfo m = Runtime.Method (c.GetType (), method, args.Length);
			if (m != null) {
				found = true;
				ParameterInfo[] types = m.GetParameters ();
				// Each word is converted to the parameter type at the same position.
				Runtime.Send (c, method, args.Select ((a, i) => Convert (a, types [i].ParameterType)).ToArray ());
			}
		}
		if (!found) {
			throw new ArgumentException ("no " + method + " with " + args.Length + " arguments on " + go.name);
		}
	}

	static object Convert (string word, Type type)
	{
		if (type == typeof(GameObject)) {
			return Active (word);
		}
		if (type == typeof(Collider)) {
			return Active (word).GetComponent<Collider> ();
		}
		// Enums are parsed by name; everything else uses the invariant culture, so "0.5" parses
		// the same way in any locale.
		return type.IsEnum ? Enum.Parse (type, word) : System.Convert.ChangeType (word, type, CultureInfo.InvariantCulture);
	}

	static void Show (GameObject go)
	{
		Console.WriteLine (go.name + (go.activeInHierarchy ? " active" : " inactive") + " at " + go.transform.position);
		foreach (Component c in go.components.Where (c => !(c is Transform))) {
			// Only members declared on subclasses of Component are listed, so Object.name and
			// Component.gameObject are left out while Behaviour.enabled is shown.
			var fields = c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.DeclaringType.IsSubclassOf (typeof(Component))).Select (f => f.Name + " = " + Text (f.GetValue (c)));
			var properties = c.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance).Where (p => p.DeclaringType.IsSubclassOf (typeof(Component))).Select (p => p.Name + " = " + Text (p.GetValue (c)));
			Console.WriteLine ("  " + c.GetType ().Name + ": " + string.Join ("; ", fields.Concat (properties)));
		}
	}

	static string Text (object value)
	{
		if (value is Object || value == null) {
			// Null and destroyed objects both read as false through the bool operator, so either
			// prints "null"; any other object prints its name.
			return (Object)value ? ((Object)value).name : "null";
		}
		// Strings are excluded because they are enumerable too and would otherwise print as a list
		// of characters.
		if (value is IEnumerable && !(value is string)) {
			return "[" + string.Join (", ", ((IEnumerable)value).Cast<object> ().Select (Text)) + "]";
		}
		return value.ToString ();
	}
}
