/*
 * Gives every test a freshly loaded level: the constructor clears saved PlayerPrefs, restores time
 * scale and audio, then runs the load command. Helpers run command lines and require each one to
 * succeed, capture what they print, and read back the position, slider value, audio state, saved
 * ints and Animator "hala" value of named objects.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh level, as the example builds it, with nothing saved.
public abstract class Play
{
    /// <summary>
    /// Global state is reset before loading, so a pause or a save left by an earlier test cannot
    /// leak into this one.
    /// </summary>
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        Program.Do("load");
    }

    protected static void Do(params string[] lines)
    {
        // A non-null reply from Program.Do fails the test at the first bad line.
        foreach (var line in lines)
            Assert.Null(Program.Do(line));
    }

    protected static string Said(params string[] lines) => Said(() => Do(lines));

    protected static string Said(Action act)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            act();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static GameObject Find(string name) => Program.Find(name);
    protected static Vector3 At(string name) => Find(name).transform.position;
    protected static float Value(string name) => Find(name).GetComponent<Slider>().value;
    protected static bool Playing(string name) => Find(name).GetComponent<AudioSource>().isPlaying;
    /// <summary>
    /// A key that was never saved reads as 0.
    /// </summary>
    protected static int Saved(string key) => PlayerPrefs.GetInt(key, 0);
    protected static int Anim(string name) => Find(name).GetComponent<Animator>().GetInteger("hala");
}
