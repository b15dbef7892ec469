// Stand-in for Unity's UnityEngine: vectors, colours, assets and the built-in components that the
// scripts use. Sound, animation and textures are not rendered: each change is printed instead.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)System.Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color (0, 1, 0, 1); } }

		public static Color white { get { return new Color (1, 1, 1, 1); } }

		public override string ToString ()
		{
			return string.Format ("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public class Texture : Object
	{
		public Texture (string name)
		{
			this.name = name;
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		Texture mTexture;

		public Material (string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Setting null throws here when the texture's name is read for printing, unlike Unity,
		/// which accepts a null main texture.
		/// </summary>
		public Texture mainTexture {
			get { return mTexture; }
			set {
				mTexture = value;
				Runtime.Print (name + " shows texture " + value.name);
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;

		public void Play ()
		{
			Runtime.Print (gameObject.name + " plays " + (clip ? clip.name : "nothing") + (loop ? ", looping" : ""));
		}

		public void Stop ()
		{
			Runtime.Print (gameObject.name + " stops " + (clip ? clip.name : "nothing"));
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Animation : Component
	{
		public void CrossFade (string animation)
		{
			Runtime.Print (gameObject.name + " cross-fades to animation " + animation);
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}
}
