using UnityEngine;
using System.Collections.Generic;


/* Why can't we simply do OnDrag etc for ios or android?
 * 
 * Handles touch input and finger dragging depending on platform.
 * Also handles mouse inputs and drags on desktop.
 * The idea is to have 1 class to handle all the cases to decide which
 * direction to rotate based on finger (or mouse) movement.
 * 
 * Here is my solution:
 * 1) In update, if there is a touch available, handle the input
 * 2) Input is handled only if there is a touch.
 * 3) If there is no touch, handle the case with Get mouse button.
 * 4) Handling case with Get Mouse Button sets a flag to true
 * 5) This flag is used in OnMouseDown, OnMouseDrag, and OnMouseUp to indicate user is
 * using the mouse.
 * 6) In touch input, check for fingerId not -1.
 * 7) After each finger touch, set fingerId to -1.
 * 8) if fingerId is not -1, it means we have a touch and we will handle the touch input
 */
public class SwipingPlane : PassThroughPlane
{
	private float previousXAxisValue;
	private float previousYAxisValue;
	private GenericButton backButton;
	public bool isTouchDetected;
	public bool isPageNavActive;
	private GameObject nextButton;
	private GameObject previousButton;
	public int currentItemIndex = 0;
	public int targetItemIndex = 0;
	public float mousePosDiff = 0;
	public List < GameObject > gameObjectsArrayList;
	private Vector3 v3StartPos; //touch began
	private Vector3 v3LastPos;
	private Vector3 v3Delta;
	private float fStartTime;
	private Vector3 topLeftPosition;
	private Vector3 topRightPosition;
	private float halfScreenDistance;
	private bool bTranslating;
	public bool isDirectionalButtonHeldDown;
	public bool isTweening;

	// Use this for initialization
	public void Awake ()
	{
	}

	// Use this for initialization
	public override void Start ()
	{
		base.Start();
		// Registers this plane with the main camera's controller, so the scene needs a main camera
		// carrying Camera2DController.
		Camera.main.gameObject.GetComponent<Camera2DController>().triggeredCamera = gameObject;
		// The back button is optional and is looked for as a sibling under the parent.
		if (gameObject.transform.parent.gameObject.transform.Find("BackButtonNoShake") != null)
			backButton = gameObject.transform.parent.gameObject.transform.Find("BackButtonNoShake").gameObject.GetComponent<GenericButton>();


		// Only Next is checked; if Next exists, Previous must exist too, or Find returns null and
		// the access throws.
		if (gameObject.transform.Find ("Next") != null)
		{
			nextButton = gameObject.transform.Find("Next").gameObject;
			previousButton = gameObject.transform.Find("Previous").gameObject;
		}

		return;
	}

	public override void OnMouseDown ()
	{
		if(!isHandlingTouchInput)
		{
			v3StartPos = v3LastPos = Input.mousePosition;
			// The press x position is stored as halfScreenDistance, so it holds the touch start,
			// not half the screen width.
			halfScreenDistance = v3StartPos.x;
			fStartTime = Time.time;
		}
		return;
	}


	public override void OnMouseDrag ()
	{
		if(!isHandlingTouchInput)
		{
			Vector3 v3CurrPos = Input.mousePosition;
			v3Delta = v3LastPos - v3CurrPos;
			v3LastPos = v3CurrPos;
			
			// Scales the pixel offset from previousX by 0.01, so 100 pixels becomes a value of 1.
			x = 0.01f*(previousX - v3LastPos.x);
		}
	}
		
	public override void OnMouseUp ()
	{
		if(!isHandlingTouchInput)
		{
			fStartTime = 0;
		}
	}

	// Unhighlght all the selectable buttons.
	public void UnhighlightAll ()
	{ 
		// Get all the selectable buttons.
		SelectableButton[] allButtons = GameObject.FindObjectsOfType(typeof(SelectableButton)) as SelectableButton[];
		
		// Unhighlight them.
		foreach (SelectableButton selectableButton in allButtons) {
			selectableButton.HideSelectedState();
		}
	}


