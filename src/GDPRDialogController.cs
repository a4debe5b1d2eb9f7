using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// Controls a single GDPR dialog, and the learn more button in it.
/// </summary>
 [DisallowMultipleComponent]
public partial class GDPRDialogController : MonoBehaviour
{
    // for GDPR (EU privacy law) dialog
    public GDPRDialog gdprDialog1, gdprDialog2;

    // Animator that dims the background
    public Animator blackAreaAnimator;

    // If true, the gdpr dialog is shown on every start (unless the player has already marked a choice, in which case it will not be shown)
    public bool alwaysShow;

    // Address for the learn more dialog
    public string url;

    // Variables for controling aspect ratio matching
    private CanvasScaler canvasScaler;
    public float lastScreenWidth;
    public float lastScreenHeight;
    public int referenceWidth;
    public int referenceHeight;
    public float wideMatchScale;
    public float tallMatchScale;
    public float veryWideMatchScale;
    public float veryTallMatchScale;
    public float veryVeryTallMatchScale;
    public float squareishMatchScale;
    public float wideAspectRatio;
    public float veryWideAspectRatio;
    public float tallAspectRatio;
    public float veryTallAspectRatio;
    public float veryVeryTallAspectRatio;
    public bool useSafeAreaOnIOS;
    public float currentAspectRatio;
    public string currentAspectRatioStr;
    public int adjustCountdown = 0;

    /// <summary>
    /// Static variable that contains the player's choice
    /// </summary>
    public static string gdprChoice;

    /// <summary>
    /// Static variable that is set to true if the player has made a gdpr choice
    /// </summary>
    public static bool playerHasMadeChoice;

    /// <summary>
    /// Static variable that is set to true if the dialog is visible
    /// </summary>
    public static bool isVisible;

    /// <summary>
    /// Used to create, and initialize an instance of the dialog if needed
    /// </summary>
    public static void CreateInstance(bool alwaysShow)
    {
            // The prefab must sit under a Resources folder at this path and carry a
            // GDPRDialogController, or instance ends up null.
            GameObject dialogPrefab =
                    Resources.Load<GameObject>("GDPRDialog/GDPRDialogPrefab");
            GameObject dialogObject =
                    GameObject.Instantiate(dialogPrefab);
            instance = dialogObject.GetComponent<GDPRDialogController>();

            instance.alwaysShow = alwaysShow;

            // Kept across scene loads, so the dialog and its static choice survive a scene change.
            DontDestroyOnLoad(dialogObject);
    }

    public void AdjustPositions()
    {
        // A size change only records the new size and arms two adjust passes; the layout itself is
        // applied on the following frames.
        if (Screen.width != lastScreenWidth || Screen.height != lastScreenHeight)
        {
            adjustCountdown = 2;
            lastScreenWidth = Screen.width;
            lastScreenHeight = Screen.height;
            return;
        }

        // Once the countdown reaches zero nothing is recomputed until the screen size changes
        // again.
        if (adjustCountdown <= 0)
        {
            return;
        }

        --adjustCountdown;

        // A CanvasScaler is added at runtime if the prefab lacks one.
        canvasScaler = GetComponent<CanvasScaler>();
        if (canvasScaler == null)
        {
            canvasScaler = gameObject.AddComponent<CanvasScaler>();
        }

        if (canvasScaler == null)
        {
            Debug.LogWarning("Cannot add CanvasScaler component.");
            return;
        }

        // Rounded to three places: 1920x1080 gives 1.778, 1080x1920 gives 0.563.
        currentAspectRatio =
                (float) Math.Round((double) Screen.width / Screen.height, 3);
        currentAspectRatioStr = String.Format("{0:#.00}", currentAspectRatio);
        bool hasCutout = DeviceWithCutout.HasCutout();
        RectTransform rTransform =
                gdprDialog1.gameObject.GetComponent<RectTransform>();

        if (currentAspectRatio >= veryWideAspectRatio)
        {
            // The current aspect ratio is a very wide screen
            Debug.Log("Adjusting for a very wide screen: " +
                      currentAspectRatioStr);
            canvasScaler.matchWidthOrHeight = veryWideMatchScale;

            if (hasCutout)
            {
                // Adjust for a cutout in the device
                if (rTransform != null)
                {
                    // Insets the first dialog 100 units from each side to keep it clear of a
                    // screen cutout.
                    rTransform.offsetMax = new Vector2(-100, 0);
                    rTransform.offsetMin = new Vector2(100, 0);
                }
            }
        }
        else if (currentAspectRatio >= wideAspectRatio)
        {
            // The current aspect ratio is a wide screen
            Debug.Log("Adjusting for a wide screen: " + currentAspectRatioStr);
            canvasScaler.matchWidthOrHeight = wideMatchScale;
        }
        else if (currentAspectRatio < wideAspectRatio &&
                 currentAspectRatio >= .9)
        {
            // The current aspect ratio is in the square ish range
            Debug.Log("Adjusting for a square-ish screen: " +
                      currentAspectRatioStr);
            canvasScaler.matchWidthOrHeight = squareishMatchScale;
        }
        else if (currentAspectRatio < .9 &&
                 currentAspectRatio >= veryVeryTallAspectRatio)
        {
            Debug.Log("Adjusting for a regular very tall screen: " +
                      currentAspectRatioStr);
            canvasScaler.matchWidthOrHeight = veryVeryTallMatchScale;
        }
        else if (currentAspectRatio < veryVeryTallAspectRatio &&
                 currentAspectRatio >= veryTallAspectRatio)
        {
            Debug.Log("Adjusting for a very tall screen: " +
                      currentAspectRatioStr);
            canvasScaler.matchWidthOrHeight = veryTallMatchScale;

            if (hasCutout)
            {
                // Adjust for a cutout in the device
                if (rTransform != null)
                {
                    rTransform.offsetMax = new Vector2(-100, 0);
                    rTransform.offsetMin = new Vector2(100, 0);
                }
            }
        }

        // If not caught by the above, currentAspectRatio is tall, use this match width or height
        else
        {
            Debug.Log("Adjusting for a regular tall screen: " +
                      currentAspectRatioStr);
            canvasScaler.matchWidthOrHeight = tallMatchScale;
        }
    }

