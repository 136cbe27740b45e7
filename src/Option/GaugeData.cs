/*
 * One gauge item, holding a name, a value and an item style, each tagged for serialization. Value
 * is a string, so GaugeChart fills it from table cells via ToString without numeric conversion.
 */
using System.ComponentModel;

namespace iMESChart.Option
{
    public class GaugeData : ISerialization, ChartData
    {
        [Description("数据项名称")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "name")]
        public string Name { get; set; } = "";
        [Description("数据值")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "value")]
        public string Value { get; set; } = "";
        [Description("图形样式")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "itemStyle")]
        public ItemStyle ItemStyle { get; set; } = new ItemStyle();

        public Custom.CustomeSerialization CustomeSerialization { get; set; } = null;
    }
}
