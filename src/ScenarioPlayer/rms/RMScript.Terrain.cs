public partial class RMScript
{
    /// <summary>
    /// These fields are filled by GetTerrain and keep their default null or 0 until it runs.
    /// </summary>
    private string baseMix;
    private string forestType;
    private string stragglerTreeType;
    private string grassBladesType;
    private TerrainPickerRegionType region;
    private string huntableType;
    private string predatorType;
    private int suggestedPredatorNum;
    private string dangerousType;
    private int suggestedDangerousTypeNum;

    /// <summary>
    /// Registers the "Greek Inland" terrain and links its Greek region to deer, wolves and boar.
    /// </summary>
    public RMScript()
    {
      this.terrainList.Add("Greek Inland", new TerrainData { baseMix = "GreekInland", forestType = "GreekForest", stragglerTreeType = "TreeOlive", grassBladesType = "GrassBlades", region = TerrainPickerRegionType.Greek });
      this.animalList.Add(TerrainPickerRegionType.Greek, new AnimalCollective { huntableType = "Deer", predatorType = "Wolf", suggestedPredatorNum = 3, dangerousType = "Boar", suggestedDangerousTypeNum = 2 });
    }

    /// <summary>
    /// Copies the chosen terrain's fields and then its region's animals into this script. The later
    /// map steps read them from here.
    /// </summary>
    public void GetTerrain(string terrainName)
    {
      // The name must be one registered in the constructor.
      TerrainData terrain = this.terrainList[terrainName];
      this.baseMix = terrain.baseMix;
      this.forestType = terrain.forestType;
      this.stragglerTreeType = terrain.stragglerTreeType;
      this.grassBladesType = terrain.grassBladesType;
      this.region = terrain.region;
      // Animals are found by the terrain's region, so every region a terrain uses needs an entry
      // in animalList.
      AnimalCollective animals = this.animalList[terrain.region];
      this.huntableType = animals.huntableType;
      this.predatorType = animals.predatorType;
      this.suggestedPredatorNum = animals.suggestedPredatorNum;
      this.dangerousType = animals.dangerousType;
      this.suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
    }
}
