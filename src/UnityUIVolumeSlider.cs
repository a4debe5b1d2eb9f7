/*
 * Sets the attached slider, once at Start, to the volume of one audio source looked up by holder
 * name and index in GenericAudioController.AudioSourceHolders.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UnityUIVolumeSlider : MonoBehaviour
{
  public string audioSourceHolderName;
  /// <summary>
  /// The Range attribute on an int limits the inspector value to 0 or 1.
  /// </summary>
  [Range(0.0f, 1f)]
  public int audioSourceIndex;

  private void Start()
  {
    this.GetComponent<Slider>().value = GenericAudioController.AudioSourceHolders[this.audioSourceHolderName].audioSources[this.audioSourceIndex].volume;
  }
}
