using System.Collections.Generic;

namespace iMESChart
{
    /// <summary>
    /// Typed wrapper over CollectionBase, in the way of Option.GaugeDataCollection; the typed
    /// indexer tells the designer's collection editor the item type.
    /// </summary>
    public class OptionCollection<T> : System.Collections.CollectionBase where T : class
    {
        public T this[int index]
        {
            get { return this.List[index] as T; }
        }

        public int Add(T value)
        {
            return this.List.Add(value);
        }

        public List<T> ToList()
        {
            List<T> items = new List<T>();
            foreach (object item in this.List)
                items.Add(item as T);
            return items;
        }
    }

    public sealed class ChartCollection : OptionCollection<IChart> { }

    public sealed class GridCollection : OptionCollection<Option.Grid> { }

    public sealed class AxisCollection : OptionCollection<Option.Axis> { }

    public sealed class DataZoomCollection : OptionCollection<Option.DataZoom> { }
}
