/*
 * A line data point tied to a date-time, serialized as a two-element JavaScript array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace iMESChart.Option
{
    public class LineData_Time : LineData
    {
        [Description("數據的時間")]
        public System.DateTime Time { get; set; } = new DateTime();
        [Description("時間的格式化字串")]
        [DefaultValue("yyyy/MM/dd")]
        public string TimeFormat { get; set; } = "yyyy/MM/dd";

        public override string Serialization(Dictionary<string, object> setting)
        {
            // Ignores setting and single-quotes both parts; for Value 5 the result is ['<formatted
            // time>','5'].
            return string.Format("['{0}','{1}']", Time.ToString(TimeFormat), Value);
        }

    }
}
