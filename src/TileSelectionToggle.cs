using UnityEngine;
using UnityEngine.UI;
using TMPro;
 
/// <summary>
/// Unity refuses a second copy of this component on the same GameObject.
/// </summary>
[DisallowMultipleComponent]
public class TileSelectionToggle : MonoBehaviour
{
    private ToggleGroup toggleGroup; 
    // Start is called before the first frame update
    void Start()
    {

    }

    public void OnSelectionChanged(int tileNumber)
    {   

    }
}
