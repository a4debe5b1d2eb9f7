/*
 * Holds the on-screen control objects and the move, jump and fire flags used for touch play. Start
 * caches the main camera and the screen positions of the bottom corners. Update runs
 * HandleTouchInput every frame.
 */
using UnityEngine;

public partial class TouchControl : MonoBehaviour
{
	
	public GameObject guiLeft;
	public GameObject guiRight;
	public GameObject guiShoot;
	public GameObject guiJump;
	private Camera guiCamera;
	
	
	public float moveSpeed = 6.0f;
	public float jumpForce = 18.0f;
	public float maxJumpVelocity = 8.0f;
	private float jumpTouchButtonStartTime;
	
	public bool moveLeft;
	public bool moveRight;  
	public bool doJump;
	public bool doSmallJump;
	public bool isFiring;

	public bool shouldStopJump;

	Vector3 bottomLeftPosition;	 /* left direction button */
	Vector3 bottomRightPosition; /* right direction button */

	void Start()
	{
		guiCamera = Camera.main;
		// Viewport (0,0) and (1,0) become screen pixels; on a 1920 by 1080 screen that is (0,0)
		// and (1920,0).
		bottomLeftPosition = Camera.main.ViewportToScreenPoint(new Vector3(0.0f, 0.0f));
		bottomRightPosition = Camera.main.ViewportToScreenPoint(new Vector3(1.0f, 0.0f));
	}
	
	public void Show(bool shouldShow) {
		guiLeft.SetActive(shouldShow);
		guiRight.SetActive(shouldShow);
	}

	/// <summary>
	/// The jump button is shown and hidden together with the shoot button.
	/// </summary>
	public void ShowFireButton(bool shouldShow) {
		guiJump.SetActive(shouldShow);
		guiShoot.SetActive(shouldShow);
	}
	

	void Update()
	{
		HandleTouchInput();
	}
	

	
}
