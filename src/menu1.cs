using UnityEngine;

public class menu1 : MonoBehaviour
{
    public GameObject playButton, exitButton, confirmYesButton, confirmNoButton;

    //Play
    public void Play()
    {
        Application.LoadLevel("menu2");
    }

    //Exit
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
