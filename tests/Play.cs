using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Gives the example's commands and keeps what the game printed.</summary>
public abstract class Play
{
    protected Play()
    {
        GameManager.Instance.level = 0;
    }

    protected static string Run(params string[] commands)
    {
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        try
        {
            foreach (string command in commands)
                Host.Run(command);
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static string Loaded
    {
        get { return Engine.scenes[Application.loadedLevel]; }
    }

    protected static Vector3 At(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    protected static T Script<T>() where T : Component
    {
        return Object.FindObjectOfType<T>();
    }
}
