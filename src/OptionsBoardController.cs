/*
 * Subclass of SectionController that overrides its start, show, awake, update, button-click and
 * Deactivate hooks and adds methods for updating values and adjusting position.
 */
using UnityEngine;

public class OptionsBoardController : SectionController {
    
    /// <summary>
    /// Public, so other scripts or the inspector can set it; it starts false.
    /// </summary>
    public bool isDuringGame = false;

    public override void Start () {}
    public void UpdateValues () {}
    public override void Show () {}
    public override void Awake () {}
    public override void Update () {}
    public override void HandleButtonClick (GenericButton button) {}
    public override void Deactivate () { }
    public void AdjustPosition () { }
}
