/*
 * Drives the body along x at 5 units per second each frame, raycasting down to detect ground;
 * grounded, it squares its z rotation and jumps on a left click, airborne, it spins.
 */
using UnityEngine;

public class GroundedRunner : MonoBehaviour
{
    Rigidbody rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {

        Vector3 v = rb.velocity;
        v.x = 5;
        rb.velocity = v;


        // The ray length is half the BoxCollider's local height plus 0.4, so size.y of 1 gives
        // 0.9; object scale is not applied.
        if (Physics.Raycast(this.transform.position, Vector3.down, GetComponent<BoxCollider>().size.y / 2f + 0.4f))

        {

            Vector3 r = this.transform.eulerAngles;

            // For example, z of 100 becomes 100/90 ≈ 1.11, which rounds to 1, giving 90.
            r.z = Mathf.Round(r.z / 90f) * 90;

            this.transform.eulerAngles = r;

            if (Input.GetMouseButtonDown(0))

            {

                // Zeroing velocity first makes each jump start from rest.
                rb.velocity = Vector3.zero;

                rb.AddForce(Vector3.up * 55000f);

            }

        }

        else

            this.transform.Rotate(Vector3.back * 5);
    }
}
