/*
 * Breaks a pyramid obstacle when a ball hits it, rewarding extra balls and raising
 * ShootBall.BallPower. The first block runs on every ball hit. The later blocks run in the same
 * call when ShootBall.Ballcount is 1 or 2, so their rewards stack on top of the first. Each block
 * removes the pyramid, adds to GameControl.BallsChecker, counts a break in ShootBall.Objectbroken,
 * shows an earned-ball sprite at PyramidPos, schedules hiding it after 1.5 s, and plays a random
 * smash sound when sound is on.
 */
using System;
using UnityEngine;

public class Pyramids : MonoBehaviour
{
    public GameObject PyramidPos;
    public GameObject SmashedPyramid;
    public GameObject EarnBallSprite2;
    public GameObject EarnBallSprite3;
    public GameObject Holders;
    public AudioSource Smash1;
    public AudioSource Smash2;
    public AudioSource Smash3;
    public AudioSource Smash4;
    public AudioSource UpgradePower;

    private void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == "ball")
        {
            // The smashed prefab takes the pyramid's exact position and rotation and is grouped
            // under Holders.
            GameObject smashedPyramid = (GameObject)UnityEngine.Object.Instantiate(this.SmashedPyramid, base.transform.position, base.transform.rotation);
            smashedPyramid.transform.parent = this.Holders.transform;
            // Two extra balls for the basic break.
            GameControl.BallsChecker += 2f;
            ShootBall.Objectbroken++;
            this.EarnBallSprite2.SetActive(true);
            // The sprite is placed at the PyramidPos marker object rather than at this pyramid.
            this.EarnBallSprite2.transform.position = new Vector3(this.PyramidPos.transform.position.x, this.PyramidPos.transform.position.y, this.PyramidPos.transform.position.z);
            // The pyramid leaves play at once but is removed only after the sprite hides, as a
            // destroyed behaviour's Invoke never runs.
            base.gameObject.SetActive(false);
            UnityEngine.Object.Destroy(base.gameObject, 2f);
            base.Invoke("HideSprite2", 1.5f);
            if (GameControl.MutePlaySound == 0f)
            {
                // The clip is chosen afresh in each block, so a hit with Ballcount 1 can play two
                // different clips.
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
            // The power ladder raises only odd values from 1 to 15, one step at a time. The ifs
            // run in order, but after a raise the value is even and matches no later test, so each
            // block raises power at most one step. Example: BallPower 3 becomes 4 and stops there;
            // nothing in this method changes an even value.
            if (ShootBall.BallPower == 1f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 3f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 5f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 7f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 9f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 11f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 13f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 15f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
        }
        // Runs after the first block when Ballcount is exactly 1 and adds three more balls.
        // Example: BallsChecker 50 becomes 52 from the first block and 55 here, and Objectbroken
        // rises by two.
        if (collisionInfo.collider.tag == "ball" && ShootBall.Ballcount == 1f)
        {
            // A second removal request, as late as the first block's, so HideSprite3 still runs.
            UnityEngine.Object.Destroy(base.gameObject, 2f);
            GameControl.BallsChecker += 3f;
            ShootBall.Objectbroken++;
            this.EarnBallSprite3.SetActive(true);
            this.EarnBallSprite3.transform.position = new Vector3(this.PyramidPos.transform.position.x, this.PyramidPos.transform.position.y, this.PyramidPos.transform.position.z);
            base.Invoke("HideSprite3", 1.5f);
            if (GameControl.MutePlaySound == 0f)
            {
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
            // Same ladder as above, but it reads the value the first block may have just raised,
            // so a BallPower of 1 becomes 2 there and stays 2 here.
            if (ShootBall.BallPower == 1f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 3f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 5f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 7f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 9f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 11f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 13f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 15f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
        }
        // Ballcount 2 gets the same three-ball bonus as Ballcount 1.
        if (collisionInfo.collider.tag == "ball" && ShootBall.Ballcount == 2f)
        {
            UnityEngine.Object.Destroy(base.gameObject, 2f);
            GameControl.BallsChecker += 3f;
            ShootBall.Objectbroken++;
            this.EarnBallSprite3.SetActive(true);
            this.EarnBallSprite3.transform.position = new Vector3(this.PyramidPos.transform.position.x, this.PyramidPos.transform.position.y, this.PyramidPos.transform.position.z);
            base.Invoke("HideSprite3", 1.5f);
            if (GameControl.MutePlaySound == 0f)
            {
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
            if (ShootBall.BallPower == 1f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 3f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 5f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 7f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 9f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 11f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            if (ShootBall.BallPower == 13f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
            }
            // Only this block adds 40 balls alongside the upgrade from 15 to 16.
            if (ShootBall.BallPower == 15f)
            {
                ShootBall.BallPower++;
                this.UpgradePower.Play();
                GameControl.BallsChecker += 40f;
            }
        }
    }

    /// <summary>
    /// Called through Invoke from the first block to hide the two-ball sprite.
    /// </summary>
    private void HideSprite2()
    {
        this.EarnBallSprite2.SetActive(false);
    }

    /// <summary>
    /// Called through Invoke from the Ballcount blocks to hide the three-ball sprite.
    /// </summary>
    private void HideSprite3()
    {
        this.EarnBallSprite3.SetActive(false);
    }
}
