/*
 * Loads the scene named level1 when the mouse pointer enters this object's collider.
 */
using UnityEngine;

public partial class menu1 : MonoBehaviour {

	void OnMouseEnter (){
		Application.LoadLevel ("level1");
		}
}
