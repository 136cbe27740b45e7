/*
 * Typed CollectionBase wrapper for EffectScatterData items; EffectScatterChart.Structured walks it
 * to build the series 'data' array.
 */
using System;
using System.Collections.Generic;

namespace iMESChart.Option
{
    public sealed class EffectScatterDataCollection : System.Collections.CollectionBase
    {
        public EffectScatterData this[int index]
        {
            get
            {
                return this.List[index] as EffectScatterData;
            }
        }

        /// <summary>
        /// Any exception from the add is swallowed and reported as -1; on success the result is the
        /// last index, Count - 1.
        /// </summary>
        public int Add(EffectScatterData value)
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

        public int IndexOf(EffectScatterData value)
        {
            return this.List.IndexOf(value);
        }

        public void Insert(int index, EffectScatterData value)
        {
            this.List.Insert(index, value);
        }

        public void Remove(EffectScatterData value)
        {
            this.List.Remove(value);
        }
        /// <summary>
        /// Copies the item references into a new List; entries that are not EffectScatterData
        /// become null through the as cast.
        /// </summary>
        public List<EffectScatterData> ToList()
        {
            List<EffectScatterData> items = new List<EffectScatterData>();
            foreach (object item in this.List)
                items.Add(item as EffectScatterData);
            return items;
        }
    }
}
