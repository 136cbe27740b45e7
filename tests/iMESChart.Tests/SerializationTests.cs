/*
 * Checks the exact JavaScript object text that chart parts write through Serialization(null). This
 * covers which unset values are left out and how enums, sizes, points, boundaries and nested
 * objects are written. It also checks that number text ignores the thread culture. The assembly
 * attribute makes the test classes run one after another instead of in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using iMESChart;
using iMESChart.Option;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iMESChart.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void GaugeTableRowsBecomeItemsAndAreRemovedAgain()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Item");
            table.Columns.Add("Value");
            table.Rows.Add("CPU", "72");
            table.Rows.Add("RAM", "35");
            GaugeChart gauge = new GaugeChart(table, "Item", "Value") { Name = "Load", StartAngle = 225 };
            // Setting only the label color is enough for axisLabel to be written, with show:true
            // put first.
            gauge.Label.Color = "red";
            gauge.Additional["center"] = "['10%','10%']";
            // Additional text is written raw and unquoted at the end of the object.
            gauge.Additional["pointer"] = "{width:4}";

            // The gauge reads its table rows only while serializing: the items appear in the text,
            // Data is empty afterwards, and a second call gives the same text.
            string text = gauge.Serialization(null);

            Assert.Equal("{type:'gauge',name:'Load',startAngle:225,axisLabel:{show:true,color:'red'},"
                + "data:[{name:'CPU',value:'72'},{name:'RAM',value:'35'}],center:['50%','50%'],pointer:{width:4}}", text);
            Assert.Empty(gauge.Data);
            Assert.Equal(text, gauge.Serialization(null));

            gauge.Field_Value = "Missing";
            // A value field the table lacks gives no items, and the empty list leaves data out.
            Assert.DoesNotContain("data:", gauge.Serialization(null));
        }

        [Fact]
        public void EffectScatterWritesEnumsPairsAndItemsAndLeavesUnsetOut()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture uses a decimal comma, so the expected 6.5 and 1.5 show that numbers
            // are written in the invariant culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                EffectScatterChart chart = new EffectScatterChart { Name = "Defects", Symbol = Symbol.pin, SymbolSize = new SizeF(8, 6.5f) };
                chart.Data.Add(new EffectScatterData("first", new PointF(1.5f, 0)));
                // CustomeSerialization replaces an item's own text, so this item writes [9,9]
                // instead of its point.
                chart.Data.Add(new EffectScatterData(new PointF(3, 4)) { CustomeSerialization = (data, setting) => "[9,9]" });
                // False is written, because only a null bool? is left out; no extra show:true is
                // added, because the label writes show itself.
                chart.Label.Show = false;

                Assert.Equal("{type:'effectScatter',name:'Defects',coordinateSystem:'cartesian2d',symbol:'pin',symbolSize:[8,6.5],"
                    + "label:{show:false},data:[{name:'first',value:[1.5,0]},[9,9]]}", chart.Serialization(null));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DataZoomBoundaryIsShareOrPixelsAndLaterKeyWins()
        {
            // Left 0.125 is at most 1, so it is written as the share 12.5%; Right 120 is above 1,
            // so it is pixels. TopType bottom replaces the Top share, keeping its position.
            DataZoom zoom = new DataZoom { Type = DataZoomType.slider, Left = 0.125, Right = 120, Top = 0.5, TopType = TopType.bottom };
            zoom.xAxisIndex.Add(0);
            zoom.xAxisIndex.Add(2);

            Assert.Equal("{type:'slider',xAxisIndex:[0,2],left:'12.5%',top:'bottom',right:120}", zoom.Serialization(null));
        }

        [Fact]
        public void NestedComponentsWriteTheirObjects()
        {
            Title title = new Title { Text = "It's", SubText = "Line 2" };
            title.SubTextStyle.Align = TextAlign.right;
            title.SubTextStyle.FontSize = 10;
            // The apostrophe is escaped with a backslash inside the single-quoted string.
            Assert.Equal("{text:'It\\'s',subtext:'Line 2',subtextStyle:{align:'right',fontSize:10}}", title.Serialization(null));

            ToolTip tip = new ToolTip { Trigger = "axis" };
            tip.AxisPointer.Type = AxisPointerType.shadow;
            Assert.Equal("{trigger:'axis',axisPointer:{type:'shadow'}}", tip.Serialization(null));

            Axis axis = new Axis { Type = AxisType.time };
            Assert.Equal("{type:'time',axisLabel:{margin:8}}", axis.Serialization(null));
            axis.AxisLabel.Margin = -1;
            axis.AxisLabel.Show = true;
            // The default margin 8 is written unasked; -1 is left out as a negative value, and the
            // explicit show stays.
            Assert.Equal("{type:'time',axisLabel:{show:true}}", axis.Serialization(null));

            LineChart line = new LineChart();
            line.Data.Add(new LineData_Time { Time = new DateTime(2020, 3, 5), Value = "12" });
            line.Data.Add(new LineData { Value = "13" });
            // A LineData_Time item writes a [date,value] pair with the date as yyyy/MM/dd; a plain
            // LineData item writes an object.
            Assert.Equal("{data:[['2020/03/05','12'],{value:'13'}],type:'line'}", line.Serialization(null));

            // A legend with nothing set writes an empty object.
            Assert.Equal("{}", new Legend().Serialization(null));
        }
    }
}
