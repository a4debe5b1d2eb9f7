using UnityEngine;

public partial class TouchControl
{
	/// <summary>
	/// The arrow keys move, Space jumps and Left Ctrl fires. A touch (the left mouse button on desktop) presses the
	/// on-screen button under it: the width between the bottom corners holds, from left to right, the left, right,
	/// shoot and jump buttons, each a quarter wide; a hidden button does not answer.
	/// </summary>
	void HandleTouchInput()
	{
		moveLeft = Input.GetKey(KeyCode.LeftArrow);
		moveRight = Input.GetKey(KeyCode.RightArrow);
		isFiring = Input.GetKey(KeyCode.LeftControl);
		bool jumpHeld = Input.GetKey(KeyCode.Space);

		if (Input.GetMouseButton(0))
		{
			float buttonWidth = (bottomRightPosition.x - bottomLeftPosition.x) / 4f;
			int button = Mathf.FloorToInt((Input.mousePosition.x - bottomLeftPosition.x) / buttonWidth);
			moveLeft |= button == 0 && guiLeft.activeSelf;
			moveRight |= button == 1 && guiRight.activeSelf;
			isFiring |= button == 2 && guiShoot.activeSelf;
			jumpHeld |= button == 3 && guiJump.activeSelf;
		}

		if (jumpHeld && !doJump)
			jumpTouchButtonStartTime = Time.time;
		// Letting go of jump cuts the jump short.
		shouldStopJump = doJump && !jumpHeld;
		doJump = jumpHeld;
	}
}
