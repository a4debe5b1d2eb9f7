/*
 * Creates the tracking-permission screen from its prefab at startup, but only while the system
 * tracking authorization status is still undetermined. The new screen's own Start then fills in
 * its texts and sends the authorization request.
 */
using Unity.Advertisement.IosSupport.Components;
using UnityEngine;


namespace Unity.Advertisement.IosSupport.Samples
{
    public class AppTrackingTransparencyScreenManager : MonoBehaviour
    {
        public AppTrackingTransparencyScreen screenPrefab;

        // Start is called before the first frame update
        void Start()
        {
            // With any other status, no screen is created at all.
            if (ATTrackingStatusBinding.GetAuthorizationTrackingStatus() == ATTrackingStatusBinding.AuthorizationTrackingStatus.NOT_DETERMINED)
            {
                GameObject screenObject = Instantiate(screenPrefab.gameObject);
                AppTrackingTransparencyScreen appScreen = screenObject.GetComponent<AppTrackingTransparencyScreen>();
            }
        }
    }
}
