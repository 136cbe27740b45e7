/*
 * Writes one axis as an ECharts axis object: each property goes out under its key through Common,
 * and a value at its default (notuse, empty text, no categories) is left out.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// An x or y axis of a cartesian grid; Data holds the categories of a category axis.
    /// </summary>
    public class Axis : ISerialization
    {
        [Description("坐标轴类型")]
        [DefaultValue(AxisType.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "type")]
        public AxisType Type { get; set; } = AxisType.notuse;
        [Description("坐标轴名称")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "name")]
        public string Name { get; set; } = "";
        /// <summary>
        /// Each category becomes its own object, so A and B give data:[{value:'A'},{value:'B'}];
        /// the designer fills this list in place rather than replacing it.
        /// </summary>
        [Description("类目数据，在类目轴（type: 'category'）中有效")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SerializationAttribute(true, SerializationType.isList, "data")]
        public List<AxisData> Data { get; private set; } = new List<AxisData>();
        [Description("坐标轴刻度标签的相关设置")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "axisLabel")]
        public AxisLabel AxisLabel { get; set; } = new AxisLabel();
    }
}
