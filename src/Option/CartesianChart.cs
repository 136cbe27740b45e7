/*
 * Builds the series object for line and bar charts. The base class writes the attributed
 * properties; Structured then adds table data when no data items were entered, and appends the
 * Additional keys. TableData walks the DataTable either row by row or, when setting carries
 * SharedCoordinatesColumns, once per shared category. Item turns each cell into quoted JavaScript
 * text, alone or paired with its category.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;

namespace iMESChart.Option
{
    /// <summary>
    /// A line or bar series whose data, when none is entered, is read from DataSource's rows; under
    /// MESChart's automatic axis the values line up with its shared categories.
    /// </summary>
    public abstract class CartesianChart : ISerialization, IChart, ICoordinateSystem, ICartesian2d
    {
        protected CartesianChart(ChartType type)
        {
            // ChartType has no setter, so the subclass picks the series type once here; line gives
            // type:'line'.
            this.ChartType = type;
        }

        /// <summary>
        /// DataSource, the field names, ValueType and Additional carry no SerializationAttribute,
        /// so the base pass skips them and only Structured uses them.
        /// </summary>
        [Description("资料来源,如果未指定Data 则会从DataSource中的资料当作Data")]
        public DataTable DataSource { get; set; } = null;
        [Description("资料来源的类别栏位名称")]
        public string Field_Item { get; set; } = "";
        [Description("资料来源的资料值栏位名称")]
        public string Field_Value { get; set; } = "";
        [Description("资料来源的每列写成数值(value)或[类别,数值](point)")]
        [DefaultValue(ChartValueType.value)]
        public ChartValueType ValueType { get; set; } = ChartValueType.value;

        [SerializationAttribute(true, SerializationType.isEnum, "type")]
        public ChartType ChartType { get; }
        [Description("系列名称，用于tooltip的显示，legend 的图例筛选")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "name")]
        public string Name { get; set; } = "";
        [Description("使用的 x 轴的 index")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "xAxisIndex")]
        public int AxisIndex_X { get; set; } = int.MinValue;
        [Description("使用的 y 轴的 index")]
        [DefaultValue(int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "yAxisIndex")]
        public int AxisIndex_Y { get; set; } = int.MinValue;
        /// <summary>
        /// Values are inserted as raw JavaScript, unquoted; a key the series already writes, such
        /// as type, name or data, keeps its own value.
        /// </summary>
        [Description("额外属性key:echart option series key,value:javascript string")]
        public Dictionary<string, string> Additional { get; set; } = new Dictionary<string, string>();

        public override Dictionary<string, object> Structured(Dictionary<string, object> setting)
        {
            Dictionary<string, object> props = base.Structured(setting);
            // Entered items take precedence; both columns must be named and present in the table.
            if (!props.ContainsKey("data") && this.DataSource != null
                && !string.IsNullOrEmpty(Field_Item) && this.DataSource.Columns.Contains(Field_Item)
                && !string.IsNullOrEmpty(Field_Value) && this.DataSource.Columns.Contains(Field_Value))
                props["data"] = TableData(setting);

            if (Additional != null)
            {
                foreach (string key in Additional.Keys)
                {
                    if (!props.ContainsKey(key))
                        props[key] = this.Additional[key];
                }
            }
            return props;
        }

        private string TableData(Dictionary<string, object> setting)
        {
            List<string> data = new List<string>();
            // setting may be null here; only its SharedCoordinatesColumns entry, a sequence of
            // category strings, switches to aligned output.
            if (setting != null && setting.ContainsKey("SharedCoordinatesColumns"))
            {
                // One value for each shared category, from this series' first row with that item,
                // or '-' (no value) when it has none.
                foreach (string item in (IEnumerable<string>)setting["SharedCoordinatesColumns"])
                {
                    // Categories are compared as text and a later row with the same item is never
                    // read; for categories Mon and Tue with one row Mon=5 the result is ['5','-'].
                    DataRow row = this.DataSource.Rows.Cast<DataRow>().FirstOrDefault(r => r[Field_Item].ToString() == item);
                    data.Add(Item(item, row == null ? DBNull.Value : row[Field_Value]));
                }
            }
            else
            {
                // Without shared categories every row is written in table order, duplicates
                // included.
                foreach (DataRow row in this.DataSource.Rows)
                    data.Add(Item(row[Field_Item].ToString(), row[Field_Value]));
            }
            return "[" + string.Join(",", data) + "]";
        }

        private string Item(string item, object value)
        {
            // Values are always written as quoted strings in invariant culture, so 2.5 becomes
            // '2.5', and a database null becomes '-'.
            string text = value == DBNull.Value ? "'-'" : JsonConvert.ToString(Convert.ToString(value, CultureInfo.InvariantCulture), '\'');
            // In point mode the category is paired in front, e.g. ['Mon','5'].
            return this.ValueType == ChartValueType.point ? "[" + JsonConvert.ToString(item, '\'') + "," + text + "]" : text;
        }
    }
}
