/*
 * Holds the settings for one data-zoom component as plain properties, each carrying a
 * SerializationAttribute that names its output key and value kind. Nothing here computes anything;
 * the shared ISerialization machinery reads these attributes to emit the component. Enum fields
 * default to their notuse member and distances to -1, matching their DefaultValue attributes, and
 * the two axis-index lists start empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace iMESChart.Option
{
    public class DataZoom : ISerialization
    {
        /// <summary>
        /// The backing field stays null until set, so the flag can hold three states: true, false
        /// or null.
        /// </summary>
        private bool? _Disabled = null;
        [Description("是否停止组件的功能。")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "disabled")]
        public bool? Disabled
        {
            get => _Disabled;
            set => _Disabled = value;
        }
        [Description("")]
        [DefaultValue(DataZoomType.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "type")]
        public DataZoomType Type { get; set; } = DataZoomType.notuse;
        /// <summary>
        /// List of axis indices, where uint keeps entries non-negative; the designer serializes its
        /// contents, and it is edited through the standard collection editor.
        /// </summary>
        [Description("设置 dataZoom-inside 组件控制的 x轴（即xAxis，是直角坐标系中的概念，参见 grid）。不指定时，当 dataZoom - inside.orient 为 'horizontal'时，默认控制和 dataZoom 平行的第一个 xAxis。但是不建议使用默认值，建议显式指定。如果是 number 表示控制一个轴，如果是 Array 表示控制多个轴。")]
        [Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SerializationAttribute(true, SerializationType.isList, "xAxisIndex")]
        public List<uint> xAxisIndex { get; set; } = new List<uint>();
        [Description("设置 dataZoom-inside 组件控制的 y轴（即yAxis，是直角坐标系中的概念，参见 grid）。不指定时，当 dataZoom - inside.orient 为 'vertical'时，默认控制和 dataZoom 平行的第一个 yAxis。但是不建议使用默认值，建议显式指定。如果是 number 表示控制一个轴，如果是 Array 表示控制多个轴。")]
        [Editor(typeof(CollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [SerializationAttribute(true, SerializationType.isList, "yAxisIndex")]
        public List<uint> yAxisIndex { get; set; } = new List<uint>();
        [Description("布局方式是横还是竖。不仅是布局方式，对于直角坐标系而言，也决定了，缺省情况控制横向数轴还是纵向数轴。")]
        [DefaultValue(Orient.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "orient")]
        public Orient Orient { get; set; } = Orient.notuse;

        /// <summary>
        /// Shares the key 'left' with LeftType below, so both feed the same output field; keep them
        /// consistent when changing either.
        /// </summary>
        [Description("只有Type為slider需要設置，离容器左侧的距离,如果设定LeftType会以LeftType为主")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "left")]
        public double Left { get; set; } = -1;
        [Description("只有Type為slider需要設置，离容器左侧的距离")]
        [DefaultValue(LeftType.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "left")]
        public LeftType LeftType { get; set; } = LeftType.notuse;
        /// <summary>
        /// Same pairing as Left: this property and TopType both use the key 'top'.
        /// </summary>
        [Description("只有Type為slider需要設置，离容器上侧的距离,如果设定TopType会以TopType为主")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "top")]
        public double Top { get; set; } = -1;
        [Description("只有Type為slider需要設置，离容器左侧的距离")]
        [DefaultValue(TopType.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "top")]
        public TopType TopType { get; set; } = TopType.notuse;

        /// <summary>
        /// Right and Bottom have no enum companion, so only the numeric value is tagged for 'right'
        /// and 'bottom'.
        /// </summary>
        [Description("只有Type為slider需要設置，离容器右侧的距离")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "right")]
        public double Right { get; set; } = -1;
        [Description("只有Type為slider需要設置，离容器下侧的距离")]
        [DefaultValue(-1D)]
        [SerializationAttribute(true, SerializationType.boundary, "bottom")]
        public double Bottom { get; set; } = -1;

    }
}
