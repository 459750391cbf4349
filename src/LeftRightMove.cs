/*
 * Moves an obstacle back and forth along x between V1 and V2, and breaks it when a ball hits.
 * changedir picks the push direction: 0 pushes by UpDownForce (negative x with the default −500)
 * until x reaches V1, then 1 pushes the other way until x reaches V2. A ball hit swaps in the
 * SmashTallBar prefab, removes the obstacle and counts it in ShootBall.Objectbroken.
 */
using System;
using UnityEngine;

public class LeftRightMove : MonoBehaviour
{
    public float changedir;
    public float V1;
    public float V2;
    public Rigidbody rb;
    public float UpDownForce = -500f;
    public GameObject SmashTallBar;
    public GameObject holders;
    public AudioSource Smash1;
    public AudioSource Smash2;
    public AudioSource Smash3;
    public AudioSource Smash4;
    public AudioSource UpgradePower;

    private void Update()
    {
        // Each frame adds a velocity change of UpDownForce × deltaTime, about −8.3 units/s at 60
        // fps, so speed keeps building while one direction holds.
        if (this.changedir == 0f)
        {
            this.rb.AddForce(this.UpDownForce * Time.deltaTime, 0f, 0f, ForceMode.VelocityChange);
        }
        if (base.transform.position.x <= this.V1)
        {
            this.changedir = 1f;
        }
        if (this.changedir == 1f)
        {
            this.rb.AddForce(-this.UpDownForce * Time.deltaTime, 0f, 0f, ForceMode.VelocityChange);
        }
        if (base.transform.position.x >= this.V2)
        {
            this.changedir = 0f;
        }
    }

    private void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == "ball")
        {
            GameObject smashedBar = (GameObject)UnityEngine.Object.Instantiate(this.SmashTallBar, base.transform.position, base.transform.rotation);
            // The broken pieces are parented under holders, so they stay grouped there instead of
            // at the scene root.
            smashedBar.transform.parent = this.holders.transform;
            UnityEngine.Object.Destroy(base.gameObject, 0f);
            ShootBall.Objectbroken++;
        }
        if (GameControl.MutePlaySound == 0f)
        {
            // Picks one of the smash clips at random for each collision.
            float smashClip = UnityEngine.Random.Range(1, 5);
            if (smashClip == 1f)
            {
                this.Smash1.Play();
            }
            if (smashClip == 2f)
            {
                this.Smash2.Play();
            }
            if (smashClip == 3f)
            {
                this.Smash3.Play();
            }
            if (smashClip == 4f)
            {
                this.Smash4.Play();
            }
        }
    }
}
