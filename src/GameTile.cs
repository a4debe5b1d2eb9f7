/*
 * A MonoBehaviour holding one tile's state: its row and column, letter, selected and found flags,
 * the sprites for its normal and selected looks, eight TextMesh slots and a set of TileSettings.
 * Two static counters are shared by every tile.
 */
using UnityEngine;
using UnityEngine.UI; 
using TMPro;
 
public class GameTile : MonoBehaviour {
    /// <summary>
    /// SerializeField lets Unity fill these private fields from the Inspector while other scripts
    /// cannot reach them.
    /// </summary>
    [SerializeField]
    private SpriteRenderer tileSprite;
    [SerializeField]
    private Sprite normalSprite;
    [SerializeField] private Sprite selectedSprite; 

    public TextMesh LetterText1;
    public TextMesh LetterText2;
    public TextMesh LetterText3;
    public TextMesh LetterText4;
    public TextMesh LetterText5;
    public TextMesh LetterText6;
    public TextMesh LetterText7;
    public TextMesh LetterText8;
    public int rowIndex; 
    public int colIndex; 
    public Sprite[] sprites; 
    public TileSettings[] tileSettings;
    public TileSettings selectedTileSettings;
    /// <summary>
    /// Static, so one value is held for all tiles at once, not per tile.
    /// </summary>
    public static int selectedLetterTextNumber;
    public static int selectedTileSpriteNumber; 
    public AudioClip selectedSound;
    public TextMesh LetterText;
    public int TileIndex { get; set; }
    public SpriteRenderer LetterSprite { get; set; }
    public bool Selected { get; set; }
    public bool Found { get; set; }
    public char Letter { get; set; }
    public float Size { get; }
    public SpriteRenderer TileSprite { get; }
    
    public static int GetSelectedLetterTextNumber() { return 0; }
    public static void SetSelectedLetterTextNumber(int number) { }
    public static int GetSelectedTileSpriteNumber() { return 0; }
    public static void SetSelectedTileSpriteNumber(int number) { }
    public void OnEnable() { }
    public void Reskin() { }
    public void Awake() { }
    public void SetSelected(bool selected) { }
}
