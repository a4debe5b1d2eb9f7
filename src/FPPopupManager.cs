/*
 * Runs popups one at a time from a stack, so the most recently added waiting popup plays next.
 * AddPopup wraps a popup in a PopupSet, hooks the completion callback and starts it if nothing is
 * showing. Each completion plays the next set, or marks the current set completed when none is
 * left. Update starts the next set once the game's popup delay is zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class FPPopupManager : MonoBehaviour
{
	public Stack<PopupSet> popupSets;

	public PopupSet currentPopupSet;

	public virtual void Awake()
	{
		// The stack must exist before StopAllPopups, which clears it.
		this.popupSets = new Stack <PopupSet>();
		this.StopAllPopups();
}

	public virtual void Start()
	{
	}

	public virtual void StopAllPopups()
	{
		if (this.currentPopupSet != null)
		{
			this.currentPopupSet.ClearCallbacks();
			this.currentPopupSet.StopPopup();
		}
		this.popupSets.Clear();
		this.currentPopupSet = null;
	}

	public virtual void OnPopupCompletedCallback(FPPopup popup)
	{
		if (this.currentPopupSet != null && !this.PlayNext())
		{
			this.currentPopupSet?.Completed();
			this.currentPopupSet = null;
		}
	}

	public bool AddPopup(FPPopup popup, object param, object param2)
	{
		// While a popup delay is running, the popup is refused and the caller gets false instead
		// of having it queued.
		if (GameManager.my != null && GameManager.my.popupDelayInSeconds > 0.0)
		{
			return false;
		}
		PopupSet popupSet = new PopupSet();
		// autoDelete is false only when param is the bool false; any other param, including null
		// or a PopupSet, gives true.
		popupSet.autoDelete = (!(param is bool) || (bool)param);
		popupSet.popup = popup;
		popupSet.param = param2;
		if (param is PopupSet)
		{
			popupSet.nextPopupSet = (PopupSet)param;
		}
		popup.AddCallback(new OnPopupCompletion(this.OnPopupCompletedCallback));
		this.popupSets.Push(popupSet);
		if (this.currentPopupSet == null)
		{
			this.PlayNext();
		}
		// The open sound plays for every accepted popup, even one left waiting behind the current
		// set.
		AudioController.my.PlaySound(GameData.my.popupOpen, 1f);
		return true;
	}

	public virtual void OnDestroy()
	{
		this.StopAllPopups();
	}

	public virtual bool PlayNext()
	{
		if (this.popupSets.Count > 0)
		{
			if (this.currentPopupSet != null)
			{
				// The set being replaced gets ClearCallbacks and CleanUp here, not Completed,
				// which OnPopupCompletedCallback calls only when nothing is left.
				this.currentPopupSet.ClearCallbacks();
				this.currentPopupSet.CleanUp();
			}
			this.currentPopupSet = this.popupSets.Pop();
			if (this.currentPopupSet.popup == null)
			{
				// Skips sets with no popup. When the stack runs out, no set is current and this
				// returns false.
				this.currentPopupSet = null;
				return this.PlayNext();
			}
			if (this.currentPopupSet.param != null)
			{
				this.currentPopupSet.popup.params2 = this.currentPopupSet.param;
			}
			// An explicit param2 wins; the chained next set is handed to the popup as params2 only
			// when param2 is null.
			if (this.currentPopupSet.nextPopupSet != null && this.currentPopupSet.param == null)
			{
				this.currentPopupSet.popup.params2 = this.currentPopupSet.nextPopupSet;
			}
			this.currentPopupSet.popup.Play();
			if (this.currentPopupSet.nextPopupSet != null)
			{
				AudioController.my.PlaySound(GameData.my.popupOpen, 1f);
			}
			return true;
		}
		return false;
	}

	public virtual void Update()
	{
		if (GameManager.my != null && GameManager.my.popupDelayInSeconds == 0.0)
		{
			if (this.currentPopupSet == null)
			{
				this.PlayNext();
			}
		}
	}
}
