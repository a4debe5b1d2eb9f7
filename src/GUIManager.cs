/*
 * Keeps the best score and shows it on its text; the latest Awake sets the shared Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
    public static GUIManager Instance;

    public int bestScore;
    public Text bestScoreText;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The text is optional; the score is stored even without it.
    /// </summary>
    public void UpdateBestScoreAfterServerResponse(int score)
    {
        bestScore = score;
        if (bestScoreText != null)
        {
            bestScoreText.text = score.ToString();
        }
    }
}
