/*
 * Runs the main menu. On start it loads the saved best score through GameControl and shows it as a
 * whole number. Its public methods handle the play, store and options buttons. Every click sound
 * is gated on GameControl.MutePlaySound being 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    public GameObject PlayB;
    public GameObject SoundStat;
    public Transform MenuHighestScore;
    public GameObject SpacePoints;
    public static bool SoundTurn;
    public bool OptionsSound;
    public AudioSource StartPlay;
    public AudioSource StartGame;
    public AudioSource Click1;
    public AudioSource Click2;

    private void Start()
    {
        this.OptionsSound = true;
        this.SpacePoints.SetActive(true);
        // GameControl.control must already exist when this runs, or this call throws.
        GameControl.control.Load();
        // The cast truncates, so a best score of 37.9 shows as 37.
        this.MenuHighestScore.GetComponent<Text>().text = ((int)GameControl.HighScore).ToString();
        if (GameControl.MutePlaySound == 0f)
        {
            this.StartPlay.Play();
        }
    }

    /// <summary>
    /// Stops the menu music and plays the start clips when sound is on, then loads level "1".
    /// </summary>
    public void playnow()
    {
        if (GameControl.MutePlaySound == 0f)
        {
            this.Click1.Play();
            this.StartGame.Play();
            this.StartPlay.Stop();
        }
        Application.LoadLevel("1");
    }

    public void more()
    {
        if (GameControl.MutePlaySound == 0f)
        {
            this.Click1.Play();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.exampledev.smashgame");
    }

    public void options()
    {
        // OptionsSound tracks which panel is showing: true means the play button is visible, so a
        // press swaps to the sound panel and the next press swaps back.
        if (this.OptionsSound)
        {
            this.PlayB.SetActive(false);
            this.SoundStat.SetActive(true);
            this.OptionsSound = false;
            if (GameControl.MutePlaySound == 0f)
            {
                this.Click2.Play();
            }
        }
        else
        {
            this.PlayB.SetActive(true);
            this.SoundStat.SetActive(false);
            this.OptionsSound = true;
            if (GameControl.MutePlaySound == 0f)
            {
                this.Click2.Play();
            }
        }
    }
}
