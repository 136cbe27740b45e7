namespace iMESChart
{
    /// <summary>
    /// How a property is written as JavaScript text; each member says which value leaves it out.
    /// </summary>
    public enum SerializationType
    {
        /// <summary>bool?: true or false; null is left out.</summary>
        isBool_Nul,
        /// <summary>The member name quoted, e.g. 'effectScatter'; notuse is left out.</summary>
        isEnum,
        /// <summary>A quoted, escaped string; an empty string is left out.</summary>
        isString,
        /// <summary>A number in the invariant culture; int.MinValue, also as double, is left out.</summary>
        isNumber,
        /// <summary>A number in the invariant culture; a negative value is left out.</summary>
        isNumber_Positive,
        /// <summary>0..1 is a share of the container ('50%'), above 1 pixels; a negative value is left out.</summary>
        boundary,
        /// <summary>An angle in degrees; a value outside -360..360 (int.MinValue) is left out.</summary>
        angle_360,
        /// <summary>SizeF as [width,height]; Empty or null is left out.</summary>
        isSizeF,
        /// <summary>Point as [x,y]; Empty is left out.</summary>
        isPoint,
        /// <summary>PointF as [x,y], always written: it is the data value itself.</summary>
        isPointF_Value,
        /// <summary>[...] of the items, an ISerialization through its own Serialization(setting); an empty list is left out.</summary>
        isList,
        /// <summary>A nested object built from the value's Structured(setting); one that writes nothing is left out.</summary>
        isStructuredObject,
        /// <summary>As isStructuredObject, with show:true put first unless the object writes show itself.</summary>
        isStructuredObject_UseShow,
        /// <summary>The text of the value's own Serialization(setting); empty text or {} is left out.</summary>
        isSerializationObject,
    }
}
