/*
 * Slides the object from where it stood at Awake to that position plus distance. The slide starts
 * delay seconds after each enable and eases with SmoothDamp in FixedUpdate until the object is
 * within 0.01 units of the target.
 */
using System.Collections;
using UnityEngine;

public class appear : MonoBehaviour
{
  public Vector3 distance;
  private Vector3 startPos;
  public float delay;
  private bool move;
  public float smoothTime;
  private Vector3 velocity;

  private void Awake()
  {
    // SmoothDamp starts from this nonzero velocity instead of from rest.
    this.velocity = Vector3.right;
    // The start is captured only once, so each later enable aims at the same point and the object
    // is not moved back first.
    this.startPos = this.transform.position;
    this.move = false;
  }

  private void OnEnable()
  {
    this.StartCoroutine(this.iMove(this.delay));
  }

  private IEnumerator iMove(float waitTime)
  {
    yield return new WaitForSeconds(waitTime);
    this.move = true;
  }

  private void FixedUpdate()
  {
    if (!this.move)
      return;
    this.transform.position = Vector3.SmoothDamp(this.transform.position, this.startPos + this.distance, ref this.velocity, this.smoothTime);
    if (Vector3.Distance(this.transform.position, this.startPos + this.distance) >= 0.01)
      return;
    // Stopping here ends the motion until the next enable starts another delay.
    this.move = false;
  }
}
