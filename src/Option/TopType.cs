namespace iMESChart.Option
{
    /// <summary>
    /// Named vertical position; notuse leaves it out.
    /// </summary>
    public enum TopType
    {
        notuse = 0,
        top,
        middle,
        bottom,
    }
}
