/*
 * Holds a tooltip axis pointer's type and axis as enum properties, each tagged with a
 * serialization attribute that marks it as an enum under the name "type" or "axis".
 */
using System;
using System.ComponentModel;

namespace iMESChart.Option
{
    public class TooTipAxisPointer : ISerialization
    {
        [DefaultValue(AxisPointerType.notuse), Description("指示器类型"), SerializationAttribute(true, SerializationType.isEnum, "type")]
        public AxisPointerType Type { get { return this._Type; } set { this._Type = value; } }

        [DefaultValue(AxisPointerAxis.notuse), Description("指示器的坐标轴"), SerializationAttribute(true, SerializationType.isEnum, "axis")]
        public AxisPointerAxis Axis { get { return this._Axis; } set { this._Axis = value; } }

        /// <summary>
        /// Both fields start at notuse, matching each property's DefaultValue attribute, so a new
        /// instance reports both values as notuse until they are set.
        /// </summary>
        private AxisPointerType _Type = AxisPointerType.notuse;
        private AxisPointerAxis _Axis = AxisPointerAxis.notuse;
    }
}
