/*
 * A RubberButton subclass that overrides its Start and DoneZoomOut hooks.
 */
using Controllers;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace BinairoMobile
{
	public class GoButton : RubberButton
	{
		public override void Start()
		{
		}

		public override void DoneZoomOut()
		{
		}
	}
}
