using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example host's scenes as a user would, giving all that they print.
/// </summary>
public static class Play
{
    public static string Capture(Action _action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            _action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static string Run(Scene _scene, params string[] _lines)
    {
        return Capture(() =>
        {
            foreach (string line in _lines)
            {
                Console.WriteLine(_scene.Frame(line));
            }
        });
    }
}
