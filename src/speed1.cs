using UnityEngine;

public class speed1 : MonoBehaviour
{
	
	Rigidbody rb;
	
	// Use this for initialization
	void Start () {
	
		rb = GetComponent<Rigidbody> ();
	
	}
	
	// Called once per physics step
	void FixedUpdate () {
		// Copy, edit, reassign: keeps y and z so gravity still applies.
		Vector3 aux = rb.velocity;
		aux.x = 5;
		rb.velocity = aux;
	}
}
