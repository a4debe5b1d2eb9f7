/*
 * Holds a bar's current value and maximum and converts them into a fraction or a rounded
 * percentage. Its lifecycle, mouse and update methods are virtual so that derived components can
 * supply behaviour.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class SliderBar : MonoBehaviour
{
    public float maxValue;
    public float value;
    private SpriteRenderer bar;
    public bool isDragged = false;
    public Vector2 scalingFactor;
    public GameObject thumb;
    public string animationName;
    public Color startColor, midColor, endColor;
    public string messageToSend;
    public bool isInteractable = false;
    public Camera cam;

    // Start is called before the first frame update
    public virtual void Start()
    {
    }

    public float GetMaxValue()
    {
        return maxValue;
    }

    public void OnMouseDown()
    {
    }

    public void OnMouseDrag()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void SetValue(float value)
    {
    }

    /// <summary>
    /// A maxValue of zero does not throw here, because float division yields infinity or NaN.
    /// </summary>
    public float GetNormalizedValue()
    {
        return value / maxValue;
    }

    public int GetPercentValue()
    {
        // With value 37.5 and maxValue 50 this returns 75. Mathf.RoundToInt rounds halves to even,
        // so 12.5 becomes 12.
        return Mathf.RoundToInt(value / maxValue * 100f);
    }

    public virtual void SetMaxValue(int maxValue)
    {
    }

    public virtual void UpdateBar()
    {
    }
}
