/*
 * Drives the player rig in a ball-throwing runner. Each frame it moves along +z at the shared
 * movingspeed, fires balls on click, refreshes the HUD texts from GameControl statics, and runs
 * the power-bar state machine that raises Ballcount. Hitting an obstacle starts a delayed six-ball
 * penalty, and reaching a "nextlevel" collider stops the run. When GameControl.BallsChecker
 * reaches zero, Update ends the game and reconciles the saved high score. Start wires the buttons;
 * the menu and restart handlers reset the static state, which otherwise persists across scene
 * loads, before loading a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class ShootBall : MonoBehaviour {


	public GameObject CameraDist;
	public GameObject ball;
	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public GameObject ball5;
	public GameObject ball6;
	public GameObject outofballs;
	public GameObject Score;
	public GameObject PauseGame;
	public GameObject PauseGame2;
	public GameObject PauseGamingButton;
	public GameObject levelDone;
	public Rigidbody CameraRigid;
	public BoxCollider MainCamerabox;

	Ray direction;

	/// <summary>
	/// Power-bar state. Even values 2 to 16 are fill steps handled in Update, odd values are idle
	/// holds, and 1 is the rest state; values at or below zero are reset to 1.
	/// </summary>
	public static float BallPower = 1;
	public float BallSpeed =80;
	/// <summary>
	/// Fill rate for the power-bar steps, in bar units per second. Each completed step sets it to
	/// 0, and the menu and restart handlers restore it to 20.
	/// </summary>
	public static float Ball2xspeed = 20;
	/// <summary>
	/// Multiplier applied to the penalty balls' launch vectors in loseballs.
	/// </summary>
	float loseballSpeed = 10;

	public Transform DistChecker;
	public Transform BallChecker;
	public Transform Ball2x;

	/// <summary>
	/// Forward speed in units per second. It is static so SpeedMovingControler can change it; Start
	/// picks a value by scene name, and the end-of-run code sets it to 0.
	/// </summary>
	public static float movingspeed = 18;
	/// <summary>
	/// Extra-ball level, kept in 0..2 by Update. Each click fires Ballcount + 1 balls.
	/// </summary>
	public static float Ballcount;
	public float Ballthrown;
	/// <summary>
	/// Incremented by UpDownMove when a bar is hit, and shown on the end screen.
	/// </summary>
	public static float Objectbroken;

	public Button PauseGaming;
	public Button GameMenu;
	public Button GameRestart;
	public Button GameResume;
	public Button GameMenu2;
	public Button GameRestart2;
	public Button GameMenu3;
	/// <summary>
	/// True while the game is running; PauseIt reads it to decide whether to pause or unpause.
	/// </summary>
	bool canpause;

	public Transform HighScore;
	public Transform CurrentScore;
	public Transform BallsThrown;
	public Transform ObjectsBrocken;

	public AudioSource LoseBall;
	public AudioSource ShootBall1;
	public AudioSource ShootBall2;
	public AudioSource GameOver;
	public AudioSource Click1;
	public AudioSource Click2;
	public AudioSource levelfinsihed;
	public AudioSource GameMusic;
	/// <summary>
	/// Latch so the ad, sound and music stop in GameEnded happen once, even though Update calls it
	/// every frame while out of balls.
	/// </summary>
	bool GameHasEnded;

	void Start()
	{

		// AdMob ads display code
		AdmobVNTIS_Interstitial interstitial = AdmobVNTIS_Interstitial._get ();
		if (interstitial != null) {
			interstitial.OnAdOpened += callThisMethodWhenAdOpened;
		}

		
		GameMusic.Play();

		canpause = true;
		PauseGaming.GetComponent<Button>().onClick.AddListener(PauseIt);

		GameMenu.GetComponent<Button>().onClick.AddListener(GoMenu);

		GameRestart.GetComponent<Button>().onClick.AddListener(GoRestart);

		GameResume.GetComponent<Button>().onClick.AddListener(GoResume);

		GameMenu2.GetComponent<Button>().onClick.AddListener(GoMenu2);

		GameRestart2.GetComponent<Button>().onClick.AddListener(GoRestart2);

		GameMenu3.GetComponent<Button>().onClick.AddListener(GoMenu3);

		// Scenes other than "1", "2" and "3" keep whatever speed the static already holds.
		if (Application.loadedLevelName =="1")
		{
			movingspeed = 18;
		}

		if (Application.loadedLevelName =="2")
		{
			movingspeed = 19;
		}

		if (Application.loadedLevelName =="3")
		{
			movingspeed = 23;
		}

		
	}

	void callThisMethodWhenAdOpened() {
		Toast.showText(":)" , Toast.LENGTH_LONG);
	}
	
	/// <summary>
	/// Waits 20 seconds of scaled time, then shows an interstitial ad.
	/// </summary>
	IEnumerator ShowAdsNow()
	{
		float timetopass = 20f;
		yield return new WaitForSeconds(timetopass);
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}


	void Update () 
	{

	
		// Scaled by deltaTime, so the rig stops while Time.timeScale is 0 during pause. For
		// example, at speed 18 and 60 fps it moves 0.3 units per frame.
		transform.position = transform.position + Vector3.forward * Time.deltaTime * movingspeed;

		#region Balls
		// Ballcount selects the volley: 0 fires one ball, 1 fires two and 2 fires three. Each
		// volley costs one ball from GameControl.BallsChecker, whatever its size.
		if (Input.GetMouseButtonDown(0) && Ballcount == 0 && GameControl.BallsChecker >=1)
		{
			
			Physics.gravity = new Vector3(0 , -9.81f , 0);
			// The ray runs from the camera through the click point. Its unit direction times
			// BallSpeed gives every ball in the volley the same velocity.
			direction = Camera.main.ScreenPointToRay(Input.mousePosition);
			GameObject Bullet =  Instantiate(ball , transform.position + new Vector3(0 , 0 , 0.2f), Quaternion.identity) as GameObject;
			Rigidbody RBBullet = Bullet.GetComponent<Rigidbody>();
			RBBullet.velocity =  direction.direction * BallSpeed;
			GameControl.BallsChecker --;
			Ballthrown ++;

			// With integer arguments Random.Range excludes the maximum, so this yields 1 or 2 and
			// picks one of the two throw sounds. Either sound plays only when MutePlaySound is 0.
			float RandomSoundThrow = Random.Range(1 , 3);

			if (RandomSoundThrow == 1 && GameControl.MutePlaySound == 0)
			{
				ShootBall1.Play();
			}
			if (RandomSoundThrow == 2 && GameControl.MutePlaySound == 0)
			{
				ShootBall2.Play();
			}
		}
		
		if (Input.GetMouseButtonDown(0) && Ballcount == 1 && GameControl.BallsChecker >=1)
		{
			Physics.gravity = new Vector3(0 , -9.81f , 0);
			direction = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The two balls sit one unit to the left and right of the rig.
			GameObject Bullet1 =  Instantiate(ball , transform.position + new Vector3(1 , 0 , 0.2f), Quaternion.identity) as GameObject;
			Rigidbody RBBullet1 = Bullet1.GetComponent<Rigidbody>();
			RBBullet1.velocity =  direction.direction * BallSpeed;
			
			GameObject Bullet2 =  Instantiate(ball , transform.position + new Vector3(-1 , 0 , 0.2f), Quaternion.identity) as GameObject;
			Rigidbody RBBullet2 = Bullet2.GetComponent<Rigidbody>();
			RBBullet2.velocity =  direction.direction * BallSpeed;

			GameControl.BallsChecker --;
			Ballthrown ++;


			float RandomSoundThrow = Random.Range(1 , 3);
			
			if (RandomSoundThrow == 1 && GameControl.MutePlaySound == 0)
			{
				ShootBall1.Play();
			}
			if (RandomSoundThrow == 2 && GameControl.MutePlaySound == 0)
			{
				ShootBall2.Play();
			}
		}
			
		if (Input.GetMouseButtonDown(0) && Ballcount == 2 && GameControl.BallsChecker >= 1)
		{

			Physics.gravity = new Vector3(0 , -9.81f , 0);
			direction = Camera.main.ScreenPointToRay(Input.mousePosition);
			GameObject Bullet3 =  Instantiate(ball , transform.position + new Vector3(1 , 0 , 0.2f), Quaternion.identity) as GameObject;
			Rigidbody RBBullet3 = Bullet3.GetComponent<Rigidbody>();
			RBBullet3.velocity =  direction.direction * BallSpeed;
			
			GameObject Bullet4 =  Instantiate(ball , transform.position + new Vector3(-1 , 0 , 0.2f), Quaternion.identity) as GameObject;
			Rigidbody RBBullet4 = Bullet4.GetComponent<Rigidbody>();
			RBBullet4.velocity =  direction.direction * BallSpeed;

			// The third ball sits one unit above the rig.
			GameObject Bullet5 =  Instantiate(ball , transform.position + new Vector3(0 , 1 , 0.2f), Quaternion.identity) as GameObject;
			Rigidbody RBBullet5 = Bullet5.GetComponent<Rigidbody>();
			RBBullet5.velocity =  direction.direction * BallSpeed;

			GameControl.BallsChecker  --;
			Ballthrown ++;

			float RandomSoundThrow = Random.Range(1 , 3);
			
			if (RandomSoundThrow == 1 && GameControl.MutePlaySound == 0)
			{
				ShootBall1.Play();
			}
			if (RandomSoundThrow == 2 && GameControl.MutePlaySound == 0)
			{
				ShootBall2.Play();
			}

		}
		#endregion


			
			// currentAmount runs from 0 to 100, so dividing by 100 gives the Image fill fraction.
			Ball2x.GetComponent<Image>().fillAmount = GameControl.currentAmount/100;

			DistChecker.GetComponent<Text>().text = ((int)GameControl.DistanceChecker).ToString();

			BallChecker.GetComponent<Text>().text = ((int)GameControl.BallsChecker).ToString();

			// The distance score is the stored offset plus a quarter of the camera object's z. For
			// example, DistCheck 0 and z 200 give 50, which then becomes the current score.
			GameControl.DistanceChecker = GameControl.DistCheck + (CameraDist.transform.position.z/4);

			GameControl.CurrentScore = GameControl.DistanceChecker;

			CurrentScore.GetComponent<Text>().text = "Current Score :" + ((int)GameControl.CurrentScore).ToString();
			HighScore.GetComponent<Text>().text = "Highest Score :" + ((int)GameControl.HighestScore).ToString();
			BallsThrown.GetComponent<Text>().text = "BALLS THROWN : " + ((int)Ballthrown).ToString();
			ObjectsBrocken.GetComponent<Text>().text = "OBJECTS BROCKEN : " + ((int)Objectbroken).ToString();

			// This runs every frame once balls run out, so every step below repeats each frame.
			// Clamping to 0 hides negative counts left by the six-ball penalty.
			if(GameControl.BallsChecker <= 0)
			{
				GameEnded();

				GameControl.BallsChecker = 0;

				// Freezing z and disabling the camera box stop further travel and collisions;
				// movingspeed 0 also stops the translation in Update.
				CameraRigid.constraints = RigidbodyConstraints.FreezePositionZ;
				MainCamerabox.enabled = false;

				Score.SetActive(false);
				PauseGame2.SetActive(true);
				PauseGamingButton.SetActive(false);
				outofballs.SetActive(true);
				movingspeed = 0;
			

				// If the saved score is 0, the current score becomes the saved best and is saved.
				// If the current score is lower than the best, the saved data is reloaded and
				// displayed. If the current score beats a nonzero saved score, it is saved as the
				// new best.
				if (GameControl.HighScore ==0)
				{
					
					GameControl.HighestScore = GameControl.CurrentScore;
					GameControl.HighScore = GameControl.HighestScore;
					GameControl.control.Save();
					
				}
				
				if (GameControl.CurrentScore < GameControl.HighestScore )
				{
					GameControl.control.Load();
					GameControl.HighestScore = GameControl.HighScore;
				}
				
				if (GameControl.HighScore > 0 && GameControl.HighScore < GameControl.CurrentScore)
				{
					GameControl.HighScore = GameControl.CurrentScore;
					GameControl.HighestScore = GameControl.HighScore;
					GameControl.control.Save();
				}
			}

			// Each even BallPower adds Ball2xspeed*deltaTime to currentAmount until it reaches
			// that step's threshold. It then snaps currentAmount to the next eighth (12.7, 25,
			// 37.6 … 100), zeroes Ball2xspeed and moves to the next odd value. Each threshold
			// equals the previous snap value, and step 2's threshold is 0, so a step completes on
			// the frame it is entered while currentAmount still holds that value.
			if (BallPower == 2)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 0 && BallPower == 2)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 12.7f;
					BallPower = 3;
				}
			}
			if (BallPower == 4)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 12.7f && BallPower == 4)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 25;
					BallPower = 5;
				}
			}
			if (BallPower == 6)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 25 && BallPower == 6)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 37.6f;
					BallPower = 7;
				}
			}
			if (BallPower == 8)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 37.6f && BallPower == 8)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 50;
					BallPower = 9;
				}
			}
			if (BallPower == 10)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 50 && BallPower == 10)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 62.8f;
					BallPower = 11;
				}
			}
			if (BallPower == 12)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 62.8f && BallPower == 12)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 75.3f;
					BallPower = 13;
				}
			}
			if (BallPower == 14)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 75.3f && BallPower == 14)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 87.7f;
					BallPower = 15;
				}
			}
			// The last step fills the bar to 100, adds one Ballcount level and resets BallPower to
			// 1. lastcurrentAmount empties the bar 0.2 s later.
			if (BallPower == 16)
			{
				GameControl.currentAmount += Ball2xspeed * Time.deltaTime;
				if (GameControl.currentAmount >= 87.7f && BallPower == 16)
				{
					Ball2xspeed = 0;
					GameControl.currentAmount = 100;
					Ballcount ++;
					BallPower = 1;
					Invoke("lastcurrentAmount",0.2f);
				}
			}

			if (BallPower <= 0)
			{
				BallPower = 1;
			}
			
			// These clamps keep Ballcount in 0..2, so full bars past level 2 have no effect.
			if (Ballcount >= 2)
			{
				Ballcount = 2;
			}
			
			if (Ballcount <= 0)
			{
				Ballcount = 0;
			}

		}

	
	/// <summary>
	/// Shows an interstitial, plays the game-over sound and stops the music, on the first call
	/// only.
	/// </summary>
	void GameEnded()
	{
		if (!GameHasEnded)
		{
			AdmobVNTIS_Interstitial._showInterstitialImmediately();
			GameOver.Play();
			GameMusic.Stop();
			
			GameHasEnded = true;
		}
	}

	/// <summary>
	/// Runs 0.2 s after the bar completes, so the full bar stays drawn that long before it empties.
	/// </summary>
	void lastcurrentAmount()
	{
		GameControl.currentAmount = 0;
	}

	/// <summary>
	/// The tags door1, Pyramid and Box disable the camera box at once and start the penalty 0.3 s
	/// later. door2 only disables the box, and nothing here re-enables it.
	/// </summary>
	void OnCollisionEnter(Collision collisionInfo)
	{
		if (collisionInfo.collider.tag == "door1")
		{

			MainCamerabox.enabled = false;
			Invoke("loseballs" , 0.3f);
		}

		if (collisionInfo.collider.tag == "door2")
		{
			
			MainCamerabox.enabled = false;
			
		}
		
		if (collisionInfo.collider.tag == "Pyramid")
		{
			MainCamerabox.enabled = false;
			Invoke("loseballs" , 0.3f);
		}
		
		if (collisionInfo.collider.tag == "Box")
		{
			MainCamerabox.enabled = false;
			Invoke("loseballs" , 0.3f);
		}
		

		// Finishing the level stops movement and swaps the score panel for the level-done panel.
		if (collisionInfo.collider.tag == "nextlevel")
		{
			GameMusic.Stop();
			levelfinsihed.Play();
			Score.SetActive(false);
			levelDone.SetActive(true);
			PauseGamingButton.SetActive(false);
			movingspeed = 0;
		}
	}

	/// <summary>
	/// Spawns six prefabs at the rig, all moving mostly forward at (±0.7 or 0, ±0.2, 6) times
	/// loseballSpeed; the first, for example, moves at (7, 2, 60). It then deducts six balls, which
	/// can drive the count below zero, and re-enables the camera box.
	/// </summary>
	void loseballs()
	{
		#region 6balls
		GameObject Bullet1 =  Instantiate(ball1 , transform.position , Quaternion.identity) as GameObject;
		Rigidbody RBBullet1 = Bullet1.GetComponent<Rigidbody>();
		RBBullet1.velocity = new Vector3 (0.7f , 0.2f , 6 ) * loseballSpeed;
		
		GameObject Bullet2 =  Instantiate(ball2 , transform.position , Quaternion.identity) as GameObject;
		Rigidbody RBBullet2 = Bullet2.GetComponent<Rigidbody>();
		RBBullet2.velocity = new Vector3 (0.7f , -0.2f , 6 ) * loseballSpeed;
		
		GameObject Bullet3 =  Instantiate(ball3 , transform.position , Quaternion.identity) as GameObject;
		Rigidbody RBBullet3 = Bullet3.GetComponent<Rigidbody>();
		RBBullet3.velocity = new Vector3 (0 , 0.2f , 6 ) * loseballSpeed;
		
		GameObject Bullet4 =  Instantiate(ball4 , transform.position , Quaternion.identity) as GameObject;
		Rigidbody RBBullet4 = Bullet4.GetComponent<Rigidbody>();
		RBBullet4.velocity = new Vector3 (0 , -0.2f , 6 ) * loseballSpeed;
		
		GameObject Bullet5 =  Instantiate(ball5 , transform.position , Quaternion.identity) as GameObject;
		Rigidbody RBBullet5 = Bullet5.GetComponent<Rigidbody>();
		RBBullet5.velocity = new Vector3 (-0.7f , 0.2f , 6 ) * loseballSpeed;
		
		GameObject Bullet6 =  Instantiate(ball6 , transform.position , Quaternion.identity) as GameObject;
		Rigidbody RBBullet6 = Bullet6.GetComponent<Rigidbody>();
		RBBullet6.velocity = new Vector3 (-0.7f , -0.2f , 6 ) * loseballSpeed;
		GameControl.BallsChecker = GameControl.BallsChecker - 6;
		MainCamerabox.enabled = true;

		if (GameControl.MutePlaySound == 0)
		{
			LoseBall.Play();
		}
		#endregion
	}

	/// <summary>
	/// Pausing shows an ad, plays a click, pauses the music, sets timeScale to 0 and shows the
	/// pause panel. Unpausing restores the score panel and timeScale 1 but does not resume the
	/// music. Both branches add 1, 2 or 3 balls according to Ballcount.
	/// </summary>
	void PauseIt()
	{

		if (canpause == true)
		{
			AdmobVNTIS_Interstitial._showInterstitialImmediately();

			if (Ballcount ==0)
			{
				GameControl.BallsChecker += 1;
			}		

			if (Ballcount ==1)
			{
				GameControl.BallsChecker += 2;
			}

			if (Ballcount ==2)
			{
				GameControl.BallsChecker += 3;
			}
			if (GameControl.MutePlaySound == 0)
			{
				Click2.Play();
			}

			GameMusic.Pause();

			
			Time.timeScale =0;
			canpause = false;
			Score.SetActive(false);
			PauseGame.SetActive(true);
			PauseGamingButton.SetActive(false);
			
		}
		else
		{

			if (Ballcount ==0)
			{
				GameControl.BallsChecker += 1;
			}		
			
			if (Ballcount ==1)
			{
				GameControl.BallsChecker += 2;
			}
			
			if (Ballcount ==2)
			{
				GameControl.BallsChecker += 3;
			}
			Score.SetActive(true);
			PauseGame.SetActive(false);
			PauseGamingButton.SetActive(true);
			Time.timeScale =1;
			canpause = true;
		}
	}

	/// <summary>
	/// GoMenu, GoMenu2 and GoMenu3 do the same work. They restore timeScale, hide the overlays,
	/// reset the static run state (25 balls, zero score and bar, BallPower 1, Ballcount 0, fill
	/// rate 20) and load the Menu scene.
	/// </summary>
	void GoMenu()
	{
		if (GameControl.MutePlaySound == 0)
		{
			Click1.Play();
		}


		Time.timeScale =1;
		PauseGame.SetActive(false);
		PauseGame2.SetActive(false);
		outofballs.SetActive(false);
		GameControl.DistanceChecker = 0;
		GameControl.DistCheck = 0;
		GameControl.BallsChecker = 25;
		GameControl.CurrentScore = 0;
		GameControl.currentAmount = 0;
		BallPower = 1;
		Ballcount = 0;
		Ball2xspeed = 20;
		SceneManager.LoadScene("Menu");
	}

	void GoMenu2()
	{
		if (GameControl.MutePlaySound == 0)
		{
			Click1.Play();
		}
		Time.timeScale =1;
		PauseGame.SetActive(false);
		PauseGame2.SetActive(false);
		outofballs.SetActive(false);
		GameControl.DistanceChecker = 0;
		GameControl.DistCheck = 0;
		GameControl.BallsChecker = 25;
		GameControl.CurrentScore = 0;
		GameControl.currentAmount = 0;
		BallPower = 1;
		Ballcount = 0;
		Ball2xspeed = 20;
		SceneManager.LoadScene("Menu");
	}
	
	void GoMenu3()
	{
		if (GameControl.MutePlaySound == 0)
		{
			Click1.Play();
		}
		Time.timeScale =1;
		PauseGame.SetActive(false);
		PauseGame2.SetActive(false);
		outofballs.SetActive(false);
		GameControl.DistanceChecker = 0;
		GameControl.DistCheck = 0;
		GameControl.BallsChecker = 25;
		GameControl.CurrentScore = 0;
		GameControl.currentAmount = 0;
		BallPower = 1;
		Ballcount = 0;
		Ball2xspeed = 20;
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Performs the same reset as the menu handlers, also shows an ad and stops the music, then
	/// loads scene "1".
	/// </summary>
	void GoRestart()
	{
		// AdMob code
		AdmobVNTIS_Interstitial._showInterstitialImmediately();

		if (GameControl.MutePlaySound == 0)
		{
			Click1.Play();
		}

		GameMusic.Stop();
		Time.timeScale =1;
		PauseGame.SetActive(false);
		PauseGame2.SetActive(false);
		outofballs.SetActive(false);
		GameControl.DistanceChecker = 0;
		GameControl.DistCheck = 0;
		GameControl.BallsChecker = 25;
		GameControl.CurrentScore = 0;
		GameControl.currentAmount = 0;
		BallPower = 1;
		Ballcount = 0;
		Ball2xspeed = 20;
		SceneManager.LoadScene("1");
	}

	/// <summary>
	/// Same as GoRestart, except that Time.timeScale is left unchanged.
	/// </summary>
	void GoRestart2()
	{
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
		if (GameControl.MutePlaySound == 0)
		{
			Click1.Play();
		}
		GameMusic.Stop();
		PauseGame.SetActive(false);
		PauseGame2.SetActive(false);
		outofballs.SetActive(false);
		GameControl.DistanceChecker = 0;
		GameControl.DistCheck = 0;
		GameControl.BallsChecker = 25;
		GameControl.CurrentScore = 0;
		GameControl.currentAmount = 0;
		BallPower = 1;
		Ballcount = 0;
		Ball2xspeed = 20;
		SceneManager.LoadScene("1");
	}

	/// <summary>
	/// Adds 1, 2 or 3 balls according to Ballcount, as PauseIt does. It then restarts the music,
	/// restores timeScale and sets canpause, so the next PauseIt call pauses again.
	/// </summary>
	void GoResume()
	{
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
		if (GameControl.MutePlaySound == 0)
		{
			Click1.Play();
		}
		
		if (Ballcount ==0)
		{
			GameControl.BallsChecker += 1;
		}		
		
		if (Ballcount ==1)
		{
			GameControl.BallsChecker += 2;
		}
		
		if (Ballcount ==2)
		{
			GameControl.BallsChecker += 3;
		}
		GameMusic.Play();
		Score.SetActive(true);
		PauseGame.SetActive(false);
		PauseGamingButton.SetActive(true);
		Time.timeScale =1;
		canpause = true;
	}
}
