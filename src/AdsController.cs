/*
 * Holds a static isAdVisible flag shared by all callers, plus an Instance property that returns
 * the static _instance field.
 */
using UnityEngine;

public class AdsController : MonoBehaviour
{
    private static AdsController _instance;
	public static AdsController Instance
	{
		get 
		{
			return _instance;
		}
	}
    public static bool isAdVisible = false;
    
    public void Start()
    {
    }

    private void Awake()
    {
    }
}
