namespace iMESChart.Option
{
    /// <summary>
    /// Axis pointer kind; notuse leaves it out.
    /// </summary>
    public enum AxisPointerType
    {
        notuse = 0,
        line,
        shadow,
        cross,
        none,
    }
}
