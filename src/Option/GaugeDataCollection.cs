/*
 * Typed wrapper over CollectionBase that holds the GaugeData items for GaugeChart.Data, with typed
 * add, lookup, insert, remove and list copy.
 */
using System;
using System.Collections.Generic;

namespace iMESChart.Option
{
    public sealed class GaugeDataCollection : System.Collections.CollectionBase
    {
        public GaugeData this[int index]
        {
            get
            {
                // The cast uses as, so an entry of another type reads as null instead of throwing.
                return this.List[index] as GaugeData;
            }
        }

        /// <summary>
        /// Returns the new item's index, which is Count - 1 after the add, or -1 if the underlying
        /// add throws.
        /// </summary>
        public int Add(GaugeData value)
        {
            try
            {
                this.List.Add(value);
                return this.List.Count - 1;
            }
            catch (Exception)
            {

                return -1;
            }
        }

        public int IndexOf(GaugeData value)
        {
            return this.List.IndexOf(value);
        }

        public void Insert(int index, GaugeData value)
        {
            this.List.Insert(index, value);
        }

        public void Remove(GaugeData value)
        {
            this.List.Remove(value);
        }
        public List<GaugeData> ToList()
        {
            List<GaugeData> lst = new List<GaugeData>();
            foreach (object obj in this.List)
                lst.Add(obj as GaugeData);
            return lst;
        }
    }
}
