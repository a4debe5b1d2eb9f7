/*
 * Screenshot recorder whose methods are all virtual with empty bodies, so only overrides do
 * anything.
 */
using UnityEngine;

public class TransparentBackgroundScreenshotRecorder : MonoBehaviour
{
	public virtual void Awake()
	{
	}

	public virtual void LateUpdate()
	{
	}

	public virtual void CreateNewFolderForScreenshots()
	{
	}

	public virtual void CaptureFrame()
	{
	}

	public virtual void SavePng()
	{
	}
}
