/*
 * Unity component whose ExitLevel method replaces the current scene with "menu2".
 */
using UnityEngine;


    public class exitlevel : MonoBehaviour
    {
        public void ExitLevel()
        {
            Application.LoadLevel("menu2");
        }
    }
