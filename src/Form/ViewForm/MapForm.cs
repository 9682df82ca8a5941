/*
 * A window filled with a single map control, placed at screen position (0, 95) with a 600×330
 * client area, left of GlobeForm. GetMapControl returns that same instance on every call, the type
 * PublicWorkSpace.Initlize takes.
 */
namespace SatelliteVisualization.Form.ViewForm
{
    /// <summary>
    /// 二维视图：地图控件
    /// </summary>
    public class MapForm : DevExpress.XtraEditors.XtraForm
    {
        private ESRI.ArcGIS.Controls.AxMapControl axMapControl;

        public MapForm()
        {
            this.axMapControl = new ESRI.ArcGIS.Controls.AxMapControl();
            this.axMapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.axMapControl);
            // Manual start position is required, or Windows ignores the Location set next.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(0, 95);
            this.ClientSize = new System.Drawing.Size(600, 330);
            this.Text = "二维视图";
        }

        public ESRI.ArcGIS.Controls.AxMapControl GetMapControl()
        {
            return axMapControl;
        }
    }
}
