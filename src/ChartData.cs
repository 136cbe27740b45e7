namespace iMESChart
{
    /// <summary>
    /// A data item of a series; its CustomeSerialization, when set, writes the item instead.
    /// </summary>
    public interface ChartData
    {
        Custom.CustomeSerialization CustomeSerialization { get; set; }
    }
}
