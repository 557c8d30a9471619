/*
 * Runs the whole map script through Host.Run with name=value variables and checks the lines it
 * records. One test covers map size, forest, mine, nugget and herd counts, and player areas.
 * Others cover external objects, the nugget guardian's tier by player level, and the exact text of
 * trigger effects.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MapTests
{
    [Fact]
    public void MainLaysOutTheMapOfTheSizeAsked()
    {
      // ToList copies the result, because Host.Run returns RandomMap.Record itself, which the next
      // run clears.
      List<string> large = Host.Run("mapSize=Large", "players=3").ToList();
      Assert.Contains("Map size 379 m x 379 m", large);
      Assert.Contains("Land mix GreekInland height 5 variation 0", large);
      Assert.Equal(28, large.Count(line => line.StartsWith("Area forest") && line.Contains(", forest GreekForest,")));
      Assert.Single(large, line => line.StartsWith("Object GoldMine x20 "));
      Assert.Single(large, line => line.StartsWith("Object nugget x12 "));
      for (int playerID = 1; playerID <= 3; ++playerID)
      {
        string location = large.Single(line => line.StartsWith("Player " + playerID + " at ")).Split(" at ")[1];
        // Each player area must sit exactly at its player's location. For comparison, 100 tiles on
        // a 379 m map gives 100 / (189.5 × 189.5) ≈ 0.00278 through AreaTilesToFraction.
        Assert.StartsWith("Area player" + playerID + " at " + location + ": size 0.00278-0.00278, class player", large.Single(line => line.StartsWith("Area player" + playerID + " ")));
      }
      // "Huge" is neither Small nor Large, so this run expects the 309 m size.
      List<string> unknown = Host.Run("mapSize=Huge").ToList();
      Assert.Contains("Map size 309 m x 309 m", unknown);
      List<string> herds = unknown.Where(line => line.StartsWith("Object Deer x1 for player 0 in Greek hunting area ")).ToList();
      Assert.Equal(13, herds.Count);
      // Herd sizes vary from 6 to 8 deer. The default seed of 0 makes the counts repeatable.
      Assert.All(herds, herd => Assert.Matches(": Deer x[678] within 4 m;", herd));
      // The lower-case size still gives 3 nuggets, since GenerateNuggets compares without case.
      // This is the last run, so its list is not copied.
      List<string> small = Host.Run("mapSize=small");
      Assert.Contains("Map size 244 m x 244 m", small);
      Assert.Single(small, line => line.StartsWith("Object nugget x3 "));
    }

    [Fact]
    public void ExternalObjectLandsInItsQuestAreaAsQuestTarget()
    {
      // The Relic must be placed in the area named after the '@', in class questTargets, with max
      // distance 0.
      Assert.Contains("Object Relic x1 for player 0 in Quest_Area_C at 0.65,0.65: Relic x1 within 0 m; max distance 0, class questTargets", Host.Run("externalObjects=Relic@Quest_Area_C"));
    }

    [Theory]
    [InlineData("seed=0", "150")]
    [InlineData("GT_PlayerLevel=32", "225")]
    [InlineData("GT_PlayerLevel=99", "700")]
    public void PlayerLevelSetsTheNuggetGuardiansTier(string level, string hitpoints)
    {
      // "seed=0" sets no level, so the starting level's tier applies. Level 99 tests clamping to
      // the top tier.
      Assert.Contains("Effect Modify ProtoUnit: PlayerID=0 ProtoUnit=NuggetGuardian Field=0 Delta=" + hitpoints + " Relativity=Absolute", Host.Run(level));
    }

    [Fact]
    public void TriggerEffectsAddTheirEngineEffects()
    {
      // Start with no variables empties Record, so only the three effects below appear. The script
      // is built directly and Main never runs.
      RandomMap.Start(new string[0]);
      RMScript script = new RMScript();
      script.TriggerEffect_ModifyProtounit(1, "Villager", ModifyProtoUnitFields.Hitpoints, 10f);
      script.TriggerEffect_ArmyDeploy(2, 3, "Hoplite", "0.5,0.5", 4, "false");
      script.TriggerEffect_PlayerDestroyAllUnits(5);
      // Field=0 is the integer value of ModifyProtoUnitFields.Hitpoints.
      Assert.Equal(new[] { "Effect Modify ProtoUnit: PlayerID=1 ProtoUnit=Villager Field=0 Delta=10 Relativity=Absolute", "Effect Army Deploy: SrcArmy=2,3 ProtoName=Hoplite Location=0.5,0.5 Count=4 Heading=0 Clear=false", "Effect Player Destroy All Units: Player=5" }, RandomMap.Record);
    }
}
