using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Text style with a formatter for the text it shows.
    /// </summary>
    public class TextStyle_Ext : TextStyle
    {
        [Description("文本内容格式器，如 '{value} %'")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "formatter")]
        public string Formatter { get; set; } = "";
    }
}
