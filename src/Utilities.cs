/*
 * Static helpers for time, world size, word-board file paths and loading, mouse input, character
 * case and JSON, with no shared state. Each member ignores its arguments and returns a fixed
 * default: 0, null, false, a zero vector or '\0'.
 */
using TMPro;
using UnityEngine;

public static class Utilities
{
    /// <summary>
    /// A file URI ending in a slash, so a file name can be appended directly.
    /// </summary>
    public const string SDCardPath = "file:///sdcard/wordgame/";

    public static double SystemTimeInMilliseconds
    {
        get { return 0; }
    }

    public static float WorldWidth
    {
        get { return 0; }
    }

    public static float WorldHeight
    {
        get { return 0; }
    }

    public static void SaveWordBoard(WordBoard wordBoard, string directoryInResources)
    {
    }

    /// <summary>
    /// Returns null for any directory and board id.
    /// </summary>
    public static WordBoard LoadWordBoard(string directoryInResources, string boardId)
    {
        return null;
    }

    public static string FormatBoardId(string category, int index)
    {
        return null;
    }

    public static string GetBoardFileFullPath(string directoryInResources, string boardId)
    {
        return null;
    }

    public static string GetBoardFileDirectoryFullPath(string directoryInResources)
    {
        return null;
    }

    public static string FormatResourceDirectory(string directoryInResources)
    {
        return null;
    }

    /// <summary>
    /// Returns (0, 0) whatever the pointer state.
    /// </summary>
    public static Vector2 MousePosition()
    {
        return new Vector2();
    }

    public static bool MouseDown()
    {
        return false;
    }

    public static bool MouseUp()
    {
        return false;
    }

    public static bool MouseNone()
    {
        return false;
    }
    
    /// <summary>
    /// Gives '\0' for every input character.
    /// </summary>
    public static char CharToLower(char c)
    {
        return '\0';
    }

    public static string ConvertToJsonString(object data)
    {
        return null;
    }
}
