namespace iMESChart
{
    /// <summary>
    /// A series of MESChart.Charts.
    /// </summary>
    public interface IChart
    {
        ChartType ChartType { get; }
    }
}
