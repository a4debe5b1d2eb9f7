using System.Collections;
using UnityEngine;

public class UIAnimation : MonoBehaviour
{
	public float OUT_Time = 0.5f;

	/// <summary>
	/// Names of the methods sent to this object when the exit animation ends and on its last frame; "&lt;Null&gt;" sends nothing.
	/// </summary>
	public string callbackProperty = "<Null>";

	public string callbackLastFrameProperty = "<Null>";

	private Vector3 shownScale;

	void Awake()
	{
		shownScale = transform.localScale;
	}

	void OnEnable()
	{
		transform.localScale = shownScale;
	}

	/// <summary>
	/// Shrinks the object to nothing over OUT_Time.
	/// </summary>
	public void ExitAnimation()
	{
		StartCoroutine(Exit());
	}

	private IEnumerator Exit()
	{
		float elapsed = 0f;
		while (elapsed < OUT_Time)
		{
			yield return null;
			elapsed += Time.deltaTime;
			transform.localScale = Vector3.Lerp(shownScale, Vector3.zero, elapsed / OUT_Time);
			if (elapsed >= OUT_Time)
				SendCallback(callbackLastFrameProperty);
		}
		transform.localScale = Vector3.zero;
		SendCallback(callbackProperty);
	}

	private void SendCallback(string methodName)
	{
		if (!string.IsNullOrEmpty(methodName) && methodName != "<Null>")
			SendMessage(methodName);
	}
}
