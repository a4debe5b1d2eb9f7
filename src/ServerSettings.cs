/*
 * Keeps one persistent component that exchanges scores and settings with a remote scoreboard over
 * HTTP GET. Instance lazily creates a host GameObject when none exists, and Awake keeps the first
 * instance across scene loads while destroying later copies. On Start, when fetchScores is set and
 * settings are not yet loaded, GetSettings pulls JSON and overwrites this component's fields, such
 * as the URLs. Save and load each allow one request in flight, sign it with a SHA-256 checksum of
 * the keys and score, and pass a loaded score on to GUIManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class ServerSettings : MonoBehaviour
{
    static ServerSettings _instance;
    /// <summary>
    /// Static, so it spans every instance for the launch; it stays false after a failed settings
    /// request, letting a later Start try again.
    /// </summary>
    public static bool hasSettingsBeenLoaded = false;

    public bool fetchScores;
    public string url;

    /// <summary>
    /// Non-null while a request is running; save or load calls made meanwhile are dropped, not
    /// queued.
    /// </summary>
    Coroutine saveCoroutine;
    Coroutine loadCoroutine;
    public string loadScoreUrl;
    public string saveScoreUrl;

    [NonSerialized]
    public const string API_KEY = "YOUR_SCOREBOARD_API_KEY";
    [NonSerialized]
    public const string cs_key = "YOUR_CHECKSUM_KEY";


    public static ServerSettings Instance
    {
        //Lazy initialization
        get
        {
            if(_instance == null)
            {
                // A component made here has default field values, so fetchScores is false and
                // every request coroutine exits at once.
                _instance = new GameObject(nameof(ServerSettings)).AddComponent<ServerSettings>();
            }
            return _instance;
        }
    }

    public void Start()
    {
        if(fetchScores && !hasSettingsBeenLoaded) _instance.StartCoroutine(_instance.GetSettings()); // Get server setting once per game launch
    }

    private void Awake()
    {
        if(_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else if(_instance != null)
        {
            if(_instance == this)
                return;

            // Later copies remove their whole GameObject, so the first instance stays the
            // singleton.
            Destroy(gameObject);
            DontDestroyOnLoad(this);
        }
    }

    public void SaveInfiniteModeScore (int score)
    {
        // Infinite mode is stored on the server under level number 0.
        SaveLevelModeScore(0, score);
    }

    public void LoadInfiniteModeScore(int score)
    {
        LoadLevelModeScore(0, score);
    }

    public void SaveLevelModeScore (int levelNumber, int score)
    {
        if (saveCoroutine == null)
        {
            saveCoroutine = _instance.StartCoroutine(_instance.SaveScoreCoroutine(levelNumber, score));
        }
    }

    public void LoadLevelModeScore (int levelNumber, int score)
    {
        if (loadCoroutine == null)
        {
            loadCoroutine = _instance.StartCoroutine(_instance.LoadScoreCoroutine(levelNumber, score));
        }
    }

    public string GetChecksum(int score)
    {
        // For a score of 150, the hashed text is API_KEY, then "-150-", then cs_key.
        return Utility.Sha256(API_KEY + "-" + score + "-" + cs_key);
    }

    IEnumerator SaveScoreCoroutine(int levelNumber, int score)
    {
        if (!fetchScores) yield break;

        string checksum = GetChecksum(score);
        // The level goes in as sid and the score as plv, next to the checksum.
        string saveScoreUrlWithArgs = saveScoreUrl + "?sid=" + levelNumber + "&&plv=" + score + "&&" + "checksum=" + checksum;
        UnityWebRequest request = UnityWebRequest.Get(saveScoreUrlWithArgs);
        
        Debug.Log("Saving score on server: " + saveScoreUrlWithArgs);

        yield return request.SendWebRequest();
        // Cleared as soon as the request ends, before the error checks, so a failed save does not
        // block later saves.
        saveCoroutine = null;

        if (request.isNetworkError || request.isHttpError)
        {
            Debug.Log("Error while saving score on server: " + request.error);
            request.Dispose();
            yield break;
        }

        string data = request.downloadHandler.text;
        request.Dispose();
        Debug.Log("Saved score; response: " + data);

        // The server answers with a bare integer code; a body that is not a number is logged and
        // ignored.
        if (!int.TryParse(data, out int response))
        {
            Debug.Log("Error parsing response for saving score!");
            yield break;
        }

        // Codes 1 and 2 mean the score was accepted; 0, 3 and any other value mean it was not
        // saved.
        switch (response)
        {
            case 0:
                Debug.Log("Error - Checksum not valid!");
                break;
            case 1:
                Debug.Log("Score saved; new Score beaten!");
                break;
            case 2:
                Debug.Log("Score saved; old Score was better.");
                break;
            case 3:
                Debug.Log("Error while updating Database - Score not saved!");
                break;
            default:
                Debug.Log("Error while saving score - Score not saved!");
                break;
        }

        yield break;
    }

    IEnumerator LoadScoreCoroutine(int levelNumber, int previousBestScore)
    {
        if (!fetchScores) yield break;

        // No score is sent on load, so the checksum is built with a score of 0.
        string checksum = GetChecksum(0);
        string loadScoreUrlWithArgs = loadScoreUrl + "?sid=" + levelNumber + "&&" + "checksum=" + checksum;
        UnityWebRequest request = UnityWebRequest.Get(loadScoreUrlWithArgs);

        Debug.Log("Loading score from server.");

        yield return request.SendWebRequest();
        loadCoroutine = null;

        if (request.isNetworkError || request.isHttpError)
        {
            Debug.Log("Error while saving score in server: " + request.error);
            request.Dispose();
            yield break;
        }

        string loadedScore = request.downloadHandler.text;
        request.Dispose();

        int loadedScoreInt;

        if (!int.TryParse(loadedScore, out loadedScoreInt))
        {
            Debug.Log("Error parsing response for loading score!");
            yield break;
        }
        else
        {
            // Only a numeric response reaches the GUI; network, HTTP or parse errors leave the
            // shown best score as it is.
            GUIManager.Instance.UpdateBestScoreAfterServerResponse(loadedScoreInt);
            Debug.Log("Score loaded: " + loadedScoreInt);
            yield break;
        }
    }

    IEnumerator GetSettings()
    {
        if (!fetchScores)
        {
            hasSettingsBeenLoaded = true;
            yield break;
        }

        UnityWebRequest www = UnityWebRequest.Get(url + "?checksum=" + Utility.Sha256("YOUR_SETTINGS_CHECKSUM_KEY"));

        yield return www.SendWebRequest();

        if (www.isNetworkError || www.isHttpError)
        {
            Debug.Log("Error requesting server settings: " + www.error);
            www.Dispose();
            yield break;
        }

        string data = www.downloadHandler.text;
        www.Dispose();
        Debug.Log("Server settings: " + data);

        // Overwrites only the fields named in the JSON; any field it leaves out keeps its
        // inspector value.
        JsonUtility.FromJsonOverwrite(data, _instance);

        // Set only after the overwrite succeeds, so an error before this point leaves the flag
        // false.
        hasSettingsBeenLoaded = true;

        yield break;

    }
}
