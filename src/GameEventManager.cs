using System;
using System.Collections;
using UnityEngine;

// Token: 0x0200006E RID: 110
public static class GameEventManager
{
	// Token: 0x14000002 RID: 2
	// (add) Token: 0x0600039C RID: 924
	// (remove) Token: 0x0600039D RID: 925
	public static event GameEventManager.GameEvent GameStart;

	// Token: 0x14000003 RID: 3
	// (add) Token: 0x0600039E RID: 926
	// (remove) Token: 0x0600039F RID: 927
	public static event GameEventManager.GameEvent GameOverLost;

	// Token: 0x14000004 RID: 4
	// (add) Token: 0x060003A0 RID: 928
	// (remove) Token: 0x060003A1 RID: 929
	public static event GameEventManager.GameEvent BossDefeat;

	// Token: 0x14000005 RID: 5
	// (add) Token: 0x060003A2 RID: 930
	// (remove) Token: 0x060003A3 RID: 931
	public static event GameEventManager.GameEvent GameOverWin;

	// Token: 0x14000006 RID: 6
	// (add) Token: 0x060003A4 RID: 932
	// (remove) Token: 0x060003A5 RID: 933
	public static event GameEventManager.GameEvent GameInitialize;

	// Token: 0x14000007 RID: 7
	// (add) Token: 0x060003A6 RID: 934
	// (remove) Token: 0x060003A7 RID: 935
	public static event GameEventManager.GameEvent GamePause;

	// Token: 0x14000008 RID: 8
	// (add) Token: 0x060003A8 RID: 936
	// (remove) Token: 0x060003A9 RID: 937
	public static event GameEventManager.GameEvent GameUnpause;

	// Token: 0x14000009 RID: 9
	// (add) Token: 0x060003AA RID: 938
	// (remove) Token: 0x060003AB RID: 939
	public static event GameEventManager.MonoStartedEvent MonoStarted;

	// Token: 0x1400000A RID: 10
	// (add) Token: 0x060003AC RID: 940
	// (remove) Token: 0x060003AD RID: 941
	public static event GameEventManager.MonoStartedEvent MonoAllObjectWaitingHadBeenStarted;

	// Token: 0x060003AE RID: 942
	public static void ListDelegates()
	{
		Debug.Log("ListDelegates");
	}

	// Token: 0x060003AF RID: 943
	public static void RemoveAllDelegates()
	{
		GameEventManager.ListDelegates();
		// Assigning null drops every subscriber, even those on objects still alive, so they must
		// subscribe again after this call.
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
		// This is a new list rather than a cleared one, so a reference taken earlier still holds
		// the old entries.
		GameEventManager.monoStartedEventObjectsToWaitFor = new ArrayList();
	}

	// Token: 0x060003B0 RID: 944
	public static void AddMonoObjectStartedToWaitFor(GameObject gameObject)
	{
		// Reading the name throws on a null argument before anything is added.
		Debug.Log("AddMonoObjectStartedToWaitFor: " + gameObject.name);
		// The duplicate check keeps each object in the list once, so one trigger is enough to
		// remove it.
		if (!GameEventManager.monoStartedEventObjectsToWaitFor.Contains(gameObject))
		{
			GameEventManager.monoStartedEventObjectsToWaitFor.Add(gameObject);
		}
	}

	// Token: 0x060003B1 RID: 945
	public static void TriggerMonoStartedEvent(GameObject myGameObject)
	{
		Debug.Log("TriggerMonoStartedEvent: " + myGameObject.name);
		// MonoStarted handlers run while the object is still counted as pending.
		if (GameEventManager.MonoStarted != null)
		{
			GameEventManager.MonoStarted(myGameObject);
		}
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
				// Handlers get the last object to start, not every object that was waited for.
				GameEventManager.MonoAllObjectWaitingHadBeenStarted(myGameObject);
			}
		}
	}

	// Token: 0x060003B2 RID: 946
	public static void TriggerGameStart()
	{
		Debug.Log("TriggerGameStart");
		if (GameEventManager.GameStart != null)
		{
			// Invoking an event with no subscribers would throw, which is why the null check comes
			// first.
			GameEventManager.GameStart();
		}
	}

	// Token: 0x060003B3 RID: 947
	public static void TriggerGameInitialize()
	{
		Debug.Log("TriggerGameInitialize");
		if (GameEventManager.GameInitialize != null)
		{
			GameEventManager.GameInitialize();
		}
	}

	// Token: 0x060003B4 RID: 948
	public static void TriggerGamePause()
	{
		Debug.Log("TriggerGamePause");
		if (GameEventManager.GamePause != null)
		{
			GameEventManager.GamePause();
		}
	}

	// Token: 0x060003B5 RID: 949
	public static void TriggerGameUnpause()
	{
		Debug.Log("TriggerGameUnpause");
		if (GameEventManager.GameUnpause != null)
		{
			GameEventManager.GameUnpause();
		}
	}

	// Token: 0x060003B6 RID: 950
	public static void TriggerBossDefeat()
	{
		Debug.Log("TriggerBossDefeat");
		if (GameEventManager.BossDefeat != null)
		{
			GameEventManager.BossDefeat();
		}
	}

	// Token: 0x060003B7 RID: 951
	public static void TriggerGameOverLost()
	{
		Debug.Log("TriggerGameOverLost");
		if (GameEventManager.GameOverLost != null)
		{
			GameEventManager.GameOverLost();
		}
	}

	// Token: 0x060003B8 RID: 952
	public static void TriggerGameOverWin()
	{
		Debug.Log("TriggerGameOverWin");
		if (GameEventManager.GameOverWin != null)
		{
			GameEventManager.GameOverWin();
		}
	}

	// Token: 0x060003B9 RID: 953
	static GameEventManager()
	{
		// States are plain strings. The initial empty state matches none of these names.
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

	// Token: 0x040002D5 RID: 725
	public static string GameStateGenerating;

	// Token: 0x040002D6 RID: 726
	public static string GameStatePlaying;

	// Token: 0x040002D7 RID: 727
	public static string GameStatePaused;

	// Token: 0x040002D8 RID: 728
	public static string GameStateGameOverLost;

	// Token: 0x040002D9 RID: 729
	public static string GameStateSolving;

	// Token: 0x040002DA RID: 730
	public static string GameStateGameOverWin;

	// Token: 0x040002DB RID: 731
	public static bool dialogIsVisible;

	// Token: 0x040002DC RID: 732
	public static float timeSinceLastClick;

	// Token: 0x040002DD RID: 733
	public static float timeWhenGameActionStarted;

	// Token: 0x040002DE RID: 734
	public static string state;

	// Token: 0x040002DF RID: 735
	public static ArrayList monoStartedEventObjectsToWaitFor;

	// Token: 0x0200006F RID: 111
	public delegate void GameEvent();

	// Token: 0x02000070 RID: 112
	public delegate void MonoStartedEvent(GameObject GameObject);
}
