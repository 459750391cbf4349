/*
 * Stretches a child LineRenderer between two transforms every frame, so the beam follows them as
 * they move.
 */
using UnityEngine;

public class laserScript : MonoBehaviour {


	public Transform startPoint;
	public Transform endPoint;
	private LineRenderer laserLine;

	// Use this for initialization
	void Start () {
		laserLine = GetComponentInChildren<LineRenderer> ();
		laserLine.SetWidth (0.2f, 0.2f);
	}

	// Update is called once per frame
	void Update () {
		laserLine.SetPosition (0, startPoint.position);
		laserLine.SetPosition (1, endPoint.position);
	}




}
