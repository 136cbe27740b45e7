/*
 * Writes a scatter series whose points are not embedded in the option. The base pass writes type,
 * name and the axis indexes. Structured then sets data to a script from Common.BigDataJS, which
 * loads the table at DataSourceIndex page by page when the chart runs.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Scatter series on value axes; its points are taken in the page from the table of
    /// MESChart.DataSource at DataSourceIndex.
    /// </summary>
    public class ScatterChart : ISerialization, IChart, ICoordinateSystem, ICartesian2d
    {
        [Description("使用數據源MESChart.DataSource的Table Index")]
        [DefaultValue(-1)]
        public int DataSourceIndex { get; set; } = -1;
        [SerializationAttribute(true, SerializationType.isEnum, "type")]
        public ChartType ChartType { get; } = ChartType.scatter;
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

        public override Dictionary<string, object> Structured(Dictionary<string, object> setting)
        {
            Dictionary<string, object> props = base.Structured(setting);
            // The script reads setting["DataSourceDataCount"] as its page size, so setting must
            // hold that key whenever an index is set.
            if (this.DataSourceIndex >= 0)
                props["data"] = Common.BigDataJS(setting, this.DataSourceIndex, this.ChartType);
            return props;
        }
    }
}
