namespace iMESChart.Option
{
    /// <summary>
    /// Vertical text alignment; notuse leaves it out.
    /// </summary>
    public enum TextVerticalAlign
    {
        notuse = 0,
        top,
        middle,
        bottom,
    }
}
