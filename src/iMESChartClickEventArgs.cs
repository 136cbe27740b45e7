using System;
using System.Collections.Generic;

namespace iMESChart
{
    public delegate void iMESChartClickHandler(object sender, iMESChartClickEventArgs e);

    /// <summary>
    /// The clicked chart item as the page sent it.
    /// </summary>
    public class iMESChartClickEventArgs : EventArgs
    {
        public Dictionary<string, object> Data { get; }

        public iMESChartClickEventArgs(Dictionary<string, object> data)
        {
            this.Data = data;
        }
    }
}
