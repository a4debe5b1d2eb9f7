/// <summary>
/// A player's entry in a top list.
/// </summary>
public class Score
{
	public string userName;

	public int score;

	public string country;

	public string socialName;

	public Score(string userName, int score, string country, string socialName)
	{
		this.userName = userName;
		this.score = score;
		this.country = country;
		this.socialName = socialName;
	}

	/// <summary>
	/// Copies the entry into a rank row's texts; socialNameText is optional and skipped when the
	/// row has none, while the other three texts must be set.
	/// </summary>
	public void setValue(RankPanel panel)
	{
		panel.nameText.text = userName;
		panel.scoreText.text = score.ToString();
		panel.countryText.text = country;
		if (panel.socialNameText != null)
		{
			panel.socialNameText.text = socialName;
		}
	}
}
