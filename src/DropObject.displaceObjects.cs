using UnityEngine;

public partial class DropObject
{
    /// <summary>
    /// The point under the mouse on the z = 0 plane; DropLocation's position if the camera looks
    /// along that plane.
    /// </summary>
    Vector2 displaceObjects()
    {
        Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        float distance;
        if (new Plane (Vector3.forward, Vector3.zero).Raycast (ray, out distance))
            return ray.GetPoint (distance);
        return DropLocation.position;
    }
}
