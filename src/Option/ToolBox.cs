/*
 * Writes the toolbox. Show goes through the base property pass, while the five tool flags, which
 * have no attribute, are turned into the nested feature object by Structured.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Toolbox with its five tools: save image, data view, type switch, data zoom and restore; each
    /// chosen tool is written into feature.
    /// </summary>
    public class ToolBox : ISerialization
    {
        [Description("是否显示工具栏组件")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "show")]
        public bool? Show { get; set; } = null;
        [Description("保存为图片")]
        [DefaultValue(false)]
        public bool SaveAsImage { get; set; } = false;
        [Description("数据视图")]
        [DefaultValue(false)]
        public bool DataView { get; set; } = false;
        [Description("动态类型切换: 折线图、柱状图")]
        [DefaultValue(false)]
        public bool MagicType { get; set; } = false;
        [Description("数据区域缩放")]
        [DefaultValue(false)]
        public bool DataZoom { get; set; } = false;
        [Description("配置项还原")]
        [DefaultValue(false)]
        public bool Restore { get; set; } = false;

        /// <summary>
        /// Feature values are raw JavaScript text, and the nested dictionary is later written in
        /// braces, so SaveAsImage and Restore give feature:{saveAsImage:{},restore:{}}.
        /// </summary>
        public override Dictionary<string, object> Structured(Dictionary<string, object> setting)
        {
            Dictionary<string, object> props = base.Structured(setting);
            Dictionary<string, object> feature = new Dictionary<string, object>();
            if (SaveAsImage) feature["saveAsImage"] = "{}";
            if (DataView) feature["dataView"] = "{}";
            // The type switch always offers both line and bar.
            if (MagicType) feature["magicType"] = "{type:['line','bar']}";
            if (DataZoom) feature["dataZoom"] = "{}";
            if (Restore) feature["restore"] = "{}";
            // With no tool chosen there is no feature key, so with Show also unset the toolbox
            // dictionary is empty.
            if (feature.Count > 0) props["feature"] = feature;
            return props;
        }
    }
}
