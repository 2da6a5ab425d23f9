// The example host's start: dotnet run --project example -- <ScriptName> [arguments], then one line a frame.
using System;

public static class Program
{
    public static int Main(string[] _args)
    {
        // Without a known script name, it prints the usage and the script list and exits with 1.
        if (_args.Length == 0 || !Scenes.All.ContainsKey(_args[0]))
        {
            Console.WriteLine("usage: dotnet run --project example -- <ScriptName> [arguments]");
            Console.WriteLine("scripts: " + string.Join(", ", Scenes.All.Keys));
            return 1;
        }
        // The arguments after the script name go to the scene's builder; a lone name gives an
        // empty array.
        string[] args = new string[_args.Length - 1];
        Array.Copy(_args, 1, args, 0, args.Length);
        Scene scene = Scenes.Build(_args[0], args);
        Console.WriteLine("frame 0: " + scene.Describe());
        string line;
        // Each input line runs one frame, and end of input ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(scene.Frame(line));
        }
        return 0;
    }
}
