using UnityEngine;

/// <summary>
/// Example script showing how to tie an inventory slot onto the Item Slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// The equipment whose slot we'll be observing.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Which equipment slot will receive drop events.
	/// </summary>

	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the item that will be dragged from this inventory slot.
	/// </summary>

	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// Replace the equipment's item.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without equipment the slot shows nothing and Replace returns the given item unchanged.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
