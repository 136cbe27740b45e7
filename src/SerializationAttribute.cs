using System;

namespace iMESChart
{
    /// <summary>
    /// Marks a property that Common.Property2Dictionary writes into the option text under Key, in
    /// the way Type names; a property without it, or with enable false, is not written.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SerializationAttribute : Attribute
    {
        public bool Enable { get; }
        public SerializationType Type { get; }
        public string Key { get; }

        public SerializationAttribute(bool enable, SerializationType type, string key)
        {
            this.Enable = enable;
            this.Type = type;
            this.Key = key;
        }
    }
}
