/*
 * Checks the Menu scene: the best score read back from the save file, the Options panel swap with
 * its mute toggle, the More button and Play. A score is saved through GameControl.control, then
 * Game.Start with newData false keeps the file so the next load reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// 37.9 stays a float in GameControl but shows truncated as "37".
    /// </summary>
    [Fact]
    public void BestScoreSavedIsShownAsAWholeNumberOnAFreshStart()
    {
        Game.Start();
        GameControl.HighScore = 37.9f;
        GameControl.control.Save();
        Game.Start(newData: false);
        Game.Run(1);
        Assert.Equal(37.9f, GameControl.HighScore);
        Assert.Equal("37", Game.Text("MenuHighestScore"));
    }

    [Fact]
    public void WithNoSavedFileTheMenuShowsZero()
    {
        Game.Start();
        Game.Run(1);
        Assert.Equal("0", Game.Text("MenuHighestScore"));
    }

    /// <summary>
    /// Sound sets MutePlaySound to 1 with the SoundOff sprite, and a second press sets 0 with
    /// SoundOn. The capture is cleared before More so only that press's output is checked: an open
    /// line and no Click.
    /// </summary>
    [Fact]
    public void ButtonsSwapPanelsMuteOpenTheStoreAndPlay()
    {
        Game.Start();
        Game.Press("Options");
        Assert.False(Game.Shows("Play"));
        Game.Press("Sound");
        Assert.Equal(1, GameControl.MutePlaySound);
        Assert.Equal("SoundOff", GameObject.Find("Sound").GetComponent<Image>().sprite.name);
        Game.Output.GetStringBuilder().Clear();
        Game.Press("Options");
        Assert.True(Game.Shows("Play"));
        Assert.False(Game.Shows("Sound"));
        Game.Press("More");
        Assert.DoesNotContain("Click", Game.Printed());
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.exampledev.smashgame", Game.Printed());
        Game.Press("Options");
        Game.Press("Sound");
        Assert.Equal(0, GameControl.MutePlaySound);
        Assert.Equal("SoundOn", GameObject.Find("Sound").GetComponent<Image>().sprite.name);
        Game.Press("Options");
        Game.Press("Play");
        Assert.Equal("1", Application.loadedLevelName);
    }
}
