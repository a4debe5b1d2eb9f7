/*
 * Spawns one of four prefabs from Objects when key A, S, D or F is pressed or one of four
 * on-screen buttons is clicked; both map to indices 0 to 3 in order. Each spawned object is placed
 * at the point displaceObjects returns, takes DropLocation's rotation and gets one push on its
 * Rigidbody2D.
 */
using UnityEngine;

public partial class DropObject : MonoBehaviour
{
    public GameObject[] Objects;
    public Transform DropLocation;
    /// <summary>
    /// Bounds the random vertical push: at 5000 the y force falls anywhere from -5000 to 5000.
    /// </summary>
    public float RandomForce = 5000.0f;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding A spawns one object,
        // not one per frame.
        if (Input.GetKeyDown (KeyCode.A))
        {
            drop (0);
        }
        if (Input.GetKeyDown (KeyCode.S))
        {
            drop (1);
        }
        if (Input.GetKeyDown (KeyCode.D))
        {
            drop (2);
        }
        if (Input.GetKeyDown (KeyCode.F))
        {
            drop (3);
        }


    }
    /// <summary>
    /// Index is 0 to 3 here, so Objects must hold at least four prefabs, and each one needs a
    /// Rigidbody2D for the force line to act on.
    /// </summary>
    void drop(int index)
    {
        Vector2 mousePoint = displaceObjects ();
        GameObject intantObj = Instantiate (Objects [index], mousePoint, DropLocation.transform.rotation);
        Rigidbody2D rb2d = intantObj.GetComponent<Rigidbody2D> ();
        // The force is applied at DropLocation's position rather than the body's centre, so any
        // offset also adds spin; x is always 1000, pushing right.
        rb2d.AddForceAtPosition (new Vector2 (1000.0f, Random.Range (-RandomForce, RandomForce)), new Vector2 (DropLocation.transform.position.x, DropLocation.transform.position.y));
    }
    void OnGUI()
    {
 
                // The buttons form a 2×2 grid of 150×50 rects at x 100 or 260 and y 100 or 160,
                // leaving 10-pixel gaps; each one repeats drop's steps with its own index.
                if (GUI.Button (new Rect (100, 100, 150, 50), "Circle Enemy"))
                {
                    Vector2 mousePoint = displaceObjects ();
                    GameObject intantObj = Instantiate (Objects [0], mousePoint, DropLocation.transform.rotation);
                    Rigidbody2D rb2d = intantObj.GetComponent<Rigidbody2D> ();
                    rb2d.AddForceAtPosition (new Vector2 (1000.0f, Random.Range (-RandomForce, RandomForce)), new Vector2 (DropLocation.transform.position.x, DropLocation.transform.position.y));

                }
                if (GUI.Button (new Rect (260, 100, 150, 50), "Player Walk"))
                {
                    Vector2 mousePoint = displaceObjects ();
                    GameObject intantObj = Instantiate (Objects [1], mousePoint, DropLocation.transform.rotation);
                    Rigidbody2D rb2d = intantObj.GetComponent<Rigidbody2D> ();
                    rb2d.AddForceAtPosition (new Vector2 (1000.0f, Random.Range (-RandomForce, RandomForce)), new Vector2 (DropLocation.transform.position.x, DropLocation.transform.position.y));

                }
                if (GUI.Button (new Rect (100, 160, 150, 50), "Star Heart"))
                {
                    Vector2 mousePoint = displaceObjects ();
                    GameObject intantObj = Instantiate (Objects [2], mousePoint, DropLocation.transform.rotation);
                    Rigidbody2D rb2d = intantObj.GetComponent<Rigidbody2D> ();
                    rb2d.AddForceAtPosition (new Vector2 (1000.0f, Random.Range (-RandomForce, RandomForce)), new Vector2 (DropLocation.transform.position.x, DropLocation.transform.position.y));

                }
                if (GUI.Button (new Rect (260, 160, 150, 50), "Puke"))
                {
                    Vector2 mousePoint = displaceObjects ();
                    GameObject intantObj = Instantiate (Objects [3], mousePoint, DropLocation.transform.rotation);
                    Rigidbody2D rb2d = intantObj.GetComponent<Rigidbody2D> ();
                    rb2d.AddForceAtPosition (new Vector2 (1000.0f, Random.Range (-RandomForce, RandomForce)), new Vector2 (DropLocation.transform.position.x, DropLocation.transform.position.y));

                }

       


    }


}
