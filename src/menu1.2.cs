using UnityEngine;

public partial class menu1 : MonoBehaviour
{
    /// <summary>
    /// Loads the level-selection menu by scene name, so that scene must be in the build settings.
    /// </summary>
    public void Play()
    {
        Application.LoadLevel("menu2");
    }

    /// <summary>
    /// Swaps the two main buttons for the quit confirmation pair; No reverses exactly these four.
    /// </summary>
    public void Exit()
    {
        btn1.SetActive(false);
        btn2.SetActive(false);
        btn3.SetActive(true);
        btn4.SetActive(true);
    }

    public void Yes()
    {
        Application.Quit();
    }

    public void No()
    {
        btn1.SetActive(true);
        btn2.SetActive(true);
        btn3.SetActive(false);
        btn4.SetActive(false);
    }
}