	// This is used when touch/drag input is not detected and handled.
	// So if mouse or keydown went off, then if desktop or generally have keyboard controls
	// would want to check for keydown arrows and move accordingly.  If doing touch with
	// a platform, then the finger drags will go in here and be handled and mark things
	// accordingly.
	public void HandleNonTouchInput() //This is called by update so nothing gets triggered
	{
		// A mouse drag that moved the pointer marks the input as the mouse's, so the mouse handlers
		// do their work.
		if (v3Delta != Vector3.zero)
			isHandlingTouchInput = false;
		
		GameObject fromTopItem;
		GameObject fromBottomItem;
		// The neighbours wrap around: at index 0 the item above is the last one, and at the last
		// index the item below is index 0. An empty list throws here.
		if (currentItemIndex == 0)
			fromTopItem = GetGameObjectAtIndex(gameObjectsArrayList.Count-1);
		else
			fromTopItem = GetGameObjectAtIndex(currentItemIndex-1);
		
		if (currentItemIndex == gameObjectsArrayList.Count - 1)
			fromBottomItem = GetGameObjectAtIndex(0);
		else
			fromBottomItem = GetGameObjectAtIndex(currentItemIndex+1);

		// Runs every frame, so both neighbours are reset to zero rotation and position on every
		// frame, even while the user is dragging.
		fromTopItem.transform.localEulerAngles = Vector3.zero;
		fromBottomItem.transform.localEulerAngles = Vector3.zero;
		fromTopItem.transform.localPosition = Vector3.zero;
		fromBottomItem.transform.localPosition = Vector3.zero;
	}

	private void Update ()
	{
		HandleNonTouchInput();
	}

	// Gets game object at given index of the item list
	public GameObject GetGameObjectAtIndex(int i)
	{
		return gameObjectsArrayList[i];
	}

	// This is triggered by TweenCallBack to mark the swiping as competed and ready
	// to accept new swiping.
	public virtual void OnDoneTweening() { isTweening = false; }

	// Switch which tween is being occurred.
	public virtual void UnsetTweenFlag() { isTweening = false; }

	// Focus to given game object.
	public virtual void focusToGameObject(GameObject targetGameObject)
	{
		// Angles are folded into -180 to 180, so 360 is greater than any result and the first item
		// always replaces it.
		float min = 360; // Start with an impossible angle.
		GameObject closestObject = null;



		/* Walk through every object in the gameObjectArrayList.
		 * Also record the min distance
		 * and its corresponding object so we can keep track of the object closest to
		 * index 0 for focus.
		 */
		foreach (GameObject go in gameObjectsArrayList)
		{
			go.transform.localPosition = new Vector3(0, 0, 0);
			
			float angle = go.transform.localEulerAngles.y;

			// 350 becomes 10 and 30 becomes -30. The item whose angle is nearest zero is kept, and
			// on a tie the later item wins.
			if(angle > 180.0f) 
				angle = Mathf.Abs(angle - 360);
			else if (Mathf.Approximately(angle, 180.0f) == false && angle < 180.0f && angle > 0)	
				angle = -angle;
			

			if(Mathf.Abs(angle) <= Mathf.Abs(min))
			{
				min = angle;
				closestObject = go;
			}
		}

		float targetAngle =  Mathf.Abs(targetGameObject.transform.localEulerAngles.y);
		float closestAngle = Mathf.Abs(min);
		// The gap between the target's raw y angle and the smallest folded angle; this becomes the
		// lerp target, negated.
		float deltaDegree = targetAngle - closestAngle; // Slough the focus rotation.



		// A random 50 to 79 is picked each time, so the drag origin changes on every focus.
		previousX = UnityEngine.Random.Range(50, 80);
		targetLerpX = 0 - deltaDegree;
		diffLerp = Mathf.Abs(targetLerpX - x);
		focusedGameObject = targetGameObject;
	}
}
