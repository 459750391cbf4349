using Xunit;

public class MenuTests
{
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
}
