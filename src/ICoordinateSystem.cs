namespace iMESChart
{
    /// <summary>
    /// Marks a series drawn on a coordinate system.
    /// </summary>
    public interface ICoordinateSystem
    {
    }
}
