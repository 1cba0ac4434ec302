/*
 * Click loads the scene named menu1, replacing the current scene.
 */
using UnityEngine;

public class StartButton : MonoBehaviour {
    public void Click()
    {
        Application.LoadLevel("menu1");
    }
}
