/*
 * Generates a skirmish random map. Main reads the map-size variable, picks a tile count and
 * multiplier, sizes a square map, lays the base terrain mix, places players on a circular arc and
 * builds five fixed quest areas. It then scatters forests, mines, herds, predators, dangerous
 * animals, berries, straggler trees and nuggets, with most counts scaled by the multiplier and
 * most placements kept clear of quest targets. The TriggerEffect_ helpers each append one named
 * effect with AddTriggerEffect and then set its parameters by name, so each parameter call must
 * come after the AddTriggerEffect it belongs to.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Public lookup from a name string to TerrainData, reachable by the other parts of this
    /// partial class.
    /// </summary>
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
    /// <summary>
    /// Created once per script instance with the name "player Grouping", separate from the "player"
    /// class that Main creates locally.
    /// </summary>
    private Class playerGroupingClass = new Class("player Grouping");
    private string m_PopupTextResourceBonus = "{61954}";
    /// <summary>
    /// Running trigger index that starts at 1001; the next field starts at the same value.
    /// </summary>
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;
    /// <summary>
    /// Integer status values of the kind TriggerEffect_SetTechStatus takes as statusToSet: 2 here
    /// and 1 on the next line.
    /// </summary>
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;
    /// <summary>
    /// Eight IDs; row i of each of the three 8x3 tables below pairs with entry i here.
    /// </summary>
    private int[] m_TechData_Start = { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    /// <summary>
    /// Read as [row, column], with row 0..7 matching m_TechData_Start and column 0..2.
    /// </summary>
    private int[,] m_TechData_Age = { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
    /// <summary>
    /// Same 8x3 shape as m_TechData_Age; row 1 and the first column of rows 4, 5 and 7 hold the
    /// same values as that table.
    /// </summary>
    private int[,] m_TechData_ChampionAge = { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
    /// <summary>
    /// -1 fills slots that hold no ID: only row 1 (all three columns) and row 5 (first column)
    /// carry values.
    /// </summary>
    private int[,] m_TechData_DummyAge = { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
    /// <summary>
    /// Separate running index, also starting at 1001.
    /// </summary>
    private int _gtCurrentTrackingIndex = 1001;
    /// <summary>
    /// At 5 levels per tier, the 40-level maximum on the next line spans 8 groups of five.
    /// </summary>
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// Five entries, read in parallel with the two damage arrays below; the values rise from 150 to
    /// 700.
    /// </summary>
    private readonly float[] _gtNuggetHp = {150.0f,180.0f,225.0f,450.0f,700.0f};
    private readonly float[] _gtNuggetMeleeDps = { 0.18f, 0.18f, 0.27f, 0.55f, 0.70f };
    /// <summary>
    /// Matches the melee array except for the first two entries, 0.15 against 0.18.
    /// </summary>
    private readonly float[] _gtNuggetRangedDps = { 0.15f, 0.15f, 0.27f, 0.55f, 0.70f };
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    private readonly int _gtStartingPlayerLevel = 20;
    /// <summary>
    /// Name handed to GetTerrain at the start of Main.
    /// </summary>
    private string m_DefaultTerrain = "Greek Inland";
    private string m_MapSize = "Standard";
    private string m_MapType = "grass";
    /// <summary>
    /// Standard-size tile budget; Main replaces it with the S or L value below when the map size is
    /// Small or Large.
    /// </summary>
    private int m_PlayerTiles = 24000;
    private int m_PlayerTilesS = 15000;
    private int m_PlayerTilesL = 36000;
    /// <summary>
    /// Scales object counts in Main: 1 for Small, 2 for Standard, 4 for Large, so a Large map gets
    /// four times the Small counts.
    /// </summary>
    private int m_MapSizeMultiplier = 2;
    private int m_MapSizeMultiplierS = 1;
    private int m_MapSizeMultiplierL = 4;

    /// <summary>
    /// Shorter overload that always passes "Absolute" as the relativity.
    /// </summary>
    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta) => this.TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");

    /// <summary>
    /// Adds a Modify ProtoUnit effect. The enum field is cast to int for the "Field" parameter, and
    /// delta is applied according to strRelativity.
    /// </summary>
    public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity)
    {
      RandomMap.AddTriggerEffect("Modify ProtoUnit");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParam("ProtoUnit", strUnit, false);
      RandomMap.SetTriggerEffectParamInt("Field", (int) field, false);
      RandomMap.SetTriggerEffectParamFloat("Delta", delta, false);
      RandomMap.SetTriggerEffectParam("Relativity", strRelativity, false);
    }

    /// <summary>
    /// Adds one effect naming a player and a proto unit string.
    /// </summary>
    public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit)
    {
      RandomMap.AddTriggerEffect("Unforbid and Enable Unit");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParam("ProtoUnit", strUnit, false);
    }

    /// <summary>
    /// Uses the parameter name "Player", unlike the "PlayerID" used by most helpers here.
    /// </summary>
    public void TriggerEffect_SetPlayerDefeated(int playerID)
    {
      RandomMap.AddTriggerEffect("Set Player Defeated");
      RandomMap.SetTriggerEffectParamInt("Player", playerID, false);
    }

    /// <summary>
    /// Uses the parameter name "Player"; the buildings variant below has the same shape.
    /// </summary>
    public void TriggerEffect_PlayerDestroyAllUnits(int playerID)
    {
      RandomMap.AddTriggerEffect("Player Destroy All Units");
      RandomMap.SetTriggerEffectParamInt("Player", playerID, false);
    }

    public void TriggerEffect_PlayerDestroyAllBuildings(int playerID)
    {
      RandomMap.AddTriggerEffect("Player Destroy All Buildings");
      RandomMap.SetTriggerEffectParamInt("Player", playerID, false);
    }

    /// <summary>
    /// strPos and strFlashBool are passed through as strings without being parsed.
    /// </summary>
    public void TriggerEffect_FlareMinimap(
      int playerID,
      float duration,
      string strPos,
      string strFlashBool)
    {
      RandomMap.AddTriggerEffect("Flare Minimap");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParamFloat("Duration", duration, false);
      RandomMap.SetTriggerEffectParam("Position", strPos, false);
      RandomMap.SetTriggerEffectParam("Flash", strFlashBool, false);
    }

    /// <summary>
    /// Color is given as three separate floats; flashLimit goes to "FlashLimit" as an int.
    /// </summary>
    public void TriggerEffect_FlashUI(
      string strName,
      int flashLimit,
      float colorR,
      float colorG,
      float colorB)
    {
      RandomMap.AddTriggerEffect("Flash UI");
      RandomMap.SetTriggerEffectParam("Name", strName, false);
      RandomMap.SetTriggerEffectParamInt("FlashLimit", flashLimit, false);
      RandomMap.SetTriggerEffectParamFloat("ColorR", colorR, false);
      RandomMap.SetTriggerEffectParamFloat("ColorG", colorG, false);
      RandomMap.SetTriggerEffectParamFloat("ColorB", colorB, false);
    }

    /// <summary>
    /// startTime maps to "Start", endTime to "Stop" and eventID to "Event", each as an int.
    /// </summary>
    public void TriggerEffect_CounterAddTimer(
      string strName,
      int startTime,
      int endTime,
      string strMsg,
      int eventID)
    {
      RandomMap.AddTriggerEffect("Counter:Add Timer");
      RandomMap.SetTriggerEffectParam("Name", strName, false);
      RandomMap.SetTriggerEffectParamInt("Start", startTime, false);
      RandomMap.SetTriggerEffectParamInt("Stop", endTime, false);
      RandomMap.SetTriggerEffectParam("Msg", strMsg, false);
      RandomMap.SetTriggerEffectParamInt("Event", eventID, false);
    }

    /// <summary>
    /// Sets a named lighting set, with a fade time given as a float.
    /// </summary>
    public void TriggerEffect_SetLighting(string setName, float fadeTime)
    {
      RandomMap.AddTriggerEffect("Set Lighting");
      RandomMap.SetTriggerEffectParam("SetName", setName, false);
      RandomMap.SetTriggerEffectParamFloat("FadeTime", fadeTime, false);
    }

    /// <summary>
    /// The army is identified by two ints, the owning player and the army ID, set together through
    /// SetTriggerEffectParamArmy.
    /// </summary>
    public void TriggerEffect_ArmyBuildBuilding(
      int armyPlayerID,
      int armyID,
      string strUnit,
      string strPos)
    {
      RandomMap.AddTriggerEffect("Army Build Building");
      RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
      RandomMap.SetTriggerEffectParam("ProtoUnit", strUnit, false);
      RandomMap.SetTriggerEffectParam("DstPoint", strPos, false);
    }

    /// <summary>
    /// Flashes an army for a float duration; the army is set as in the other army helpers.
    /// </summary>
    public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration)
    {
      RandomMap.AddTriggerEffect("Army Flash");
      RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
      RandomMap.SetTriggerEffectParamFloat("Duration", duration, false);
    }

    /// <summary>
    /// playerIDConvert goes to "PlayerID" and names the player the army is converted to.
    /// </summary>
    public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert)
    {
      RandomMap.AddTriggerEffect("Army Convert");
      RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerIDConvert, false);
    }

    /// <summary>
    /// Overload without an event ID; the overload below adds an "EventID" parameter after the same
    /// three.
    /// </summary>
    public void TriggerEffect_ArmyMove(
      int armyPlayerID,
      int armyID,
      string strDestPos,
      string strBoolAttackMove)
    {
      RandomMap.AddTriggerEffect("Army Move");
      RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
      RandomMap.SetTriggerEffectParam("DstPoint", strDestPos, false);
      RandomMap.SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
    }

    /// <summary>
    /// Same as the overload above, plus an "EventID" int set last.
    /// </summary>
    public void TriggerEffect_ArmyMove(
      int armyPlayerID,
      int armyID,
      string strDestPos,
      string strBoolAttackMove,
      int eventID)
    {
      RandomMap.AddTriggerEffect("Army Move");
      RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
      RandomMap.SetTriggerEffectParam("DstPoint", strDestPos, false);
      RandomMap.SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
      RandomMap.SetTriggerEffectParamInt("EventID", eventID, false);
    }

    /// <summary>
    /// Forwards to the full overload with heading 0.
    /// </summary>
    public void TriggerEffect_ArmyDeploy(
      int armyPlayerID,
      int armyID,
      string strUnit,
      string strPos,
      int count,
      string strBoolClear)
    {
      this.TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
    }

    /// <summary>
    /// Uses "ProtoName" and "Location" as parameter names, where the Army Build Building helper
    /// uses "ProtoUnit" and "DstPoint".
    /// </summary>
    public void TriggerEffect_ArmyDeploy(
      int armyPlayerID,
      int armyID,
      string strUnit,
      string strPos,
      int count,
      int heading,
      string strBoolClear)
    {
      RandomMap.AddTriggerEffect("Army Deploy");
      RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
      RandomMap.SetTriggerEffectParam("ProtoName", strUnit, false);
      RandomMap.SetTriggerEffectParam("Location", strPos, false);
      RandomMap.SetTriggerEffectParamInt("Count", count, false);
      RandomMap.SetTriggerEffectParamInt("Heading", heading, false);
      RandomMap.SetTriggerEffectParam("Clear", strBoolClear, false);
    }

    /// <summary>
    /// Stance is passed as a string.
    /// </summary>
    public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr)
    {
      RandomMap.AddTriggerEffect("Army Set Stance");
      RandomMap.SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
      RandomMap.SetTriggerEffectParam("Stance", stanceStr, false);
    }

    /// <summary>
    /// Sets diplomacy between two players; the helper below takes the same arguments but adds a
    /// "Diplomacy One Way" effect instead.
    /// </summary>
    public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID)
    {
      RandomMap.AddTriggerEffect("Diplomacy");
      RandomMap.SetTriggerEffectParamInt("Player1", player1ID, false);
      RandomMap.SetTriggerEffectParam("Status", strStatus, false);
      RandomMap.SetTriggerEffectParamInt("Player2", player2ID, false);
    }

    public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID)
    {
      RandomMap.AddTriggerEffect("Diplomacy One Way");
      RandomMap.SetTriggerEffectParamInt("Player1", player1ID, false);
      RandomMap.SetTriggerEffectParam("Status", strStatus, false);
      RandomMap.SetTriggerEffectParamInt("Player2", player2ID, false);
    }

    /// <summary>
    /// The resource is named by string and the amount is an int.
    /// </summary>
    public void TriggerEffect_GrantResources(int playerID, string strResource, int amount)
    {
      RandomMap.AddTriggerEffect("Grant Resources");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParam("ResName", strResource, false);
      RandomMap.SetTriggerEffectParamInt("Amount", amount, false);
    }

    /// <summary>
    /// distLOS is a float radius; strBoolBlackmapOnly is passed on unchanged as a string.
    /// </summary>
    public void TriggerEffect_RevealerCreate(
      int playerID,
      string strRevealerName,
      string strPos,
      float distLOS,
      string strBoolBlackmapOnly)
    {
      RandomMap.AddTriggerEffect("Revealer : Create");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParam("RevealerName", strRevealerName, false);
      RandomMap.SetTriggerEffectParam("RevealerLoc", strPos, false);
      RandomMap.SetTriggerEffectParamFloat("RevealerLOS", distLOS, false);
      RandomMap.SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly, false);
    }

    /// <summary>
    /// Looks the revealer up by the same name string given to TriggerEffect_RevealerCreate.
    /// </summary>
    public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool)
    {
      RandomMap.AddTriggerEffect("Revealer : Set Active State");
      RandomMap.SetTriggerEffectParam("RevealerName", strRevealerName, false);
      RandomMap.SetTriggerEffectParam("ActiveState", strBool, false);
    }

    /// <summary>
    /// Calls an AI function by name for one player, with a single int parameter.
    /// </summary>
    public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter)
    {
      RandomMap.AddTriggerEffect("AI Func");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParam("FnName", strFuncName, false);
      RandomMap.SetTriggerEffectParamInt("Parameter", parameter, false);
    }

    /// <summary>
    /// Like TriggerEffect_UnitCreate, but with a count and a heading.
    /// </summary>
    public void TriggerEffect_UnitCreateMulti(
      int playerID,
      string strUnit,
      string strPos,
      int count,
      int heading)
    {
      RandomMap.AddTriggerEffect("Unit Create Multi");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParam("ProtoName", strUnit, false);
      RandomMap.SetTriggerEffectParam("Location", strPos, false);
      RandomMap.SetTriggerEffectParamInt("Count", count, false);
      RandomMap.SetTriggerEffectParamInt("Heading", heading, false);
    }

    public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos)
    {
      RandomMap.AddTriggerEffect("Unit Create");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParam("ProtoName", strUnit, false);
      RandomMap.SetTriggerEffectParam("Location", strPos, false);
    }

    /// <summary>
    /// statusToSet takes values such as m_TechStatusActive or m_TechStatusObtainable.
    /// </summary>
    public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet)
    {
      RandomMap.AddTriggerEffect("Set Tech Status");
      RandomMap.SetTriggerEffectParamInt("PlayerID", playerID, false);
      RandomMap.SetTriggerEffectParamInt("TechID", techID, false);
      RandomMap.SetTriggerEffectParamInt("Status", statusToSet, false);
    }

    /// <summary>
    /// The argument is called triggerID but is written to the "EventID" parameter.
    /// </summary>
    public void TriggerEffect_FireEvent(int triggerID)
    {
      RandomMap.AddTriggerEffect("Fire Event");
      RandomMap.SetTriggerEffectParamInt("EventID", triggerID, false);
    }

    /// <summary>
    /// Both flags are strings: one for fog and one for the black map.
    /// </summary>
    public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap)
    {
      RandomMap.AddTriggerEffect("Render Fog/Black Map");
      RandomMap.SetTriggerEffectParam("Fog", boolShowFog, false);
      RandomMap.SetTriggerEffectParam("Black", boolShowBlackMap, false);
    }

    public void TriggerEffect_PlaySoundSet(string strSetName)
    {
      RandomMap.AddTriggerEffect("Play SoundSet");
      RandomMap.SetTriggerEffectParam("SetName", strSetName, false);
    }

    /// <summary>
    /// The source object is a unit ID set through SetTriggerEffectParamUnit rather than a player or
    /// army.
    /// </summary>
    public void TriggerEffect_AttachEffect(int unitID, string filename)
    {
      RandomMap.AddTriggerEffect("Attach Effect");
      RandomMap.SetTriggerEffectParamUnit("SrcObject", unitID, false);
      RandomMap.SetTriggerEffectParam("Filename", filename, false);
    }

    /// <summary>
    /// Builds the map in a fixed order. Terrain and size come first, then players and quest areas,
    /// then external objects and the GT init, then resources and animals, and nuggets come last.
    /// The later constraints depend on the classes already being filled.
    /// </summary>
    public override void Main()
    {
      // Runs before anything else; UtilsGT_Init runs later, after the quest areas and external
      // objects exist.
      this.UtilsGT_PreInit();
      // The second argument is the progress fraction, which rises from 0.01 to 0.98 over the
      // course of Main.
      RandomMap.SetStatusText("", 0.01f);
      // The field's current value, "Standard", is passed as the second argument of VariableGet.
      this.m_MapSize = RandomMap.VariableGet("mapSize", this.m_MapSize);
      // The compare ignores case, so "small" also matches. Any value other than Small or Large
      // keeps the Standard figures (24000 tiles, multiplier 2).
      if (string.Compare(this.m_MapSize, "Small", true) == 0)
      {
        this.m_PlayerTiles = this.m_PlayerTilesS;
        this.m_MapSizeMultiplier = this.m_MapSizeMultiplierS;
      }
      else if (string.Compare(this.m_MapSize, "Large", true) == 0)
      {
        this.m_PlayerTiles = this.m_PlayerTilesL;
        this.m_MapSizeMultiplier = this.m_MapSizeMultiplierL;
      }
      // Side length is twice the square root of the tile budget, truncated. Standard gives
      // 2*sqrt(24000) ≈ 309.8, so 309 m; Small gives 244 m and Large gives 379 m.
      int sizeMeters = (int) (2.0 * System.Math.Sqrt(this.m_PlayerTiles));
      RandomMap.Info("Map size=" + sizeMeters + "m x " + sizeMeters + "m");
      RandomMap.SetMapSize(sizeMeters, sizeMeters);
      // Runs before InitializeAsLandWithMix, which reads this.baseMix.
      this.GetTerrain(this.m_DefaultTerrain);
      RandomMap.SetMapElevationParameters(ElevationType.ElevationNone, 0.02f, 7, 0.5f, 8f);
      // Fills the map as land from this.baseMix, using the floats 5 and 0.
      RandomMap.InitializeAsLandWithMix(this.baseMix, 5f, 0.0f);
      RandomMap.SetMapType(this.m_MapType);
      RandomMap.SetStatusText("", 0.1f);
      Class playerClass = new Class("player");
      Class cliffClass = new Class("classCliff");
      Class forestClass = new Class("forest");
      Class questTargetClass = new Class("questTargets");
      // Distances are in meters. Each constraint is built once here and shared by every area or
      // object definition that adds it below.
      ClassDistanceConstraint avoidAll = new ClassDistanceConstraint("avoid all", Class.All, 2f);
      ClassDistanceConstraint avoidPlayer = new ClassDistanceConstraint("keep away from the player", playerClass, 10f);
      new ClassDistanceConstraint("keep away from the player long", playerClass, 60f);
      new ClassDistanceConstraint("keep away from the player medium", playerClass, 25f);
      ClassDistanceConstraint avoidForest = new ClassDistanceConstraint("avoid forest", forestClass, 5f);
      // Keeps type "forest" 4 m away from type "resource".
      TypeDistanceConstraint forestVsResource = new TypeDistanceConstraint("forest", "resource", 4f);
      ClassDistanceConstraint forestVsForest = new ClassDistanceConstraint("forest vs forest", forestClass, 30f);
      TypeDistanceConstraint goldVsGold = new TypeDistanceConstraint("gold vs gold", "MineGold", 60f);
      TypeDistanceConstraint stoneVsStone = new TypeDistanceConstraint("stone vs stone", "MineStone", 60f);
      TypeDistanceConstraint deerVsDeer = new TypeDistanceConstraint("deer vs deer", this.huntableType, 40f);
      TypeDistanceConstraint deerVsGold = new TypeDistanceConstraint("deer vs gold", "gold", 5f);
      // Each deer constraint gets a buffer distance of 10 on top of its own base distance.
      deerVsGold.SetBufferDistance(10f);
      TypeDistanceConstraint deerVsStone = new TypeDistanceConstraint("deer vs stone", "stone", 5f);
      deerVsStone.SetBufferDistance(10f);
      TypeDistanceConstraint deerVsTree = new TypeDistanceConstraint("deer vs tree", "tree", 6f);
      deerVsTree.SetBufferDistance(10f);
      // Type names for predators and dangerous animals come from fields, so the spacing follows
      // whatever types the terrain setup chose.
      TypeDistanceConstraint predatorVsPredator = new TypeDistanceConstraint("predator vs predator", this.predatorType, 80f);
      ClassDistanceConstraint predatorVsForest = new ClassDistanceConstraint("predator vs forest", forestClass, 10f);
      TypeDistanceConstraint dangerousVsDangerous = new TypeDistanceConstraint("dangerous vs dangerous", this.dangerousType, 60f);
      ClassDistanceConstraint dangerousVsForest = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10f);
      TypeDistanceConstraint berryVsBerry = new TypeDistanceConstraint("berry vs berry", "BerryBush", 40f);
      // Quest targets are kept 15 m clear of most objects, and 30 m clear of predators (far
      // variant below).
      ClassDistanceConstraint avoidQuestTarget = new ClassDistanceConstraint("quest target constraint", questTargetClass, 15f);
      ClassDistanceConstraint avoidQuestTargetFar = new ClassDistanceConstraint("quest target constraint far", questTargetClass, 30f);
      RandomMap.SetStatusText("", 0.3f);
      // Players are placed as team 0 on the slice 0.57–0.68 of a circle whose radius is 0.38 in
      // both axes.
      RandomMap.SetPlacementTeam(0);
      RandomMap.SetPlacementSection(0.57f, 0.68f);
      RandomMap.PlacePlayersCircular(0.38f, 0.38f, 0.0f);
      // Player areas join playerClass, which is the class that avoidPlayer measures distance from
      // when berries are placed.
      this.CreatePlayerAreas(playerClass, 100, false);
      RandomMap.SetStatusText("", 0.4f);
      // Five 400-tile quest areas with coherence 1 at fixed fractions. B (0.45, 0.77) and D (0.77,
      // 0.45) mirror each other across the diagonal, and A, C and E sit on it.
      Area questAreaA = new Area("Quest_Area_A");
      questAreaA.SetQuest(true);
      questAreaA.SetSize(RandomMap.AreaTilesToFraction(400), RandomMap.AreaTilesToFraction(400));
      questAreaA.SetLocation(0.8f, 0.8f);
      questAreaA.SetCoherence(1f);
      questAreaA.Build();
      Area questAreaB = new Area("Quest_Area_B");
      questAreaB.SetQuest(true);
      questAreaB.SetSize(RandomMap.AreaTilesToFraction(400), RandomMap.AreaTilesToFraction(400));
      questAreaB.SetLocation(0.45f, 0.77f);
      questAreaB.SetCoherence(1f);
      questAreaB.Build();
      Area questAreaC = new Area("Quest_Area_C");
      questAreaC.SetQuest(true);
      questAreaC.SetSize(RandomMap.AreaTilesToFraction(400), RandomMap.AreaTilesToFraction(400));
      questAreaC.SetLocation(0.65f, 0.65f);
      questAreaC.SetCoherence(1f);
      questAreaC.Build();
      Area questAreaD = new Area("Quest_Area_D");
      questAreaD.SetQuest(true);
      questAreaD.SetSize(RandomMap.AreaTilesToFraction(400), RandomMap.AreaTilesToFraction(400));
      questAreaD.SetLocation(0.77f, 0.45f);
      questAreaD.SetCoherence(1f);
      questAreaD.Build();
      Area questAreaE = new Area("Quest_Area_E");
      questAreaE.SetQuest(true);
      questAreaE.SetSize(RandomMap.AreaTilesToFraction(400), RandomMap.AreaTilesToFraction(400));
      questAreaE.SetLocation(0.5f, 0.5f);
      questAreaE.SetCoherence(1f);
      questAreaE.Build();
      // Puts external objects into questTargetClass; every later avoidQuestTarget and
      // avoidQuestTargetFar constraint measures from these.
      this.PlaceExternalObjects(questTargetClass, 0.0f);
      // Runs only after the quest areas and external objects have been placed.
      this.UtilsGT_Init();
      RandomMap.SetStatusText("", 0.5f);
      // 7 forests per multiplier step: 7 on Small, 14 on Standard, 28 on Large.
      int numForests = 7 * this.m_MapSizeMultiplier;
      for (int index = 0; index < numForests; ++index)
      {
        Area forestArea = new Area("forest" + index);
        // Failures are counted below rather than reported, so a crowded map does not warn for each
        // forest.
        forestArea.SetWarnFailure(false);
        forestArea.SetSize(RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(300));
        forestArea.SetForestType(this.forestType);
        forestArea.SetForestDensity(1f);
        forestArea.SetForestClumpiness(0.0f);
        forestArea.SetForestUnderbrush(0.0f);
        forestArea.SetMinBlobs(2);
        forestArea.SetMaxBlobs(4);
        forestArea.SetMinBlobDistance(5f);
        forestArea.SetMaxBlobDistance(15f);
        forestArea.SetCoherence(0.5f);
        forestArea.SetSmoothDistance(10);
        forestArea.AddToClass(forestClass);
        forestArea.AddConstraint(avoidAll);
        forestArea.AddConstraint(forestVsForest);
        forestArea.AddConstraint(forestVsResource);
        forestArea.AddConstraint(avoidQuestTarget);
        // A success resets the counter, so only five failures in a row stop forest placement. For
        // example, fail, fail, success, fail leaves the count at 1.
        if (!forestArea.Build())
        {
          ++this.m_FailCount;
          if (this.m_FailCount >= 5)
            break;
        }
        else
          this.m_FailCount = 0;
      }
      RandomMap.SetStatusText("", 0.7f);
      // 5 gold mines per multiplier step; with the stone mines below, this gives 10 mines on
      // Standard.
      int numGoldMines = 5 * this.m_MapSizeMultiplier;
      ObjectDef goldMines = new ObjectDef("GoldMine");
      goldMines.AddItem("MineGold", 1, 0.0f);
      goldMines.SetMinDistance(0.0f);
      // Half the map width in meters, measured from the center point (0.5, 0.5) used by
      // PlaceAtLoc.
      goldMines.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
      goldMines.AddConstraint(avoidAll);
      goldMines.AddConstraint(goldVsGold);
      goldMines.AddConstraint(avoidQuestTarget);
      goldMines.PlaceAtLoc(0, 0.5f, 0.5f, numGoldMines);
      int numStoneMines = 5 * this.m_MapSizeMultiplier;
      ObjectDef stoneMines = new ObjectDef("StoneMine");
      stoneMines.AddItem("MineStone", 1, 0.0f);
      stoneMines.SetMinDistance(0.0f);
      stoneMines.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
      stoneMines.AddConstraint(avoidAll);
      stoneMines.AddConstraint(stoneVsStone);
      stoneMines.AddConstraint(avoidQuestTarget);
      stoneMines.PlaceAtLoc(0, 0.5f, 0.5f, numStoneMines);
      RandomMap.SetStatusText("", 0.8f);
      // A single herd size is drawn once and reused for every herd.
      int herdSize = RandomMap.RandInt(6, 8);
      // Starts at 1, so it makes 7*multiplier − 1 herds: 6, 13 or 27.
      for (int index = 1; index < 7 * this.m_MapSizeMultiplier; ++index)
      {
        GenericHuntingArea genericHuntingArea = new GenericHuntingArea(this.region, this.huntableType, herdSize);
        genericHuntingArea.MainArea.AddConstraint(avoidQuestTarget);
        genericHuntingArea.MainArea.AddConstraint(deerVsDeer);
        genericHuntingArea.MainArea.AddConstraint(deerVsGold);
        genericHuntingArea.MainArea.AddConstraint(deerVsStone);
        genericHuntingArea.MainArea.AddConstraint(deerVsTree);
        genericHuntingArea.Place();
      }
      RandomMap.SetStatusText("", 0.83f);
      ObjectDef predators = new ObjectDef("predator");
      // One random count is used for all predator groups, and 2*multiplier groups are placed.
      int numPredators = RandomMap.RandInt(1, this.suggestedPredatorNum);
      predators.AddItem(this.predatorType, numPredators, 4f);
      predators.SetMinDistance(0.0f);
      predators.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
      predators.AddConstraint(avoidAll);
      predators.AddConstraint(predatorVsPredator);
      predators.AddConstraint(predatorVsForest);
      predators.AddConstraint(avoidQuestTargetFar);
      // Predators use the far quest-target constraint (30 m) instead of the 15 m one.
      predators.PlaceAtLoc(0, 0.5f, 0.5f, 2 * this.m_MapSizeMultiplier);
      RandomMap.SetStatusText("", 0.86f);
      ObjectDef dangerousAnimals = new ObjectDef("dangerous");
      dangerousAnimals.AddItem(this.dangerousType, this.suggestedDangerousTypeNum, 4f);
      dangerousAnimals.SetMinDistance(0.0f);
      dangerousAnimals.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
      dangerousAnimals.AddConstraint(avoidAll);
      dangerousAnimals.AddConstraint(dangerousVsDangerous);
      dangerousAnimals.AddConstraint(dangerousVsForest);
      dangerousAnimals.AddConstraint(avoidQuestTarget);
      // Starts at 1, so there are 3*multiplier − 1 single placements: 2, 5 or 11.
      for (int index = 1; index < 3 * this.m_MapSizeMultiplier; ++index)
        dangerousAnimals.PlaceAtLoc(0, 0.5f, 0.5f, 1);
      RandomMap.SetStatusText("", 0.89f);
      ObjectDef berryBushes = new ObjectDef("BerryBush");
      // Each group holds 4 bushes; 3*multiplier groups are placed, and they must also stay 10 m
      // from players.
      int numBerryBushes = 3 * this.m_MapSizeMultiplier;
      berryBushes.AddItem("BerryBush", 4, 3f);
      berryBushes.SetMinDistance(0.0f);
      berryBushes.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
      berryBushes.AddConstraint(avoidAll);
      berryBushes.AddConstraint(avoidForest);
      berryBushes.AddConstraint(berryVsBerry);
      berryBushes.AddConstraint(avoidPlayer);
      berryBushes.AddConstraint(avoidQuestTarget);
      berryBushes.PlaceAtLoc(0, 0.5f, 0.5f, numBerryBushes);
      RandomMap.SetStatusText("", 0.92f);
      // Each group pairs 2 straggler trees with 3 grass-blade objects; 35*multiplier groups are
      // placed (70 on Standard).
      ObjectDef stragglerTrees = new ObjectDef("straggler tree");
      stragglerTrees.AddItem(this.stragglerTreeType, 2, 4f);
      stragglerTrees.AddItem(this.grassBladesType, 3, 4f);
      stragglerTrees.SetMinDistance(0.0f);
      stragglerTrees.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
      stragglerTrees.AddConstraint(avoidAll);
      stragglerTrees.AddConstraint(avoidQuestTarget);
      stragglerTrees.PlaceAtLoc(0, 0.5f, 0.5f, 35 * this.m_MapSizeMultiplier);
      RandomMap.SetStatusText("", 0.98f);
      // Runs last, receiving the map-size string and the player, quest-target and cliff classes.
      this.GenerateNuggets(this.m_MapSize, playerClass, questTargetClass, cliffClass, false);
    }
}
