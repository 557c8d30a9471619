// Stand-in for the game's part: takes the map's variables as name=value, loads the map script,
// creates RMScript, calls Main() and prints the engine's record.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

public static class Host
{
    public static void Main(string[] args)
    {
      foreach (string line in Host.Run(args))
        Console.WriteLine(line);
    }

    public static List<string> Run(params string[] nameValues)
    {
      RandomMap.Start(nameValues);
      Assembly script = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "ScenarioPlayer.dll"));
      ((RandomMap) Activator.CreateInstance(script.GetType("RMScript"))).Main();
      RandomMap.Record.Add("Status " + RandomMap.Status);
      return RandomMap.Record;
    }
}
