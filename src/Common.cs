using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace iMESChart
{
    /// <summary>
    /// Turns option objects into the text of an ECharts option, by their SerializationAttribute.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Each property with an enabled SerializationAttribute, as JavaScript text (or a nested
        /// dictionary) under its key; unset values are left out, and a later property with the same
        /// key replaces an earlier one.
        /// </summary>
        public static Dictionary<string, object> Property2Dictionary(PropertyInfo[] properties, object obj, Dictionary<string, object> setting)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (PropertyInfo property in properties)
            {
                SerializationAttribute attribute = property.GetCustomAttribute<SerializationAttribute>();
                if (attribute == null || !attribute.Enable) continue;
                object value = Value(property.GetValue(obj), attribute.Type, setting);
                if (value != null) dict[attribute.Key] = value;
            }
            return dict;
        }

        /// <summary>
        /// Appends the dictionary as key:value pairs, inside braces when brace is true.
        /// </summary>
        public static void Dictionary2JavaScriptString(Dictionary<string, object> dict, ref string text, bool brace)
        {
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, object> pair in dict)
            {
                string value = "";
                if (pair.Value is Dictionary<string, object> child)
                    Dictionary2JavaScriptString(child, ref value, true);
                else
                    value = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                pairs.Add(pair.Key + ":" + value);
            }
            text += brace ? "{" + string.Join(",", pairs) + "}" : string.Join(",", pairs);
        }

        /// <summary>
        /// 0..1 is a share of the container, e.g. 0.5 gives '50%'; above 1 it is pixels.
        /// </summary>
        public static string boundary(double value)
        {
            if (value <= 1) return "'" + (value * 100).ToString("0.####", CultureInfo.InvariantCulture) + "%'";
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Script that builds a series' data in the page from MESChart.DataSource[tableIndex]: it asks
        /// GetDataLength_LongData, then GetData_LongData page by page (setting["DataSourceDataCount"]
        /// rows each), and turns "x1,y1,x2,y2" into points.
        /// </summary>
        public static string BigDataJS(Dictionary<string, object> setting, int tableIndex, ChartType type)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "(function(){{var d=[],n=GetDataLength_LongData({0});for(var s=0;s<n;s+={1}){{var v=GetData_LongData({0},s,{1},'{2}');if(v=='null')break;v=v.split(',');for(var i=0;i+1<v.length;i+=2)d.push([+v[i],+v[i+1]]);}}return d;}})()",
                tableIndex, setting["DataSourceDataCount"], type);
        }

        /// <summary>
        /// The value as JavaScript text (a dictionary for a structured object), or null when unset.
        /// </summary>
        private static object Value(object value, SerializationType type, Dictionary<string, object> setting)
        {
            if (value == null) return null;
            switch (type)
            {
                case SerializationType.isBool_Nul:
                    return (bool)value ? "true" : "false";
                case SerializationType.isEnum:
                    return value.ToString() == "notuse" ? null : "'" + value + "'";
                case SerializationType.isString:
                    return (string)value == "" ? null : Scalar(value);
                case SerializationType.isNumber:
                    return Convert.ToDouble(value) == int.MinValue ? null : Scalar(value);
                case SerializationType.isNumber_Positive:
                    return Convert.ToDouble(value) < 0 ? null : Scalar(value);
                case SerializationType.boundary:
                    return Convert.ToDouble(value) < 0 ? null : boundary(Convert.ToDouble(value));
                case SerializationType.angle_360:
                    return Math.Abs(Convert.ToDouble(value)) > 360 ? null : Scalar(value);
                case SerializationType.isSizeF:
                    SizeF size = (SizeF)value;
                    return size.IsEmpty ? null : Pair(size.Width, size.Height);
                case SerializationType.isPoint:
                    Point point = (Point)value;
                    return point.IsEmpty ? null : Pair(point.X, point.Y);
                case SerializationType.isPointF_Value:
                    PointF pointF = (PointF)value;
                    return Pair(pointF.X, pointF.Y);
                case SerializationType.isList:
                    List<string> items = ((IEnumerable)value).Cast<object>()
                        .Select(item => item is ISerialization serialization ? serialization.Serialization(setting) : Scalar(item)).ToList();
                    return items.Count == 0 ? null : "[" + string.Join(",", items) + "]";
                case SerializationType.isStructuredObject:
                case SerializationType.isStructuredObject_UseShow:
                    Dictionary<string, object> props = ((ISerialization)value).Structured(setting);
                    if (props.Count == 0) return null;
                    if (type == SerializationType.isStructuredObject_UseShow && !props.ContainsKey("show"))
                    {
                        Dictionary<string, object> shown = new Dictionary<string, object> { ["show"] = "true" };
                        foreach (KeyValuePair<string, object> pair in props) shown[pair.Key] = pair.Value;
                        props = shown;
                    }
                    return props;
                case SerializationType.isSerializationObject:
                    string text = ((ISerialization)value).Serialization(setting);
                    return text == "" || text == "{}" ? null : text;
            }
            return null;
        }

        private static string Scalar(object value)
        {
            return value is string text ? JsonConvert.ToString(text, '\'') : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Pair(object first, object second)
        {
            return "[" + Scalar(first) + "," + Scalar(second) + "]";
        }
    }
}
