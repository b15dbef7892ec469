// Stand-in for NGUI's widgets: labels, textures, buttons and the item slot base class. Nothing is
// drawn; a label's new text and a texture's new image are printed.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	string mText = "";

	public string text {
		get { return mText; }
		set {
			if (mText != value) {
				Runtime.Print (gameObject.name + ": \"" + value + "\"");
			}
			mText = value;
		}
	}
}

public class UITexture : MonoBehaviour
{
	public float alpha = 1;
	Texture mTexture;

	public Texture mainTexture {
		get { return mTexture; }
		set {
			mTexture = value;
			Runtime.Print (gameObject.name + " shows texture " + value.name);
		}
	}
}

public class UIButton : MonoBehaviour
{
	public Color defaultColor = Color.white;
}

public static class NGUITools
{
	/// <summary>
	/// From min to max, both included.
	/// </summary>
	public static int RandomRange (int min, int max)
	{
		return Random.Range (min, max + 1);
	}
}

/// <summary>
/// Shows the observed item on its label; a click swaps it with the item held in hand.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
	public UILabel label;
	static InvGameItem held;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick ()
	{
		held = Replace (held);
	}

	void Update ()
	{
		InvGameItem item = observedItem;
		label.text = item != null ? item.name : "";
	}
}
