/*
 * Writes the title component: main text and subtitle, each with its own style; empty text and
 * empty styles are left out.
 */
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Title component: main text and subtitle, each with its style.
    /// </summary>
    public class Title : ISerialization
    {
        [Description("主标题文本")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "text")]
        public string Text { get; set; } = "";
        /// <summary>
        /// A style with nothing set yields an empty dictionary, which Common omits, so a default
        /// Title writes no textStyle key at all.
        /// </summary>
        [Description("主标题文字样式")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "textStyle")]
        public TextStyle TextStyle { get; set; } = new TextStyle();
        [Description("副标题文本")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "subtext")]
        public string SubText { get; set; } = "";
        [Description("副标题文字样式")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "subtextStyle")]
        public SubTextStyle SubTextStyle { get; set; } = new SubTextStyle();
    }
}
