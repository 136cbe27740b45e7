namespace iMESChart
{
    partial class MESChart
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser = new iMESChart.MBrowser();
            this.cmsRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSave = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRightMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            // 
            // cmsRightMenu
            // 
            this.cmsRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.cmsRightMenu.Name = "cmsRightMenu";
            this.cmsRightMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRightMenu_Opening);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MESChart
            // 
            this.Controls.Add(this.webBrowser);
            this.Name = "MESChart";
            this.Load += new System.EventHandler(this.MESChart_Load);
            this.SizeChanged += new System.EventHandler(this.MESChart_SizeChanged);
            this.cmsRightMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
