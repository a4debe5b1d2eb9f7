using System;
using UnityEngine;
using UnityEngine.UI;
using Unity.Advertisement.IosSupport;
using UnityEngine.Networking;
using System.Collections;

namespace Unity.Advertisement.IosSupport.Components
{
    /// <summary>
    /// App Tracking Transparency Popup
    /// </summary>
    public sealed class AppTrackingTransparencyScreen : MonoBehaviour
    {
        /// <summary>
        /// Raised once the native request answers, just before the popup destroys itself.
        /// </summary>
        public event Action sentTrackingAuthorizationRequest;

        /// <summary>
        /// Title will be used as the Title of the AppTrackingTransparency popup
        /// </summary>
        public static string titleText;

        /// <summary>
        /// Message will be used as the Message of the AppTrackingTransparency popup
        /// </summary>
        public static string messageText;

        /// <summary>
        /// This text is the caption for the AppTrackingTransparency button
        /// </summary>
        public static string nextButtonText;

        /// <summary>
        /// This text is displayed under the CTA button on Androids
        /// </summary>
        public static string secondaryText;

        /// <summary>
        /// Optional link to app's Terms of Use, it will open this is the user 
        /// click on the Terms of use, must be a valid URL starting with http or https
        /// </summary>
        public string url;

        /// <summary>
        /// Normally this is used to TitleText
        /// </summary>
        public Text titleTextField;

        /// <summary>
        /// Normally this is used to MessageText
        /// </summary>
        public Text messageTextField;

        /// <summary>
        ///  Normally this user to NextButtonText
        /// </summary>
        public Text nextButtonTextField;

        /// <summary>
        ///  Normally this user to the JurisdictionText
        /// </summary>
        public Text secondaryTextField;

        /// <summary>
        /// Normally this is used to TitleText
        /// </summary>
        public Text titleTextFieldH;

        /// <summary>
        /// Normally this is used to MessageText
        /// </summary>
        public Text messageTextFieldH;

        /// <summary>
        ///  Normally this user to NextButtonText
        /// </summary>
        public Text nextButtonTextFieldH;

        /// <summary>
        ///  Normally this user to the JurisdictionText
        /// </summary>
        public Text secondaryTextFieldH;

        /// <summary>
        /// Panel on the wich all elements are contained
        /// </summary>
        public GameObject panel;

        /// <summary>
        /// The panel starts hidden. It becomes visible only through Show, when a request is
        /// actually made.
        /// </summary>
        public void Awake()
        {
            panel.SetActive(false);
        }


        public void Start()
        {
            // The static texts are overwritten with localized strings every time a popup starts.
            titleText = GL.GetLocalizedString("TITLE_PERMISSION");
            titleTextField.text = titleText;
            titleTextFieldH.text = titleText;

            messageText = GL.GetLocalizedString("DESCRIPTION_PERMISSION");
            messageTextField.text = messageText;
            // Android shows messageTextField and iPhone shows messageTextFieldH. On any other
            // platform neither message field is active.
            messageTextField.gameObject.SetActive(Application.platform == RuntimePlatform.Android);

            messageTextFieldH.text = messageText;
            messageTextFieldH.gameObject.SetActive(Application.platform == RuntimePlatform.IPhonePlayer);

            nextButtonText = GL.GetLocalizedString("BTN_PERMISSION");
            nextButtonTextField.text = nextButtonText;
            nextButtonTextFieldH.text = nextButtonText;

            secondaryText = GL.GetLocalizedString("EXPLAIN_PERMISSION");
            secondaryTextField.text = secondaryText;
            secondaryTextFieldH.text = secondaryText;

            // The request runs last, so every text field is filled before the panel can appear.
            RequestAuthorizationTracking();
        }

        private void Show()
        {
            panel.SetActive(true);
        }


        /// <summary>
        /// Displays the AuthorizationTracking popup and invokes the native code to ask for authorization
        /// </summary>
        public void RequestAuthorizationTracking()
        {
            // On Android the request is always sent, without checking the status. On other
            // platforms it is sent only while the status is NOT_DETERMINED. Otherwise the panel
            // stays hidden and the object is not destroyed here.
            if (Application.platform == RuntimePlatform.Android)
            {
                this.Show();
                ATTrackingStatusBinding.RequestAuthorizationTracking(this.AuthorizationTrackingReceived);
            }
            else
            {
                if (ATTrackingStatusBinding.GetAuthorizationTrackingStatus() == ATTrackingStatusBinding.AuthorizationTrackingStatus.NOT_DETERMINED)
                {
                    this.Show();

                    ATTrackingStatusBinding.RequestAuthorizationTracking(AuthorizationTrackingReceived);
                }
            }
        }

        /// <summary>
        /// Method to indicate that the authorization request was sent to the system.
        /// </summary>
        private void AuthorizationTrackingReceived(int status)
        {
            // The null check covers the case where nothing subscribed to the event.
            if (sentTrackingAuthorizationRequest != null)
            {
                sentTrackingAuthorizationRequest();
            }
            // The status passed in is ignored. Any answer closes the popup.
            Destroy(this.gameObject);
        }

        /// <summary>
        /// Loads a URL by using a unity webrequest in the background
        /// this will download the content of the URL too under the hood 
        /// so please use it only for IPhone
        /// </summary>
        private IEnumerator GetText()
        {
            using UnityWebRequest www = UnityWebRequest.Get(url);
            yield return www.SendWebRequest();

            if (www.result == UnityWebRequest.Result.Success)
            {
                // The page opens only after a successful request. Failures are just logged, and
                // nothing opens.
                Application.OpenURL(url);
            }
            else
            {
                Debug.LogWarning("NA Error: " + www.error);
            }
        }
    }
}
