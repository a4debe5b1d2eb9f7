/*
 * Public methods for UI buttons; each loads one scene by its build index, from 1 through 6,
 * replacing the scenes that are currently loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneOnClick : MonoBehaviour
{

    /// <summary>
    /// Scene 0, the first in the build list, is never loaded from here.
    /// </summary>
    public void LoadSceneDemo1()
    {
        SceneManager.LoadScene(1);
    }

    public void LoadSceneDemo2()
    {
        SceneManager.LoadScene(2);
    }

    public void LoadSceneDemo3()
    {
        SceneManager.LoadScene(3);
    }

    public void LoadSceneDemo4()
    {
        SceneManager.LoadScene(4);
    }

    public void LoadSceneDemo5()
    {
        SceneManager.LoadScene(5);
    }

    public void LoadSceneDemo6()
    {
        SceneManager.LoadScene(6);
    }

}
