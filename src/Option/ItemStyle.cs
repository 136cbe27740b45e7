using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Style of a series' shapes; empty colors and a negative border width are left out.
    /// </summary>
    public class ItemStyle : ISerialization
    {
        [Description("图形的颜色")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "color")]
        public string Color { get; set; } = "";
        [Description("图形的描边颜色")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "borderColor")]
        public string BorderColor { get; set; } = "";
        [Description("描边线宽")]
        [DefaultValue(-1)]
        [SerializationAttribute(true, SerializationType.isNumber_Positive, "borderWidth")]
        public int BorderWidth { get; set; } = -1;
    }
}
