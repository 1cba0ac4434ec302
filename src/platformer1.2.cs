using UnityEngine;

public partial class platformer1 : MonoBehaviour
{
    public float speed = 5f;
    public float jump = 450f;

    void Start()
    {
        rb = cb.GetComponent<Rigidbody>();
    }

    public void ExitLevel()
    {
        Application.LoadLevel("menu2");
    }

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

    /// <summary>
    /// Adds force on every press with no grounded check, so repeated presses keep stacking height.
    /// </summary>
    public void Up()
    {
        rb.AddForce(Vector2.up * jump);
    }

    /// <summary>
    /// Movement is held state set by button down/up pairs; holding both cancels out.
    /// </summary>
    void FixedUpdate()
    {

        if (left)
        {
            // Translate bypasses the rigidbody, moving the transform directly each physics step.
            cb.Translate(Vector2.left * Time.deltaTime * speed);
        }

        if (right)
        {
            cb.Translate(Vector2.right * Time.deltaTime * speed);
        }
    }
}
