namespace iMESChart.Option
{
    /// <summary>
    /// Kind of dataZoom component; notuse leaves it out.
    /// </summary>
    public enum DataZoomType
    {
        notuse = 0,
        inside,
        slider,
    }
}
