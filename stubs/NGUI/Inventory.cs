// Stand-in for NGUI's inventory example: item kinds kept in databases, items made from them and the
// equipment that holds one item a slot.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot
	{
		None, Weapon, Shield, Body
	}

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality
	{
		Broken, Worn, Plain, Sturdy, Fine, Polished, Superior, Crafted, Rare, Enchanted, Epic, Legendary
	}

	public InvBaseItem baseItem;
	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;
	int id;

	public InvGameItem (int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}

	public string name { get { return quality + " " + baseItem.name + " (level " + itemLevel + ")"; } }
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem> ();

	/// <summary>
	/// Every database in the scene.
	/// </summary>
	public static InvDatabase[] list { get { return FindObjectsOfType<InvDatabase> (); } }

	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list) {
			InvBaseItem item = db.items.Find (i => i.id == id);
			if (item != null) {
				return item;
			}
		}
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> equipped = new Dictionary<InvBaseItem.Slot, InvGameItem> ();

	public InvGameItem Equip (InvGameItem item)
	{
		return Replace (item.baseItem.slot, item);
	}

	/// <summary>
	/// Puts the item (or nothing) in the slot and returns what was there.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		InvGameItem previous = GetItem (slot);
		equipped [slot] = item;
		Runtime.Print (gameObject.name + " " + slot + ": " + (item != null ? item.name : "empty"));
		return previous;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return equipped.TryGetValue (slot, out item) ? item : null;
	}
}
