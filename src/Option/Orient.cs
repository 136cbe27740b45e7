namespace iMESChart.Option
{
    /// <summary>
    /// Layout direction; notuse leaves it out.
    /// </summary>
    public enum Orient
    {
        notuse = 0,
        horizontal,
        vertical,
    }
}
