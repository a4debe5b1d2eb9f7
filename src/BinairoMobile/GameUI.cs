/*
 * A MonoBehaviour that holds scene references for a top bar, a camera, a background, and groups of
 * top and bottom UI transforms. It also holds zoom, movable-toggle and undo buttons, and positions
 * for the bar's visible and hidden states. Its lifecycle, show, hide and positioning methods are
 * virtual, so subclasses can replace them.
 */
using Controllers;
using UnityEngine;

namespace BinairoMobile
{
	public class GameUI : MonoBehaviour
	{
		public GameObject topBar;

		public Vector3 centerTopPosition;

		public Camera cameraObject;

		public Transform backgroundObject;

		public Vector3 barVisiblePosition;

		public Vector3 barHiddenPosition;

		public Transform[] topUI;

		public Transform[] bottomUI;

		public Transform optionsButton;

		/// <summary>
		/// Starts true, so the bar is treated as visible until something changes it.
		/// </summary>
		public bool isVisible = true;

		public Transform zoomInButton;

		public Transform zoomOutButton;

		public Transform showMovableButton;

		public Transform hideMovableButton;

		public Transform undoButton;

		public bool isShowMovableButtonActive;

		public int lastScreenWidth;

		public int lastScreenHeight;

		public virtual void Update()
        {
        }

		public virtual void Awake()
        {
        }

		public virtual void AdjustPosition()
        {
        }

		public float GetTopPos()
        {
            return 0f;
        }

		public void onDoneShowing()
        {
        }

		public void onDoneHiding()
        {
        }

		public void PlayButtonClickSound()
        {
        }

		public void HideAfterWin()
        {
        }

		public virtual void ShowBar()
        {
        }

		/// <summary>
		/// Callers that pass no argument get shouldTween set to true.
		/// </summary>
		public virtual void HideBar(bool shouldTween = true)
        {
        }

		public virtual void Start()
        {
        }
	}
}
