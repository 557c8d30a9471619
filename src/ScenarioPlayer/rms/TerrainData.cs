/// <summary>
/// Tree, grass and base-mix types of one terrain, plus its region.
/// </summary>
public class TerrainData
{
    public string baseMix;
    public string forestType;
    public string stragglerTreeType;
    public string grassBladesType;
    public TerrainPickerRegionType region;
}
