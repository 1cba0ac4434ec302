using UnityEngine;

    public partial class menu1 : MonoBehaviour
    {
        public void Play()
        {
            Application.LoadLevel("menu2");
        }
 
        public void Exit()
        {
            // Swaps the first two buttons for the confirmation pair; No undoes exactly these four
            // calls, so keep both in step.
            btn1.SetActive(false);
            btn2.SetActive(false);
            btn3.SetActive(true);
            btn4.SetActive(true);

        }

        public void Yes()
        {
            // Has no effect when running inside the editor.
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
