/*
 * Borderless, screen-centred form that only hosts the progress panel its designer code builds and
 * lays out.
 */
using System.Windows.Forms;

namespace SatelliteVisualization.Form.ProgressForm
{
    public partial class ProgressPanelForm : DevExpress.XtraEditors.XtraForm
    {
        public ProgressPanelForm()
        {
            InitializeComponent();
        }
    }
}
