/*
 * Describes one gauge series and renders it as a JavaScript object string. Items come from Data
 * when it has any. Otherwise Structured fills Data temporarily from the DataSource table, using
 * Field_Item for names and Field_Value for values, lets Common.Property2Dictionary serialize the
 * tagged properties (Data among them, as 'data'), and then empties Data again. The center pair and
 * the Additional entries are added by hand after the tagged properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using iMESChart.Design;

namespace iMESChart.Option
{
    public class GaugeChart : ISerialization, IChart
    {
        /// <summary>
        /// Fallback source of items, used only when Data is empty and both field names match
        /// existing columns.
        /// </summary>
        [Description("资料来源,如果未指定Data 则会从DataSource中的资料当作Data")]
        public System.Data.DataTable DataSource { get; set; } = null;
        [Description("资料来源的类别栏位名称")]
        public string Field_Item { get; set; } = "";
        [Description("资料来源的资料值栏位名称")]
        public string Field_Value { get; set; } = "";
        public GaugeChart() { }
        /// <summary>
        /// Convenience constructor for the table-driven case: it takes the table plus the names of
        /// the name column and the value column.
        /// </summary>
        public GaugeChart(System.Data.DataTable datasource, string item, string value) : this()
        {
            this.DataSource = datasource;
            this.Field_Value = value;
            this.Field_Item = item;
        }

        [SerializationAttribute(true, SerializationType.isEnum, "type")]
        public ChartType ChartType { get; } = ChartType.gauge;
        [Description("系列名称，用于tooltip的显示，legend 的图例筛选，在 setOption 更新数据和配置项时用于指定对应的系列")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "name")]
        public string Name { get; set; } = "";

        /// <summary>
        /// The field is readonly and initialized to null, and the property has only a getter, so
        /// LegendHoverLink always returns null.
        /// </summary>
        private readonly bool? _LegendHoverLink = null;
        [Description("是否启用图例 hover 时的联动高亮")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "legendHoverLink")]
        public bool? LegendHoverLink
        {
            get => _LegendHoverLink;
        }

        [Description("仪表盘起始角度。圆心 正右手侧为0度，正上方为90度，正左手侧为180度。")]
        [DefaultValue((double)int.MinValue)]
        [SerializationAttribute(true, SerializationType.angle_360, "startAngle")]
        public double StartAngle { get; set; } = int.MinValue;
        [Description("仪表盘结束角度。")]
        [DefaultValue((double)int.MinValue)]
        [SerializationAttribute(true, SerializationType.angle_360, "endAngle")]
        public double EndAngle { get; set; } = int.MinValue;
        [Description("所有图形的 zlevel 值。")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "zlevel")]
        public int Zlevel { get; set; } = int.MinValue;
        private bool? _ClockWise = null;
        [Description("仪表盘刻度是否是顺时针增长")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "clockwise")]
        public bool? ClockWise
        {
            get => _ClockWise;
            set => _ClockWise = value;
        }
        [Description("仪表盘半径，可以是相对于容器高宽中较小的一项的一半的百分比，也可以是绝对的数值。")]
        [DefaultValue(0D)]
        [SerializationAttribute(true, SerializationType.boundary, "radius")]
        public double Radius { get; set; } = -1d;
        [Description("最小的数据值，映射到 minAngle。")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "min")]
        public int Min { get; set; } = int.MinValue;
        [Description("最大的数据值，映射到 maxAngle。")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "max")]
        public int Max { get; set; } = int.MinValue;
        [Description("刻度标签。")]
        [SerializationAttribute(true, SerializationType.isStructuredObject_UseShow, "axisLabel")]
        public TextStyle_Ext Label { get; set; } = new TextStyle_Ext();

        [Description("图形样式")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "itemStyle")]
        public ItemStyle ItemStyle { get; set; } = new ItemStyle();
        private bool? _Silent = null;
        [Description("图形是否不响应和触发鼠标事件，默认为 false，即响应和触发鼠标事件。")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "silent")]
        public bool? Silent
        {
            get => _Silent;
            set => _Silent = value;
        }
        [Description("仪表盘详情，用于显示数据。")]
        [SerializationAttribute(true, SerializationType.isStructuredObject_UseShow, "detail")]
        public Detail_Gauge Detail { get; set; } = new Detail_Gauge();
        [Description("高亮的仪表盘指针样式。")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "emphasis")]
        public ItemStyle Emphasis { get; set; } = new ItemStyle();

        /// <summary>
        /// Center_X and Center_Y carry no SerializationAttribute; Structured emits them together as
        /// 'center' only when both are non-negative.
        /// </summary>
        [Description("仪表盘的中心（圆心）横坐标。支持设置成百分比")]
        [DefaultValue(0.5D)]
        public double Center_X { get; set; } = 0.5D;
        [Description("仪表盘的中心（圆心）纵坐标。支持设置成百分比")]
        [DefaultValue(0.5D)]
        public double Center_Y { get; set; } = 0.5D;

        /// <summary>
        /// Unlike the effect-scatter series, Data here is tagged under 'data' and is serialized
        /// together with the other properties.
        /// </summary>
        [Description("系列中的数据内容数组。数组项可以为单个数值")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(GaugeDataCollectionEditor), typeof(UITypeEditor))]
        [SerializationAttribute(true, SerializationType.isList, "data")]
        public GaugeDataCollection Data { get; private set; } = new GaugeDataCollection();
        [Description("图表标线。")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "markLine")]
        public MarkLine MarkLine { get; set; } = new MarkLine();
        [Description("额外属性key:echart option series key,value:javascript string")]
        public Dictionary<string, string> Additional { get; set; } = new Dictionary<string, string>();

        public override string Serialization(Dictionary<string, object> setting)
        {
            string keyandvalue = "";
            Common.Dictionary2JavaScriptString(this.Structured(setting), ref keyandvalue, true);
            return keyandvalue;
        }

        public override Dictionary<string, object> Structured(Dictionary<string, object> setting)
        {
            // Records whether Data was filled from the table here, so that only those generated
            // items are cleared at the end and items supplied by the caller stay.
            bool deldata = false;
            if (this.Data.Count <= 0)
            {
                // All five checks must pass; a null table, a blank field name or a missing column
                // leaves Data empty.
                if (this.DataSource != null &&
                !string.IsNullOrEmpty(Field_Value) &&
                this.DataSource.Columns.Contains(Field_Value) &&
                !string.IsNullOrEmpty(Field_Item) &&
                this.DataSource.Columns.Contains(Field_Item))
                {
                    deldata = true;
                    // Each row becomes one item, with both cells converted by ToString; a DBNull
                    // cell becomes an empty string.
                    foreach (System.Data.DataRow drow in DataSource.Rows)
                        this.Data.Add(new GaugeData()
                        {
                            Name = drow[Field_Item].ToString(),
                            Value = drow[Field_Value].ToString()
                        });
                }
            }

            // This must run after the fill above and before the clear below, since Data is read
            // here through its 'data' attribute.
            Dictionary<string, object> props = Common.Property2Dictionary(this.Properties, this, setting);
            // Both coordinates must be non-negative. With the defaults 0.5 and 0.5 the entry is
            // '[' + boundary(0.5) + ',' + boundary(0.5) + ']', while a negative value on either
            // side leaves 'center' out.
            if (this.Center_X >= 0 && this.Center_Y >= 0)
                props["center"] = "[" + Common.boundary(this.Center_X) + "," + Common.boundary(this.Center_Y) + "]";


            if (Additional != null)
            {
                foreach (string key in Additional.Keys)
                {
                    // Only keys not already produced are added, so extra entries never replace
                    // generated ones such as 'center'.
                    if (!props.ContainsKey(key))
                        props[key] = this.Additional[key];
                }
            }
            // Clearing restores the empty Data so that the next call reads the table again; it
            // also means Structured changes this object while it runs.
            if (deldata) this.Data.Clear();
            return props;
        }
    }
}
