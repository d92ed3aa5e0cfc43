/*
 * Initializes the Unity Ads SDK when the component starts, passing the inspector's Android game ID
 * and test-mode flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;
 
public class UnityAdsExample : MonoBehaviour
{
    [SerializeField]
    private bool testMode;
    [SerializeField]
    private string androidGameId = "YOUR_ANDROID_GAME_ID";
    [SerializeField]
    private string iosGameId = "YOUR_IOS_GAME_ID";
    // Use this for initialization
    void Start()
    {
        // Only the Android ID is passed, whatever the platform.
        string gameId = androidGameId;
  
        // Skipped on unsupported platforms and when ads are already initialized, which avoids
        // calling Initialize again.
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(gameId, testMode);
        }
    }
}
