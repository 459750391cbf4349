/*
 * Opens a checkpoint when a ball hits it: the two door bodies are unlocked and pushed apart along
 * x, the progress indicator is swapped for the done indicator, and a sound plays if sound is on.
 */
using UnityEngine;

public class CheckPoints : MonoBehaviour
{
    public Rigidbody door1;
    public Rigidbody door2;
    public float UpDownForce = 170f;
    public GameObject CheckDone;
    public GameObject CheckProgress;
    public AudioSource CheckedSound;

    private void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == "ball")
        {
            AdmobVNTIS_Interstitial._showInterstitialImmediately();
            // Constraints are cleared first, because a body with frozen position would ignore the
            // push below.
            this.door1.constraints = RigidbodyConstraints.None;
            this.door2.constraints = RigidbodyConstraints.None;
            // A velocity change of 170 × deltaTime, about 2.8 units/s at 60 fps, applied in
            // opposite directions to the two doors.
            this.door1.AddForce(this.UpDownForce * Time.deltaTime, 0f, 0f, ForceMode.VelocityChange);
            this.door2.AddForce(-this.UpDownForce * Time.deltaTime, 0f, 0f, ForceMode.VelocityChange);
            this.CheckDone.SetActive(true);
            this.CheckProgress.SetActive(false);
            if (GameControl.MutePlaySound == 0f)
            {
                this.CheckedSound.Play();
            }
        }
    }
}
