public partial class RMScript
{
    /// <summary>
    /// Builds one hunting area of 50 to 100 tiles and puts one herd of a single huntable type in
    /// it.
    /// </summary>
    public class GenericHuntingArea
    {
      public Area MainArea;
      private string m_AreaName;
      private string m_HuntableType;
      private int m_Count;

      public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int count)
      {
        // The name is the region's enum text plus a suffix; Greek gives "Greek hunting area". The
        // herd is later found by this name.
        this.m_AreaName = region + " hunting area";
        this.m_HuntableType = huntableType;
        this.m_Count = count;
        this.MainArea = new Area(this.m_AreaName);
        this.MainArea.SetSize(RandomMap.AreaTilesToFraction(50), RandomMap.AreaTilesToFraction(100));
      }

      public void Place()
      {
        // If the area fails to build, no herd is placed.
        if (!this.MainArea.Build())
          return;
        ObjectDef objectDef = new ObjectDef(this.m_HuntableType);
        objectDef.AddItem(this.m_HuntableType, this.m_Count, 4f);
        // Places one group of m_Count animals within 4 m of each other. It relies on Build having
        // run first under the same name.
        objectDef.PlaceInArea(0, this.m_AreaName, 1);
      }
    }
}
