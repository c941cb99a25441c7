/*
 * xUnit tests that drive a Scene through the example's text commands. They capture what the scene
 * prints by swapping Console.Out and read private serialized fields by reflection. After a given
 * number of simulated frames, they check labels, visibility, scale, position, rotation and server
 * or post lines.
 */
#define ENABLE_LOG
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world, as Unity's is: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ResultScreenTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own Scene. The static
    /// Time.time and the list of running coroutines carry over from earlier tests.
    /// </summary>
    readonly Scene _scene = new Scene();

    static string Output(Action pAction)
    {
        TextWriter lOld = Console.Out, lOut = new StringWriter();
        Console.SetOut(lOut);
        // Output is restored even when the action throws. Scene.Run is not wrapped here as it is
        // in Main, so a failing command fails the test.
        try { pAction(); return lOut.ToString(); } finally { Console.SetOut(lOld); }
    }

    string Run(params string[] pLines) => Output(() => Array.ForEach(pLines, _scene.Run));
    T Window<T>(string pField) => Scene.Get<T>(_scene.LevelUp, pField);

    [Fact]
    public void LevelUpRevealsBonusRowsStarAndThenTitle()
    {
        Assert.Contains("[sound] UserLevelUp", Run("level 12", "levelup", "wait 1.1"));
        // At 1.1 s the title still sits at y 0.
        Assert.Equal(0, Window<Transform>("_title").localPosition.y); // while the star scales in
        Run("wait 1.2");
        Assert.Equal(new[] { "+2.4%", "+50", "12" }, new[] { "_levelUpBonusValue", "_gemValue", "_levelValue" }.Select(f => Window<UILabel>(f).text));
        Assert.All(new[] { "_levelupBonusLabel", "_iconGem", "_gemLabel", "_star", "_iconHeart", "_heartLabel", "_heartValue" }, f => Assert.True(Window<GameObject>(f).activeSelf));
        Assert.Equal(1, Window<GameObject>("_star").transform.localScale.x, 3);
        Assert.Equal(470, Window<Transform>("_title").localPosition.y, 3);
        float lTurn = Window<Transform>("_starAura").localEulerAngles.z;
        Run("wait 1.5"); // past the end of the aura's first 2 s turn
        // The assignment inside the call keeps the newer angle, and the check after closing
        // compares against it.
        Assert.NotEqual(lTurn, lTurn = Window<Transform>("_starAura").localEulerAngles.z, 0);
        Run("ok", "wait 1"); // closed: the aura stops
        Assert.Equal(lTurn, Window<Transform>("_starAura").localEulerAngles.z);
    }

    [Fact]
    public void Level10RewardIsGivenOnceWhenOffered()
    {
        // With level10get false and no getlevel10 flag in the result, no server request is made.
        Assert.DoesNotContain("[server]", Run("user {\"level10get\":false}", "levelup", "wait 2"));
        // The second level-up must not post again, so checkNewMail appears exactly once.
        string lOut = Run("result {\"getlevel10\":true,\"reward\":\"100 gems\"}", "levelup", "wait 2", "levelup", "wait 2");
        Assert.Single(Regex.Matches(lOut, @"\[server\] checkNewMail"));
        // The label holds the node's JSON text, quotes included.
        Assert.Equal("\"100 gems\"", Scene.Get<UILabel>(_scene.Lobby, "_infoPopUpMessage").text);
        Assert.True(_scene.Game.UserJSON["level10get"].AsBool && _scene.Game.UserDataJSON["data"]["level10get"].AsBool);
    }

    [Fact]
    public void OkIsIgnoredDuringTheRevealThenShowsTheResult()
    {
        GameObject lForm = Scene.Get<GameObject>(_scene.Result, "_resultForm");
        // Half a second into the reveal, ok is ignored and the window stays.
        Run("level 7", "levelup", "wait 0.5", "ok");
        Assert.True(_scene.LevelUp.gameObject.activeSelf && !lForm.activeSelf);
        Run("wait 2", "ok");
        Assert.True(!_scene.LevelUp.gameObject.activeSelf && lForm.activeSelf);
        // Closing the window copies level 7 to the lobby's top label.
        Assert.Equal("7", Scene.Get<UILabel>(_scene.Lobby, "_topLevelValue").text);
    }

    [Fact]
    public void ShareIsIgnoredDuringTheRevealOrWhileTheCardShows()
    {
        SNSPlayerLevelCtrl lCard = Window<SNSPlayerLevelCtrl>("_shareLevelUp");
        // Shares before the reveal ends post nothing. The fb after the wait shows the card, and
        // the posting waits a frame.
        Assert.DoesNotContain("post", Run("level 12", "levelup", "fb", "tw", "wait 2", "fb", "tw"));
        Assert.True(lCard.gameObject.activeSelf);
        // The wait lets the FB post finish and hide the card, so tw starts a second capture. The
        // enum's spelling twiiter shows in its line.
        string lOut = Run("wait 0.1", "tw", "wait 0.1");
        Assert.Equal(new[] { "[FB] post: Level 12", "[twiiter] post: Level 12" }, Regex.Matches(lOut, @"\[\w+\] post.*").Select(m => m.Value));
        Assert.False(lCard.gameObject.activeSelf);
    }

    [Fact]
    public void NekoTakesTheRadiusAndScaleOfItsSize()
    {
        foreach ((string lSize, float lRadius, float lScale) in new[] { ("Normal", 0.5f, 1f), ("Small", 0.35f, 0.7f), ("Mini", 0.25f, 0.5f) })
            Assert.EndsWith($"[show] Neko3\nradius {lRadius}, scale {lScale}, depth 10\n", Run("neko 3 1 " + lSize));
    }

    [Fact]
    public void OnlyAResultWallHitPings()
    {
        // Only the ResultWall tag pings.
        Assert.Contains("[sound] ResultNekoPing", Run("hit ResultWall"));
        Assert.DoesNotContain("[sound]", Run("hit Floor"));
        Assert.Contains("unknown command: dance", Run("dance"));
    }

    [Fact]
    public void DebugReachesTheEngine()
    {
        // Debug.Log prints with a "[log] " prefix.
        Assert.Contains("[log] hello", Output(() => Debug.Log("hello")));
        Debug.developerConsoleVisible = true;
        Assert.True(UnityEngine.Debug.developerConsoleVisible);
    }
}
