/*
 * Drives MESChart through its public calls and checks the page file it writes. Each test reads the
 * path back from the Url of the MBrowser that is the chart's first child control, so it inspects
 * the file from the last ChartRefresh, SetOptions, Clear or resize. The tests cover how series
 * merge into one category axis and how a DataTable source is fetched in chunks through
 * GetDataLength_LongData and GetData_LongData. They also cover how pages are replaced and deleted,
 * and how click text from the page becomes an iMESChartClick event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using iMESChart.Option;
using Xunit;

namespace iMESChart.Tests
{
    public class MESChartTests
    {
        /// <summary>
        /// Returns null while the browser has not been asked to load anything, so a test can tell
        /// that no page exists yet; otherwise it returns the local path of the file URI that was
        /// last loaded.
        /// </summary>
        private static string PagePath(MESChart chart)
        {
            string url = ((MBrowser)chart.Controls[0]).Url;
            return url == "" ? null : new Uri(url).LocalPath;
        }

        /// <summary>
        /// Throws if no page has been written yet, because PagePath then gives null.
        /// </summary>
        private static string Page(MESChart chart)
        {
            return File.ReadAllText(PagePath(chart));
        }

        /// <summary>
        /// Arguments come in item/value pairs, e.g. Table("A", 1, "B", 2) gives the rows (A,1) and
        /// (B,2).
        /// </summary>
        private static DataTable Table(params object[] itemsAndValues)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Item");
            table.Columns.Add("Value", typeof(double));
            for (int i = 0; i < itemsAndValues.Length; i += 2) table.Rows.Add(itemsAndValues[i], itemsAndValues[i + 1]);
            return table;
        }

        [Fact]
        public void ChartRefreshWritesPageWithSharedCategoryAxis()
        {
            MESChart chart = new MESChart();
            chart.Title.Text = "Output";
            chart.Charts.Add(new LineChart { Name = "Plan", DataSource = Table("A", 1, "B", 2), Field_Item = "Item", Field_Value = "Value" });
            chart.Charts.Add(new BarChart { Name = "Done", DataSource = Table("B", 3, "C", 4.5), Field_Item = "Item", Field_Value = "Value", ValueType = ChartValueType.point });

            chart.ChartRefresh();
            string page = Page(chart);
            // This second refresh lets the test check that refreshing again writes the same text
            // and leaves Axis_X empty, so the category axis built for the page is not stored back
            // into the chart.
            chart.ChartRefresh();

            Assert.Contains("<script src=\"echarts.min.js\"></script>", page);
            // The script is written next to the page so the relative src resolves.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(PagePath(chart)), "echarts.min.js")));
            // Line items A,B and bar items B,C merge into categories A,B,C in first-seen order.
            // The plain line writes one value per category, with '-' for the missing C. The bar,
            // with ValueType point, writes [item,value] pairs, with '-' for the missing A.
            Assert.Contains("chart.setOption({title:{text:'Output'},series:[{type:'line',name:'Plan',data:['1','2','-']},"
                + "{type:'bar',name:'Done',data:[['A','-'],['B','3'],['C','4.5']]}],"
                + "xAxis:[{type:'category',data:[{value:'A'},{value:'B'},{value:'C'}],axisLabel:{margin:8}}],"
                + "yAxis:[{type:'value',axisLabel:{margin:8}}]});", page);
            Assert.Equal(page, Page(chart));
            Assert.Empty(chart.Axis_X);
        }

        [Fact]
        public void GaugeAloneHasNoAxisAndEffectScatterWritesItsPoints()
        {
            MESChart chart = new MESChart();
            chart.Charts.Add(new GaugeChart(Table("Rate", 80), "Item", "Value"));
            chart.ChartRefresh();
            // A gauge on its own writes no xAxis or yAxis, and its table rows become name/value
            // items.
            Assert.Contains("setOption({series:[{type:'gauge',data:[{name:'Rate',value:'80'}],center:['50%','50%']}]});", Page(chart));

            EffectScatterChart scatter = new EffectScatterChart();
            scatter.Data.Add(new EffectScatterData("P", new PointF(2, 3)));
            chart.Charts.Add(scatter);
            chart.ChartRefresh();
            // The effect scatter writes its own points as [x,y] numbers, not as values placed on a
            // category axis.
            Assert.Contains("{type:'effectScatter',coordinateSystem:'cartesian2d',data:[{name:'P',value:[2,3]}]}", Page(chart));
        }

        [Fact]
        public void DataSourceTableIsPagedToThePage()
        {
            // A chunk length of 2 makes the page fetch the three rows in two calls: rows 0-1, then
            // row 2.
            MESChart chart = new MESChart { DataSourceSendDataLength = 2 };
            DataTable points = new DataTable();
            points.Columns.Add("X", typeof(double));
            points.Columns.Add("Y", typeof(double));
            points.Rows.Add(1, 10);
            points.Rows.Add(2, 20);
            points.Rows.Add(3, 30.5);
            chart.DataSource.Add(points);
            chart.Axis_X.Add(new Axis { Type = AxisType.value });
            chart.Axis_Y.Add(new Axis { Type = AxisType.value });
            chart.Charts.Add(new ScatterChart { DataSourceIndex = 0 });
            chart.Charts.Add(new EffectScatterChart { DataSourceIndex = 0 });

            chart.ChartRefresh();
            string page = Page(chart);

            // The page loops s = 0 and s = 2 while s < 3, asking the host for each chunk by table
            // index, start, count and series type.
            Assert.Contains("n=GetDataLength_LongData(0);for(var s=0;s<n;s+=2){var v=GetData_LongData(0,s,2,'scatter');", page);
            Assert.Contains("GetData_LongData(0,s,2,'effectScatter')", page);
            // The length is the row count of table 0, and -1 for an index with no table.
            Assert.Equal(3, chart.GetDataLength_LongData(0));
            Assert.Equal(-1, chart.GetDataLength_LongData(1));
            // Each chunk is a flat comma list of x,y for each row in invariant form; start 2 with
            // count 2 gives only the last row, 3,30.5.
            Assert.Equal("1,10,2,20", chart.GetData_LongData(0, 0, 2, "scatter"));
            Assert.Equal("3,30.5", chart.GetData_LongData(0, 2, 2, "effectScatter"));
            // Other series types, an unknown table index, or a start equal to the row count all
            // give the text null.
            Assert.Equal("null", chart.GetData_LongData(0, 0, 2, "line"));
            Assert.Equal("null", chart.GetData_LongData(0, 0, 2, "unknown"));
            Assert.Equal("null", chart.GetData_LongData(1, 0, 2, "scatter"));
            Assert.Equal("null", chart.GetData_LongData(0, 3, 2, "scatter"));
        }

        [Fact]
        public void SetOptionsClearAndCloseManageThePages()
        {
            MESChart chart = new MESChart { Js = "var ready = 1;" };
            chart.SetOptions("{series:[]}");
            string first = PagePath(chart);
            // The Js text is written just before setOption, with a newline between them.
            Assert.Contains("var ready = 1;\nchart.setOption({series:[]});", File.ReadAllText(first));

            chart.Clear();
            string second = PagePath(chart);
            // Clear writes a new page file holding an empty option instead of rewriting the old
            // one.
            Assert.NotEqual(first, second);
            Assert.Contains("chart.setOption({});", File.ReadAllText(second));

            chart.Close();
            // Close deletes both earlier pages, not only the last.
            Assert.False(File.Exists(first));
            Assert.False(File.Exists(second));
        }

        [Fact]
        public void ResizeRefreshesOnlyAfterTheFirstPage()
        {
            MESChart chart = new MESChart();
            chart.Size = new Size(300, 200);
            // A resize before any page exists writes nothing.
            Assert.Null(PagePath(chart));

            chart.ChartRefresh();
            string first = PagePath(chart);
            chart.Size = new Size(400, 200);
            string second = PagePath(chart);
            // After the first refresh, a resize writes a fresh page under a new path.
            Assert.NotEqual(first, second);

            chart.SizeChangeAutoRefresh = false;
            chart.Size = new Size(500, 200);
            // With SizeChangeAutoRefresh off, a resize writes no page.
            Assert.Equal(second, PagePath(chart));
        }

        [Fact]
        public void OnClickRaisesClickWithTheItemAndBadJsonFails()
        {
            using (Form form = new Form())
            {
                MESChart chart = new MESChart();
                form.Controls.Add(chart);
                form.Show();
                Dictionary<string, object> clicked = null;
                chart.iMESChartClick += (sender, e) => clicked = e.Data;

                chart.OnClick("{\"seriesName\":\"Done\",\"name\":\"B\",\"value\":3}");
                // The event may arrive through the message queue, so the loop pumps messages for
                // at most 500 rounds of 10 ms until the handler has run.
                for (int i = 0; i < 500 && clicked == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal("B", clicked["name"]);
                // Json.NET reads whole numbers as long, so 3 arrives as 3L.
                Assert.Equal(3L, clicked["value"]);
                // Malformed JSON is not swallowed: the Json.NET exception reaches the caller.
                Assert.ThrowsAny<Newtonsoft.Json.JsonException>(() => chart.OnClick("{name:"));
            }
        }

        [Theory]
        [InlineData("zh-TW", "另存圖片")]
        [InlineData("en-US", "Save Image")]
        public void SaveMenuTextFollowsCulture(string culture, string text)
        {
            // The save item on the browser's context menu follows the thread culture; the culture
            // is restored in finally so the tests that follow run under the original one.
            CultureInfo current = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try
            {
                using (Form form = new Form())
                {
                    MESChart chart = new MESChart();
                    form.Controls.Add(chart);
                    form.Show();
                    Assert.Equal(text, chart.Controls[0].ContextMenuStrip.Items[0].Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = current;
            }
        }
    }
}
