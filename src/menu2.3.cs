using UnityEngine;

    public class menu2 : MonoBehaviour
    {
        public void Play()
        {
            Application.LoadLevel("level1");
        }

        public void Exit()
        {
            // Goes back to the main menu, whose Exit asks before quitting.
            Application.LoadLevel("menu1");

        }

        
    }
