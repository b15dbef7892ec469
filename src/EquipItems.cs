using UnityEngine;

/// <summary>
/// Example script showing how to equip a list of items onto a character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// Item IDs that will be created and equipped on start.
	/// </summary>

	public int[] itemIDs;

	/// <summary>
	/// Runs once: the component removes itself after Start, even with no item IDs.
	/// </summary>
	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equipment = GetComponent<InvEquipment>();
			// Adds InvEquipment if the object has none.
			if (equipment == null) equipment = gameObject.AddComponent<InvEquipment>();

			// int Random.Range excludes the max, so quality is 0–11.
			int qualityCount = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				// Unknown IDs are skipped with a warning; the rest still equip.
				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					equipment.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// This script is just a demo, so it's a good idea to get rid of it now
		Destroy(this);
	}
}
