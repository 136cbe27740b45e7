/*
 * Describes one effect-scatter series and turns it into a JavaScript object string. Serialization
 * calls Structured, which first collects the attribute-tagged properties through
 * Common.Property2Dictionary. It then adds a 'data' entry, either from the items in Data or, when
 * Data is empty, from a data-source table chosen by DataSourceIndex, and finally merges any
 * Additional entries. Data carries no SerializationAttribute, so its only path into the output is
 * that explicit step in Structured.
 */
using iMESChart.Design;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Text;

namespace iMESChart.Option
{
    public class EffectScatterChart : ISerialization, IChart, ICoordinateSystem, ICartesian2d
    {
        /// <summary>
        /// Index into the chart's data-source tables; it is read only when Data is empty, and a
        /// negative value skips the table lookup entirely.
        /// </summary>
        [Description("使用數據源MESChart.DataSource的Table Index")]
        [DefaultValue(-1)]
        public int DataSourceIndex { get; set; } = -1;
        /// <summary>
        /// Get-only, so every instance reports effectScatter as its 'type'.
        /// </summary>
        [SerializationAttribute(true, SerializationType.isEnum, "type")]
        public ChartType ChartType { get; } = ChartType.effectScatter;

        [Description("系列名称，用于tooltip的显示，legend 的图例筛选，在 setOption 更新数据和配置项时用于指定对应的系列")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "name")]
        public string Name { get; set; } = "";


