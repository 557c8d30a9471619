/// <summary>
/// Region keys that link a terrain to its animals; Greek is the only one.
/// </summary>
public enum TerrainPickerRegionType
{
    Greek
}
