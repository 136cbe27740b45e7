// Stand-in for the embedded browser, a Windows-only renderer that is not rebuilt here: it keeps
// GlobalObject and the address it is asked to load, and draws that address as text.
using System.Drawing;
using System.Windows.Forms;

namespace iMESChart
{
    public class MBrowser : Control
    {
        /// <summary>
        /// The object whose [JsCallFunction] methods the page calls by name.
        /// </summary>
        public object GlobalObject { get; set; }

        public string Url { get; private set; } = "";

        public void LoadUrl(string url)
        {
            this.Url = url;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, this.Url, this.Font, this.ClientRectangle, Color.Black, TextFormatFlags.WordBreak);
        }
    }
}
