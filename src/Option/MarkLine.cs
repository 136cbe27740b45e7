/*
 * Turns three flags into the data list of an ECharts markLine.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Mark lines at the series' average, maximum and minimum; none chosen writes nothing.
    /// </summary>
    public class MarkLine : ISerialization
    {
        [Description("标出平均值线")]
        [DefaultValue(false)]
        public bool Average { get; set; } = false;
        [Description("标出最大值线")]
        [DefaultValue(false)]
        public bool Max { get; set; } = false;
        [Description("标出最小值线")]
        [DefaultValue(false)]
        public bool Min { get; set; } = false;

        /// <summary>
        /// Replaces the base pass, so the flags need no attribute and data is the only key. Entries
        /// keep the order average, max, min: Max and Min give data:[{type:'max'},{type:'min'}].
        /// </summary>
        public override Dictionary<string, object> Structured(Dictionary<string, object> setting)
        {
            List<string> data = new List<string>();
            if (Average) data.Add("{type:'average'}");
            if (Max) data.Add("{type:'max'}");
            if (Min) data.Add("{type:'min'}");
            Dictionary<string, object> props = new Dictionary<string, object>();
            // With no flag set the dictionary stays empty, which Common treats as unset.
            if (data.Count > 0) props["data"] = "[" + string.Join(",", data) + "]";
            return props;
        }
    }
}
