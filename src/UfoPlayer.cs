/*
 * Moves a rigidbody player sideways from flags set by paired on/off calls and read each physics
 * step in FixedUpdate, and pushes it upward with a fixed force on each Up call. Entering a trigger
 * on an object named pCUBE clears both direction flags, which stops sideways motion until the next
 * On call. Start caches the Rigidbody from playerTransform.
 */
using UnityEngine;

public class UfoPlayer : MonoBehaviour
{
    #region variables
    public Transform cameraTransform;
    public Transform playerTransform; //Player;

    public float speed = 5f;
    public float jump = 450f;

    bool left, right;
    Rigidbody rb;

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
        // There is no ground check here, so each call adds the full force and repeated calls keep
        // lifting the body.
        rb.AddForce(Vector2.up * jump);
    }

    void FixedUpdate()
    {
        if (left)
            playerTransform.Translate(Vector2.left * Time.deltaTime * speed);

        if (right)
            playerTransform.Translate(Vector2.right * Time.deltaTime * speed);
    }
    #endregion

    void OnTriggerEnter(Collider other)
    {
        switch (other.gameObject.name)
        {
            case "pCUBE": //Поймал Куб
                right = false;
                left = false;
                break;
        }
    }
}
