using System;
using UnityEngine;
using Xunit;

// The game's state is static (scene, PlayerPrefs, singletons), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty prefs and time 0, as a fresh start of the game.</summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        EngineLoop.Reset();
        PlayerPrefs.DeleteAll();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        PlayerPrefs.DeleteAll();
    }

    /// <summary>A scene object holding a T, active, as the scene would hold it.</summary>
    protected static T Make<T>(string name = null) where T : Component
    {
        return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
    }

    protected static void Frames(int count, float deltaTime = 1f / 60f)
    {
        for (int i = 0; i < count; i++) EngineLoop.Step(deltaTime);
    }
}
