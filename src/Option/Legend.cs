/*
 * Each of the four properties defaults to a value that Common.Value leaves out, so an untouched
 * legend writes nothing. Setting Show to true alone is enough to write it, as the example does.
 */
using System.ComponentModel;

namespace iMESChart.Option
{
    /// <summary>
    /// Legend component; it lists the series names by itself, and is drawn once any value is set.
    /// </summary>
    public class Legend : ISerialization
    {
        [Description("是否显示图例")]
        [DefaultValue(null)]
        [SerializationAttribute(true, SerializationType.isBool_Nul, "show")]
        public bool? Show { get; set; } = null;
        [Description("图例列表的布局朝向")]
        [DefaultValue(Orient.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "orient")]
        public Orient Orient { get; set; } = Orient.notuse;
        /// <summary>
        /// The named positions are written quoted under left and top, so LeftType.center gives
        /// left:'center' and TopType.bottom gives top:'bottom'.
        /// </summary>
        [Description("图例组件离容器左侧的距离")]
        [DefaultValue(LeftType.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "left")]
        public LeftType LeftType { get; set; } = LeftType.notuse;
        [Description("图例组件离容器上侧的距离")]
        [DefaultValue(TopType.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "top")]
        public TopType TopType { get; set; } = TopType.notuse;
    }
}
