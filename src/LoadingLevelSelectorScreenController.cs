using UnityEngine;

public class LoadingLevelSelectorScreenController : ScreenController {
    /// <summary>
    /// Private and per instance, so it starts at zero on every scene load.
    /// </summary>
    private int counter = 0;

    // Use this for initialization
    public override void Start () {}
    // Update is called once per frame
    public void Update () {}
}
