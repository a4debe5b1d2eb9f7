/*
 * Moves an orthographic camera after the object tagged "Player" in FixedUpdate, but only along an
 * axis where the player has drifted past a margin from the camera. Start reads the camera's half
 * view size, the goal object and the bounds collider, and turns them into fixed minimum and
 * maximum camera positions, so later moves of the bounds or the goal are not seen. Horizontally
 * the camera eases toward a point near the goal that leans up to one unit toward the player.
 * Vertically it eases toward the player, and each axis is then clamped.
 */
using UnityEngine;

/// <summary>
/// Keeps an orthographic camera within margins of the "Player" object, leaning horizontally toward
/// the goal and clamping to the bounds box.
/// </summary>
public class LibCameraFollow: MonoBehaviour
{
  public float xMargin = 1f;
  public float yMargin = 1f;
  public float xSmooth = 8f;
  public float ySmooth = 8f;
  public Vector2 maxXAndY = new Vector2(10f, 10f);
  public Vector2 minXAndY = new Vector2(-10f, -10f);
  public GameObject bounds;
  public GameObject goalObject;
  public float goalWidth = 20f;
  private Transform player;
  private Vector3 topRightPosition;
  private Vector3 bottomLeftPosition;
  private BoxCollider2D boundsCollider;
  private float boundsWidth;
  private float boundsHeight;
  private float minX;
  private float maxX;
  private float minY;
  private float maxY;
  private float halfScreenWidthInWorldUnit;
  private float halfScreenHeightInWorldUnit;
  private float offsetX;
  private float offsetY;
  private Camera myCamera;
  private bool DEBUG = true;

  private void Awake()
  {
    this.player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
  }

  private void Start()
  {
    if (!(bool) this.player)
      Debug.Log((object) ">> Camera Follow: Add tag \"Player\" to your player and add script \"Constaint\" to player.");
    this.myCamera = this.GetComponent<Camera>();
    this.halfScreenWidthInWorldUnit = this.myCamera.orthographicSize * this.myCamera.aspect;
    this.halfScreenHeightInWorldUnit = this.myCamera.orthographicSize;
    // A nonzero goalWidth is doubled into a full width, so the default 20 becomes 40; zero falls
    // back to the half screen width, which later turns off the horizontal lean.
    this.goalWidth = (double) this.goalWidth != 0.0 ? this.goalWidth * 2f : this.halfScreenWidthInWorldUnit;
    this.boundsCollider = this.bounds.GetComponent<BoxCollider2D>();
    // bounds.min is the bottom-left corner and bounds.max the top-right.
    this.bottomLeftPosition = this.boundsCollider.bounds.min;
    this.topRightPosition = this.boundsCollider.bounds.max;
    // The low X limit comes from the goal's left edge, or equals the half view width when
    // goalWidth fell back; the other limits subtract or add the half view size so the camera's
    // edge stays inside the bounds box.
    this.minX = this.goalWidth != this.halfScreenWidthInWorldUnit ? this.goalObject.transform.position.x - this.goalWidth / 2f : this.halfScreenWidthInWorldUnit;
    this.maxX = this.topRightPosition.x - this.halfScreenWidthInWorldUnit;
    this.minY = this.bottomLeftPosition.y + this.halfScreenHeightInWorldUnit;
    this.maxY = this.topRightPosition.y - this.halfScreenHeightInWorldUnit;
  }

  private bool CheckXMargin()
  {
    return (double) Mathf.Abs(this.transform.position.x - this.player.transform.position.x) > (double) this.xMargin;
  }

  private bool CheckYMargin()
  {
    return (double) Mathf.Abs(this.transform.position.y - this.player.transform.position.y) > (double) this.yMargin;
  }

  private void FixedUpdate()
  {
    // When both axes are inside their margins, the camera stays where it is for this step.
    if (!this.CheckXMargin() && !this.CheckYMargin())
      return;
    this.TrackPlayer();
  }

  public Vector3 GetWorldPositionOnPlane(Vector3 screenPosition, float z)
  {
    // Casts the screen point through the camera onto the plane facing +Z at depth z; a ray that
    // misses the plane, such as one parallel to it, yields the zero vector.
    Ray ray = this.myCamera.ScreenPointToRay(screenPosition);
    return new Plane(Vector3.forward, new Vector3(0.0f, 0.0f, z)).Raycast(ray, out float distance) ? ray.GetPoint(distance) : new Vector3(0.0f, 0.0f, 0.0f);
  }

  private void TrackPlayer()
  {
    // The horizontal lean happens only while the goal width exceeds the half view width.
    if ((double) this.halfScreenWidthInWorldUnit < (double) this.goalWidth)
    {
      // Scales the player's distance from the goal so the goal's half width maps to 10: with
      // goalWidth 40 and the player 10 units right of the goal, 10 / 20 * 10 gives 5.
      this.offsetX = (float) (((double) this.player.transform.position.x - (double) this.goalObject.transform.position.x) / ((double) this.goalWidth / 2.0) * 10.0);
      // Within ±10 the target is goal X plus a tenth of that value, so 5 gives +0.5; beyond that
      // range the lean is capped at one unit, which matches the value at ±10.
      this.offsetX = (double) this.offsetX <= 10.0 ? ((double) this.offsetX >= -10.0 ? this.goalObject.transform.position.x + 0.1f * this.offsetX : this.goalObject.transform.position.x - 1f) : this.goalObject.transform.position.x + 1f;
    }
    else
      this.offsetX = this.goalObject.transform.position.x;
    // Each axis lerps only while past its margin, by smooth times deltaTime (8 × 0.02 = 0.16 of
    // the gap per step at the default fixed step), then clamps; offsetY stays zero because nothing
    // in this class assigns it, and Z is kept.
    this.transform.position = new Vector3(Mathf.Clamp(!this.CheckXMargin() ? this.transform.position.x : Mathf.Lerp(this.transform.position.x, this.offsetX, this.xSmooth * Time.deltaTime), this.minX, this.maxX), Mathf.Clamp(!this.CheckYMargin() ? this.transform.position.y : Mathf.Lerp(this.transform.position.y, this.player.transform.position.y + this.offsetY, this.ySmooth * Time.deltaTime), this.minY, this.maxY), this.transform.position.z);
  }
}
