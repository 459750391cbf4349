/*
 * Checks a running level through the Game helpers: each test begins with Game.Level or Game.Start,
 * which reset the ShootBall and GameControl statics and reload the Menu, then steps frames of 1/60
 * s and reads HUD texts, those statics and the captured console output. The tests share that
 * static state, so they depend on the assembly-wide switch that turns off parallel runs. Frame
 * counts are chosen to land just before or just after a timed change.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Sixty frames of 1/60 s make one second, so the camera's z should grow by the level's speed;
    /// on level "2" it moves 19 units. Distance is expected to be the camera's z over 4, truncated:
    /// z 40.5 shows "10".
    /// </summary>
    [Theory]
    [InlineData("1", 18)]
    [InlineData("2", 19)]
    [InlineData("3", 23)]
    public void CameraRunsAtTheLevelsSpeedAndTheHudFollows(string level, float speed)
    {
        Game.Level(level);
        var z = Game.Camera.position.z;
        Game.Run(60);
        Assert.Equal(z + speed, Game.Camera.position.z, 2);
        // The HUD texts are compared after one further frame, against the camera position of that
        // same frame.
        Game.Run(1);
        Assert.Equal(((int)(Game.Camera.position.z / 4)).ToString(), Game.Text("Distance"));
        Assert.Equal("50", Game.Text("Balls"));
        Assert.Equal("Current Score :" + (int)GameControl.CurrentScore, Game.Text("CurrentScore"));
        Assert.True(GameControl.CurrentScore > 0);
    }

    /// <summary>
    /// A tap throws Ballcount + 1 balls but counts as one throw: BallsChecker drops from 50 to 49
    /// and the text reads one ball thrown whatever the count. A frame later the ball must be more
    /// than one unit ahead of the camera.
    /// </summary>
    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 2)]
    [InlineData(2, 3)]
    public void TapThrowsBallsForOneBall(int ballcount, int balls)
    {
        Game.Level();
        ShootBall.Ballcount = ballcount;
        Game.Throw();
        Assert.Equal(balls, Game.Count("ball(Clone)"));
        Assert.Equal(49, GameControl.BallsChecker);
        Game.Run(1);
        Assert.Equal("BALLS THROWN : 1", Game.Text("BallsThrown"));
        Assert.True(GameObject.Find("ball(Clone)").transform.position.z > Game.Camera.position.z + 1);
    }

    /// <summary>
    /// Two hits in a row must cost six balls only once, and only between frame 17 and frame 19
    /// after the hit, leaving a single loseball6 marker.
    /// </summary>
    [Theory]
    [InlineData("Door1")]
    [InlineData("Pyramid")]
    [InlineData("Box")]
    public void CameraOnAnObstacleLosesSixBallsOnce(string obstacle)
    {
        Game.Level();
        Game.Hit("MainCamera", obstacle);
        Game.Hit("MainCamera", obstacle);
        Game.Run(17);
        Assert.Equal(50, GameControl.BallsChecker);
        Game.Run(2);
        Assert.Equal(44, GameControl.BallsChecker);
        Assert.Equal(1, Game.Count("loseball6(Clone)"));
    }

    /// <summary>
    /// Unlike the other obstacles, Door2 costs no balls in 30 frames, and the camera's box collider
    /// is expected off afterwards.
    /// </summary>
    [Fact]
    public void CameraOnDoor2LosesNothing()
    {
        Game.Level();
        Game.Hit("MainCamera", "Door2");
        Game.Run(30);
        Assert.Equal(50, GameControl.BallsChecker);
        Assert.False(Game.Camera.GetComponent<BoxCollider>().enabled);
    }

    /// <summary>
    /// A best score is saved, then the Menu restarts with newData false so the file is read back.
    /// After 240 frames of level "1" the score must pass 5, so a saved 0 or 5 is beaten and 1000 is
    /// not. Zeroing BallsChecker and running a frame ends the run; a tap after that must neither
    /// move the camera nor throw a ball.
    /// </summary>
    [Theory]
    [InlineData(0f, true)]
    [InlineData(5f, true)]
    [InlineData(1000f, false)]
    public void OutOfBallsEndsTheGameAndSavesOnlyABetterScore(float best, bool beaten)
    {
        Game.Start();
        GameControl.HighScore = best;
        GameControl.control.Save();
        Game.Start(newData: false);
        Game.Press("Play");
        Game.Run(240);
        GameControl.BallsChecker = 0;
        Game.Run(1);
        var z = Game.Camera.position.z;
        Game.Throw();
        Assert.Equal(z, Game.Camera.position.z);
        Assert.Equal(0, Game.Count("ball(Clone)"));
        Assert.True(Game.Shows("outofballs"));
        Assert.False(Game.Shows("Score"));
        Assert.True(GameControl.CurrentScore > 5);
        Assert.Equal(beaten ? GameControl.CurrentScore : best, Game.Saved());
    }

    /// <summary>
    /// Pausing sets timeScale to 0 and shows PauseGame; resuming restores 1 and the Score HUD, with
    /// the ball count unchanged both ways.
    /// </summary>
    [Fact]
    public void PauseAndResumeKeepTheBalls()
    {
        Game.Level();
        Game.Press("PauseGaming");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.Shows("PauseGame"));
        Assert.Equal(50, GameControl.BallsChecker);
        Game.Press("GameResume");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.Shows("Score"));
        Assert.Equal(50, GameControl.BallsChecker);
    }

    /// <summary>
    /// Each way out of a run (pause panel, out-of-balls panel, level end) is taken with BallPower
    /// raised to 7 first. The button must reset BallsChecker to 25, not the 50 of a fresh start,
    /// and BallPower to 1, and the GameControl kept beforehand must still be the one found after
    /// the new scene's first frame.
    /// </summary>
    [Theory]
    [InlineData("PauseGaming", "GameMenu", "Menu")]
    [InlineData("PauseGaming", "GameRestart", "1")]
    [InlineData("outofballs", "GameMenu2", "Menu")]
    [InlineData("outofballs", "GameRestart2", "1")]
    [InlineData("EndOfLevel", "GameMenu3", "Menu")]
    public void MenuAndRestartResetTheRun(string panel, string button, string scene)
    {
        Game.Level();
        var control = GameControl.control;
        ShootBall.BallPower = 7;
        if (panel == "PauseGaming")
            Game.Press(panel);
        else if (panel == "EndOfLevel")
            Game.Hit("MainCamera", panel);
        else
        {
            // Out of balls is reached by zeroing the count and letting one frame pass.
            GameControl.BallsChecker = 0;
            Game.Run(1);
        }
        Game.Press(button);
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(25, GameControl.BallsChecker);
        Assert.Equal(1, ShootBall.BallPower);
        Game.Run(1);
        Assert.Same(control, GameControl.control);
        Assert.Same(control.gameObject, GameObject.Find("GameControl"));
    }

    /// <summary>
    /// Hitting EndOfLevel sets the speed to 0 and swaps the HUD for levelDone. Rating and Feedback
    /// must each print an open line, and Back restores levelDone while RatingNote is hidden.
    /// </summary>
    [Fact]
    public void LevelEndShowsTheRatePanels()
    {
        Game.Level();
        Game.Hit("MainCamera", "EndOfLevel");
        Assert.True(Game.Shows("levelDone"));
        Assert.False(Game.Shows("Score"));
        Assert.Equal(0, ShootBall.movingspeed);
        Game.Press("RateLable");
        Assert.False(Game.Shows("levelDone"));
        Game.Press("Rating");
        Game.Press("Feedback");
        Assert.Contains("open https://play.google.com/store/apps/details?id=YOUR_APP_ID", Game.Printed());
        Assert.Contains("open mailto:feedback@studio.example", Game.Printed());
        Game.Press("Back");
        Assert.True(Game.Shows("levelDone"));
        Assert.False(Game.Shows("RatingNote"));
    }

    /// <summary>
    /// Each press of Pause flips timeScale between 0 and 1 and swaps the button's sprite to match.
    /// </summary>
    [Fact]
    public void PauseButtonStopsAndRestartsTime()
    {
        Game.Level();
        Game.Press("Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Paused", GameObject.Find("Pause").GetComponent<Image>().sprite.name);
        Game.Press("Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Running", GameObject.Find("Pause").GetComponent<Image>().sprite.name);
    }

    /// <summary>
    /// After a restart, with the capture cleared, pausing again must print one more matching line
    /// than the first pause did.
    /// </summary>
    [Fact]
    public void EachLevelStartAddsTheToastToAnOpenedInterstitial()
    {
        Game.Level();
        Game.Press("PauseGaming");
        var toasts = Regex.Matches(Game.Printed(), @"Android admob\.admob\(:\), 1\)").Count;
        Assert.True(toasts > 0);
        Game.Press("GameRestart");
        Game.Run(1);
        Game.Output.GetStringBuilder().Clear();
        Game.Press("PauseGaming");
        Assert.Equal(toasts + 1, Regex.Matches(Game.Printed(), @"Android admob\.admob\(:\), 1\)").Count);
    }
}
