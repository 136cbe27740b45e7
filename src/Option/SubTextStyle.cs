/*
 * Text style that adds horizontal and vertical alignment to TextStyle; both default to their
 * notuse members, matching their DefaultValue attributes, and serialize under 'align' and
 * 'verticalAlign'.
 */
using System.ComponentModel;

namespace iMESChart.Option
{
    public class SubTextStyle : TextStyle
    {
        [Description("文字水平对齐方式")]
        [DefaultValue(TextAlign.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "align")]
        public TextAlign Align { get; set; } = TextAlign.notuse;
        [Description("文字垂直对齐方式")]
        [DefaultValue(TextVerticalAlign.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "verticalAlign")]
        public TextVerticalAlign VerticalAlign { get; set; } = TextVerticalAlign.notuse;
    }
}
