/*
 * Subclasses TransparentBackgroundScreenshotRecorder, overriding its Awake, LateUpdate, folder,
 * capture and save members.
 */
using UnityEngine;

public class CameraCapture : TransparentBackgroundScreenshotRecorder
{
    public bool shouldCaptureOneFrame;

    public int captureStep;

    public string filename;

    public void BeginCaptureOneFrame()
    {
    }

    public override void Awake()
    {
    }

    /// <summary>
    /// Unity calls OnPostRender after this object's camera finishes rendering, when the component
    /// is attached to a camera.
    /// </summary>
    public void OnPostRender()
    {
    }

    public override void LateUpdate()
    {
    }

    public override void CreateNewFolderForScreenshots()
    {
    }

    public override void CaptureFrame()
    {
    }

    public override void SavePng()
    {
    }
}
