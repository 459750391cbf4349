/*
 * Shows this object's renderer with the given material when it hits a "Background" collider.
 */
using UnityEngine;

public class Visibilty2 : MonoBehaviour {

	public Material material;
	private Renderer rend;

	void OnCollisionEnter(Collision collisionInfo)
	{
		if (collisionInfo.collider.tag == "Background")
		{
			rend = GetComponent<Renderer>();
			rend.enabled = true;
			rend.sharedMaterial = material;
		}
	}
}
