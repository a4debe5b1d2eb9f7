/*
 * Subclass of ScreenController holding a GameScreenController set in the inspector; its Hide and
 * Show hide the base versions rather than override them.
 */
using UnityEngine;

public class PauseBoardController : ScreenController {
    public GameScreenController gameScreenController;

    public override void Start () {}
    public override void Awake () {}
    public void Hide () {}
    public void Show () {}
    public void ShowWithoutTween () {}
    public override void HandleButtonClick (GenericButton button) {}
}
