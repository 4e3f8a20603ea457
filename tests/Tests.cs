using UnityEngine;
using Xunit;
using static Program;

public class Tests
{
    static MusicPlayer Wake(int clipCount)
    {
        // Without clearing, objects from an earlier Wake would still receive messages and be found
        // by FindObjectsOfType.
        Object.live.Clear();
        MusicPlayer player = Scene(clipCount);
        Send("Awake");
        Send("Start");
        return player;
    }

    [Fact]
    public void PlaysAnotherClipEachTime()
    {
        AudioSource source = Wake(2).audioSource;
        Assert.False(source.loop);
        for (int i = 0; i < 9; i++)
        {
            AudioClip last = source.clip;
            Send("Update");
            Assert.NotSame(last, source.clip);
            source.isPlaying = false;
        }
        // With one clip no different clip exists, so the check is only that playback restarts
        // after the clip ends.
        source = Wake(1).audioSource;
        Send("Update");
        source.isPlaying = false;
        Send("Update");
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void CopyDestroysItself()
    {
        MusicPlayer first = Wake(3);
        MusicPlayer copy = Scene(3);
        copy.gameObject.SendMessage("Awake");
        Assert.Equal(new[] { first }, Object.FindObjectsOfType(typeof(MusicPlayer)));
        Assert.DoesNotContain(copy.gameObject, Object.live);
    }

    [Fact]
    public void VolumeSavedOnQuitIsLoaded()
    {
        Wake(1).volume = 0.2f;
        Send("OnApplicationQuit");
        Assert.Equal(0.2f, Wake(1).audioSource.volume);
        // With the save folder gone, the next Wake finds no file, so the volume falls back to the
        // 0.5 that Scene set.
        System.IO.Directory.Delete("Saves", true);
        Assert.Equal(0.5f, Wake(1).audioSource.volume);
    }
}
