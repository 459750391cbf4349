/*
 * Spins the object 45 degrees per second about each enabled local axis, orbiting the point at
 * local offset Pivot rather than its own origin.
 */
using UnityEngine;

public class trying : MonoBehaviour {

	public float rotat;
	public Vector3 Pivot = new Vector3(0 , 0, 0);

	public bool RotateX = false;
	public bool RotateZ = false;
	public bool RotateY = true;

	void FixedUpdate () {
		// Moving to the pivot before rotating and back afterwards keeps that point fixed; a zero
		// Pivot spins the object in place.
		transform.position += transform.rotation * Pivot;

		// Rotations
		
		if (RotateX) {
			transform.rotation *= Quaternion.AngleAxis(45f * Time.deltaTime , Vector3.right);
		}
		
		if (RotateY) {
			transform.rotation *= Quaternion.AngleAxis(45f * Time.deltaTime , Vector3.up);
		}

		if (RotateZ) {
			transform.rotation *= Quaternion.AngleAxis(45f * Time.deltaTime , Vector3.forward);
		}
		transform.position -= transform.rotation * Pivot;
	}

}
