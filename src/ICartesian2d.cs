namespace iMESChart
{
    /// <summary>
    /// Marks a series drawn on a two-dimensional cartesian grid.
    /// </summary>
    public interface ICartesian2d
    {
    }
}
