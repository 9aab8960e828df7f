/*
 * Checks the level's scripts by issuing commands against the level from Level.Build, then reading
 * positions, animator values, slider values, saved settings and printed lines. Time advances only
 * through wait commands, and contacts happen only through touch and leave. As a result, the
 * asserted numbers follow from the frame length and from the speeds, delays and amounts the
 * scripts use.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : Play
{
    [Fact]
    public void RunsRightThenLeftThenStops()
    {
        Do("dri limn", "wait 0.5");
        // 0.5 s of running ends near x = 5, so dri runs at about 10 units a second; the later
        // second to the left covers 10 units, from 5 to -5.
        Assert.Equal(5, At("dri").x, 1);
        Assert.Equal(0, Find("dri").transform.localRotation.y);
        Assert.Equal(new[] { 1, 1 }, new[] { Anim("dri"), Anim("wold1") });
        Do("dri isr", "wait 1");
        Assert.Equal(-5, At("dri").x, 1);
        // A y of 1 is what Quaternion.Euler(0, 180, 0) gives: sin(180·π/360) = 1 and the cosine
        // term is 0, which is a half turn about y.
        Assert.Equal(1, Find("dri").transform.localRotation.y);
        Do("dri wo9af", "wait 0.5");
        Assert.Equal(-5, At("dri").x, 1);
        Assert.Equal(new[] { 0, 0 }, new[] { Anim("dri"), Anim("wold1") });
    }

    [Fact]
    public void JumpsAboutFiveUnitsOnceUntilItLands()
    {
        Do("dri na9az", "wait 0.5");
        // The stub's Rigidbody2D adds no gravity, so after rising dri stays at its top, and the
        // next jumps can be measured from there.
        Assert.InRange(At("dri").y, 4.5f, 5.5f);
        var top = At("dri").y;
        Do("dri na9az", "wait 0.5");
        // A jump pressed in the air must not move dri at all.
        Assert.Equal(top, At("dri").y);
        Do("dri na9az", "wait 0.05", "dri tlatas", "wait 0.5");
        Assert.InRange(At("dri").y - top, 4.5f, 5.5f);
    }

    [Fact]
    public void ShootsOnceASecondOnTheSideItFaces()
    {
        Do("dri tlatas", "wait 0.02", "dri tlatas", "wait 0.5");
        // Two presses 0.02 s apart leave a single clone, because the second press falls within the
        // one-second gap.
        Assert.Single(Engine.objects, o => o.name == "taslimn(Clone)");
        Do("dri isr", "wait 0.1", "dri wo9af", "wait 0.5", "dri tlatas", "wait 0.02");
        // Facing left, the shot starts 1.5 units behind dri's x and 0.2 above its y.
        Assert.Equal(At("dri").x - 1.5f, At("taslisr(Clone)").x, 3);
        Assert.Equal(At("dri").y + 0.2f, At("taslisr(Clone)").y, 3);
    }

    [Fact]
    public void PlatformsMoveAndCarryDriUntilItLeaves()
    {
        var above = At("dri").y - At("lift").y;
        Do("touch dri lift", "wait 2");
        Assert.InRange(At("lift").y, 9.9f, 10.2f);
        Assert.InRange(At("slide").x, 9.9f, 10.2f);
        Do("wait 1");
        Assert.InRange(At("lift").y, 4.9f, 5.3f);
        Assert.InRange(At("slide").x, 4.9f, 5.3f);
        Assert.Equal(above, At("dri").y - At("lift").y, 3);
        Do("leave dri lift");
        var y = At("dri").y;
        Do("wait 0.5");
        Assert.Equal(y, At("dri").y);
    }

    [Fact]
    public void ZonesPlayFloAndStopARunningDri()
    {
        Do("touch dri lflo", "dri limn", "wait 0.1", "touch dri hbass");
        Assert.True(Playing("flo"));
        var x = At("dri").x;
        Do("wait 0.5");
        Assert.Equal(x, At("dri").x);
    }

    [Fact]
    public void PlayersShotFliesPastDriAndBurstsOnAnythingElse()
    {
        Do("dri tlatas", "wait 0.02");
        Assert.Equal(At("dri").x + 1.5f, At("taslimn(Clone)").x, 3);
        Do("touch taslimn(Clone) dri", "wait 0.5");
        // Going from 1.5 ahead to 21.5 ahead is 20 units in 0.5 s, which is the velx of 40 that
        // Level.Shot gives taslimn; touching dri did not stop the shot.
        Assert.Equal(At("dri").x + 21.5f, At("taslimn(Clone)").x, 1);
        Do("touch taslimn(Clone) ard", "wait 0.02");
        Assert.Null(Find("taslimn(Clone)"));
        Assert.NotNull(Find("nfijar(Clone)"));
        // The 0.5 s wait puts the new shot more than a second after the first; surviving 1.9 s but
        // not 2.1 s bounds its lifetime between those two times.
        Do("wait 0.5", "dri tlatas", "wait 1.9");
        Assert.NotNull(Find("taslimn(Clone)"));
        Do("wait 0.2");
        Assert.Null(Find("taslimn(Clone)"));
    }

    [Fact]
    public void EnemyShotSurvivesTheGroundOnly()
    {
        var x = At("a9ab").x;
        Do("touch a9ab ard", "wait 0.1");
        // 4 units in 0.1 s means the enemy shot keeps moving at about 40 units a second after
        // touching the ground.
        Assert.Equal(x + 4, At("a9ab").x, 3);
        Do("touch a9ab fakh", "wait 0.02");
        Assert.Null(Find("a9ab"));
        // load builds a new a9ab; it is still there 0.7 s later and gone 0.2 s after that.
        Do("load", "wait 0.7");
        Assert.NotNull(Find("a9ab"));
        Do("wait 0.2");
        Assert.Null(Find("a9ab"));
    }

    [Fact]
    public void EnemyDiesOnTheSixthShotLeavingBloodAndAHeart()
    {
        for (int hit = 1; hit <= 6; hit++)
        {
            Assert.NotNull(Find("enemy"));
            Do("dri tlatas", "wait 0.02", "touch taslimn(Clone) enemy", "wait 1");
            Assert.True(Find("canv").activeSelf);
            // Each hit takes 0.2: after hit 3, 1 - 0.6 = 0.4. From hit 5 on, 1 - 0.2f·5 comes out
            // a hair below 0 in float, so Math.Max gives the expected 0, the slider's lower bound.
            // The wait of 1 s clears the shooting gap before the next hit.
            Assert.Equal(System.Math.Max(0, 1 - 0.2f * hit), Value("enemyHealth"), 4);
        }
        Assert.Null(Find("enemy"));
        Assert.Equal(-10, At("dam(Clone)").y);
        Assert.Equal(0, At("kalb(Clone)").y);
    }

    [Fact]
    public void HitsHurtAndFlashHeartsHealAndSpikesKill()
    {
        Do("touch dri a9ab", "wait 0.02");
        Assert.Equal(0.8f, Value("health"), 4);
        Assert.True(Playing("tdrb"));
        // The flash sets sora's alpha to 1, and one second later it has faded to at most 0.01.
        Assert.Equal(1, Find("sora").GetComponent<Image>().color.a);
        Do("wait 1");
        Assert.InRange(Find("sora").GetComponent<Image>().color.a, 0, 0.01f);
        var heart = Find("enemy").GetComponent<sihaWahch>().kalbon;
        for (int i = 0; i < 2; i++)
        {
            // The first heart raises health from 0.8 to 1; the second finds it at 1 already, and
            // the slider clamps there, so both checks expect 1.
            Object.Instantiate(heart, At("dri"), Quaternion.identity);
            Do("touch dri kalb(Clone)", "wait 0.02");
            Assert.Equal(1, Value("health"));
        }
        Assert.Null(Find("kalb(Clone)"));
        // Touching fakh takes 0.2, while touching btla empties health and kills dri.
        Do("touch dri fakh");
        Assert.Equal(0.8f, Value("health"), 4);
        Do("touch dri btla");
        Assert.Equal(0, Value("health"));
        Assert.NotNull(Find("dam(Clone)"));
        Assert.True(Playing("gamOv"));
        Assert.False(Find("dri").activeSelf);
    }

    [Fact]
    public void DeathRespawnsDriWithOneAdPerFortySeconds()
    {
        PlayerPrefs.SetInt("hhhh1", 1);
        Do("dri limn", "wait 0.5", "touch dri btla");
        var said = Said("wait 0.02");
        Assert.True(Find("dri").activeSelf);
        Assert.Equal(0, At("dri").x);
        Assert.Equal(1, Value("health"));
        // The first death opens an interstitial ad.
        Assert.Contains("HandleInterstitialOpened", said);
        Assert.DoesNotContain("Opened", Said("wait 35", "touch dri btla", "wait 0.1"));
        // A second death 35 s later opens no ad, yet 5 s on a rewarded video has loaded, about 40
        // s after the first ad.
        Assert.Contains("HandleRewardBasedVideoLoaded", Said("wait 5"));
        var x = At("dri").x;
        Do("wait 0.5");
        // After respawning, dri stays still even though it was running before it died.
        Assert.Equal(x, At("dri").x);
        said = Said("touch dri btla", "wait 0.1");
        Assert.Contains("HandleRewardBasedVideoOpened", said);
        Assert.Contains("HandleRewardBasedVideoStarted", said);
    }

    [Fact]
    public void AdsButtonQueuesAnAdAndRequestsABanner()
    {
        // The stub's Show raises its opening event in the same call, so one frame is enough; its
        // LoadAd raises OnAdLoaded at once, so the banner needs no wait.
        Assert.Contains("HandleInterstitialOpened", Said("ads nn", "wait 0.02"));
        Assert.Contains("HandleAdLoaded", Said("ads RequestBanner"));
    }

    [Fact]
    public void CoinsAreSavedAndShownAfterLoad()
    {
        Do("touch dri coin1", "wait 0.02");
        Assert.Equal(1, Saved("hhhh4"));
        Assert.Null(Find("coin1"));
        // Touching with the coin named first still counts, because Engine.Touch messages both
        // sides; after load, the rebuilt coins text shows the saved total.
        Do("touch coin2 dri", "load");
        Assert.Equal("2", Find("coins").GetComponent<Text>().text);
    }

    [Fact]
    public void GoalOpensTheNextLevelOnce()
    {
        Do("touch dri goal");
        // A second touch of the goal must leave both saved values unchanged.
        Assert.Equal(new[] { 2, 1 }, new[] { Saved("hhhh6"), Saved("hhhh5") });
        Assert.True(Playing("rbah"));
        Assert.Equal(0, Value("ich"));
        Assert.True(Find("win").activeSelf);
        Do("touch dri goal");
        Assert.Equal(new[] { 2, 1 }, new[] { Saved("hhhh6"), Saved("hhhh5") });
        Do("load");
        Assert.Equal("3/36", Find("progress").GetComponent<Text>().text);
    }

    [Fact]
    public void SecondCharacterIsSavedAndIdlesAtTen()
    {
        Do("char1 aaaa");
        Assert.Equal(1, Saved("hhhh2"));
        Assert.False(Find("choice").activeSelf);
        Do("load");
        Assert.Equal(new[] { 10, 10 }, new[] { Anim("dri"), Anim("wold1") });
    }

    [Theory]
    [InlineData(150, true)]
    [InlineData(99, false)]
    public void UnlockOpensFromOneHundredCoins(int coins, bool opens)
    {
        // The two cases fall on either side of 100 coins: 150 removes both locks and the unlock
        // object, while 99 removes none of them.
        PlayerPrefs.SetInt("hhhh4", coins);
        Do("unlock de", "wait 0.1");
        foreach (var name in new[] { "lock1", "lock2", "unlock" })
            Assert.Equal(opens, Find(name) == null);
    }

    [Fact]
    public void PauseFreezesTheLevelUntilResumed()
    {
        Do("dri limn", "pause pauu", "wait 1");
        // While paused, a second of running leaves dri at 0; after resuming, a second moves it
        // about 10 units, the speed seen in the first test.
        Assert.Equal(0, At("dri").x);
        Assert.True(Find("pausePanel").activeSelf);
        Assert.False(Find("pause").activeSelf);
        Do("pause rep", "wait 1");
        Assert.Equal(10, At("dri").x, 1);
        Assert.False(Find("pausePanel").activeSelf);
        Assert.True(Find("pause").activeSelf);
    }

    [Fact]
    public void MutePausesThenResumesAllAudio()
    {
        Do("sound mute");
        Assert.True(AudioListener.pause);
        // With AudioListener.pause set, the stub's Play prints no play line, so its absence shows
        // that the mute took effect.
        Assert.DoesNotContain("play flo", Said("touch dri lflo"));
        Do("sound mute");
        Assert.False(AudioListener.pause);
        Assert.Contains("play flo", Said("touch dri lflo"));
    }

    [Fact]
    public void CameraFollowsDriKeepingItsOffsetAndHeight()
    {
        Do("dri limn", "wait 1", "dri wo9af", "wait 3");
        // After dri stops, three seconds are enough for the camera to reach its x, and it keeps
        // the z of -10 that Level set.
        Assert.Equal(At("dri").x, At("camera").x, 2);
        Assert.Equal(-10, At("camera").z, 2);
        Find("dri").transform.position = new Vector3(10, -5, 0);
        Do("wait 3");
        // Moving dri down to y = -5 leaves the camera's y at 0, so the camera does not follow it
        // downward.
        Assert.Equal(0, At("camera").y, 2);
        Assert.Equal(new[] { 10f, -6, -120 }, new[] { At("follower").x, At("follower").y, At("follower").z });
    }

    [Fact]
    public void IntroClearsAtOnceThenShowsItsPartsInTurn()
    {
        // These objects are already gone after the single frame that Build runs.
        Assert.All(new[] { "au", "au1", "au2" }, name => Assert.Null(Find(name)));
        string[] Shown() => new[] { "nj1", "nj2", "nj3" }.Where(name => Find(name).activeSelf).ToArray();
        // The first part appears between 0.55 s and 0.65 s after load, and each further 0.6 s adds
        // the next one.
        Do("wait 0.55");
        Assert.Empty(Shown());
        Do("wait 0.1");
        Assert.Equal(new[] { "nj1" }, Shown());
        Do("wait 0.6");
        Assert.Equal(new[] { "nj1", "nj2" }, Shown());
        Do("wait 0.6");
        Assert.Equal(3, Shown().Length);
    }

    [Fact]
    public void ExplosionGoesAfterThreeSecondsAndBloodAfterFour()
    {
        Do("dri tlatas", "wait 0.02", "touch taslimn(Clone) ard", "touch dri btla", "wait 2.9");
        // The explosion and the blood are made close together; the explosion lasts between 2.9 and
        // 3.1 s, and the blood is gone within a second after that.
        Assert.NotNull(Find("nfijar(Clone)"));
        Do("wait 0.2");
        Assert.Null(Find("nfijar(Clone)"));
        Assert.NotNull(Find("dam(Clone)"));
        Do("wait 1");
        Assert.Null(Find("dam(Clone)"));
    }
}
