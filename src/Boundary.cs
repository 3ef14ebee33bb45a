/// <summary>
/// Limites d'une zone sur les axes x et y
/// </summary>
[System.Serializable]
public class Boundary
{
    /// <summary>
    /// Serializable so these fields show in the inspector of a script that holds a Boundary.
    /// </summary>
    public float xMin;
    public float xMax;
    public float yMin;
    public float yMax;
}
