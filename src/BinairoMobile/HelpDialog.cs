/*
 * A dialog MonoBehaviour with an Animator reference, setters for the title and body text, and Show
 * and Hide methods.
 */
using UnityEngine;

namespace BinairoMobile
{
	/// <summary>
	/// Unity will not add a second HelpDialog to the same GameObject.
	/// </summary>
	[DisallowMultipleComponent]
	public class HelpDialog : MonoBehaviour
	{
		public Animator dialogAnimator;

		private void Awake()
		{
		}

		public void SetTitleText(string message)
		{
		}

		public void SetText(string message)
		{
		}

		private void OnEnable()
		{
		}

		public void Show()
		{
		}

		public void Hide()
		{
		}
	}
}
