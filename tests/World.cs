using System;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class World
{
    /// <summary>
    /// Destroys what the last test left, and wipes the save unless it is kept.
    /// </summary>
    public static void Clear(bool _KeepSave = false)
    {
        foreach (GameObject Go in Host.Objects.ToArray())
        {
            UnityEngine.Object.Destroy(Go);
        }
        Host.LayOut = null;
        if (!_KeepSave)
        {
            PlayerPrefs.DeleteAll();
        }
    }

    public static void Run(float _Seconds)
    {
        for (int i = 0; i < Math.Round(_Seconds * 60); i++)
        {
            Host.Frame(1 / 60f);
        }
    }

    /// <summary>
    /// The managers of the Logo scene, all switched on and started.
    /// </summary>
    public static void Boot(bool _KeepSave = false)
    {
        Clear(_KeepSave);
        Scenes.Managers();
        Run(2);
    }

    public static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }
}
