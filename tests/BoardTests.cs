/*
 * Checks the level 2 board: the static loser flags set before loading decide which of bugWin and
 * carWin is shown, and its two buttons load the menu and quit.
 */
using UnityEngine;
using Xunit;

// Level 2: the game-over board.
public class BoardTests
{
    [Theory]
    [InlineData(true, "bugWin", "carWin")]
    [InlineData(false, "carWin", "bugWin")]
    public void TheBoardShowsTheWinner(bool carLost, string shown, string hidden)
    {
        Play.Start();
        GameControl.carloose = carLost;
        GameControl.bugloose = !carLost;
        Engine.Load(2);
        Play.Do("1");
        Assert.True(Play.Find(shown).activeSelf);
        Assert.False(Play.Find(hidden).activeSelf);
    }

    [Fact]
    public void PlayAgainLoadsTheMenuAndExitQuits()
    {
        Play.Start(2);
        Play.Do("click ClickOnPlayAgain");
        Assert.NotNull(Play.Find("Menu"));
        // The first click left the board for the menu, so it is loaded again.
        Engine.Load(2);
        Play.Do("click ClickOnExit");
        Assert.True(Engine.quit);
    }
}
