using UnityEngine;

public class menu2 : MonoBehaviour {
    //Button
    public GameObject left, right, play, play2;

    //Play
    public void Play()
    {
        Application.LoadLevel("level1");
    }

    public void Play2()
    {
        Application.LoadLevel("level2");
    }

    //Switch
    /// <summary>
    /// Left and Right are mirror images: each hides its own arrow and swaps which play button is
    /// visible.
    /// </summary>
    public void Left()
    {
        left.SetActive(false);
        right.SetActive(true);
        play.SetActive(true);
        play2.SetActive(false);
    }

    public void Right()
    {
        left.SetActive(true);
        right.SetActive(false);
        play.SetActive(false);
        play2.SetActive(true);
    }
    public void Exit()
    {
        Application.LoadLevel("menu1");
    }
}
