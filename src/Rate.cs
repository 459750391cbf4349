/*
 * Button handlers for the level-end screen: RateLable and Back swap between the LevelDone and
 * RatingNote panels, while Rating and Feedback open external links.
 */
using UnityEngine;

public class Rate : MonoBehaviour {


	public GameObject LevelDone;
	public GameObject RatingNote;


	public void RateLable(){
		RatingNote.SetActive (true );
		LevelDone.SetActive (false);
			}

	public void Rating(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
	}

	public void Feedback(){
	Application.OpenURL("mailto:feedback@studio.example");
	}

	public void Back(){
		RatingNote.SetActive (false);
		LevelDone.SetActive (true);

	}
}
