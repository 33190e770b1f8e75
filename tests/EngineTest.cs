using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is global: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine; what the game writes is kept.
/// </summary>
public abstract class EngineTest
{
    protected StringWriter output = new StringWriter();

    protected EngineTest()
    {
        Engine.Reset();
        Console.SetOut(output);
    }

    /// <summary>
    /// Gives the example's commands one by one and returns what they wrote.
    /// </summary>
    protected string Play(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands)
        {
            Example.Command(command);
        }
        return output.ToString().Substring(from);
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }
}
