/*
 * Writes a grid's four distances from the container's edges; a side at its default -1, or at any
 * negative value, is left out of the option.
 */
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Drawing grid of a cartesian coordinate system; -1 marks a side as unset.
    /// </summary>
    public class Grid : ISerialization
    {
        /// <summary>
        /// Through Common.boundary, 0.1 becomes '10%' and 1 becomes '100%', while 60 is written as
        /// 60 pixels; 0 gives '0%'.
        /// </summary>
        [Description("grid 组件离容器左侧的距离，0~1 为百分比")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "left")]
        public double Left { get; set; } = -1;
        [Description("grid 组件离容器上侧的距离，0~1 为百分比")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "top")]
        public double Top { get; set; } = -1;
        [Description("grid 组件离容器右侧的距离，0~1 为百分比")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "right")]
        public double Right { get; set; } = -1;
        [Description("grid 组件离容器下侧的距离，0~1 为百分比")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "bottom")]
        public double Bottom { get; set; } = -1;
    }
}
