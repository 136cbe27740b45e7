using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Guide line of a label.
    /// </summary>
    public class LabelLine_Ext : ISerialization
    {
        [Description("是否显示视觉引导线")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "show")]
        public bool? Show { get; set; } = null;
    }
}
