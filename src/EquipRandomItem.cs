using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script attached to a button allowing you to equip a random item onto the player.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// The equipment onto whom the item will be equipped.
	/// </summary>

	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Picks only from the first database; a missing equipment or empty list makes the click do
		// nothing.
		List<InvBaseItem> list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		int qualityCount = 12;
		int id = Random.Range(0, list.Count);
		InvBaseItem baseItem = list[id];

		// id is the index into that list and is used as the item ID.
		InvGameItem item = new InvGameItem(id, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
