/*
 * Drives a rigidbody player from paired on/off calls: the left and right flags are read by
 * FixedUpdate each physics step to slide the transform sideways, and Up pushes the body upward
 * only while the ground flag is set. Contacts tagged Block set that flag, and entering a trigger
 * on an object named pUFO clears both direction flags. Start caches the Rigidbody from
 * playerTransform, so it must run before Up.
 */
using UnityEngine;
public class CubePlayer : MonoBehaviour
{
    #region variables
    public Transform cameraTransform;
    public Transform playerTransform; //Player;

    public float speed = 5f;
    public float jump = 450f;

    Rigidbody rb;

    bool left, right;
    bool ground; 
    #endregion
    void Start()
    {
        rb = playerTransform.GetComponent<Rigidbody>();
    }

    public void ExitLevel() //Возвращение в меню
    {
        Application.LoadLevel("menu2");
    }
    #region movement
    public void LeftOn()
    {
        left = true;
    }

    public void LeftOff()
    {
        left = false;
    }

    public void RightOn()
    {
        right = true;
    }

    public void RightOff()
    {
        right = false;
    }

    public void Up()
    {
        if (ground)
            rb.AddForce(Vector2.up * jump);
    }

    void FixedUpdate()
    {
        if (left)
            playerTransform.Translate(Vector2.left * Time.deltaTime * speed);

        if (right)
            playerTransform.Translate(Vector2.right * Time.deltaTime * speed);
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.gameObject.name)
        {
            case "pUFO": //Поймал UFO
                right = false;
                left = false;
                break;
        }
    }

    #endregion
    void OnCollisionStay(Collision other)
    {
        if (other.gameObject.tag == "Block")
        {
            ground = true;
        }
    }

    /// <summary>
    /// Only a Block contact ending clears ground, so leaving another object keeps it.
    /// </summary>
    void OnCollisionExit(Collision other)
    {
        if (other.gameObject.tag == "Block")
        {
            ground = false;
        }
    }
}
