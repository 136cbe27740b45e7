namespace iMESChart.Option
{
    /// <summary>
    /// Named horizontal position; notuse leaves it out.
    /// </summary>
    public enum LeftType
    {
        notuse = 0,
        left,
        center,
        right,
    }
}
