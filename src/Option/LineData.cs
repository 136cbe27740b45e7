using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// A data item of a line series; Value is kept as text, like GaugeData's.
    /// </summary>
    public class LineData : ISerialization
    {
        [Description("数据值")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "value")]
        public string Value { get; set; } = "";
    }
}
