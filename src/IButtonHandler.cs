using UnityEngine;

/// <summary>
/// Receives the clicks of the buttons below it. A handler that does not take a click passes it
/// on to the next handler above it.
/// </summary>
public class IButtonHandler : MonoBehaviour
{
	public virtual void HandleButtonPreClick(GenericButton button)
	{
		IButtonHandler next = NextHandler();
		if (next != null)
			next.HandleButtonPreClick(button);
	}

	public virtual void HandleButtonClick(GenericButton button)
	{
		IButtonHandler next = NextHandler();
		if (next != null)
			next.HandleButtonClick(button);
	}

	// The nearest handler above this one's object.
	protected IButtonHandler NextHandler()
	{
		Transform parent = transform.parent;
		return parent != null ? parent.GetComponentInParent<IButtonHandler>() : null;
	}
}
