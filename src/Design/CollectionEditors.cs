/*
 * Supplies the designer's collection editors for the chart's lists. Only the Charts editor changes
 * the base CollectionEditor, by offering a fixed set of series classes; each of the others only
 * passes its collection type to the base.
 */
using System;
using System.ComponentModel.Design;
using iMESChart.Option;

namespace iMESChart.Design
{
    /// <summary>
    /// Charts holds interfaces, which the editor cannot create by itself: it offers each series class.
    /// </summary>
    public class ChartCollectionEditor : CollectionEditor
    {
        public ChartCollectionEditor(Type type) : base(type) { }

        protected override Type[] CreateNewItemTypes()
        {
            // The editor's add choice lists these five types, and a series class left out of this
            // list cannot be created in the designer.
            return new[] { typeof(LineChart), typeof(BarChart), typeof(ScatterChart), typeof(EffectScatterChart), typeof(GaugeChart) };
        }
    }

    public class GridCollectionEditor : CollectionEditor
    {
        public GridCollectionEditor(Type type) : base(type) { }
    }

    public class AxisCollectionEditor : CollectionEditor
    {
        public AxisCollectionEditor(Type type) : base(type) { }
    }

    public class DataZoomCollectionEditor : CollectionEditor
    {
        public DataZoomCollectionEditor(Type type) : base(type) { }
    }

    public class EffectScatterDataCollectionEditor : CollectionEditor
    {
        public EffectScatterDataCollectionEditor(Type type) : base(type) { }
    }

    public class GaugeDataCollectionEditor : CollectionEditor
    {
        public GaugeDataCollectionEditor(Type type) : base(type) { }
    }
}
