/*
 * Adds show and position to the inherited color, size and formatter. A null Show and an empty
 * Position are left out, so a label with none of its values set writes nothing.
 */
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Text label of a series on a coordinate system.
    /// </summary>
    public class Label_CoordinateSystem : TextStyle_Ext
    {
        [Description("是否显示标签")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "show")]
        public bool? Show { get; set; } = null;
        [Description("标签的位置，如 top、inside、right")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "position")]
        public string Position { get; set; } = "";
    }
}