    public void Update()
    {
        // The passes armed by a size change run on every platform; only on iPhone with the flag
        // set is the screen size also watched every frame.
        if (adjustCountdown > 0 || useSafeAreaOnIOS &&
            Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AdjustPositions();
        }
    }

    /// <summary>
    /// Whenever this component gets destroyed, destroy its game object as well
    /// </summary>
    private void OnDestroy()
    {
        // Destroy the prefab gameobject
        Destroy(gameObject);
    }

    /// <summary>
    /// Returns true if the player has made a GDPR choice
    /// </summary>
    public static bool CheckIfPlayerHasMadeChoice()
    {
        return playerHasMadeChoice;
    }

    /// <summary>
    /// Makes an http request to get the title, text1, text2, yestext, notext and learn more url strings from the Google sheets that contains all the GDPR localized strings
    /// </summary>
    private IEnumerator GetText()
    {
        // The loop runs at most once: both paths end in break, so a failure is not retried.
        while (true)
        {
            UnityWebRequest www = UnityWebRequest.Get(
                    "https://script.google.com/macros/s/YOUR_SCRIPT_ID/exec?lang=" +
                    Application.systemLanguage);
            // The request is sent with the system language enum name as the lang query value.
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                Debug.Log(www.error);
                www.Dispose();
                break;
            }

            string responseString = System.Text.Encoding.UTF8.GetString(
                    www.downloadHandler.data, 0,
                    www.downloadHandler.data.Length);
            www.Dispose();
            Debug.Log("Response from server: " + responseString);
            Dictionary<string, string> strings =
                    responseString.DeserializeJSONStringDictionary();

            // Get needed strings from the strings dictionary
            if (strings.ContainsKey("title"))
            {
                titleText = strings["title"];
                Debug.Log("Loaded title text: " + strings["title"]);
            }

            if (strings.ContainsKey("text1"))
            {
                text1 = strings["text1"];
                Debug.Log("Loaded text1: " + strings["text1"]);
            }

            if (strings.ContainsKey("text2"))
            {
                text2 = strings["text2"];
                Debug.Log("Loaded text2: " + strings["text2"]);
            }

            if (strings.ContainsKey("yestext"))
            {
                yesText = strings["yestext"];
                Debug.Log("Loaded yestext: " + strings["yestext"]);
            }

            if (strings.ContainsKey("notext"))
            {
                noText = strings["notext"];
                Debug.Log("Loaded notext: " + strings["notext"]);
            }

            if (strings.ContainsKey("learnmoreURL"))
            {
                learnMoreURL = strings["learnmoreURL"];
                Debug.Log("Loaded learnmoreURL: " + strings["learnmoreURL"]);
            }

            break;
        }
    }

    /// <summary>
    /// Show the dialog if it should be shown on start.
    /// </summary>
    public void CheckIfShouldAutoShowDialog()
    {
        // If the dialog should show on start, and if the player hasn't made a GDPR choice, show the dialog
        if (alwaysShow && !playerHasMadeChoice)
        {
            // Texts are written when the dialog is shown, so strings that arrive later are not
            // picked up by an already open dialog.
            if (gdprDialog1 != null)
            {
                gdprDialog1.Show();

                // Try to change background black level if available.
                if (blackAreaAnimator != null)
                {
                    blackAreaAnimator.SetBool("isVisible", true);
                }

                // Set title and text1 text
                GameObject textObj =
                        gdprDialog1.transform.Find("Title").gameObject;
                if (textObj != null)
                {
                    textObj.GetComponent<Text>().text = titleText;
                }

                textObj = gdprDialog1.transform.Find("Text1").gameObject;
                if (textObj != null)
                {
                    textObj.GetComponent<Text>().text = text1;
                }

                // Set yes/no button text
                textObj = gdprDialog1.transform.Find("YesButton/Text")
                                  .gameObject;
                if (textObj != null)
                {
                    textObj.GetComponent<Text>().text = yesText;
                }

                textObj = gdprDialog1.transform.Find("NoButton/Text")
                                  .gameObject;
                if (textObj != null)
                {
                    textObj.GetComponent<Text>().text = noText;
                }
            }

            if (gdprDialog2 != null)
            {
                GameObject textObj = gdprDialog2.transform.Find("Text2").gameObject;
                if (textObj != null)
                {
                    textObj.GetComponent<Text>().text = text2;
                }
            }

            isVisible = true;
        }
    }

    protected void Awake()
    {
        // With the size fields starting at 0 this first call normally only records the screen size
        // and arms the countdown.
        AdjustPositions();

        // Use google sheets to get the localized text
        textRequest = StartCoroutine(GetText());
    }

    /// <summary>
    /// Show the dialog so that the player can make a GDPR choice.
    /// </summary>
    public void ShowDialog()
    {
        gdprDialog1.Show();

        // Try to change background black level if available.
        if (blackAreaAnimator != null)
        {
            blackAreaAnimator.SetBool("isVisible", true);
        }

        // Set isVisible to true so that it isn't shown again
        isVisible = true;
    }

    protected void Start()
    {
        StartCoroutine(WaitForConsent());
    }

    /// <summary>
    /// Statics the broadcast choice.
    /// </summary>
    /// <param name="yesForPersonalization">If set to <c>true</c> yes for personalization.</param>
    public static void StaticBroadcastChoice(bool yesForPersonalization)
    {
        // Throws if no controller is in the scene.
        GDPRDialogController instance =
                FindObjectOfType<GDPRDialogController>();
        // The argument is not used; the choice comes from the static gdprChoice set by the Yes and
        // No handlers.
        instance.BroadcastChoice();
    }

    /// <summary>
    /// Hide the dialog once the player's choice is final
    /// </summary>
    public void BroadcastChoice()
    {
        // The dialog is no longer visible
        isVisible = false;

        // Closing without Yes or No records NotDecided; a prior choice is kept.
        if (!playerHasMadeChoice)
        {
            gdprChoice = "NotDecided";
        }

        // Hide the dialog
        if (gdprDialog1 != null)
        {
            gdprDialog1.Hide();
        }

        if (gdprDialog2 != null)
        {
            gdprDialog2.Hide();
        }

        // Fade out background
        if (blackAreaAnimator != null)
        {
            blackAreaAnimator.SetBool("isVisible", false);
        }
    }

    /// <summary>
    /// This function is called when the yes button is pressed on the GDPR dialog.
    /// </summary>
    public void OnGDPRYes()
    {
        // Mark player as having made a choice
        playerHasMadeChoice = true;

        // Show the second half of the dialog
        gdprDialog1.Hide();
        if (gdprDialog2 != null)
        {
            gdprDialog2.Show();
        }

        // Player agrees to personalized ads
        gdprChoice = "Personalized";
    }

    /// <summary>
    /// This function is called when the no button is pressed on the GDPR dialog.
    /// </summary>
    public void OnGDPRNo()
    {
        // Mark player as having made a choice
        playerHasMadeChoice = true;

        // Show the second half of the dialog
        gdprDialog1.Hide();
        if (gdprDialog2 != null)
        {
            gdprDialog2.Show();
        }

        // Player does not agree to personalized ads
        gdprChoice = "NonPersonalized";
    }

    public void OnGDPR2Agree()
    {
        BroadcastChoice();
    }

    public void OnGDPR2Back()
    {
        // gdprDialog2 must be assigned here, unlike the null-checked uses elsewhere.
        gdprDialog2.Hide();

        if (gdprDialog1 != null)
        {
            gdprDialog1.Show();
        }
    }

    /// <summary>
    /// This function is called when the learn more button is pressed on the GDPR dialog.
    /// </summary>
    public void OnLearnMoreButtonClicked()
    {
        Debug.Log("Opening learn more URL page...");

        // Open the privacy website
        Application.OpenURL(learnMoreURL ?? url);
    }

    /// <summary>
    /// Statics the initiate self destruct.
    /// </summary>
    public static void StaticInitiateSelfDestruct()
    {
        // Get the gameobject in the scene that has this script, and call its InitiateSelfDestruct method
        GDPRDialogController instance =
                FindObjectOfType<GDPRDialogController>();
        instance.InitiateSelfDestruct();
    }

    /// <summary>
    /// Initiate fade out (destroy) dialog
    /// </summary>
    public void InitiateSelfDestruct()
    {
        if (blackAreaAnimator != null)
        {
            // Change the isVisible animation state to false. This will set the opacity of the object to 0
            blackAreaAnimator.SetBool("isVisible", false);
        }

        // Call the SelfDestruct method after a delay of 1 second (the fade should only take that long)
        Invoke("SelfDestruct", 1.0f);
    }

    public void SelfDestruct()
    {
        // Destroy this dialog
        Destroy(gameObject);
    }

    /// <summary>
    /// Set by CreateInstance; the static wrappers look the controller up with FindObjectOfType
    /// instead.
    /// </summary>
    public static GDPRDialogController instance;

    public static string titleText;

    public static string text1;

    public static string text2;

    public static string yesText;

    public static string noText;

    public static string learnMoreURL;
}
