using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh through the host and types its commands.
/// </summary>
static class Play
{
	public static readonly string[] ToHome = { "wait 3" };
	public static readonly string[] ToLevel = { "wait 3", "click PlayButton", "click GoButton", "load Level1", "wait 2" };

	public static void Run (params string[] commands)
	{
		UnityEngine.Random.numbers = new Fixed (0);
		Host.Start ();
		Then (commands);
	}

	public static void Then (params string[] commands)
	{
		foreach (string command in commands) {
			Host.Run (command);
		}
	}

	public static bool Printed (string line)
	{
		return Runtime.lines.Contains (line);
	}

	public static GameObject Find (string name)
	{
		return Host.Find (name);
	}

	public static T Get<T> (string name)
	{
		return Find (name).GetComponent<T> ();
	}

	public static RCCCarControllerV2 Car { get { return Get<RCCCarControllerV2> ("Vehicle1(Clone)"); } }

	public static Transform Vehicle { get { return Find ("Vehicle1(Clone)").transform; } }

	public static void AssertAt (Vector3 expected, Transform t)
	{
		Assert.True (Vector3.Distance (expected, t.position) < 0.01f, "at " + t.position);
	}

	public static void AssertShown (bool shown, params string[] names)
	{
		foreach (string name in names) {
			Assert.True (Find (name).activeSelf == shown, name + (shown ? " hidden" : " shown"));
		}
	}
}

/// <summary>
/// Random numbers that always land on one value, clamped into the asked range.
/// </summary>
class Fixed : System.Random
{
	int value;

	public Fixed (int value)
	{
		this.value = value;
	}

	public override int Next (int min, int max)
	{
		return System.Math.Max (min, System.Math.Min (value, max - 1));
	}
}
