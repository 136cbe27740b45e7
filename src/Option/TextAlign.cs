namespace iMESChart.Option
{
    /// <summary>
    /// Horizontal text alignment; notuse leaves it out.
    /// </summary>
    public enum TextAlign
    {
        notuse = 0,
        left,
        center,
        right,
    }
}
