/*
 * Sets the folder's path in UNITY_PERSISTENT_DATA_PATH before World.Reset and clears it after the
 * closing reset; tests run one at a time, as that variable and World are shared by the whole
 * process.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test runs in a fresh world with its own temporary persistent data folder.</summary>
public abstract class WorldTest : IDisposable
{
    protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "chordtests-" + Guid.NewGuid().ToString("N"));

    protected WorldTest()
    {
        Directory.CreateDirectory(DataPath);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", DataPath);
        World.Reset();
    }

    public virtual void Dispose()
    {
        World.Reset();
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
        Directory.Delete(DataPath, true);
    }
}
