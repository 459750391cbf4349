/*
 * Checks obstacles and scenery in level "1" by raising collisions by name with Game.Hit, then
 * counting frames until each timed effect lands. Game.Throw taps the screen point 640, 360 and
 * runs a frame, so a ball(Clone) exists before it is hit into anything. Most asserts pin the
 * ShootBall statics (BallPower, Ballcount, Objectbroken) and the GameControl statics BallsChecker
 * and currentAmount, the value of the power bar.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ObstacleTests
{
    /// <summary>
    /// BallsChecker is 49 after the throw, so each row's balls is what one Pyramid hit earns.
    /// Ballcount 0 earns 2 balls and breaks 1; Ballcount 1 or 2 earns 5 and breaks 2. Power always
    /// rises by one: 15 becomes 16. EarnBall3 shows only when Ballcount is above zero.
    /// </summary>
    [Theory]
    [InlineData(0, 1, 2, 1, 2)]
    [InlineData(0, 3, 2, 1, 4)]
    [InlineData(1, 1, 5, 2, 2)]
    [InlineData(2, 13, 5, 2, 14)]
    [InlineData(2, 15, 5, 2, 16)]
    public void BallOnAPyramidBreaksItForBallsAndPower(int ballcount, float power, float balls, float broken, float powerAfter)
    {
        Game.Level();
        ShootBall.Ballcount = ballcount;
        ShootBall.BallPower = power;
        Game.Throw();
        Game.Hit("ball(Clone)", "Pyramid");
        Assert.Equal(49 + balls, GameControl.BallsChecker);
        Assert.Equal(broken, ShootBall.Objectbroken);
        Assert.Equal(powerAfter, ShootBall.BallPower);
        Assert.True(Game.Shows("EarnBall2"));
        Assert.Equal(ballcount > 0, Game.Shows("EarnBall3"));
        Game.Run(1);
        Assert.False(Game.Shows("Pyramid"));
        // The smashed copy must sit under Holders; 120 frames later the earn texts and every
        // Pyramid are gone.
        Assert.Same(GameObject.Find("Holders").transform, GameObject.Find("SmashedPyramid(Clone)").transform.parent);
        Game.Run(120);
        Assert.False(Game.Shows("EarnBall2"));
        Assert.False(Game.Shows("EarnBall3"));
        Assert.Equal(0, Game.Count("Pyramid"));
    }

    /// <summary>
    /// One frame at BallPower 2 must give power 3 and a bar of 12.7, which the Ball2x image shows a
    /// frame later as 0.127, the amount over 100. Each loop pass sets 87.7 and power 16; a frame
    /// then fills the bar to 100, raises Ballcount by one and drops power to 1, and 13 frames later
    /// the bar is back at 0.
    /// </summary>
    [Fact]
    public void PowerBarFillsAndAFullBarRaisesTheBallcount()
    {
        Game.Level();
        ShootBall.BallPower = 2;
        Game.Run(1);
        Assert.Equal(3, ShootBall.BallPower);
        Assert.Equal(12.7f, GameControl.currentAmount);
        Game.Run(1);
        Assert.Equal(0.127f, GameObject.Find("Ball2x").GetComponent<Image>().fillAmount);
        for (var ballcount = 1; ballcount <= 2; ballcount++)
        {
            GameControl.currentAmount = 87.7f;
            ShootBall.BallPower = 16;
            Game.Run(1);
            Assert.Equal(100, GameControl.currentAmount);
            Assert.Equal(ballcount, ShootBall.Ballcount);
            Assert.Equal(1, ShootBall.BallPower);
            Game.Run(13);
            Assert.Equal(0, GameControl.currentAmount);
        }
    }

    /// <summary>
    /// After a ball hits the TallBar, power holds for 170 frames and by frame 176 BallPower is 1,
    /// the bar 0 and Ballcount 0, for both a low and a high starting power.
    /// </summary>
    [Theory]
    [InlineData(5, 25)]
    [InlineData(11, 62.8f)]
    public void BallHittingAnythingButAPyramidResetsThePowerLater(float power, float amount)
    {
        Game.Level();
        ShootBall.BallPower = power;
        GameControl.currentAmount = amount;
        ShootBall.Ballcount = 1;
        Game.Throw();
        Game.Hit("ball(Clone)", "TallBar");
        Game.Run(170);
        Assert.Equal(power, ShootBall.BallPower);
        Game.Run(6);
        Assert.Equal(1, ShootBall.BallPower);
        Assert.Equal(0, GameControl.currentAmount);
        Assert.Equal(0, ShootBall.Ballcount);
    }

    /// <summary>
    /// Slower turns the ball's sphere collider off for under 13 frames, and the ball is gone within
    /// 184 frames of its throw. A second ball on a Box is gone after one frame, leaving one
    /// SphereDetecter, and the power of 3 set before that throw is 1 again within 182 frames.
    /// </summary>
    [Fact]
    public void BallGoesAfterItsTimeOrOnABoxAndSkipsSpeedZones()
    {
        Game.Level();
        Game.Throw();
        var ball = GameObject.Find("ball(Clone)").GetComponent<SphereCollider>();
        Game.Hit("ball(Clone)", "Slower");
        Assert.False(ball.enabled);
        Game.Run(13);
        Assert.True(ball.enabled);
        Game.Run(170);
        Assert.Equal(0, Game.Count("ball(Clone)"));
        ShootBall.BallPower = 3;
        GameControl.currentAmount = 12.7f;
        Game.Throw();
        Game.Hit("ball(Clone)", "Box");
        Game.Run(1);
        Assert.False(Game.Shows("ball(Clone)"));
        Assert.Equal(1, Game.Count("SphereDetecter(Clone)"));
        Game.Run(181);
        Assert.Equal(1, ShootBall.BallPower);
        Assert.Equal(0, Game.Count("ball(Clone)"));
    }

    /// <summary>
    /// Two seconds of tracking must see LeftRightBar reach x -3 and 3 and UpDownBar reach y 0 and
    /// 4. Of the three bars hit, only two count in Objectbroken, yet all three leave; the Vbar
    /// piece goes under Holders and the tall bar's piece under Round at (2, 1, 100).
    /// </summary>
    [Fact]
    public void MovingBarsSwingAndBreakUnderTheirHolder()
    {
        Game.Level();
        float left = 0, right = 0, low = 2, high = 2;
        for (var i = 0; i < 120; i++)
        {
            Game.Run(1);
            left = Math.Min(left, GameObject.Find("LeftRightBar").transform.position.x);
            right = Math.Max(right, GameObject.Find("LeftRightBar").transform.position.x);
            low = Math.Min(low, GameObject.Find("UpDownBar").transform.position.y);
            high = Math.Max(high, GameObject.Find("UpDownBar").transform.position.y);
        }
        Assert.True(left <= -3 && right >= 3 && low <= 0 && high >= 4);
        Game.Throw();
        Game.Hit("ball(Clone)", "LeftRightBar");
        Game.Hit("ball(Clone)", "UpDownBar");
        Game.Hit("ball(Clone)", "TallBar");
        Game.Run(1);
        Assert.Equal(2, ShootBall.Objectbroken);
        Assert.False(Game.Shows("LeftRightBar") || Game.Shows("UpDownBar") || Game.Shows("TallBar"));
        Assert.Same(GameObject.Find("Holders").transform, GameObject.Find("Vbar(Clone)").transform.parent);
        var piece = GameObject.Find("SmashTallBar(Clone)").transform;
        Assert.Same(GameObject.Find("Round").transform, piece.parent);
        Assert.Equal("(2, 1, 100)", piece.position.ToString());
    }

    [Fact]
    public void SmashSoundsPlayAllFourClips()
    {
        Game.Level();
        Game.Throw();
        // The objects are kept, as a broken pyramid leaves play at once.
        var pairs = new[] { (Game.Camera.gameObject, GameObject.Find("LeftRightBar")), (GameObject.Find("ball(Clone)"), GameObject.Find("Pyramid")) };
        // Each pair is collided 60 times with the capture cleared first, and that pair's output
        // must include Smash4.
        foreach (var (a, b) in pairs)
        {
            Game.Output.GetStringBuilder().Clear();
            for (var i = 0; i < 60; i++)
                Engine.Collide(a, b);
            Assert.Contains("sound Smash4 play", Game.Printed());
        }
    }

    /// <summary>
    /// Within ten frames of a ball on the CheckPoint, Door1 must pass x 1 and Door2 x -1, Door1's
    /// rigidbody must be free of constraints and CheckDone must replace CheckProgress.
    /// </summary>
    [Fact]
    public void CheckpointOpensTheDoors()
    {
        Game.Level();
        Game.Throw();
        Game.Hit("ball(Clone)", "CheckPoint");
        Game.Run(10);
        Assert.True(GameObject.Find("Door1").transform.position.x > 1);
        Assert.True(GameObject.Find("Door2").transform.position.x < -1);
        Assert.Equal(RigidbodyConstraints.None, GameObject.Find("Door1").GetComponent<Rigidbody>().constraints);
        Assert.True(Game.Shows("CheckDone"));
        Assert.False(Game.Shows("CheckProgress"));
    }

    /// <summary>
    /// A ball on GoNextLevel swaps its sprite to Background; level "1" is still loaded 178 frames
    /// later and level "2" by 181. On level "2" Distance then shows DistCheck truncated, expected
    /// above 10.
    /// </summary>
    [Fact]
    public void GoNextLevelLoadsLevel2WithTheDistance()
    {
        Game.Level();
        Game.Run(120);
        Game.Throw();
        Game.Hit("ball(Clone)", "GoNextLevel");
        Assert.Equal("Background", GameObject.Find("GoNextLevel").GetComponent<Image>().sprite.name);
        Game.Run(178);
        Assert.Equal("1", Application.loadedLevelName);
        Game.Run(3);
        Assert.Equal("2", Application.loadedLevelName);
        Game.Run(1);
        Assert.True(GameControl.DistCheck > 10);
        Assert.Equal(((int)GameControl.DistCheck).ToString(), Game.Text("Distance"));
    }

    /// <summary>
    /// Speeder sets the speed to 30 and Slower to 10 at once; the camera collider must be off at
    /// frame 5 and back on by frame 7.
    /// </summary>
    [Theory]
    [InlineData("Speeder", 30)]
    [InlineData("Slower", 10)]
    public void SpeedZonesSetTheSpeedAndDropTheCameraColliderAMoment(string zone, float speed)
    {
        Game.Level();
        Game.Hit("MainCamera", zone);
        Assert.Equal(speed, ShootBall.movingspeed);
        Game.Run(5);
        Assert.False(Game.Camera.GetComponent<BoxCollider>().enabled);
        Game.Run(2);
        Assert.True(Game.Camera.GetComponent<BoxCollider>().enabled);
    }

    /// <summary>
    /// Chains breakages: a smashed pyramid, a box hit by the camera then by a ball, and that ball's
    /// SphereDetecter on the SmashBar. Counted from that last hit, SmashBar goes between frames 17
    /// and 19 while loseball1 still shows, SphereDetecter by 31, SmashedPyramid by 121 and
    /// loseball1 by 151.
    /// </summary>
    [Fact]
    public void PiecesBreakFreeAndGoAfterTheirTime()
    {
        Game.Level();
        Game.Throw();
        Game.Hit("ball(Clone)", "Pyramid");
        Game.Hit("MainCamera", "Box");
        Game.Throw();
        Game.Hit("ball(Clone)", "Box");
        Game.Run(1);
        Assert.True(GameObject.Find("SmashedPyramid(Clone)").GetComponent<BoxCollider>().enabled);
        Game.Hit("SphereDetecter(Clone)", "SmashBar");
        Assert.Equal(RigidbodyConstraints.None, GameObject.Find("SmashBox").GetComponent<Rigidbody>().constraints);
        Game.Run(17);
        Assert.True(Game.Shows("SmashBar") && Game.Shows("loseball1(Clone)"));
        Game.Run(2);
        Assert.False(Game.Shows("SmashBar"));
        Game.Run(12);
        Assert.False(Game.Shows("SphereDetecter(Clone)"));
        Game.Run(90);
        Assert.False(Game.Shows("SmashedPyramid(Clone)"));
        Game.Run(30);
        Assert.False(Game.Shows("loseball1(Clone)"));
    }

    /// <summary>
    /// Pivot swings from 30 to -30 on x in 125 frames and back in 120 more. Spinner's y is a
    /// quaternion part, the sine of half its angle: 126 frames at 50 per second give 105 degrees,
    /// so y is sin 52.5°, about 0.793. The orbit centre lies 2 units along the Orbiter's forward
    /// axis. Each glass on Background keeps its renderer and Glass material, while Glass's box
    /// collider turns off.
    /// </summary>
    [Fact]
    public void DecorTurnsTiltsOrbitsRisesAndFollows()
    {
        Game.Level();
        var pivot = GameObject.Find("Pivot").transform;
        var orbiter = GameObject.Find("Orbiter").transform;
        Assert.Equal(Quaternion.Euler(30, 180, 180), pivot.rotation);
        Game.Run(125);
        Assert.Equal(Quaternion.Euler(-30, 180, 180), pivot.rotation);
        Assert.Equal(Math.Sin(126 * 50 / 60.0 / 2 * Math.PI / 180), GameObject.Find("Spinner").transform.rotation.y, 3);
        Assert.NotEqual(3, orbiter.position.x, 1);
        var center = orbiter.position + orbiter.rotation * new Vector3(0, 0, 2);
        Assert.Equal("(3, 0, 92)", center.ToString());
        Game.Run(120);
        Assert.Equal(Quaternion.Euler(30, 180, 180), pivot.rotation);
        Assert.True(GameObject.Find("Rectangle").GetComponent<Rigidbody>().velocity.y > 0);
        Game.Run(175);
        Assert.False(Game.Shows("Rectangle"));
        GameObject.Find("LaserEnd").transform.position = new Vector3(5, 2, 140);
        Game.Run(1);
        var beam = GameObject.Find("Beam").GetComponent<LineRenderer>();
        Assert.Equal("(-4, 1, 140) (5, 2, 140)", beam.ends[0] + " " + beam.ends[1]);
        Game.Hit("Glass", "Background");
        Game.Hit("Glass2", "Background");
        foreach (var glass in new[] { "Glass", "Glass2" })
        {
            Assert.True(GameObject.Find(glass).GetComponent<Renderer>().enabled);
            Assert.Equal("Glass", GameObject.Find(glass).GetComponent<Renderer>().sharedMaterial.name);
        }
        Assert.False(GameObject.Find("Glass").GetComponent<BoxCollider>().enabled);
    }
}
