/*
 * Breaks a bar when a ball hits it: a SmashTallBar copy is spawned under round, the bar is
 * removed, and a random smash sound plays unless muted.
 */
using UnityEngine;

public class test : MonoBehaviour {
	public float InstantiateChanger;
	public GameObject SmashTallBar;
	public GameObject round;

	public AudioSource Smash1;
	public AudioSource Smash2;
	public AudioSource Smash3;
	public AudioSource Smash4;
	void OnCollisionEnter(Collision collisionInfo){
		if (collisionInfo.collider.tag == "ball") {
			GameObject SmashedBar = Instantiate (SmashTallBar, transform.position, transform.rotation) as GameObject;
			SmashedBar.transform.position = new Vector3 (	InstantiateChanger, round.transform.position.y, round.transform.position.z );
			SmashedBar.transform.parent = round.transform;
			Destroy (gameObject, 0f);
		}
		if (GameControl.MutePlaySound == 0) {
			// Integer Random.Range excludes the upper bound, so this gives 1 to 4, one per clip;
			// the sound plays on any collision, ball or not.
			float PlayRandom = Random.Range (1, 5);

			if (PlayRandom == 1)
				Smash1.Play ();
			if (PlayRandom == 2)
				Smash2.Play ();
			if (PlayRandom == 3)
				Smash3.Play ();
			if (PlayRandom == 4)
				Smash4.Play ();

		}

	}
}
