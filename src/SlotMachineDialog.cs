using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Slot machine rolled with tickets; shows how many tickets the player has.
/// </summary>
public class SlotMachineDialog : GenericDialogController
{
	// True while a roll is under way
	public static bool isRollSlot;

	private static SlotMachineDialog mInstance;

	public static SlotMachineDialog Get()
	{
		return mInstance;
	}

	public override void Awake()
	{
		base.Awake();
		mInstance = this;
	}

	/// <summary>
	/// Writes the ticket count, and offers the roll button when there is a ticket and no roll under way.
	/// </summary>
	public void RefreshUI()
	{
		int tickets = TicketManager.Get().count;
		GameObject ticketsText = FindChild(gameObject, "Tickets Text");
		if (ticketsText != null && ticketsText.GetComponent<Text>() != null)
			ticketsText.GetComponent<Text>().text = tickets.ToString();
		GameObject rollButton = FindChild(gameObject, "Roll Button");
		if (rollButton != null)
			rollButton.SetActive(tickets > 0 && !isRollSlot);
	}
}
