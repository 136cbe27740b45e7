/*
 * Tick-label options over the inherited TextStyle_Ext settings, adding a visibility flag and a
 * label-to-axis margin, each tagged with its own serialization key.
 */
using System;
using System.ComponentModel;

namespace iMESChart.Option
{
    public class AxisLabel:TextStyle_Ext
    {
        private   bool? _Show = null;
        [Description("是否显示刻度标签")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "show")]
        public System.Nullable<bool> Show
        {
            get { return this._Show; }
            set { this._Show = value; }

        }
        /// <summary>
        /// Starts at 8, matching its DefaultValue attribute.
        /// </summary>
        private int _Margin = 8;
        [Description("刻度标签与轴线之间的距离。")]
        [DefaultValue(8)]
        [SerializationAttribute(true, SerializationType.isNumber_Positive, "margin")]
        public int Margin
        {
            get { return this._Margin; }
            set { this._Margin = value; }

        }
    }
}
