using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's game afresh, with its save folder in a new temporary folder.</summary>
public abstract class Game : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "sandwich-tests-" + Guid.NewGuid().ToString("N"));

    protected Game()
    {
        Directory.CreateDirectory(folder);
        Application.persistentDataPath = folder;
        Host.Start();
    }

    public void Dispose() { Directory.Delete(folder, true); }

    protected static string Run(params string[] lines)
    {
        string said = "";
        foreach (string line in lines) said += Host.Run(line) + "\n";
        return said;
    }

    protected static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>From the loading scene, through the menu commands, into the chosen AR level, with its
    /// target built and the scene put on it (gravity cleared first, so that what it sets shows).</summary>
    protected static void Augment(params string[] menu)
    {
        Run("wait 0.2");
        Run(menu);
        Run("press GameModeChosen");
        Physics.gravity = Vector3.zero;
        Run("quality MEDIUM", "gui Augment!", "wait 1.5");
    }

    protected static void AssertNear(float x, float y, float z, Vector3 v)
    {
        Assert.Equal(x, v.x, 3);
        Assert.Equal(y, v.y, 3);
        Assert.Equal(z, v.z, 3);
    }

    protected static void AssertNoErrors()
    {
        Assert.DoesNotContain(Engine.Log, line => line.Contains("Exception"));
    }
}
