/*
 * Opens MainForm once and checks its starting state: the satellite tree has the roots 卫星 and
 * 三维视图图层 in that order, one map child window and one globe child window are open, and the date
 * editor shows today.
 */
using System;
using System.Linq;
using DevExpress.XtraTreeList;
using SatelliteVisualization.Form.ViewForm;
using Xunit;

namespace SatelliteVisualization.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormOpensWithTreeRootsViewsAndTime()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                TreeList tree = UI.Field<TreeList>(form, "satInfoTreeList");
                Assert.Equal(new[] { "卫星", "三维视图图层" }, tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n.GetValue(0).ToString()));
                Assert.Single(form.MdiChildren.OfType<MapForm>());
                Assert.Single(form.MdiChildren.OfType<GlobeForm>());
                Assert.Equal(DateTime.Today, UI.Field<DevExpress.XtraEditors.DateEdit>(form, "dateEdit").DateTime.Date);
            }
        }
    }
}
