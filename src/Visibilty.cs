/*
 * When this object hits a "Background" collider, it shows its renderer with the given material and
 * disables the ForMoments collider.
 */
using UnityEngine;

public class Visibilty : MonoBehaviour {
	
	public Material material;
	private Renderer rend;
	public BoxCollider ForMoments;

	void OnCollisionEnter(Collision collisionInfo)
	{
		if (collisionInfo.collider.tag == "Background")
		{

			rend = GetComponent<Renderer>();
			rend.enabled = true;
			rend.sharedMaterial = material;
			ForMoments.enabled = false;
		}
	}

}