        private bool? _LegendHoverLink = null;
        [Description("是否启用图例 hover 时的联动高亮")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "legendHoverLink")]
        public bool? LegendHoverLink
        {
            get => _LegendHoverLink;
            set => _LegendHoverLink = value;
        }

        [Description("该系列使用的坐标系")]
        [DefaultValue(CoordinateSystem.cartesian2d)]
        [SerializationAttribute(true, SerializationType.isEnum, "coordinateSystem")]
        public CoordinateSystem CoordinateSystem { get; set; } = CoordinateSystem.cartesian2d;
        /// <summary>
        /// The axis, polar, geo and calendar indices all start at int.MinValue, equal to their
        /// DefaultValue attributes.
        /// </summary>
        [Description("使用的 x 轴的 index，在单个图表实例中存在多个 x 轴的时候有用")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "xAxisIndex")]
        public int AxisIndex_X { get; set; } = int.MinValue;
        [Description("使用的 y 轴的 index，在单个图表实例中存在多个 y轴的时候有用")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "yAxisIndex")]
        public int AxisIndex_Y { get; set; } = int.MinValue;
        [Description("使用的极坐标系的 index，在单个图表实例中存在多个极坐标系的时候有用")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "polarIndex")]
        public int PolarIndex { get; set; } = int.MinValue;
        [Description("使用的地理坐标系的 index，在单个图表实例中存在多个地理坐标系的时候有用")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "geoIndex")]
        public int GeoIndex { get; set; } = int.MinValue;
        [Description("使用的日历坐标系的 index，在单个图表实例中存在多个日历坐标系的时候有用")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "calendarIndex")]
        public int CalendarIndex { get; set; } = int.MinValue;

        private bool? _Silent = null;
        [Description("图形是否不响应和触发鼠标事件，默认为 false，即响应和触发鼠标事件。")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "silent")]
        public bool? Silent
        {
            get => _Silent;
            set => _Silent = value;
        }

        [Description("标记的图形")]
        [DefaultValue(Symbol.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "symbol")]
        public Symbol Symbol { get; set; } = Symbol.notuse;
        /// <summary>
        /// The nullable SizeF allows the size to be left null rather than forced to zero.
        /// </summary>
        private Nullable<SizeF> _SymbolSize = null;
        [Description("标记的大小，可以设置成诸如 10 这样单一的数字，也可以用数组分开表示宽和高，例如 [20, 10] 表示标记宽为20，高为10")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isSizeF, "symbolSize")]
        public Nullable<SizeF> SymbolSize
        {
            get => _SymbolSize;
            set => _SymbolSize = value;
        }
        [Description("标记的旋转角度（而非弧度）。正值表示逆时针旋转。注意在 markLine 中当 symbol 为 'arrow' 时会忽略 symbolRotate 强制设置为切线的角度")]
        [DefaultValue((double)int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "symbolRotate")]
        public double SymbolRotate { get; set; } = int.MinValue;
        /// <summary>
        /// Has no DefaultValue attribute and starts as Point.Empty.
        /// </summary>
        [Description("标记相对于原本位置的偏移。默认情况下，标记会居中置放在数据对应的位置，但是如果 symbol 是自定义的矢量路径或者图片，就有可能不希望 symbol 居中。这时候可以使用该配置项配置 symbol 相对于原本居中的偏移，可以是绝对的像素值，也可以是相对的百分比")]
        [SerializationAttribute(true, SerializationType.isPoint, "symbolOffset")]
        public System.Drawing.Point SymbolOffset { get; set; } = System.Drawing.Point.Empty;
        [Description("图形上的文本标签，可用于说明图形的一些数据信息，比如值，名称等")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "label")]
        public Label_CoordinateSystem Label { get; set; } = new Label_CoordinateSystem();
        [Description("标签的视觉引导线配置")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "labelLine")]
        public LabelLine_Ext LabelLine { get; set; } = new LabelLine_Ext();

        [Description("图形样式")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "itemStyle")]
        public ItemStyle ItemStyle { get; set; } = new ItemStyle();
        /// <summary>
        /// Items are edited with EffectScatterDataCollectionEditor; the setter is private, so
        /// callers fill the existing collection rather than replace it.
        /// </summary>
        [Description("系列中的数据内容数组。数组项通常为具体的数据项")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(EffectScatterDataCollectionEditor), typeof(UITypeEditor))]
        public EffectScatterDataCollection Data { get; private set; } = new EffectScatterDataCollection();
        [Description("图表标线。")]
        [SerializationAttribute(true, SerializationType.isStructuredObject, "markLine")]
        public MarkLine MarkLine { get; set; } = new MarkLine();
        [Description("所有图形的 zlevel 值。")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "zlevel")]
        public int Zlevel { get; set; } = int.MinValue;
        /// <summary>
        /// Raw extra series entries, inserted into the output as given and only for keys that the
        /// generated properties did not already produce.
        /// </summary>
        [Description("额外属性key:echart option series key,value:javascript string")]
        public Dictionary<string, string> Additional { get; set; } = new Dictionary<string, string>();

        public EffectScatterChart()
        {

        }

        /// <summary>
        /// Builds the dictionary with Structured and renders it through
        /// Common.Dictionary2JavaScriptString, which writes into keyandvalue by reference.
        /// </summary>
        public override string Serialization(Dictionary<string, object> setting)
        {
            string keyandvalue = "";
            Common.Dictionary2JavaScriptString(this.Structured(setting), ref keyandvalue, true);
            return keyandvalue;

        }

        public override Dictionary<string, object> Structured(Dictionary<string, object> setting)
        {
            // Starts from the attribute-driven properties; the later steps only add 'data' and any
            // missing extra keys.
            Dictionary<string, object> props = Common.Property2Dictionary(this.Properties, this, setting);
            // Explicit items win over the data-source table: the table is consulted only when Data
            // has no items.
            if (this.Data.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                // Each item serializes itself with a null setting and is followed by a comma. For
                // two items rendering as A and B, the builder holds '[A,B,', and TrimEnd below
                // strips the trailing comma to give '[A,B]'.
                foreach (EffectScatterData spd in this.Data)
                {
                    sb.Append(spd.Serialization(null) + ",");
                }
                props["data"] = sb.ToString().TrimEnd(',') + "]";
                sb.Clear();
            }
            else if (this.DataSourceIndex >= 0)
            {
                // Table-backed data is produced by Common.BigDataJS from the setting, the table
                // index and this chart's type.
                props["data"] = Common.BigDataJS(setting, this.DataSourceIndex, this.ChartType);
            }


            // The null check lets callers set Additional to null without breaking Structured.
            if (Additional != null)
            {
                foreach (string key in Additional.Keys)
                {
                    // Keys already present are kept, so Additional cannot replace a generated
                    // entry, including 'data' when one of the branches above set it.
                    if (!props.ContainsKey(key))
                        props[key] = this.Additional[key];
                }
            }
            return props;
        }
    }
}
