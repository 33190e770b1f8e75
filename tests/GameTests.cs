/*
 * Drives the example game through Example.Start and Play commands (click, touch, hit, wait), then
 * checks objects found by name, PlayerPrefs values and the sound lines the game prints. Each test
 * begins on an emptied engine, so PlayerPrefs set before Example.Start act as an earlier save.
 * Sounds are checked by matching "sound ..." lines in the text Play returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, through the levels as the example builds them and its commands.
/// </summary>
public class GameTests : EngineTest
{
    [Fact]
    public void StartScreenHoldsThePlayerAndShowsWhatIsKept()
    {
        // These are set before Start, so the start screen shows them, zero-padded to two digits.
        PlayerPrefs.SetInt("BestScore", 7);
        PlayerPrefs.SetInt("Diamons1", 12);
        Example.Start(720, 1280);
        GameObject player = Find("Player");
        Assert.True(player.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal(0, Find("LineStart").GetComponent<LineStart>().speed);
        Assert.Null(Find("Score"));
        Assert.Null(Find("Bulb"));
        Assert.Null(Find("GameOver"));
        Assert.Equal("07", Find("BestScore").guiText.text);
        Assert.Equal("12", Find("Gems").guiText.text);
        // The font size is the screen width over 16: 720 / 16 = 45.
        Assert.Equal(720 / 16, Find("TapToJump").guiText.fontSize);
        // Before the first tap the kinematic player bobs. Over 99 single frames its y must reach
        // both ends of about ±0.3 and stay within them.
        float low = 0, high = 0;
        for (int i = 0; i < 99; i++)
        {
            Play("wait 1");
            low = Math.Min(low, player.transform.position.y);
            high = Math.Max(high, player.transform.position.y);
        }
        Assert.InRange(low, -0.32f, -0.29f);
        Assert.InRange(high, 0.29f, 0.32f);
        // The tap hint shows first and the gem hint is hidden. After 200 more frames they have
        // swapped.
        Assert.InRange(Find("TapHint").guiText.color.a, 0.95f, 1.05f);
        Assert.Equal(0, Find("GemHint").guiText.color.a);
        Play("wait 200");
        Assert.InRange(Find("TapHint").guiText.color.a, -0.05f, 0.05f);
        Assert.InRange(Find("GemHint").guiText.color.a, 0.95f, 1.05f);
    }

    /// <summary>
    /// A 9:16 view fits inside the screen. For 720x1440, 720 * 16 / 9 = 1280 rows, so h = 1280 /
    /// 1440 = 0.8889 and y = (1 - h) / 2 = 0.0556. For 1280x720, 720 * 9 / 16 = 405 columns, so w =
    /// 0.3164 and x = 0.3418.
    /// </summary>
    [Theory]
    [InlineData(720, 1440, 0, 0.0556f, 1, 0.8889f)]
    [InlineData(1280, 720, 0.3418f, 0, 0.3164f, 1)]
    public void CameraFitsNineBySixteen(int width, int height, float x, float y, float w, float h)
    {
        Example.Start(width, height);
        Rect rect = Find("Main Camera").GetComponent<Camera>().rect;
        Assert.Equal(new[] { x, y, w, h }, new[] { rect.x, rect.y, rect.width, rect.height }, (a, b) => Math.Abs(a - b) < 0.001f);
    }

    [Fact]
    public void TheFirstTapStartsTheRunAndEachTapJumps()
    {
        Example.Start(720, 1280);
        Assert.Equal("00", Find("BestScore").guiText.text);
        // The first tap on Play starts the run: score and bulb appear, the start screen goes, the
        // world scrolls at 0.03 a frame and the player falls under physics after an upward push of
        // 5.
        string sounds = Play("click Play");
        Assert.NotNull(Find("Score"));
        Assert.NotNull(Find("Bulb"));
        Assert.Null(Find("StartScreen"));
        Assert.Equal(0.03f, Find("LineStart").GetComponent<LineStart>().speed);
        Rigidbody2D body = Find("Player").GetComponent<Rigidbody2D>();
        Assert.False(body.isKinematic);
        Assert.Equal(5, body.velocity.y);
        // A downward velocity is set first, so the next tap shows the jump sets the velocity back
        // to 5 rather than adding to it.
        body.velocity = new Vector2(0, -3);
        sounds += Play("click Play");
        Assert.Equal(5, body.velocity.y);
        Assert.Equal(2, Regex.Matches(sounds, "sound jump").Count);
    }

    [Fact]
    public void TheWorldScrollsAndPiecesPastTheEdgeAreDestroyed()
    {
        Example.Start(720, 1280);
        // Touching End spawns a line, which this test then follows.
        Play("click Play", "touch End");
        GameObject line = Find("Line1(Clone)") ?? Find("Line2(Clone)") ?? Find("Line3(Clone)");
        GameObject spot = line.transform.FindChild("Spot").gameObject, end = line.transform.FindChild("End").gameObject;
        float x = line.transform.position.x;
        Play("wait 380");
        Assert.Equal(x - 380 * 0.03f, line.transform.position.x, 2);
        Assert.False(spot);
        Assert.True(end);
        Assert.True(line);
        Play("wait 150");
        Assert.False(end);
        Assert.False(line);
    }

    [Fact]
    public void PassingAStickEndSpawnsOneLineThere()
    {
        Example.Start(720, 1280);
        Play("click Play");
        // The new line appears at End's x, and one frame's scroll of 0.03 has moved it by the time
        // it is checked.
        float x = Find("End").transform.position.x;
        Play("touch End");
        GameObject[] lines = { Find("Line1(Clone)"), Find("Line2(Clone)"), Find("Line3(Clone)") };
        GameObject line = Assert.Single(lines, l => l != null);
        Assert.Equal(x - 0.03f, line.transform.position.x, 3);
    }

    /// <summary>
    /// Spawns are random, so 150 rounds are run to make missing one of the nine outcomes unlikely.
    /// Each round records the newest line with its stick's y scale (1 or -1, a flip) and the sprite
    /// of a newly placed gem.
    /// </summary>
    [Fact]
    public void SpawnsReachEveryLineBothFlipsOfEachStickAndEveryGem()
    {
        Example.Start(720, 1280);
        Play("click Play", "touch End");
        LineManager lines = Find("LineManager").GetComponent<LineManager>();
        RandomDiamon gemSpot = Find("GemSpot").GetComponent<RandomDiamon>();
        HashSet<string> seen = new HashSet<string>();
        for (int i = 0; i < 150; i++)
        {
            lines.RespawnLine(new Vector2(0, 0));
            StickCtr[] sticks = (StickCtr[])UnityEngine.Object.FindObjectsOfType(typeof(StickCtr));
            // The last StickCtr found is taken as the line just spawned.
            GameObject line = sticks[sticks.Length - 1].gameObject;
            seen.Add(line.name + " " + line.transform.FindChild("Stick").localScale.y);
            gemSpot.Instant();
            seen.Add(gemSpot._diamon.GetComponentInChildren<SpriteRenderer>().sprite.name);
        }
        // Ordinal order puts "-1" before "1", since '-' comes before '1'.
        Assert.Equal(new[] { "Line1(Clone) -1", "Line1(Clone) 1", "Line2(Clone) -1", "Line2(Clone) 1", "Line3(Clone) -1", "Line3(Clone) 1", "gem0", "gem1", "gem2" },
            seen.OrderBy(s => s, StringComparer.Ordinal));
    }

    [Fact]
    public void LightingABulbScoresAndEveryFifteenPointsTheColoursChange()
    {
        Example.Start(720, 1280);
        Play("click Play");
        // Lighting a Spot plays a sound and scores one point. Within 10 frames the light has moved
        // onto the Spot.
        Assert.Contains("sound light", Play("touch Spot"));
        Assert.Equal("01", Find("Score").guiText.text);
        GameObject light = Find("Light0(Clone)") ?? Find("Light1(Clone)");
        Play("wait 10");
        Assert.Equal(Find("Spot").transform.position.x, light.transform.position.x, 3);
        // Touches 2 to 15 bring the score to 15, where the score turns red and the background and
        // score materials change to bg1 and score0.
        for (int i = 2; i <= 15; i++)
        {
            Play("touch Spot");
        }
        Assert.Equal("15", Find("Score").guiText.text);
        Assert.Equal(new Color(1, 0, 0, 1), Find("Score").guiText.color);
        Assert.Equal("bg1", Find("BackGround").renderer.material.name);
        Assert.Equal("score0", Find("GameManager").GetComponent<GameManager>()._material.name);
    }

    [Fact]
    public void PassingABulbSpawnsTheNextAndCountsInALightChallenge()
    {
        Example.Start(720, 1280);
        Play("click Play");
        float x = Find("Bulb").transform.position.x;
        Play("touch Bulb");
        // Passing the bulb spawns a clone one frame's scroll left of it. On a fresh save the first
        // challenge counts bulbs, so its progress goes to 1 of 5.
        Assert.Equal(x - 0.03f, Find("Bulb(Clone)").transform.position.x, 3);
        Assert.StartsWith("1*0*1*5/", PlayerPrefs.GetString(Data._LinkChallenges));
    }

    [Fact]
    public void AGemAppearsAndIsTakenOnceCountingInAGemChallenge()
    {
        // The first challenge is done and the gem challenge is current at 0 of 5. By 62 frames
        // after a line spawns, a gem is present.
        PlayerPrefs.SetString(Data._LinkChallenges, "1*1*5*5/0*0*0*5");
        Example.Start(720, 1280);
        Play("click Play", "touch End", "wait 62");
        GameObject gem = Find("Diamon(Clone)");
        // Touching the gem twice plays one sound: after the first touch it is marked played, loses
        // its collider and its sprite.
        string sounds = Play("touch Diamon", "touch Diamon");
        Assert.Single(Regex.Matches(sounds, "sound diamon"));
        Assert.True(gem.GetComponent<DiamonCtr>().hasPlayed);
        Assert.False(gem.GetComponent<PolygonCollider2D>().enabled);
        Assert.Null(gem.GetComponentInChildren<SpriteRenderer>());
        GameObject effect = Find("Effect(Clone)");
        // The pick-up effect rises and fades within 10 frames.
        float y = effect.transform.position.y;
        Play("wait 10");
        Assert.True(effect.transform.position.y > y);
        Assert.True(effect.renderer.material.color.a < 0.8f);
        Assert.Equal("1*1*5*5/0*0*1*5", PlayerPrefs.GetString(Data._LinkChallenges));
    }

    [Fact]
    public void HittingTheGroundEndsTheRunOnceAndAfterASecondTheGameIsOver()
    {
        // A best of 1 and 4 gems, then a run that takes one gem and lights two Spots: score 2.
        PlayerPrefs.SetInt("BestScore", 1);
        PlayerPrefs.SetInt("Diamons1", 4);
        Example.Start(720, 1280);
        Play("click Play", "touch End", "wait 62", "touch Diamon", "touch Spot", "touch Spot");
        // A second ground hit plays no second lose sound. After the hit the world and bulb stop
        // and the circle fades.
        string sounds = Play("hit Ground", "wait 30", "hit Ground");
        Assert.Single(Regex.Matches(sounds, "sound lose"));
        Assert.Equal(0, Find("LineStart").GetComponent<LineStart>().speed);
        Assert.Equal(0, Find("Bulb").GetComponent<LinghtCtr>().speed);
        Assert.True(Find("Circle").renderer.material.color.a < 1);
        // Game over is not shown 30 frames after the hit, but is shown after 62. The best rises to
        // 02 and the gem total to 4 + 1 = 5.
        Assert.Null(Find("GameOver"));
        Play("wait 32");
        Assert.Equal("GAME OVER", Find("TapToJump").guiText.text);
        Assert.Equal("02", Find("BestScore").guiText.text);
        Assert.Equal(5, PlayerPrefs.GetInt("Diamons1"));
        Assert.True(Find("GameOver").transform.position.x < 10);
        // The Play button's collider is off, so a tap no longer jumps.
        Assert.False(Find("Play").GetComponent<BoxCollider2D>().enabled);
        Assert.DoesNotContain("sound jump", Play("click Play"));
    }

    [Fact]
    public void ReplayLoadsInGameAgainKeepingTheSoundAndTheBest()
    {
        Example.Start(720, 1280);
        GameObject sound = Find("Sound");
        // Replay reloads InGame, and the Sound object from the first load is the only one tagged
        // Sound afterwards.
        Play("click Play", "touch Spot", "hit Ground", "wait 62", "click Replay");
        Assert.Equal("InGame", Application.loadedLevelName);
        Assert.Same(sound, Assert.Single(GameObject.FindGameObjectsWithTag("Sound")));
        Assert.Equal("01", Find("BestScore").guiText.text);
        // A second run scoring 0 leaves the best of 01 from the first run.
        Play("click Play", "hit Ground", "wait 62");
        Assert.Equal("01", Find("BestScore").guiText.text);
    }

    [Fact]
    public void TheChallengesLevelOpensFromTheMenuAndGoesBack()
    {
        Example.Start(720, 1280);
        // The default save gives Matran one row per challenge: row 0 starts with 1 and row 7 is 0,
        // 0, 0, 20.
        string printed = Play("click challenges");
        Assert.Equal("Challenges", Application.loadedLevelName);
        Test test = Find("Test").GetComponent<Test>();
        Assert.Equal(1, test.Matran[0, 0]);
        Assert.Equal(new[] { 0, 0, 0, 20 }, new[] { test.Matran[7, 0], test.Matran[7, 1], test.Matran[7, 2], test.Matran[7, 3] });
        Assert.Contains("Collect 5 gems", printed);
        Play("click Back");
        Assert.Equal("InGame", Application.loadedLevelName);
    }

    [Fact]
    public void TheSkinShopSellsForGemsSelectsOwnedSkinsAndSendsThePoorToTheShop()
    {
        // Starting with 10 gems, skin 4 costs 8, leaving 2. Buying it selects circle 4, marks slot
        // 4 owned in the shop list and reloads InGame.
        PlayerPrefs.SetInt("Diamons1", 10);
        Example.Start(720, 1280);
        Play("click ChangeCircle", "wait 10");
        Assert.Equal("10", Find("Gems").GetComponent<Text>().text);
        // Ten frames after the skin menu opens, the gem icon's alpha is near 0.9.
        Assert.InRange(Find("GemIcon").GetComponent<Image>().color.a, 0.85f, 0.95f);
        Play("click Dia4");
        Assert.Equal("InGame", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt("Diamons1"));
        Assert.Equal(4, PlayerPrefs.GetInt("Circle"));
        Assert.Equal("0*0*0*0*1*0*0*0", PlayerPrefs.GetString(Data._LinkShopDiamons));
        Play("click ChangeCircle");
        Assert.True(Find("Dia4").transform.FindChild("Active").gameObject.activeSelf);
        Assert.False(Find("Dia4").transform.FindChild("DeActive").gameObject.activeSelf);
        // Skin 4 is owned, so choosing it again selects it without charging. Skin 5 is not
        // affordable with 2 gems and opens the Shop level instead.
        Play("click Dia0", "click ChangeCircle", "click Dia4");
        Assert.Equal(4, PlayerPrefs.GetInt("Circle"));
        Assert.Equal(2, PlayerPrefs.GetInt("Diamons1"));
        Play("click ChangeCircle", "click Dia5");
        Assert.Equal("Shop", Application.loadedLevelName);
        Play("click Back");
        Assert.Equal("InGame", Application.loadedLevelName);
    }

    [Fact]
    public void TheChosenSkinIsOnThePlayer()
    {
        // The saved skin number picks the player's sprite: 3 gives circle3.
        PlayerPrefs.SetInt("Circle", 3);
        Example.Start(720, 1280);
        Assert.Equal("circle3", Find("Circle").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void OneSoundObjectPlaysAndTheVolumeIsKept()
    {
        // A saved volume of 0 starts the sound muted and shows the UnVolume button. Clicking
        // UnVolume sets the volume to 100.
        PlayerPrefs.SetInt("Volume", 0);
        Example.Start(720, 1280);
        GameObject sound = Find("Sound");
        Assert.Equal(0, sound.GetComponent<AudioSource>().volume);
        Assert.NotNull(Find("UnVolume"));
        Play("click UnVolume");
        Assert.Equal(100, sound.GetComponent<AudioSource>().volume);
        // The click sound prints before the mute takes effect, then the volume drops to 0 and 0 is
        // saved.
        Assert.Contains("sound click at volume 1" + Environment.NewLine, Play("click volume"));
        Assert.Equal(0, sound.GetComponent<AudioSource>().volume);
        Assert.Equal(0, PlayerPrefs.GetInt("Volume"));
        // The menu buttons still print their sound at volume 1 while muted. The Sound object stays
        // single through the level changes.
        Assert.Contains("sound button at volume 1", Play("click ChangeCircle", "click Back"));
        Assert.Same(sound, Assert.Single(GameObject.FindGameObjectsWithTag("Sound")));
    }
}
