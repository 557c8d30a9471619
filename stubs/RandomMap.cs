// Stand-in for the game engine's random-map API: it lays out no land and checks no constraint,
// it keeps in Record all that the map script asks of the engine.
using System;
using System.Collections.Generic;
using System.Globalization;

public enum ElevationType
{
    ElevationNone
}

public enum ModifyProtoUnitFields
{
    Hitpoints,
    MeleeDps,
    RangedDps
}

public abstract class RandomMap
{
    public static List<string> Record = new List<string>();
    public static string Status = "";
    private static Dictionary<string, string> m_Variables = new Dictionary<string, string>();
    private static List<float[]> m_Players = new List<float[]>();
    private static Random m_Random = new Random(0);
    private static float m_MapWidth;
    private static float m_MapHeight;
    private static float m_SectionFrom;
    private static float m_SectionTo = 1f;

    public abstract void Main();

    public static void Start(string[] nameValues)
    {
      RandomMap.Record.Clear();
      RandomMap.Status = "";
      RandomMap.m_Variables.Clear();
      RandomMap.m_Players.Clear();
      RandomMap.m_SectionFrom = 0f;
      RandomMap.m_SectionTo = 1f;
      Area.Built.Clear();
      foreach (string nameValue in nameValues)
      {
        string[] pair = nameValue.Split('=', 2);
        RandomMap.m_Variables[pair[0]] = pair[1];
      }
      RandomMap.m_Random = new Random(int.Parse(RandomMap.VariableGet("seed", "0")));
    }

    internal static void Write(FormattableString line) => RandomMap.Record.Add(FormattableString.Invariant(line));

    internal static float RandFloat() => (float) RandomMap.m_Random.NextDouble();

    internal static float[] PlayerLocation(int playerID) => RandomMap.m_Players[playerID - 1];

    public static string VariableGet(string name, string defaultValue) => RandomMap.m_Variables.TryGetValue(name, out string value) ? value : defaultValue;

    public static void VariableSet(string name, string value)
    {
      RandomMap.m_Variables[name] = value;
      RandomMap.Write($"Variable {name}={value}");
    }

    public static void Info(string text) => RandomMap.Write($"Info {text}");

    public static void SetStatusText(string text, float progress) => RandomMap.Status = FormattableString.Invariant($"\"{text}\" {progress:P0}");

    public static void SetMapSize(float width, float height)
    {
      RandomMap.m_MapWidth = width;
      RandomMap.m_MapHeight = height;
      RandomMap.Write($"Map size {width} m x {height} m");
    }

    public static void SetMapElevationParameters(ElevationType type, float frequency, int octaves, float persistence, float variation) => RandomMap.Write($"Elevation {type} frequency {frequency} octaves {octaves} persistence {persistence} variation {variation}");

    public static void InitializeAsLandWithMix(string mix, float height, float variation) => RandomMap.Write($"Land mix {mix} height {height} variation {variation}");

    public static void SetMapType(string type) => RandomMap.Write($"Map type {type}");

    public static void SetPlacementTeam(int team) => RandomMap.Write($"Placement team {team}");

    public static void SetPlacementSection(float from, float to)
    {
      RandomMap.m_SectionFrom = from;
      RandomMap.m_SectionTo = to;
    }

    public static int GetNumberPlayers() => int.Parse(RandomMap.VariableGet("players", "2"));

    public static void PlacePlayersCircular(float radiusX, float radiusZ, float variance)
    {
      int count = RandomMap.GetNumberPlayers();
      for (int index = 0; index < count; ++index)
      {
        double angle = 2.0 * Math.PI * (RandomMap.m_SectionFrom + (RandomMap.m_SectionTo - RandomMap.m_SectionFrom) * (index + 0.5) / count);
        double scale = 1.0 + variance * (2.0 * RandomMap.m_Random.NextDouble() - 1.0);
        float x = (float) (0.5 + radiusX * scale * Math.Cos(angle));
        float z = (float) (0.5 + radiusZ * scale * Math.Sin(angle));
        RandomMap.m_Players.Add(new[] { x, z });
        RandomMap.Write($"Player {index + 1} at {x:0.###},{z:0.###}");
      }
    }

    public static float AreaTilesToFraction(int tiles) => tiles / (RandomMap.m_MapWidth / 2f * (RandomMap.m_MapHeight / 2f));

    public static float XFractionToMeters(float fraction) => fraction * RandomMap.m_MapWidth;

    public static int RandInt(int min, int max) => RandomMap.m_Random.Next(min, max + 1);

    public static void AddTriggerEffect(string name) => RandomMap.Write($"Effect {name}:");

    public static void SetTriggerEffectParam(string name, string value, bool flag) => RandomMap.Record[RandomMap.Record.Count - 1] += " " + name + "=" + value;

    public static void SetTriggerEffectParamInt(string name, int value, bool flag) => RandomMap.SetTriggerEffectParam(name, value.ToString(), flag);

    public static void SetTriggerEffectParamFloat(string name, float value, bool flag) => RandomMap.SetTriggerEffectParam(name, value.ToString(CultureInfo.InvariantCulture), flag);

    public static void SetTriggerEffectParamArmy(string name, int playerID, int armyID, bool flag) => RandomMap.SetTriggerEffectParam(name, playerID + "," + armyID, flag);

    public static void SetTriggerEffectParamUnit(string name, int unitID, bool flag) => RandomMap.SetTriggerEffectParamInt(name, unitID, flag);
}
