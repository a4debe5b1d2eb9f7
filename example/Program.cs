// The start: does the engine's part for the game's first screen. It starts the GDPR strings server's stand-in and points
// the game's web requests at it, builds what that scene holds, registers the GDPR dialog prefab that the game's own code
// makes, runs frames, prints the title and Yes label the dialog shows, presses Yes and then Agree as a player would,
// and prints the screen that ended active (the log is printed as it is written).
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static int Main()
	{
		EngineHost.Reset();
		using LocalHttpServer stringsServer = GDPRStringsServer.Start();
		EngineHost.WebRedirect = stringsServer.BaseUrl;
		MakeGDPRDialogPrefab();

		new GameObject("InitialPlayerPrefs").AddComponent<InitialPlayerPrefs>();
		new GameObject("ViewManager").AddComponent<ViewManager>();
		new GameObject("RCGGDPRManager").AddComponent<RCGGDPRManager>();

		GameObject gamePlayScreen = new GameObject("GamePlayScreen");
		gamePlayScreen.SetActive(false);
		gamePlayScreen.AddComponent<ScreenController>();

		GameObject firstScreen = new GameObject("FirstScreen");
		firstScreen.SetActive(false);
		firstScreen.AddComponent<FirstScreenController>().gamePlayScreenControllerGO = gamePlayScreen;
		firstScreen.SetActive(true);

		// The game makes the dialog; it shows once its strings request has answered.
		EngineHost.RunUntil(() => GDPRDialogController.isVisible, 300);
		EngineHost.RunFrames(30);
		GDPRDialog dialog1 = GDPRDialogController.instance.gdprDialog1;
		Console.WriteLine("Dialog title: " + dialog1.transform.Find("Title").GetComponent<Text>().text);
		Console.WriteLine("Yes label: " + dialog1.transform.Find("YesButton/Text").GetComponent<Text>().text);
		Press(GDPRDialogController.instance.gdprDialog1, "YesButton");
		EngineHost.RunFrames(30);
		Press(GDPRDialogController.instance.gdprDialog2, "AgreeButton");
		EngineHost.RunUntil(() => !firstScreen.activeSelf, 600);

		Console.WriteLine("GDPR choice: " + GDPRDialogController.gdprChoice);
		foreach (ScreenController screen in UnityEngine.Object.FindObjectsOfType<ScreenController>())
		{
			Console.WriteLine("Active screen: " + screen.name);
		}
		return gamePlayScreen.activeSelf && !firstScreen.activeSelf ? 0 : 1;
	}

	private static void Press(GDPRDialog dialog, string buttonName)
	{
		Console.WriteLine("Pressing " + buttonName);
		dialog.transform.Find(buttonName).GetComponent<Button>().onClick.Invoke();
	}

	// The dialog as the prefab holds it: a controller with two dialogs, their texts and buttons. It is registered
	// before its components are added, so it is an asset and not a live object of the scene.
	private static void MakeGDPRDialogPrefab()
	{
		GameObject root = new GameObject("GDPRDialogPrefab");
		EngineHost.RegisterResource("GDPRDialog/GDPRDialogPrefab", root);
		GDPRDialogController controller = root.AddComponent<GDPRDialogController>();

		GDPRDialog dialog1 = MakeDialog(root, "GDPRDialog1", "Title", "Text1");
		AddButton(dialog1, "YesButton", controller.OnGDPRYes);
		AddButton(dialog1, "NoButton", controller.OnGDPRNo);

		GDPRDialog dialog2 = MakeDialog(root, "GDPRDialog2", "Text2");
		AddButton(dialog2, "AgreeButton", controller.OnGDPR2Agree);
		AddButton(dialog2, "BackButton", controller.OnGDPR2Back);

		controller.gdprDialog1 = dialog1;
		controller.gdprDialog2 = dialog2;
	}

	private static GDPRDialog MakeDialog(GameObject root, string name, params string[] texts)
	{
		GameObject dialogObject = new GameObject(name);
		dialogObject.SetActive(false);
		dialogObject.transform.parent = root.transform;
		GDPRDialog dialog = dialogObject.AddComponent<GDPRDialog>();
		dialog.animator = dialogObject.AddComponent<Animator>();
		foreach (string text in texts)
		{
			AddText(dialogObject.transform, text);
		}
		return dialog;
	}

	// Each button's onClick calls the controller, as the prefab holds it; the game's copy calls the copy.
	private static void AddButton(GDPRDialog dialog, string name, UnityEngine.Events.UnityAction onClick)
	{
		GameObject buttonObject = new GameObject(name);
		buttonObject.transform.parent = dialog.transform;
		buttonObject.AddComponent<Button>().onClick.AddListener(onClick);
		AddText(buttonObject.transform, "Text");
	}

	private static void AddText(Transform parent, string name)
	{
		GameObject textObject = new GameObject(name);
		textObject.transform.parent = parent;
		textObject.AddComponent<Text>();
	}
}
