namespace iMESChart.Option
{
    /// <summary>
    /// Gauge detail, the text showing the value; GaugeChart writes it with show:true once styled.
    /// </summary>
    public class Detail_Gauge : TextStyle_Ext
    {
    }
}
