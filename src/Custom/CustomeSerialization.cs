using System.Collections.Generic;

namespace iMESChart.Custom
{
    /// <summary>
    /// Writes a data item's JavaScript text in place of its own serialization.
    /// </summary>
    public delegate string CustomeSerialization(ChartData data, Dictionary<string, object> setting);
}
