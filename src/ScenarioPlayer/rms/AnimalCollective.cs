/// <summary>
/// Animal types and suggested counts for one region, read by GetTerrain.
/// </summary>
public class AnimalCollective
{
    public string huntableType;
    public string predatorType;
    public int suggestedPredatorNum;
    public string dangerousType;
    public int suggestedDangerousTypeNum;
}
