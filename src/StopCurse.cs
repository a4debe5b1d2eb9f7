/// <summary>
/// Counts down the frames left before the curse stops.
/// </summary>
public class StopCurse
{
	public int framesLeft = 100;

	public void countDown()
	{
		if (framesLeft > 0)
		{
			--framesLeft;
		}
	}
}
