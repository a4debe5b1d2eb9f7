using System;
using System.Collections.Generic;

/// <summary>
/// Handlers of the back button: a press goes to the handler of highest priority (the latest
/// pushed among equals), which is then removed.
/// </summary>
public static class BackPressedManager
{
	public enum Type
	{
		None
	}

	private static readonly List<KeyValuePair<int, Action>> handlers = new List<KeyValuePair<int, Action>>();

	public static void Push(Type type, Action onBackPressed, int priority)
	{
		handlers.Add(new KeyValuePair<int, Action>(priority, onBackPressed));
	}

	public static void OnBackPressed()
	{
		if (handlers.Count == 0)
		{
			return;
		}
		int top = 0;
		for (int i = 1; i < handlers.Count; i++)
		{
			if (handlers[i].Key >= handlers[top].Key)
			{
				top = i;
			}
		}
		Action handler = handlers[top].Value;
		handlers.RemoveAt(top);
		handler();
	}
}
