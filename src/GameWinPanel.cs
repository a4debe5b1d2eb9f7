/*
 * Runs the level-complete screen. Show stores this run's score and time and lays out both rows
 * according to whether the run beats the stored best; lower wins for both score and time. It then
 * starts CountingRoutine, which counts the score and then the seconds up with sounds and marks any
 * new best. After a pause the routine calls ShowButtonsOrRequestReview and shows an interstitial
 * ad. When a review is requested, the buttons appear only after the handler calls back Completed
 * or Failed, so SetNumOfWins must be set before counting ends.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameWinPanel : MonoBehaviour, ReviewHandlerListener
{
	private void Awake()
	{
	}

	public void Start()
	{
		// Show looks up the same "Panel" child by name.
		BPUtils.SetSafeArea(base.transform.Find("Panel"));
	}

	public void SetNumOfWins(int value)
	{
		this.numOfWins = value;
	}

	/// <summary>
	/// The best-score and best-time fields keep the previous best, which the counting compares this
	/// run with. A value of 0 is shown as "-".
	/// </summary>
	public void Show(int levelNumber, int score, int bestScore, float timeInSeconds, float bestTimeInSeconds)
	{
		// CountingRoutine and ShouldPromptForReview read these fields after Show returns.
		this.score = score;
		this.timeInSeconds = timeInSeconds;
		this.levelNumber = levelNumber;
		base.transform.Find("Panel").gameObject.SetActive(true);
		bool isNewBestScore = false;
		this.bestScore = bestScore;
		// A run of 40 against a best of 55 is a new best. A stored best of 0 is never beaten by a
		// non-negative score.
		if (score < bestScore)
		{
			bestScore = score;
			isNewBestScore = true;
		}
		if (isNewBestScore)
		{
			if (score == 0)
			{
				this.scoreText.text = "-";
			}
			else
			{
				this.scoreText.text = string.Concat(score);
			}
			this.scoreLabel.text = LeanLocalization.GetTranslationText("GameWinPanel_ScoreLabel_New");
			this.scoreLabel.color = new Color(0.91764706f, 0.6862745f, 0f);
			this.scoreLabel.rectTransform.sizeDelta = new Vector2(150f, 46f);
			// The highlight only animates for a positive score.
			this.newBestScoreText.gameObject.GetComponent<LerpColor>().enabled = (isNewBestScore && score > 0);
			this.bestScoreText.transform.gameObject.SetActive(true);
			this.bestScoreText.text = this.scoreText.text;
			this.scoreText.fontSize = 46;
			this.scoreText.rectTransform.localPosition = new Vector3(this.scoreText.rectTransform.localPosition.x, 75f, this.scoreText.rectTransform.localPosition.z);
			this.scoreText.color = new Color(0.6039216f, 0.75686276f, 0.87058824f);
		}
		else
		{
			// No new best: both texts show the previous best, with 0 shown as "-".
			if (bestScore == 0)
			{
				this.scoreText.text = "-";
				this.bestScoreText.text = "-";
			}
			else
			{
				this.scoreText.text = bestScore.ToString();
				this.bestScoreText.text = this.scoreText.text;
			}
			this.scoreLabel.text = LeanLocalization.GetTranslationText("GameWinPanel_ScoreLabel_Best_New");
			this.scoreLabel.rectTransform.sizeDelta = new Vector2(150f, 46f);
			this.scoreText.fontSize = 46;
		}
		bool isNewBestTime = false;
		this.bestTimeInSeconds = bestTimeInSeconds;
		// Same rule for time: 72.5 s against a best of 80 s is a new best.
		if (timeInSeconds < bestTimeInSeconds)
		{
			isNewBestTime = true;
			bestTimeInSeconds = timeInSeconds;
		}
		if (isNewBestTime)
		{
			this.timeText.text = BPUtils.SecondsToString((int)timeInSeconds);
			this.timeLabel.text = LeanLocalization.GetTranslationText("GameWinPanel_TimeLabel_New");
			this.timeLabel.color = new Color(0.91764706f, 0.6862745f, 0f);
			this.bestTimeText.transform.gameObject.SetActive(true);
			this.bestTimeText.text = this.timeText.text;
			this.timeText.fontSize = 46;
			this.timeText.rectTransform.localPosition = new Vector3(this.timeText.rectTransform.localPosition.x, -115f, this.timeText.rectTransform.localPosition.z);
			this.timeText.color = new Color(0.6039216f, 0.75686276f, 0.87058824f);
		}
		else
		{
			// This uses the field, which still holds the previous best time.
			this.timeText.text = BPUtils.SecondsToFormattedTime(this.bestTimeInSeconds);
			this.bestTimeText.text = this.timeText.text;
			this.timeLabel.text = LeanLocalization.GetTranslationText("GameWinPanel_TimeLabel_Best_New");
			this.timeText.fontSize = 46;
		}
		// The counting overwrites the texts set above, so it must start after them.
		base.StartCoroutine(this.CountingRoutine());
	}

	public void ShowButtons()
	{
		this.buttonsContainer.SetActive(true);
		this.buttonsContainer.GetComponent<VerticalPanelMotion>().Show();
	}

	/// <summary>
	/// Returns false whenever the review wrapper is missing. A stored prompt level of -1 means none
	/// has been chosen yet. Once a level is stored, only wins of that same level number prompt.
	/// </summary>
	public bool ShouldPromptForReview()
	{
		bool shouldPrompt = false;
		if (GooglePlayReviewWrapper.Instance)
		{
			int reviewPopupLevel = PlayerPrefs.GetInt("showingReviewPopupLevel", -1);
			if (reviewPopupLevel >= 0)
			{
				// A stored level of 2 forces numOfWins to 2, which makes
				// ShowButtonsOrRequestReview use the first-time request.
				if (reviewPopupLevel == 2)
				{
					this.numOfWins = 2;
				}
				shouldPrompt = (reviewPopupLevel == this.levelNumber);
			}
			else
			{
				// Each of these stored keys is overwritten with a fixed value, but only if it
				// already exists.
				if (PlayerPrefs.HasKey("playerLevelReached7x7-Special_Square_Backgrounds"))
				{
					PlayerPrefs.SetInt("playerLevelReached7x7-Special_Square_Backgrounds", 48);
				}
				if (PlayerPrefs.HasKey("playerLevelReached7x7-Special_Tangram_Puzzles"))
				{
					PlayerPrefs.SetInt("playerLevelReached7x7-Special_Tangram_Puzzles", 48);
				}
				if (PlayerPrefs.HasKey("playerLevelReached7x7-Mandalas"))
				{
					PlayerPrefs.SetInt("playerLevelReached7x7-Mandalas", 48);
				}
				if (PlayerPrefs.HasKey("playerLevelReached11x11-Cartoon_Fair"))
				{
					PlayerPrefs.SetInt("playerLevelReached11x11-Cartoon_Fair", 63);
				}
				if (PlayerPrefs.HasKey("playerLevelReached9x9-Mechanical_Puzzle_Box"))
				{
					PlayerPrefs.SetInt("playerLevelReached9x9-Mechanical_Puzzle_Box", 63);
				}
				if (PlayerPrefs.HasKey("playerLevelReached11x11-Spooky_Circus"))
				{
					PlayerPrefs.SetInt("playerLevelReached11x11-Spooky_Circus", 57);
				}
				if (PlayerPrefs.HasKey("playerLevelReached11x11-Clock_Store"))
				{
					PlayerPrefs.SetInt("playerLevelReached11x11-Clock_Store", 57);
				}
				// With numOfWins 2 and numOfLevelsForReview 5, level 9 prompts because 9 + 1 >=
				// 10. The level is stored, so later calls take the branch above.
				if (this.levelNumber + 1 >= this.numOfWins * LocalizationManager.Instance.numOfLevelsForReview)
				{
					shouldPrompt = true;
					PlayerPrefs.SetInt("showingReviewPopupLevel", this.levelNumber);
				}
			}
		}
		return shouldPrompt;
	}

	public void ShowButtonsOrRequestReview()
	{
		if (this.ShouldPromptForReview())
		{
			// Registers this panel as the listener, so its Completed and Failed callbacks show the
			// buttons.
			GooglePlayReviewWrapper.Instance.ReviewHandler.InvokeReviewRequest(this);
			if (this.numOfWins == 2)
			{
				GooglePlayReviewWrapper.Instance.ReviewHandler.RequestReviewFirstTime();
			}
			else
			{
				GooglePlayReviewWrapper.Instance.ReviewHandler.RequestReview();
			}
		}
		else
		{
			this.ShowButtons();
		}
	}

	public void OnReviewHandlerFailed()
	{
		this.ShowButtons();
	}

	public void OnReviewHandlerCompleted()
	{
		this.ShowButtons();
	}

	private IEnumerator CountingRoutine()
	{
		// Needs an AudioSource on the same GameObject.
		AudioSource countingSoundSource = base.GetComponent<AudioSource>();
		yield return new WaitForSeconds(0.5f);
		if (this.score == 0)
		{
			this.scoreText.text = "-";
			countingSoundSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			countingSoundSource.PlayOneShot(this.endCountingSoundAlt);
		}
		else
		{
			AudioClip[] sounds = this.countingSounds;
			if (this.useAltSounds)
			{
				sounds = this.countingSoundsAlt;
			}
			// At most 30 steps. A score of 12 shows 1 through 12. A score of 90 shows 3, 6, ...
			// 87, and the last step shows 90 directly.
			for (int i = 1; i <= Mathf.Min(this.score, 30); i++)
			{
				if (i == 30)
				{
					this.scoreText.text = this.score.ToString();
				}
				else
				{
					this.scoreText.text = Mathf.RoundToInt((float)this.score * ((float)i / (float)Mathf.Min(this.score, 30))).ToString();
				}
				// The last sounds.Length steps play the clips in order: with 30 steps and 5 clips,
				// steps 26 to 30 play clips 0 to 4. With fewer steps than clips, only the tail of
				// the array plays.
				if (i > Mathf.Min(this.score, 30) - sounds.Length)
				{
					countingSoundSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					countingSoundSource.PlayOneShot(sounds[i - (Mathf.Min(this.score, 30) - sounds.Length) - 1]);
				}
				yield return new WaitForSeconds(0.05f);
			}
			countingSoundSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			if (this.useAltSounds)
			{
				countingSoundSource.PlayOneShot(this.newBestScoreSoundAlt);
			}
			else
			{
				countingSoundSource.PlayOneShot(this.endCountingSound);
			}
			// Compares against the previous best kept in the field. A new best hides the best text
			// and label and starts the highlight.
			if (this.score < this.bestScore)
			{
				this.newBestScoreText.gameObject.GetComponent<LerpColor>().enabled = true;
				this.scoreText.text = this.score.ToString();
				this.bestScoreText.gameObject.SetActive(false);
				this.scoreLabel.gameObject.SetActive(false);
			}
		}
		yield return new WaitForSeconds(0.5f);
		// Only the seconds part counts up; the minutes stay fixed on screen.
		int minutes = Mathf.FloorToInt(this.timeInSeconds / 60f);
		int seconds = Mathf.FloorToInt(this.timeInSeconds % 60f);
		// A time of exactly zero shows "-" and skips the count.
		if (this.timeInSeconds == 0f)
		{
			this.timeText.text = "-";
			countingSoundSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			countingSoundSource.PlayOneShot(this.endCountingSoundAlt);
		}
		else
		{
			AudioClip[] sounds = this.useAltSounds ? this.countingSoundsAlt : this.countingSounds;
			// Counts up to seconds from at most 30 below it, so 31 frames at most: 45 s runs
			// from 15 to 45.
			for (int j = Mathf.Max(0, seconds - 30); j <= seconds; j++)
			{
				// The first and last frames and every multiple of 10 show j as it is.
				if (j == seconds || seconds - j == 30 || j % 10 == 0)
				{
					this.timeText.text = minutes.ToString("00") + ":" + j.ToString("00");
				}
				else
				{
					// Integer division makes minutes / seconds 0 whenever minutes < seconds, so
					// this frame also shows j: at 3:45 the frame for j = 17 shows 03:17.
					this.timeText.text = string.Concat(new string[]
					{
						minutes.ToString("00"),
						":",
						Mathf.Max(0, Mathf.RoundToInt(seconds - (seconds - j) * (1 - minutes / seconds))).ToString("00")
					});
				}
				// The final sounds.Length frames play the clips in order: with 45 s and 3 clips,
				// frames 43, 44 and 45 play clips 0, 1 and 2.
				if (j > seconds - sounds.Length)
				{
					countingSoundSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
					countingSoundSource.PlayOneShot(sounds[j - (seconds - sounds.Length) - 1]);
				}
				yield return new WaitForSeconds(0.05f);
			}
			countingSoundSource.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			if (this.useAltSounds)
			{
				countingSoundSource.PlayOneShot(this.newBestTimeSoundAlt);
			}
			else
			{
				countingSoundSource.PlayOneShot(this.endCountingSound);
			}
			// Same new-best handling as the score, against the previous best time.
			if (this.timeInSeconds < this.bestTimeInSeconds)
			{
				this.newBestTimeText.gameObject.GetComponent<LerpColor>().enabled = true;
				this.timeText.text = minutes.ToString("00") + ":" + seconds.ToString("00");
				this.bestTimeText.gameObject.SetActive(false);
				this.timeLabel.gameObject.SetActive(false);
			}
		}
		yield return new WaitForSeconds(0.5f);
		this.ShowButtonsOrRequestReview();
		// AdManager is preferred. The AdMob handler is used only when AdManager has no instance.
		if (AdManager.Instance)
		{
			AdManager.Instance.ShowInterstitial();
		}
		else
		{
			AdMobHandlerManager.Instance.admobHandler.ShowInterstitialAd();
		}
		yield break;
	}

	private void Update()
	{
		// Escape leaves for the main menu scene only when changeTime is positive.
		if (Input.GetKeyDown(KeyCode.Escape) && this.changeTime > 0f)
		{
			SceneManager.LoadScene(this.mainMenuScene);
		}
	}

	public float changeTime;

	public string mainMenuScene;

	public Text scoreText;

	public Text scoreLabel;

	public Text bestScoreText;

	public Text timeText;

	public Text timeLabel;

	public Text bestTimeText;

	public Text newBestScoreText;

	public Text newBestTimeText;

	public GameObject buttonsContainer;

	public AudioClip[] countingSounds;

	public AudioClip endCountingSound;

	public AudioClip newBestScoreSound;

	public AudioClip newBestTimeSound;

	public AudioClip[] countingSoundsAlt;

	public AudioClip endCountingSoundAlt;

	public AudioClip newBestScoreSoundAlt;

	public AudioClip newBestTimeSoundAlt;

	/// <summary>
	/// Set by Show. bestScore and bestTimeInSeconds keep the previous best, not the updated one.
	/// </summary>
	public int score;

	public int bestScore;

	public float timeInSeconds;

	public float bestTimeInSeconds;

	/// <summary>
	/// Switches the counting clips and the end sounds to the alternate set.
	/// </summary>
	public bool useAltSounds;

	public int numOfWins;

	public int levelNumber;
}
