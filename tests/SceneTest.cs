using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's scene is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, with the game's static state as at launch.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        Common.msChartBoostCounter = 0;
        WJSound2D.audioClipPathPrefix = "Audio/";
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 30); i++)
            Engine.Frame();
    }

    /// <summary>Runs the frames and counts how often the condition turns true.</summary>
    protected static int CountStarts(float seconds, Func<bool> playing)
    {
        int starts = 0;
        bool was = playing();
        for (int i = 0; i < Math.Round(seconds * 30); i++)
        {
            Engine.Frame();
            if (playing() && !was)
                starts++;
            was = playing();
        }
        return starts;
    }

    protected static int Logged(string line) { return Engine.Log.Count(l => l == line); }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual);
    }
}
