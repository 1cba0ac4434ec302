/*
 * Acts on each trigger this object stays inside, choosing by the trigger's name. It can swap
 * control between the cube and UFO objects and move the camera onto the new one, remove a coin,
 * move the respawn point, or load menu2. Touching a collider tagged Spike sends both player
 * transforms to the respawn point, which starts at the origin.
 */
using UnityEngine;

public class counter : MonoBehaviour
{
    #region variables
    bool moneyOneCollected;
    bool moneyTwoCollected;
    bool moneyThreeCollected;

    //Cube and UFO
    public GameObject cube;
    public GameObject bcube;
    public GameObject ufoObject;
    public GameObject bufo;

    //Money
    public GameObject moneyOne;
    public GameObject moneyTwo;
    public GameObject moneyThree;

    //Spikes Bar
    public GameObject spikeBarrier;
    public GameObject spikeBarrierTwo;

    //Cube and UFO
    public Transform tcube;
    public Transform tufo;
    public Transform mcamera;  
    #endregion
    Vector2 SPAWNPOINT;
    void Start()
    {
        SPAWNPOINT.x = 0;
        SPAWNPOINT.y = 0;
    }
   
    void OnTriggerStay(Collider other)
    {
     switch (other.gameObject.name)
        {
            case "pUFO":
                // OnTriggerStay fires every physics step, so this guard makes the swap run once
                // and leaves an active UFO untouched.
                if (ufoObject.activeInHierarchy == true) return;
                spikeBarrier.SetActive(true);
                spikeBarrierTwo.SetActive(true);

                tufo.position = new Vector2(22, 2);
                // With worldPositionStays false the camera keeps its local offset and jumps with
                // its new parent.
                mcamera.SetParent(tufo, false);
                cube.SetActive(false);
                ufoObject.SetActive(true);
                bcube.SetActive(false);
                bufo.SetActive(true);
                break;

            case "pCUBE":
                if (cube.activeInHierarchy == true) return;
                tcube.position = new Vector2(32, 28);
                mcamera.SetParent(tcube, false);
                
                cube.SetActive(true);
                ufoObject.SetActive(false);
                bcube.SetActive(true);
                bufo.SetActive(false);
                break;
            case "Money1":
                Destroy(moneyOne);
                moneyOneCollected = true;
                break;
            case "Money2":
                Destroy(moneyTwo);
                moneyTwoCollected = true;
                break;
            case "Money3":
                Destroy(moneyThree);
                moneyThreeCollected = true;
                break;
            // A later checkpoint overwrites an earlier one; touching SP1 after SP0 makes spikes
            // return players to (13.5, 12).
            case "SP0":
                SPAWNPOINT.x = 4.5f;
                SPAWNPOINT.y = 16;
                break;
            case "SP1":
                SPAWNPOINT.x = 13.5f;
                SPAWNPOINT.y = 12;
                break;
            case "end":
                Application.LoadLevel("menu2");
                break;
        }
    }
    

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Spike")
        {
            // The Vector2 converts with z set to 0, and both transforms move whichever one is
            // active.
            tcube.position = SPAWNPOINT;
            tufo.position = SPAWNPOINT;

        }
    }
}
