/*
 * Sound toggle button. Start marks sound as on; each SoundState call flips Menu.SoundTurn, stops
 * or plays StartPlay, swaps the sprite, and sets GameControl.MutePlaySound, which ShootBall
 * checks.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManeger : MonoBehaviour {

	public Sprite SoundOff;
	public Sprite SoundOn;
	public AudioSource Click1;
	public AudioSource StartPlay;
	


	void Start ()
	{
		Menu.SoundTurn = true;
	}

	public void SoundState()
	{
		if (Menu.SoundTurn == true)
		{
			StartPlay.Stop();
			// Click1 plays in both branches, so the click is heard even when muting.
			Click1.Play();
			GameControl.MutePlaySound = 1;
			GetComponent<Image>().sprite = SoundOff;
			Menu.SoundTurn = false;
		}
		else
		{
			StartPlay.Play();
			Click1.Play();
			GameControl.MutePlaySound = 0;
			GetComponent<Image>().sprite = SoundOn;
			Menu.SoundTurn = true;
		}
	}

}
