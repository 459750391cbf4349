/*
 * Enables the SmashNow collider when the object starts, and destroys the object two seconds later.
 */
using UnityEngine;

public class SmashPyramidScript : MonoBehaviour {

	public BoxCollider SmashNow;



	void Start ()
	{
		SmashNow.enabled = true;
		Destroy(gameObject , 2);

	}



}
