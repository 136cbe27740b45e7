using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Text color and size; an empty color and a negative size are left out.
    /// </summary>
    public class TextStyle : ISerialization
    {
        [Description("文字的颜色，如 #333 或 red")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "color")]
        public string Color { get; set; } = "";
        [Description("文字的字体大小")]
        [DefaultValue(-1)]
        [SerializationAttribute(true, SerializationType.isNumber_Positive, "fontSize")]
        public int FontSize { get; set; } = -1;
    }
}
