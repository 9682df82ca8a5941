/*
 * A window filled with a single globe browser control, placed at screen position (610, 95) with a
 * 380×330 client area, just right of MapForm's 600-wide area that starts at x 0. GetGlobeControl
 * returns that same instance on every call, the type PublicWorkSpace.Initlize takes.
 */
namespace SatelliteVisualization.Form.ViewForm
{
    /// <summary>
    /// 三维视图：地球控件
    /// </summary>
    public class GlobeForm : DevExpress.XtraEditors.XtraForm
    {
        private FC.GEPluginCtrls.GEWebBrowser geWebBrowser;

        public GlobeForm()
        {
            this.geWebBrowser = new FC.GEPluginCtrls.GEWebBrowser();
            this.geWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.geWebBrowser);
            // Manual start position is required, or Windows ignores the Location set next.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(610, 95);
            this.ClientSize = new System.Drawing.Size(380, 330);
            this.Text = "三维视图";
        }

        public FC.GEPluginCtrls.GEWebBrowser GetGlobeControl()
        {
            return geWebBrowser;
        }
    }
}
