public partial class RMScript
{
    /// <summary>
    /// The proto-unit that UtilsGT_Init strengthens and that GenerateNuggets places beside every
    /// nugget, so both must use the same name.
    /// </summary>
    private string m_NuggetGuardianType = "NuggetGuardian";

    /// <summary>
    /// Must run before UtilsGT_Init, which reads back the tier stored here.
    /// </summary>
    public void UtilsGT_PreInit()
    {
      // With no GT_PlayerLevel the starting level is used. A value that is not a number makes
      // int.Parse throw.
      int level = int.Parse(RandomMap.VariableGet("GT_PlayerLevel", this._gtStartingPlayerLevel.ToString()));
      level = System.Math.Clamp(level, this._gtStartingPlayerLevel, this._gtMaxPlayerLevel);
      // The level is clamped and integer division gives the tier. For example, with a start of 1
      // and 10 levels per tier, level 25 gives (25 - 1) / 10 = 2, and levels past the maximum stop
      // at its tier.
      RandomMap.VariableSet(this._gtPlayerTier, ((level - this._gtStartingPlayerLevel) / this._gtLevelsPerTier).ToString());
    }

    public void UtilsGT_Init()
    {
      // If UtilsGT_PreInit has not run, this falls back to tier 0. The tier indexes all three
      // arrays, so each array needs an entry for every reachable tier.
      int tier = int.Parse(RandomMap.VariableGet(this._gtPlayerTier, "0"));
      this.TriggerEffect_ModifyProtounit(0, this.m_NuggetGuardianType, ModifyProtoUnitFields.Hitpoints, this._gtNuggetHp[tier]);
      this.TriggerEffect_ModifyProtounit(0, this.m_NuggetGuardianType, ModifyProtoUnitFields.MeleeDps, this._gtNuggetMeleeDps[tier]);
      this.TriggerEffect_ModifyProtounit(0, this.m_NuggetGuardianType, ModifyProtoUnitFields.RangedDps, this._gtNuggetRangedDps[tier]);
    }

    public void GenerateNuggets(string mapSize, Class playerClass, Class questClass, Class cliffClass, bool option)
    {
      // Any size other than Small or Large gets 6. The comparison ignores case, so "small" also
      // gives 3.
      int numNuggets = 6;
      if (string.Compare(mapSize, "Small", true) == 0)
        numNuggets = 3;
      else if (string.Compare(mapSize, "Large", true) == 0)
        numNuggets = 12;
      ObjectDef objectDef = new ObjectDef("nugget");
      objectDef.AddItem("Nugget", 1, 0.0f);
      // Every nugget gets one guardian clustered within 4 m of it.
      objectDef.AddItem(this.m_NuggetGuardianType, 1, 4f);
      objectDef.SetMinDistance(0.0f);
      // Half the map width in metres, measured from the centre point 0.5,0.5 that PlaceAtLoc uses
      // below.
      objectDef.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
      objectDef.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 40f));
      objectDef.AddConstraint(new ClassDistanceConstraint("nugget vs quest target", questClass, 15f));
      objectDef.AddConstraint(new ClassDistanceConstraint("nugget vs cliff", cliffClass, 10f));
      objectDef.PlaceAtLoc(0, 0.5f, 0.5f, numNuggets);
    }
}
