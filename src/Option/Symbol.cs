namespace iMESChart.Option
{
    /// <summary>
    /// Mark symbol; notuse leaves it out.
    /// </summary>
    public enum Symbol
    {
        notuse = 0,
        emptyCircle,
        circle,
        rect,
        roundRect,
        triangle,
        diamond,
        pin,
        arrow,
        none,
    }
}
