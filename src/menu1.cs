using UnityEngine;

public partial class menu1 : MonoBehaviour
{
    public GameObject playButton, exitButton, confirmYesButton, confirmNoButton;

    //Play
    /// <summary>
    /// Loads the level-selection menu by scene name, so that scene must be in the build settings.
    /// </summary>
    public void Play()
    {
        Application.LoadLevel("menu2");
    }

    //Exit
    /// <summary>
    /// Swaps the two main buttons for the quit confirmation pair; No reverses exactly these four.
    /// </summary>
    public void Exit()
    {
        playButton.SetActive(false);
        exitButton.SetActive(false);
        confirmYesButton.SetActive(true);
        confirmNoButton.SetActive(true);
    }

    public void Yes()
    {
        Application.Quit();
    }

    /// <summary>
    /// Restores the main buttons, undoing Exit exactly.
    /// </summary>
    public void No()
    {
        playButton.SetActive(true);
        exitButton.SetActive(true);
        confirmYesButton.SetActive(false);
        confirmNoButton.SetActive(false);
    }
}
