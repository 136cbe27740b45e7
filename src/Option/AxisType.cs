namespace iMESChart.Option
{
    /// <summary>
    /// Axis type; notuse leaves it out.
    /// </summary>
    public enum AxisType
    {
        notuse = 0,
        value,
        category,
        time,
        log,
    }
}
