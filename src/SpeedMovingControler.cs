/*
 * On hitting a "speeder" or "slower" collider, sets the shared ShootBall.movingspeed to
 * IncreaseSpeed or DecreaseSpeed. It also disables MainCamerabox for 0.1 s, until BoxActive runs.
 */
using UnityEngine;

public class SpeedMovingControler : MonoBehaviour {
	public float IncreaseSpeed;
	public float DecreaseSpeed;
	public BoxCollider MainCamerabox;
	
	void OnCollisionEnter(Collision collisionInfo)
	{
		if (collisionInfo.collider.tag == "speeder")
		{
			ShootBall.movingspeed = IncreaseSpeed;
			MainCamerabox.enabled = false;
			Invoke("BoxActive" , 0.1f);
		}

		if (collisionInfo.collider.tag == "slower")
		{
			ShootBall.movingspeed = DecreaseSpeed;
			MainCamerabox.enabled = false;
			Invoke("BoxActive" , 0.1f);
		}


	}

	void BoxActive()
	{
		MainCamerabox.enabled = true;
	}
}
