// Stand-in for the game engine's area: Build() lays out no land, it records the area as the map script set it,
// at the location set or, with none set, at a random one.
using System;
using System.Collections.Generic;

public class Area
{
    internal static Dictionary<string, Area> Built = new Dictionary<string, Area>();
    internal float X;
    internal float Z;
    private string name;
    private bool located;
    private List<string> settings = new List<string>();

    public Area(string name)
    {
      this.name = name;
    }

    private void Set(FormattableString setting) => this.settings.Add(FormattableString.Invariant(setting));

    public void SetQuest(bool quest) => this.Set($"quest {quest}");

    public void SetSize(float minFraction, float maxFraction) => this.Set($"size {minFraction:0.#####}-{maxFraction:0.#####}");

    public void SetLocation(float x, float z)
    {
      this.X = x;
      this.Z = z;
      this.located = true;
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
      if (!this.located)
        this.SetLocation(RandomMap.RandFloat(), RandomMap.RandFloat());
      Area.Built[this.name] = this;
      RandomMap.Write($"Area {this.name} at {this.X:0.###},{this.Z:0.###}: {string.Join(", ", this.settings)}");
      return true;
    }
}
