using UnityEngine;

/// <summary>
/// Tells the screens whether a GDPR choice is still required, and makes the dialog that asks for it.
/// </summary>
public class RCGGDPRManager : MonoBehaviour
{
	public static RCGGDPRManager Instance;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		// The dialog survives scene loads, so it is only made when none exists yet
		if (IsRequired() && GDPRDialogController.instance == null)
		{
			GDPRDialogController.CreateInstance(true);
		}
	}

	/// <summary>
	/// Consent is required while the player has not made a choice.
	/// </summary>
	public bool IsRequired()
	{
		return !GDPRDialogController.CheckIfPlayerHasMadeChoice();
	}
}
