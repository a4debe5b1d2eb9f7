/*
 * Holds global flags and frame-rate numbers as statics. GetEnableVibration returns default(bool),
 * which is false whatever isVibrationEnabled holds, and SetEnableVibration does nothing.
 */
using UnityEngine;

public class LManager : MonoBehaviour
{
    private void Awake()
    {
    }

    public static bool GetEnableVibration()
    {
        return default(bool);
    }

    public static void SetEnableVibration(bool shouldEnable)
    {
    }

    public static bool isVibrationEnabled = true;

    public static bool DEBUG_MODE;

    public static bool CHEAT_ENABLED = true;

    public static int targetFrameRate = 60;

    public static int QUICKJOB_FRAME_RATE = 90;

    public static int FRAME_RATE = 100;

    internal int score;
}
