using UnityEngine;

public class ForwardRunner : MonoBehaviour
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

     // Only x is overwritten, so falling and jumping velocity are kept.
     Vector3 v = rb.velocity;
     v.x = 5;
     rb.velocity = v;
 
    }
}
