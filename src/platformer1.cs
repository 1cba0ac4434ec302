using UnityEngine;

public class platformer1 : MonoBehaviour {   // class declaration for the player character script

	/// <summary>
	/// cm is not used in this script.
	/// </summary>
	public Transform cm;   // transform declarations for the camera and the character
	public Transform cb;
	public float speed = 5f;  //character speed, adjustable in the inspector
	public float jump = 450f;  //character jump, adjustable in the inspector

	private Rigidbody rb;  // character physics declaration
	
	private bool left;  // booleans for the various actions of the character
	private bool right;
	private bool j;
	private bool ground;
	
	
	void Start(){
		rb = cb.GetComponent<Rigidbody> ();   // assign rigibody component of the character gameobject to variable rb
	}

	public void ExitLevel(){                   // load requested scene
		Application.LoadLevel("menu2");
	}

	public void LeftOn(){                      // condition true for left
		left = true;
	}
	
	public void LeftOff(){                     // condition false for left
		left = false;
	}
	
	public void RightOn(){                    // conditiion true for right
		right = true;
	}
	
	public void RightOff(){                    // condition false for right
		right = false;
	}
	
	public void Up(){                         // condition true for jump
		// Jumping relies on ground, which only a Block contact sets; starting in the air or on an
		// untagged surface means Up does nothing.
		if (ground == true){                  // jump only works if character is on ground
			rb.AddForce (Vector2.up * jump);  // jump function
		}
		
	}

	/// <summary>
	/// Movement is held state set by button down/up pairs; holding both cancels out.
	/// </summary>
	void FixedUpdate(){                       // update loop of the script
		if (left == true){                    // if condition true
			// Movement bypasses the Rigidbody by translating the transform; with both buttons held
			// the two moves cancel.
			cb.Translate(Vector2.left * Time.deltaTime * speed); // necessary actions taken
		}
		if (right == true) {
			cb.Translate(Vector2.right * Time.deltaTime * speed);
		}
    }

	void OnCollisionEnter(Collision other){    // what happens when the character hits objects tagged as certain things
		if (other.gameObject.tag == "Spike") {  // kills the player on hitting an object tagged as a spike
			// Assigning a Vector2 to position gives z = 0, so the respawn point is (0, 1.5, 0).
			cb.position = new Vector2(0,1.5f);
		}
		else if (other.gameObject.tag == "Block") {   // allows the character to land on the platform tagged as a block
			ground = true;
						}
	}
	/// <summary>
	/// Only leaving a Block clears ground, so leaving a wall while standing on a Block keeps jumping.
	/// </summary>
	void OnCollisionExit(Collision other){    // allows character to be at the original condition
		if (other.gameObject.tag == "Block") {
			ground = false;
		}
	}


}
