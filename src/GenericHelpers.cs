using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's common dialogs and hints.
/// </summary>
public static class GenericHelpers
{
	public const float HINT_SECONDS = 3f;

	/// <summary>
	/// Shows the term's translation in the bottom panel for a few seconds.
	/// </summary>
	public static void ShowHint(string term)
	{
		GameObject hint = new GameObject("Hint");
		GameObject bottomPanel = GameObject.Find("Bottom Panel");
		if (bottomPanel != null)
		{
			hint.transform.parent = bottomPanel.transform;
		}
		hint.AddComponent<Text>().text = LocalizationManager.GetTermTranslation(term);
		UnityEngine.Object.Destroy(hint, HINT_SECONDS);
	}

	/// <summary>
	/// An alert under parent; OK closes it and calls onOk, Cancel (only when onCancel is given)
	/// closes it and calls onCancel.
	/// </summary>
	public static void ShowAlertDialog(string message, GameObject parent, Action onOk, Action onCancel)
	{
		CreateDialog("Alert Dialog", parent, null, message, onOk, onCancel);
	}

	public static void ShowStoreDialog()
	{
		CreateDialog("Store Dialog", null, LocalizationManager.GetTranslation("Store"), LocalizationManager.GetTranslation("Get more carrots"), null, null);
	}

	public static void ShowFacebookInfoDialog(string title, string description, Action onClose)
	{
		CreateDialog("Info Dialog", null, title, description, onClose, null);
	}

	private static GameObject CreateDialog(string name, GameObject parent, string title, string message, Action onOk, Action onCancel)
	{
		GameObject dialog = new GameObject(name);
		if (parent != null)
		{
			dialog.transform.parent = parent.transform;
		}
		if (title != null)
		{
			AddText(dialog, "Title", title);
		}
		AddText(dialog, "Message", message);
		AddButton(dialog, "OK", onOk);
		if (onCancel != null)
		{
			AddButton(dialog, "Cancel", onCancel);
		}
		return dialog;
	}

	private static void AddText(GameObject dialog, string name, string text)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = dialog.transform;
		child.AddComponent<Text>().text = text;
	}

	private static void AddButton(GameObject dialog, string name, Action onClick)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = dialog.transform;
		child.AddComponent<Button>().onClick.AddListener(() =>
		{
			UnityEngine.Object.Destroy(dialog);
			if (onClick != null)
			{
				onClick();
			}
		});
	}
}
