/*
 * One effect-scatter point: an optional name, an x/y value in a PointF and per-item symbol
 * settings, each tagged for serialization. EffectScatterChart serializes every item with a null
 * setting.
 */
using System.ComponentModel;
using System.Drawing;

namespace iMESChart.Option
{
    public class EffectScatterData : ISerialization, ChartData
    {
        [Description("数据项名称。")]
        [DefaultValue("")]
        [SerializationAttribute(true, SerializationType.isString, "name")]
        public string Name { get; set; } = "";
        [Description("数据项值。")]
        [SerializationAttribute(true, SerializationType.isPointF_Value, "value")]
        public PointF Value { get; set; } = PointF.Empty;
        public EffectScatterData() { }
        public EffectScatterData(PointF p) : this()
        {
            this.Value = p;
        }
        /// <summary>
        /// Chains through the PointF constructor, so Value is assigned before Name.
        /// </summary>
        public EffectScatterData(string name, PointF p) : this(p)
        {
            this.Name = name;
        }

        [Description("单个数据标记的图形。")]
        [DefaultValue(Symbol.notuse)]
        [SerializationAttribute(true, SerializationType.isEnum, "symbol")]
        public Symbol Symbol { get; set; } = Symbol.notuse;
        /// <summary>
        /// Has no DefaultValue attribute and starts as SizeF.Empty.
        /// </summary>
        [Description("单个数据标记的大小，可以设置成诸如 10 这样单一的数字，也可以用数组分开表示宽和高，例如 [20, 10] 表示标记宽为20，高为10。")]
        [SerializationAttribute(true, SerializationType.isSizeF, "symbolSize")]
        public SizeF SymbolSize { get; set; } = SizeF.Empty;
        /// <summary>
        /// Defaults to int.MinValue cast to double, matching its DefaultValue.
        /// </summary>
        [Description("单个数据标记的旋转角度（而非弧度）。正值表示逆时针旋转。注意在 markLine 中当 symbol 为 'arrow' 时会忽略 symbolRotate 强制设置为切线的角度。")]
        [DefaultValue((double)int.MinValue)]
        [SerializationAttribute(true, SerializationType.isNumber, "symbolRotate")]
        public double SymbolRotate { get; set; } = int.MinValue;
        /// <summary>
        /// Carries no SerializationAttribute and starts null.
        /// </summary>
        public Custom.CustomeSerialization CustomeSerialization { get; set; } = null;
    }
}
