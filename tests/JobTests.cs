/*
 * Drives the example through Program.Send as button lines and checks the console text it writes,
 * plus a few fields read directly. The constructor points Console output at a fresh writer and
 * rebuilds the scene, so each test starts from Awake and Start on new objects. GameObject.Find
 * returns the newest object of a name, so objects from earlier builds are not reached.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time over the scripts' static instances.
public class JobTests
{
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Console.SetOut(output);
        Program.Build();
    }

    /// <summary>
    /// Each line goes through Program.Send in order, as if typed on standard input.
    /// </summary>
    static void Send(params string[] lines) => Array.ForEach(lines, Program.Send);

    static bool Shown(string name) => GameObject.Find(name).activeSelf;

    [Fact]
    public void MenuSwitchesRowsAndChoicesWithWrapAround()
    {
        Assert.True(Shown("Menu") && Shown("Backgrounds") && Shown("Sand") && Shown("Car"));
        Assert.False(Shown("Game") || Shown("Levels") || Shown("Snow"));

        // From Sand a left move wraps to Snow and a right move returns; with two rows, left and
        // right parent moves each land on the other row.
        Send("BondSelect SwitchLeftChild", "BondSelect SwitchRightchild", "BondSelect SwitchLeftParent", "BondSelect SwitchRightParent");
        Assert.EndsWith("Sand hidden\nSnow shown\nSnow hidden\nSand shown\n"
            + "Levels shown\nBackgrounds hidden\nLevels hidden\nBackgrounds shown\nLevels hidden\n", output.ToString());
    }

    [Fact]
    public void LevelPlaysChosenBackgroundAndResetsOnClose()
    {
        // A right child move picks Grass, a right parent move reaches Levels and a right child
        // move there picks Tractor, so LoadLevel is expected to show TractorLevel with Grass.
        Send("BondSelect SwitchRightchild", "BondSelect SwitchRightParent", "BondSelect SwitchRightchild",
            "BondSelect LoadLevel", "BondGame Action1", "BondGame Action2", "BondGame SetSpeed3", "Update 5");
        // Five frames at speed 3 move TractorLevel by 5 × 0.03 = 0.15, while CarLevel, still
        // hidden, gets no Update and stays at 0.
        Assert.EndsWith("TractorLevel shows Grass\nplaying TractorAction1\nplaying TractorAction2\n"
            + "CarLevel x 0.00 y 0.00\nTractorLevel x 0.00 y 0.15\nRoad x 0.00 y 0.50\n", output.ToString());

        Send("BondGame CloseLevel", "Update 1");
        Assert.Contains("interstitial ad\nTractorLevel hidden\nMenu shown\n", output.ToString());
        // After closing, TractorLevel is expected back at 0 and, being hidden, unmoved by the next
        // frame, while Road keeps scrolling by 0.1 a frame.
        Assert.EndsWith("TractorLevel x 0.00 y 0.00\nRoad x 0.00 y 0.60\n", output.ToString());
    }

    [Fact]
    public void DrivingScoresAndSavesOnlyABeatenBestScore()
    {
        Send("BondSelect LoadLevel2", "BondGame2 ChangeScore 5", "BondGame2 ChangeScore -10", "BondGame2 ChangeScore 0",
            "BondGame2 ChangeScore 7", "BondGame2 GameOver", "BondGame2 ShowBanner");
        // Expected: 5 - 10 reads 0, a zero change plays no ScoreUp, and 7 is saved as the best.
        Assert.EndsWith("Game shown\nplaying Driving\nScore reads 5\nplaying ScoreUp\nScore reads 0\nplaying ScoreUp\nScore reads 0\n"
            + "Score reads 7\nplaying ScoreUp\nsaved BestScore 7\nResult shown\nstopped Driving\nplaying GameOver\ninterstitial ad\n",
            output.ToString());

        Send("BondGame2 Awake", "BondGame2 ChangeScore -3", "BondGame2 GameOver");
        // No "saved" line is expected here, as 4 does not beat the stored 7.
        Assert.EndsWith("Score reads 4\nplaying ScoreUp\nResult shown\nstopped Driving\nplaying GameOver\n", output.ToString());
    }

    [Fact]
    public void RoadScrollsAndSpeedFollowsScoreOnlyBelowTwo()
    {
        var road = GameObject.Find("Road").GetComponent<UITexture>();
        // Starting just below 1, one frame crosses 1 and the offset is expected back at 0.
        road.uvRect = new Rect { y = 0.995f };
        BondGame2.Instance.gameSpeed = 1;
        Send("BondGame2 ChangeScore 150", "Update 1");
        Assert.Equal(0, road.uvRect.y);
        Assert.Equal(2.5f, BondGame2.Instance.gameSpeed);

        // A later drop in score is expected to leave gameSpeed at 2.5.
        Send("BondGame2 ChangeScore -100", "Update 1");
        Assert.Equal(2.5f, BondGame2.Instance.gameSpeed);
    }
}
