using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// A category of an axis.
    /// </summary>
    public class AxisData : ISerialization
    {
        [Description("类目名称")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "value")]
        public string Value { get; set; } = "";
    }
}
