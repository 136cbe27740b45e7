/*
 * Builds a small table of planned and done output per shift and sets up the chart's options before
 * the form runs. Both cartesian series read that table by column name, while the gauge takes one
 * entered value. The form's events set the call order: ChartRefresh runs only after the chart sits
 * in the form, and Close runs when the form closes. A click lists each field of the clicked item
 * on its own line.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using iMESChart;
using iMESChart.Option;

namespace Example
{
    /// <summary>
    /// The host's part: a form with a docked MESChart, a line and a bar series from one table on
    /// the automatic axis, a gauge, and a click handler; the chart is drawn on load.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DataTable output = new DataTable();
            output.Columns.Add("Shift");
            // Plan and Done are typed int so the series get numbers; Shift, added without a type,
            // holds strings and serves as the category.
            output.Columns.Add("Plan", typeof(int));
            output.Columns.Add("Done", typeof(int));
            output.Rows.Add("Morning", 120, 112);
            output.Rows.Add("Day", 150, 158);
            output.Rows.Add("Night", 90, 71);

            MESChart chart = new MESChart { Dock = DockStyle.Fill, ShowContextMenuStrip = true };
            chart.Title.Text = "Output by shift";
            chart.Legend.Show = true;
            // In ECharts the axis trigger shows every series' value for the hovered category at
            // once, so Plan and Done appear together.
            chart.ToolTip.Trigger = "axis";
            // Under Common.boundary a value up to 1 is a share of the container, so 0.4 becomes
            // '40%' and leaves the right side for the gauge centred at 0.8.
            chart.Grids.Add(new Grid { Right = 0.4 });
            // Field_Item names the category column and Field_Value the value column; because both
            // series use the same table, the three shifts line up on one axis.
            chart.Charts.Add(new LineChart { Name = "Plan", DataSource = output, Field_Item = "Shift", Field_Value = "Plan" });
            chart.Charts.Add(new BarChart { Name = "Done", DataSource = output, Field_Item = "Shift", Field_Value = "Done" });
            GaugeChart gauge = new GaugeChart { Name = "Yield", Radius = 0.3, Center_X = 0.8 };
            // The gauge value is kept as text, so "92" is written as a quoted string.
            gauge.Data.Add(new GaugeData { Name = "Yield", Value = "92" });
            chart.Charts.Add(gauge);
            // e.Data holds the clicked item as the page sent it, and each key and value pair
            // becomes one line, such as "name: Day".
            chart.iMESChartClick += (sender, e) =>
                MessageBox.Show(string.Join(Environment.NewLine, e.Data.Select(pair => pair.Key + ": " + pair.Value)));

            Form form = new Form { Text = "MESChart example", Width = 900, Height = 500 };
            form.Controls.Add(chart);
            // Drawing waits for Load, when the chart is already placed in the form.
            form.Load += (sender, e) => chart.ChartRefresh();
            form.FormClosed += (sender, e) => chart.Close();
            Application.Run(form);
        }
    }
}
