/*
 * On Start, passes MenuManager a level count one below LoadingScreen_Test.W1L1;
 * EnableOrDisableStatButton shows the stat button only when the saved done-level count reaches
 * GamePreferences.EXPERIENCED_LEVELS_DONE.
 */
using UnityEngine;
using DG.Tweening;

public class TitleScreenController : ScreenController
{
	public GameObject infiniteModeStatButton;
	
	public override void Awake()
	{
		base.Awake();
	}
	
	public override void Start()
	{
		base.Start();

		MenuManager.setLevelCount(LoadingScreen_Test.W1L1 - 1, 1);
	}
	
	/** Enable only infinite if 20 levels done.. */
	public void EnableOrDisableStatButton()
	{
		int levelDoneCount = PlayerDataManager.getData(PlayerDataManager.LEVELS_DONE);
		infiniteModeStatButton.SetActive(levelDoneCount >= GamePreferences.EXPERIENCED_LEVELS_DONE ? true : false);
	}
}
