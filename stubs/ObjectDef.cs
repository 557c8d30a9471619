// Stand-in for the game engine's object definition: placing it records its items, the count and where.
using System;
using System.Collections.Generic;

public class ObjectDef
{
    private string m_Name;
    private List<string> m_Items = new List<string>();
    private List<string> m_Settings = new List<string>();

    public ObjectDef(string name)
    {
      this.m_Name = name;
    }

    private void Set(FormattableString setting) => this.m_Settings.Add(FormattableString.Invariant(setting));

    public void AddItem(string type, int count, float clusterDistance) => this.m_Items.Add(FormattableString.Invariant($"{type} x{count} within {clusterDistance} m"));

    public void SetMinDistance(float distance) => this.Set($"min distance {distance}");

    public void SetMaxDistance(float distance) => this.Set($"max distance {distance}");

    public void AddToClass(Class objectClass) => this.Set($"class {objectClass}");

    public void AddConstraint(Constraint constraint) => this.Set($"constraint {constraint}");

    public void PlaceAtLoc(int playerID, float x, float z, int count) => this.Place(playerID, count, $"at {x:0.###},{z:0.###}");

    public void PlaceInArea(int playerID, string areaName, int count)
    {
      Area area = Area.Built[areaName];
      this.Place(playerID, count, $"in {areaName} at {area.X:0.###},{area.Z:0.###}");
    }

    private void Place(int playerID, int count, FormattableString where) => RandomMap.Write($"Object {this.m_Name} x{count} for player {playerID} {FormattableString.Invariant(where)}: {string.Join(", ", this.m_Items)}; {string.Join(", ", this.m_Settings)}");
}
