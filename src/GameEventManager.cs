/*
 * Holds static events that let game objects announce and react to game-wide moments such as start,
 * pause, boss defeat and game over, each raised by a matching Trigger method that logs and then
 * calls any subscribers. A second mechanism tracks startup: objects are registered in a wait list,
 * each reports its own start, and once the list empties the all-started event fires. Shared static
 * fields also hold state names, a current state string, dialog visibility and click timing.
 * RemoveAllDelegates clears every subscriber and resets the state and wait list, so earlier
 * handlers are not called afterwards.
 */
using System;
using System.Collections;
using UnityEngine;

public static class GameEventManager
{
	public static event GameEventManager.GameEvent GameStart;

	public static event GameEventManager.GameEvent GameOverLost;

	public static event GameEventManager.GameEvent BossDefeat;

	public static event GameEventManager.GameEvent GameOverWin;

	public static event GameEventManager.GameEvent GameInitialize;

	public static event GameEventManager.GameEvent GamePause;

	public static event GameEventManager.GameEvent GameUnpause;

	public static event GameEventManager.MonoStartedEvent MonoStarted;

	public static event GameEventManager.MonoStartedEvent MonoAllObjectWaitingHadBeenStarted;

	public static void ListDelegates()
	{
		Debug.Log("ListDelegates");
	}

	/// <summary>
	/// Resets state and the wait list to the static constructor's values, but leaves
	/// dialogIsVisible, the two time fields and the state names unchanged.
	/// </summary>
	public static void RemoveAllDelegates()
	{
		GameEventManager.ListDelegates();
		GameEventManager.GameStart = null;
		GameEventManager.GameOverLost = null;
		GameEventManager.BossDefeat = null;
		GameEventManager.GameOverWin = null;
		GameEventManager.GameInitialize = null;
		GameEventManager.GamePause = null;
		GameEventManager.GameUnpause = null;
		GameEventManager.MonoStarted = null;
		GameEventManager.MonoAllObjectWaitingHadBeenStarted = null;
		GameEventManager.state = "";
		GameEventManager.monoStartedEventObjectsToWaitFor = new ArrayList();
	}

	/// <summary>
	/// The Contains check keeps the list free of duplicates, so an object registered twice still
	/// needs only one started report to leave the list.
	/// </summary>
	public static void AddMonoObjectStartedToWaitFor(GameObject gameObject)
	{
		Debug.Log("AddMonoObjectStartedToWaitFor: " + gameObject.name);
		if (!GameEventManager.monoStartedEventObjectsToWaitFor.Contains(gameObject))
		{
			GameEventManager.monoStartedEventObjectsToWaitFor.Add(gameObject);
		}
	}

	public static void TriggerMonoStartedEvent(GameObject myGameObject)
	{
		Debug.Log("TriggerMonoStartedEvent: " + myGameObject.name);
		// MonoStarted is raised for every reporting object, waited for or not, before the wait
		// list is checked.
		if (GameEventManager.MonoStarted != null)
		{
			GameEventManager.MonoStarted(myGameObject);
		}
		// An unregistered object returns before the count check, so the all-started event fires
		// only on the report that removes the final registered entry; with A and B registered, A's
		// report leaves one entry and B's report fires it with B.
		if (GameEventManager.monoStartedEventObjectsToWaitFor.Contains(myGameObject))
		{
			GameEventManager.monoStartedEventObjectsToWaitFor.Remove(myGameObject);
		}
		else
		{
			// An object that is not waited for (never registered, or already started) is only logged.
			Debug.Log("GameEventManager.monoStartedEventObjectsToWaitFor.Contains(myGameObject) == false");
			return;
		}
		Debug.Log(GameEventManager.monoStartedEventObjectsToWaitFor.Count);
		// This fires when the last object waited for starts.
		if (GameEventManager.monoStartedEventObjectsToWaitFor.Count == 0)
		{
			if (GameEventManager.MonoAllObjectWaitingHadBeenStarted != null)
			{
				GameEventManager.MonoAllObjectWaitingHadBeenStarted(myGameObject);
			}
		}
	}

	/// <summary>
	/// Each Trigger method checks for null first, since raising an event with no subscribers would
	/// throw.
	/// </summary>
	public static void TriggerGameStart()
	{
		Debug.Log("TriggerGameStart");
		if (GameEventManager.GameStart != null)
		{
			GameEventManager.GameStart();
		}
	}

	public static void TriggerGameInitialize()
	{
		Debug.Log("TriggerGameInitialize");
		if (GameEventManager.GameInitialize != null)
		{
			GameEventManager.GameInitialize();
		}
	}

	public static void TriggerGamePause()
	{
		Debug.Log("TriggerGamePause");
		if (GameEventManager.GamePause != null)
		{
			GameEventManager.GamePause();
		}
	}

	public static void TriggerGameUnpause()
	{
		Debug.Log("TriggerGameUnpause");
		if (GameEventManager.GameUnpause != null)
		{
			GameEventManager.GameUnpause();
		}
	}

	public static void TriggerBossDefeat()
	{
		Debug.Log("TriggerBossDefeat");
		if (GameEventManager.BossDefeat != null)
		{
			GameEventManager.BossDefeat();
		}
	}

	public static void TriggerGameOverLost()
	{
		Debug.Log("TriggerGameOverLost");
		if (GameEventManager.GameOverLost != null)
		{
			GameEventManager.GameOverLost();
		}
	}

	public static void TriggerGameOverWin()
	{
		Debug.Log("TriggerGameOverWin");
		if (GameEventManager.GameOverWin != null)
		{
			GameEventManager.GameOverWin();
		}
	}

	/// <summary>
	/// Runs before the first use of any static member, so the state names are set before any caller
	/// reads them.
	/// </summary>
	static GameEventManager()
	{
		GameEventManager.GameStateGenerating = "Generating";
		GameEventManager.GameStatePlaying = "Playing";
		GameEventManager.GameStatePaused = "Paused";
		GameEventManager.GameStateGameOverLost = "GameOverLost";
		GameEventManager.GameStateSolving = "Solving";
		GameEventManager.GameStateGameOverWin = "GameOverWin";
		GameEventManager.dialogIsVisible = false;
		GameEventManager.timeSinceLastClick = 0f;
		GameEventManager.timeWhenGameActionStarted = -1f;
		GameEventManager.state = "";
		GameEventManager.monoStartedEventObjectsToWaitFor = new ArrayList();
	}

	public static string GameStateGenerating;

	public static string GameStatePlaying;

	public static string GameStatePaused;

	public static string GameStateGameOverLost;

	public static string GameStateSolving;

	public static string GameStateGameOverWin;

	public static bool dialogIsVisible;

	public static float timeSinceLastClick;

	public static float timeWhenGameActionStarted;

	public static string state;

	/// <summary>
	/// Holds GameObject references; as a non-generic ArrayList, its Contains and Remove compare
	/// entries with Equals.
	/// </summary>
	public static ArrayList monoStartedEventObjectsToWaitFor;

	/// <summary>
	/// Signature for the parameterless game events; MonoStartedEvent instead passes the object that
	/// reported its start.
	/// </summary>
	public delegate void GameEvent();

	public delegate void MonoStartedEvent(GameObject GameObject);
}
