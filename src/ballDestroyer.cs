/*
 * Runs on a thrown ball. It expires on a timer, and on hitting a Box it spawns SphereDetecter and
 * vanishes. On speeder or slower it briefly drops its collider. After a non-Pyramid hit while
 * ShootBall.Ballcount is non-negative, it waits 2.9 seconds, then resets ShootBall.BallPower and
 * lowers GameControl.currentAmount by an amount matched to that power.
 */
using UnityEngine;
using UnityEngine.UI;

public class ballDestroyer : MonoBehaviour {
	public float TimeDestroy;
	public GameObject SphereDetecter ;
	public SphereCollider BallCollider;
	void Update(){
		// Runs every frame, asking for the ball's removal TimeDestroy seconds later.
		Destroy (gameObject, TimeDestroy);
	}
	void OnCollisionEnter(Collision collisionInfo){
		if (collisionInfo.collider.tag == "Box") {
			Instantiate(SphereDetecter , transform.position , transform.rotation);
			// Out of play now, removed after TagChecker below has run.
			gameObject.SetActive (false);
			Destroy (gameObject, 3f);
		}
		if (collisionInfo.collider.tag != "Pyramid" && ShootBall.Ballcount >=0) {
										
			Invoke ("TagChecker" ,2.9f);
		}
		else
			Destroy (gameObject, 0f);


		if (collisionInfo.collider.tag == "CheckProgress") {
			gameObject.SetActive (false);
			Destroy (gameObject, 3f);
		}

		if (collisionInfo.collider.tag == "speeder") {
			// With the collider off for 0.2 seconds, the ball registers no contacts until
			// ColliderActive turns it back on.
			BallCollider.enabled = false;
			Invoke ("ColliderActive" ,0.2f);
		}
		if (collisionInfo.collider.tag == "slower") {
			BallCollider.enabled = false;
			Invoke ("ColliderActive" ,0.2f);
		}

	}
	void ColliderActive(){
		BallCollider.enabled = true;
	}

	void TagChecker(){

		// Only exact odd powers from 3 to 15 match; power 9, for example, drops BallPower to 0 and
		// currentAmount by 50.
		if (ShootBall.BallPower == 3) {
			ShootBall.BallPower -= 3f;
			GameControl.currentAmount -= 12.7f;
			ShootBall.Ballcount = -1;
		}
		if (ShootBall.BallPower == 5) {
			ShootBall.BallPower -= 5f;
			GameControl.currentAmount -= 25f;
			ShootBall.Ballcount = -1;
		}
		if (ShootBall.BallPower == 7) {
			ShootBall.BallPower -= 7f;
			GameControl.currentAmount -= 37.6f;
			ShootBall.Ballcount = -1;

		}
		if (ShootBall.BallPower == 9) {
			ShootBall.BallPower -= 9f;
			GameControl.currentAmount -= 50f;
			ShootBall.Ballcount = -1;
		}
		if (ShootBall.BallPower == 11) {
			ShootBall.BallPower -= 11f;
			GameControl.currentAmount -= 62.8f;
			ShootBall.Ballcount = -1;
		}
		if (ShootBall.BallPower == 13) {
			ShootBall.BallPower -= 13f;
			GameControl.currentAmount -= 75.3f;
			ShootBall.Ballcount = -1;

		}
		if (ShootBall.BallPower == 15) {
			ShootBall.BallPower -= 15f;
			GameControl.currentAmount -= 87.7f;
			ShootBall.Ballcount = -1;
		}

			
	}
}
