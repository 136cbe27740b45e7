/*
 * Writes the tooltip component from its three attributed properties through the base pass alone.
 */
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Tooltip component; drawn once any value is set.
    /// </summary>
    public class ToolTip : ISerialization
    {
        /// <summary>
        /// Null leaves show out, unlike false, which writes show:false.
        /// </summary>
        [Description("是否显示提示框组件")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "show")]
        public bool? Show { get; set; } = null;
        [Description("触发类型: item、axis、none")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "trigger")]
        public string Trigger { get; set; } = "";
        /// <summary>
        /// Nested under axisPointer, and omitted when it sets nothing.
        /// </summary>
        [Description("坐标轴指示器配置项")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "axisPointer")]
        public TooTipAxisPointer AxisPointer { get; set; } = new TooTipAxisPointer();
    }
}
