/*
 * A dialog component derived from GenericDialogController. It overrides the base class's Unity
 * lifecycle hooks, Show, button handling and the showing-animation callback, and adds a public
 * StartCounting entry point that takes the score, best score, bonus and stars earned. It exposes a
 * static close event. Scene objects, audio clips and counting settings are public fields that
 * Unity serializes so they can be set in the inspector, while the CountingText references and
 * score values stay private.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BinairoMobile
{
	public class EndLevelDialogController : GenericDialogController
	{
		/// <summary>
		/// The new modifier hides an inherited member of the same name, so code that holds this
		/// object as a GenericDialogController still sees the base declaration.
		/// </summary>
		public new delegate void EndLevelDialogControllerEvent();

		/// <summary>
		/// Static, so one handler list is shared by every instance of this dialog, and a handler
		/// stays referenced until it is removed.
		/// </summary>
		public static event EndLevelDialogControllerEvent DialogClosedEvent;

		private CountingText scoreCountingText;

		public GameObject scoreTextField;

		private CountingText bonusCountingText;

		public GameObject bestScoreTextField;

		public GameObject newHighScoreMessage;

		private CountingText bestScoreCountingText;

		public GameObject restartButton;

		public GameObject quitButton;

		public GameObject failedText;

		public GameObject text;

		public bool isCountingDone;

		public AudioClip[] starSounds;

		public AudioClip newHighScoreSound;

		public AudioClip failSound;

		public float scoreCountingTimeInSeconds;

		public int minimumScoreToContinue;

		public List<GameObject> starsArrayList;

		private List<GameObject> starsOffArrayList;

		public int numOfStarsEarned;

		public float totalPercentEarned;

		public AudioClip endDingAudioClip;

		/// <summary>
		/// Unity does not serialize private static fields, so these values are shared across
		/// instances and cannot be set in the inspector.
		/// </summary>
		private static string COUNTING_BONUS;

		private static string COUNTING_WIN_BONUS;

		private static string COUNTING_FINAL_SCORE;

		private string countingStage;

		private int score;

		private int bonusScore;

		private int bestScore;

        public override void Update()
        {
        }

        public override void Awake()
        {
        }

        public override void Start()
        {
        }

        public void StartCounting(int score, int bestScore, int bonusScore, int numOfStarsEarned)
        {
        }

		public void OnCountingCompleted(CountingText sender)
        {
        }

        public void ShowBestScore()
        {
        }

		public void ShowButtons()
        {
        }

		private IEnumerator ShowStars()
        {
            return null;
        }

		public override void onShowingAnimationCompleted()
		{
		}

		public override void Show(bool shouldShow, bool shouldAdjustPosition)
		{
		}

		public override void HandleButtonClick(Controllers.GenericButton button)
		{
		}
	}
}
