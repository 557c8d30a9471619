// Stand-in for the game engine's area: Build() lays out no land, it records the area as the map script set it,
// at the location set or, with none set, at a random one.
using System;
using System.Collections.Generic;

public class Area
{
    internal static Dictionary<string, Area> Built = new Dictionary<string, Area>();
    internal float X;
    internal float Z;
    private string m_Name;
    private bool m_Located;
    private List<string> m_Settings = new List<string>();

    public Area(string name)
    {
      this.m_Name = name;
    }

    private void Set(FormattableString setting) => this.m_Settings.Add(FormattableString.Invariant(setting));

    public void SetQuest(bool quest) => this.Set($"quest {quest}");

    public void SetSize(float minFraction, float maxFraction) => this.Set($"size {minFraction:0.#####}-{maxFraction:0.#####}");

    public void SetLocation(float x, float z)
    {
      this.X = x;
      this.Z = z;
      this.m_Located = true;
    }

    public void SetLocationPlayer(int playerID)
    {
      float[] location = RandomMap.PlayerLocation(playerID);
      this.SetLocation(location[0], location[1]);
    }

    public void SetCoherence(float coherence) => this.Set($"coherence {coherence}");

    public void SetWarnFailure(bool warn) => this.Set($"warn failure {warn}");

    public void SetForestType(string forestType) => this.Set($"forest {forestType}");

    public void SetForestDensity(float density) => this.Set($"forest density {density}");

    public void SetForestClumpiness(float clumpiness) => this.Set($"forest clumpiness {clumpiness}");

    public void SetForestUnderbrush(float underbrush) => this.Set($"forest underbrush {underbrush}");

    public void SetMinBlobs(int blobs) => this.Set($"min blobs {blobs}");

    public void SetMaxBlobs(int blobs) => this.Set($"max blobs {blobs}");

    public void SetMinBlobDistance(float distance) => this.Set($"min blob distance {distance}");

    public void SetMaxBlobDistance(float distance) => this.Set($"max blob distance {distance}");

    public void SetSmoothDistance(int distance) => this.Set($"smooth distance {distance}");

    public void AddToClass(Class areaClass) => this.Set($"class {areaClass}");

    public void AddConstraint(Constraint constraint) => this.Set($"constraint {constraint}");

    public bool Build()
    {
      if (!this.m_Located)
        this.SetLocation(RandomMap.RandFloat(), RandomMap.RandFloat());
      Area.Built[this.m_Name] = this;
      RandomMap.Write($"Area {this.m_Name} at {this.X:0.###},{this.Z:0.###}: {string.Join(", ", this.m_Settings)}");
      return true;
    }
}
