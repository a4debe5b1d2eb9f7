/*
 * Its Hide and Show hide ScreenController's versions instead of overriding them, so calls through
 * a base reference reach the base methods.
 */
using UnityEngine;

public class LoadingBoardController : ScreenController {
    public override void Start () {}
    public override void Awake () {}
    public override void AdjustPositions () {}
    public void Hide () {}
    public void Show () {}
}
