using UnityEngine;

public class LevelSelectScreenController : ScreenController {
    public GameObject cantPlayLevelDialog;

    // Use this for initialization
    void Start () {}
    // Update is called once per frame
    void Update () {}
    /// <summary>
    /// Replaces the ScreenController handling for every button on this screen.
    /// </summary>
    public override void HandleButtonClick (GenericButton button) {}
}
