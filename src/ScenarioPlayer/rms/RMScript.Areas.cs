/*
 * Lays out the player start areas and places the objects named in the externalObjects variable.
 * CreatePlayerAreas builds one fixed-size area at each player's location. PlaceExternalObjects
 * turns each "Type@AreaName" entry into one object placed in that named area, which must already
 * be built.
 */
using System;

public partial class RMScript
{
    private int m_FailCount;

    public void CreatePlayerAreas(Class playerClass, int tiles, bool option)
    {
      // Player IDs run from 1 to the player count inclusive, so player 0 gets no area.
      for (int playerID = 1; playerID <= RandomMap.GetNumberPlayers(); ++playerID)
      {
        Area area = new Area("player" + playerID);
        // The same value is used for minimum and maximum size, so every player area is exactly
        // this many tiles, given as a fraction of the map.
        area.SetSize(RandomMap.AreaTilesToFraction(tiles), RandomMap.AreaTilesToFraction(tiles));
        area.SetLocationPlayer(playerID);
        area.AddToClass(playerClass);
        area.Build();
      }
    }

    public void PlaceExternalObjects(Class objectClass, float maxDistance)
    {
      // Empty entries are dropped, so an unset variable or stray commas place nothing.
      foreach (string externalObject in RandomMap.VariableGet("externalObjects", "").Split(',', StringSplitOptions.RemoveEmptyEntries))
      {
        // Each entry needs an '@'. The text before it is the object type and the text after it is
        // the area name.
        string[] typeAndArea = externalObject.Split('@');
        ObjectDef objectDef = new ObjectDef(typeAndArea[0]);
        objectDef.AddItem(typeAndArea[0], 1, 0.0f);
        objectDef.SetMaxDistance(maxDistance);
        objectDef.AddToClass(objectClass);
        objectDef.PlaceInArea(0, typeAndArea[1], 1);
      }
    }
}
