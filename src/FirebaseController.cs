/*
 * Unity component with a static instance and initialization flag, plus static methods named for
 * level start, success, fail and incomplete events, each taking a category and level number.
 */
using UnityEngine;

public class FirebaseController : MonoBehaviour
{
    public static FirebaseController mInstance;

    public static bool isInitialized;

    /// <summary>
    /// Firebase.DependencyStatus is the Firebase SDK's result type for its dependency check.
    /// </summary>
    private Firebase.DependencyStatus dependencyStatus;

    private const string EVENT_LEVEL_FAIL = "level_fail";

    private const string EVENT_LEVEL_INCOMPLETE = "level_incomplete";

    private const string EVENT_LEVEL_SUCCESS = "level_success";

    private void Start()
    {
    }

    public void Initialize()
    {
    }

    public static void LogLevelStart(string category, int levelNumber)
    {
    }

    public static void LogLevelSuccess(string category, int levelNumber)
    {
    }

    public static void LogLevelFail(string category, int levelNumber)
    {
    }

    public static void LogLevelIncomplete(string category, int levelNumber)
    {
    }

    private void Awake()
    {
    }
}
