/*
 * Provides a wait screen on a Canvas with both legacy Text and TextMeshPro message fields; Awake
 * stores the component in the public static _instance and makes the canvas visible at once.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class InterstitialWaitCanvas : MonoBehaviour
{
	public static InterstitialWaitCanvas _instance;
    public Text messageTextField;
    public Text waitMessageTextField;

	public TextMeshProUGUI messageTextFieldTMP;
    public TextMeshProUGUI waitMessageTextFieldTMP;

    public GameObject panel;
    
    public void Awake()
    {
		_instance = this;

		Show();
    }    

    private void Start () 
	{
    }
    
    public void Show()
    {
		// Needs a Canvas on this GameObject, otherwise GetComponent returns null and this line
		// throws.
		GetComponent<Canvas>().enabled = true;
    }
    
    public void Hide()
    {
    }

    public void ShowPanel()
    {
    }

    public void HidePanel()
    {
    }

    public void SetMessage(string myText)
    {
    }

    public void SetWaitMessage(string myText)
    {
    }
	
	private void Update () 
	{
		
    }
}
