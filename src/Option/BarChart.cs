namespace iMESChart.Option
{
    /// <summary>
    /// Bar series read from the rows of DataSource.
    /// </summary>
    public class BarChart : CartesianChart
    {
        public BarChart() : base(ChartType.bar) { }
    }
}
