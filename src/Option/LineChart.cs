using System.Collections.Generic;
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Line series: the entered Data items, else the rows of DataSource.
    /// </summary>
    public class LineChart : CartesianChart
    {
        public LineChart() : base(ChartType.line) { }

        [Description("系列中的数据内容数组")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SerializationAttribute(true, SerializationType.isList, "data")]
        public List<LineData> Data { get; private set; } = new List<LineData>();
    }
}
