/*
 * When a "sphere" collider hits this object, it clears all constraints on SmashBox so the box can
 * move freely, then destroys this object 0.3 s later.
 */
using UnityEngine;

public class SmashBar : MonoBehaviour {

	public Rigidbody SmashBox;

	void OnCollisionEnter(Collision collisionInfo)
	{
		if (collisionInfo.collider.tag == "sphere")
		{
			SmashBox.constraints = RigidbodyConstraints.None;
			Destroy(gameObject , 0.3f);

		}
	}
}
