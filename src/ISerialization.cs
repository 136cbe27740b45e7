using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace iMESChart
{
    /// <summary>
    /// Base of every option object: by default its properties become a dictionary (Structured) and
    /// that dictionary becomes JavaScript object text (Serialization).
    /// </summary>
    public abstract class ISerialization
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PropertyInfo[] Properties
        {
            get { return this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance); }
        }

        public virtual Dictionary<string, object> Structured(Dictionary<string, object> setting)
        {
            return Common.Property2Dictionary(this.Properties, this, setting);
        }

        /// <summary>
        /// A data item's CustomeSerialization, when set, replaces this text.
        /// </summary>
        public virtual string Serialization(Dictionary<string, object> setting)
        {
            if (this is ChartData data && data.CustomeSerialization != null)
                return data.CustomeSerialization(data, setting);
            string keyandvalue = "";
            Common.Dictionary2JavaScriptString(this.Structured(setting), ref keyandvalue, true);
            return keyandvalue;
        }
    }
}
