namespace iMESChart.Option
{
    /// <summary>
    /// Axis of the axis pointer; notuse leaves it out.
    /// </summary>
    public enum AxisPointerAxis
    {
        notuse = 0,
        x,
        y,
        radius,
        angle,
        auto,
    }
}
