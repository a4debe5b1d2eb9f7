using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A number text that counts up or down to a target value; the text reads prefix + value + suffix.
/// </summary>
public class CountingText : MonoBehaviour
{
	public Text tweenContent;

	public string prefix = "";

	public string suffix = "";

	public float countingTimeInSeconds = 1f;

	public int currentValue;

	protected TimeCounter time = new TimeCounter();

	private Coroutine mCounting;

	private void Awake()
	{
		if (tweenContent == null)
			tweenContent = GetComponent<Text>();
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Shows target at once.
	/// </summary>
	public void CountToTargetInt(int target)
	{
		if (mCounting != null)
			StopCoroutine(mCounting);
		mCounting = null;
		ShowValue(target);
		onTweenCompleteCallBack();
	}

	/// <summary>
	/// Counts from the shown value to target over countingTimeInSeconds.
	/// </summary>
	public void CountTo(int target)
	{
		if (mCounting != null)
			StopCoroutine(mCounting);
		if (!gameObject.activeInHierarchy)
		{
			CountToTargetInt(target);
			return;
		}
		mCounting = StartCoroutine(Counting(currentValue, target));
	}

	protected virtual void onTweenCompleteCallBack()
	{
		mCounting = null;
	}

	private IEnumerator Counting(int from, int to)
	{
		float elapsed = 0f;
		while (elapsed < countingTimeInSeconds)
		{
			yield return null;
			elapsed += Time.deltaTime;
			ShowValue(Mathf.RoundToInt(Mathf.Lerp(from, to, elapsed / countingTimeInSeconds)));
		}
		ShowValue(to);
		mCounting = null;
		onTweenCompleteCallBack();
	}

	// Each step goes by name to the tween's update callback where the component has one (as
	// TimeCountingText does); otherwise the plain number is written.
	private void ShowValue(int value)
	{
		currentValue = value;
		if (GetType().GetMethod("onTweenFloatUpdateCallBack", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) != null)
			SendMessage("onTweenFloatUpdateCallBack", (float)value);
		else if (tweenContent != null)
			tweenContent.text = prefix + value + suffix;
	}
}
