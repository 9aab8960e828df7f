using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    [Fact]
    public void MutePausesThenResumesAllAudio()
    {
        var sound = new GameObject("sound").AddComponent<zeuyze>();
        AudioListener.pause = false;
        sound.mute();
        Assert.True(AudioListener.pause);
        sound.mute();
        Assert.False(AudioListener.pause);
    }
}
