/*
 * A map button for one level that, on Awake, compares its level number with the player's unlocked
 * count, locks itself if the level lies beyond it, and otherwise runs the unlock sequence. Taps on
 * an open button store the selected level on the main screen and show its ordinal; taps on a
 * locked one only increase a counter.
 */
using UnityEngine;
using TMPro;

public class LevelButton : RubberButton
{
    public static GameObject cantPlayLevelDialog;
    public int levelNo;
    public bool isLocked;
    public int clickCount = 0;
    public ParticleSystem unlockParticle;

    public override void Start ()
    {
    
    }

    public override void Awake ()
    {
        base.Awake ();
        if (PlayerData.instance != null) {
            int levelsUnlocked = PlayerData.instance.levelsUnlocked;
            // Floor the count at 1 so level 1 is always open, even when the stored count is 0.
            if (levelsUnlocked < 1)
                levelsUnlocked = 1;
            if (levelNo <= levelsUnlocked) {
                // isLocked is read here before the next line overwrites it, so this check uses the
                // value set on the component.
                if (!isLocked)
                    PlayUnlockSequence ();
            }
            isLocked = (levelNo > levelsUnlocked);
        }
        gameObject.name = "LevelButton" + levelNo;
    }

    public void PlayUnlockSequence ()
    {
        // The raw count is used, not the floored one, so with a stored count of 0, level 1 only
        // snaps the map.
        int actualLevelsUnlocked = PlayerData.instance.levelsUnlocked;
      
        bool isLevelBeingUnlocked = false;
        // Only the level that the unlocked count has just reached animates; any other open level
        // just snaps the map to its end.
        if (actualLevelsUnlocked == levelNo) {
            isLevelBeingUnlocked = true;
        }
        if (!isLevelBeingUnlocked) {
            MainScreen.instance.mapScrollRect.horizontalNormalizedPosition = 1;
            return;
        }
        GetComponent<TweenScale> ().Play ();
        unlockParticle.Play ();
        // Scrolling stays off until 2.3 seconds, when the play button fades in.
        MainScreen.instance.mapScrollRect.enabled = false;
        StartCoroutine (Wait (0.4f, delegate {
            // The button only accepts taps after 0.4 seconds.
            isLocked = false;
        
            MainScreen.instance.mapScrollRect.SmoothScrollRectTo (MainScreen.instance.mapScrollRect.transform.Find ("MapPanel").GetComponent<RectTransform> (), 10);
        }
        ));
        StartCoroutine (Wait (2.3f, delegate {
            MainScreen.instance.playButton.transform.parent.GetComponent<TweenAlpha> ().to = 1;
            MainScreen.instance.playButton.transform.parent.GetComponent<TweenAlpha> ().delay = 0;
            MainScreen.instance.playButton.transform.parent.GetComponent<TweenAlpha> ().PlayForward ();
			MainScreen.instance.mapScrollRect.enabled = true;
        }
        ));
    }

    public override void OnMouseDown ()
    {
        // Locked taps are only counted and never select a level.
        if (isLocked) {
            clickCount++;
            return;
        }
        MainScreen.instance.selectedMapLevel = levelNo;
        MainScreen.instance.levelNum.GetComponent<TextMeshProUGUI> ().text = Misc.AddOrdinal (levelNo);
        MainScreen.instance.levelNum.GetComponent<TextMeshProUGUI>().SetAllDirty();
        base.OnMouseDown ();

    }

    public override void DoneZoomOut ()
    {
        AudioController.instance.PlayLayeredSound(AudioController.instance.buttonClick);
    }
}
