using System;

namespace iMESChart
{
    /// <summary>
    /// Marks a method of the browser's GlobalObject that the page's script may call by its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class JsCallFunctionAttribute : Attribute
    {
    }
}
