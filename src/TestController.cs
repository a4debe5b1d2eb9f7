/*
 * Logs the clicked index, e.g. OnClick(2) prints Clicked:2.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class TestController : MonoBehaviour
{

    public void OnClick(int index)
    {
        Debug.Log("Clicked:" + index);
    }
}
