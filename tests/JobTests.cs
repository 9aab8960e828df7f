using UnityEngine;
using Xunit;

public class JobTests : Play
{
    [Fact]
    public void MutePausesThenResumesAllAudio()
    {
        Do("sound mute");
        Assert.True(AudioListener.pause);
        Assert.DoesNotContain("play flo", Said("touch dri lflo"));
        Do("sound mute");
        Assert.False(AudioListener.pause);
        Assert.Contains("play flo", Said("touch dri lflo"));
    }

    [Fact]
    public void CameraFollowsDriKeepingItsOffsetAndHeight()
    {
        Do("dri limn", "wait 1", "dri wo9af", "wait 3");
        Assert.Equal(At("dri").x, At("camera").x, 2);
        Assert.Equal(-10, At("camera").z, 2);
        Find("dri").transform.position = new Vector3(10, -5, 0);
        Do("wait 3");
        Assert.Equal(0, At("camera").y, 2);
        Assert.Equal(new[] { 10f, -6, -120 }, new[] { At("follower").x, At("follower").y, At("follower").z });
    }

    [Theory]
    [InlineData(150, true)]
    [InlineData(99, false)]
    public void UnlockOpensFromOneHundredCoins(int coins, bool opens)
    {
        PlayerPrefs.SetInt("hhhh4", coins);
        Do("unlock de", "wait 0.1");
        foreach (var name in new[] { "lock1", "lock2", "unlock" })
            Assert.Equal(opens, Find(name) == null);
    }
}
