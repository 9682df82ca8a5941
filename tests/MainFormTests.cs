/*
 * Drives MainForm through the UI helpers on two satellites added from the database, HST (00020580)
 * and NOAA 19 (00033591). Each test checks that an action on the satellite tree reaches the tree,
 * the display cache, the map and the globe alike. Every test opens its own form, adds both
 * satellites through the wizard, then right-clicks a node to open its menu and clicks items by
 * caption path. Markers, TrackLines, Placemarks and GlobeLines read back by name what the map and
 * the globe now show.
 */
using System.Linq;
using System.Windows.Forms;
using BackgroundControl.Workflow;
using ESRI.ArcGIS.Carto;
using FC.GEPluginCtrls;
using Xunit;

namespace SatelliteVisualization.Tests
{
    /// <summary>Remove, remove all, ticks and the visibility menu, on satellites added from the database.</summary>
    public class MainFormTests
    {
        /// <summary>
        /// On the map, markers and track lines are told apart by element type.
        /// </summary>
        static string[] Markers() { return PublicWorkSpace.mapControl.Elements.OfType<MarkerElement>().Select(e => e.Name).ToArray(); }
        static string[] TrackLines() { return PublicWorkSpace.mapControl.Elements.OfType<LineElement>().Select(e => e.Name).ToArray(); }
        /// <summary>
        /// On the globe, a placemark has one coordinate and a track line has several, so the two
        /// are told apart by coordinate count.
        /// </summary>
        static string[] Placemarks() { return PublicWorkSpace.globeControl.Items.OfType<GEFeature>().Where(f => f.Coordinates.Count == 1).Select(f => f.Name).ToArray(); }
        static string[] GlobeLines() { return PublicWorkSpace.globeControl.Items.OfType<GEFeature>().Where(f => f.Coordinates.Count > 1).Select(f => f.Name).ToArray(); }

        [Fact]
        public void RemoveTakesOneSatelliteOffTreeMapGlobeAndCache()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                UI.AddFromDB(form, "HST", "NOAA 19");
                UI.RightClick(form, "HST");
                // On a satellite node, the remove-all item (移除所有) is disabled. MenuClick still
                // returns it, and PerformClick does nothing on a disabled item.
                Assert.False(UI.MenuClick(form, "移除所有").Enabled);
                // 移除 removes only the right-clicked satellite.
                UI.MenuClick(form, "移除");
                TreeView tree = UI.Field<TreeView>(form, "satInfoTreeList");
                Assert.Equal(new[] { "NOAA 19" }, UI.Node(tree, "卫星").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "00033591" }, PublicWorkSpace.dataCache.SatDisplayModelCollection.Keys);
                Assert.Equal(new[] { "NOAA 19" }, Markers());
                Assert.Equal(new[] { "NOAA 19" }, TrackLines());
                // NOAA 19 shows twice on the globe, once as its placemark and once as its track
                // line.
                Assert.Equal(new[] { "NOAA 19", "NOAA 19" }, PublicWorkSpace.globeControl.Items.OfType<GEFeature>().Select(f => f.Name));
            }
        }

        [Fact]
        public void RemoveAllEmptiesEverythingAndUnticksTheRoot()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                UI.AddFromDB(form, "HST", "NOAA 19");
                TreeNode root = UI.Node(UI.Field<TreeView>(form, "satInfoTreeList"), "卫星");
                // Adding satellites ticks the root.
                Assert.True(root.Checked);
                UI.RightClick(form, "卫星");
                // On the root, the single-remove item is disabled, the reverse of the satellite
                // node's menu.
                Assert.False(UI.MenuClick(form, "移除").Enabled);
                UI.MenuClick(form, "移除所有");
                Assert.Empty(root.Nodes);
                // Removing all satellites also unticks the root, which has no children left.
                Assert.False(root.Checked);
                Assert.Empty(PublicWorkSpace.dataCache.SatDisplayModelCollection);
                Assert.Empty(PublicWorkSpace.mapControl.Elements);
                Assert.Empty(PublicWorkSpace.globeControl.Items);
            }
        }

        [Fact]
        public void TicksShowAndHideMapMarkersAndTrackLines()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                UI.AddFromDB(form, "HST", "NOAA 19");
                TreeView tree = UI.Field<TreeView>(form, "satInfoTreeList");
                TreeNode root = UI.Node(tree, "卫星");
                // Tick raises the check event as a mouse click would. Unticking HST hides its
                // marker and its track line together, and the root stays ticked while NOAA 19 is
                // still ticked.
                UI.Tick(tree, UI.Node(tree, "HST"), false);
                Assert.Equal(new[] { "NOAA 19" }, Markers());
                Assert.Equal(new[] { "NOAA 19" }, TrackLines());
                Assert.True(root.Checked);
                UI.Tick(tree, UI.Node(tree, "NOAA 19"), false);
                Assert.Empty(PublicWorkSpace.mapControl.Elements);
                // With no child ticked, the root unticks as well.
                Assert.False(root.Checked);
                // Ticking the root ticks every child and shows both markers and both track lines.
                // Their order on the map is not asserted, hence OrderBy.
                UI.Tick(tree, root, true);
                Assert.Equal(new[] { "HST", "NOAA 19" }, Markers().OrderBy(n => n));
                Assert.Equal(new[] { "HST", "NOAA 19" }, TrackLines().OrderBy(n => n));
                Assert.True(root.Nodes.Cast<TreeNode>().All(n => n.Checked));
                // The globe is not touched by the ticks.
                Assert.Equal(4, PublicWorkSpace.globeControl.Items.Count);
            }
        }

        [Fact]
        public void MapMenuItemsFollowOnAllAndOnOne()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                UI.AddFromDB(form, "HST", "NOAA 19");
                UI.RightClick(form, "卫星");
                // The caption path is top item, then sub-item. Clicked on the root, the 2D entry
                // under track-line visibility hides every track line and leaves both markers.
                Assert.True(UI.MenuClick(form, "轨迹线可见性", "在二维视图可见").Checked);
                Assert.Empty(TrackLines());
                Assert.Equal(2, Markers().Length);
                UI.RightClick(form, "卫星");
                UI.MenuClick(form, "卫星可见性", "在二维视图可见");
                // Hiding all markers as well leaves the map empty and unticks the satellite nodes.
                Assert.Empty(PublicWorkSpace.mapControl.Elements);
                Assert.False(UI.Node(UI.Field<TreeView>(form, "satInfoTreeList"), "HST").Checked);

                UI.RightClick(form, "HST");
                Assert.False(UI.MenuClick(form, "卫星可见性", "在二维视图可见").Checked);
                // The same item on a single satellite shows only that satellite's marker and ticks
                // its node again.
                Assert.Equal(new[] { "HST" }, Markers());
                Assert.True(UI.Node(UI.Field<TreeView>(form, "satInfoTreeList"), "HST").Checked);
                UI.RightClick(form, "HST");
                UI.MenuClick(form, "轨迹线可见性", "在二维视图可见");
                Assert.Equal(new[] { "HST" }, TrackLines());
                // Showing HST's track line changes only HST's cache entry; NOAA 19 keeps its track
                // hidden.
                Assert.True(PublicWorkSpace.dataCache.SatDisplayModelCollection["00020580"].isMapTrackLineVisible);
                Assert.False(PublicWorkSpace.dataCache.SatDisplayModelCollection["00033591"].isMapTrackLineVisible);
                // Opening the menu on the root shows the state and changes none of it.
                UI.RightClick(form, "NOAA 19");
                UI.RightClick(form, "卫星");
                Assert.Equal(new[] { "HST" }, Markers());
                Assert.Equal(new[] { "HST" }, TrackLines());
            }
        }

        [Fact]
        public void GlobeMenuItemsFollowOnAllAndOnOne()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                UI.AddFromDB(form, "HST", "NOAA 19");
                UI.RightClick(form, "卫星");
                // The 3D entries act on the globe: hiding every satellite drops both placemarks
                // and leaves the two globe track lines.
                UI.MenuClick(form, "卫星可见性", "在三维视图可见");
                Assert.Empty(Placemarks());
                Assert.Equal(2, GlobeLines().Length);
                UI.RightClick(form, "卫星");
                UI.MenuClick(form, "轨迹线可见性", "在三维视图可见");
                Assert.Empty(PublicWorkSpace.globeControl.Items);
                // The map's two markers and two track lines stay as they were.
                Assert.Equal(4, PublicWorkSpace.mapControl.Elements.Count);

                UI.RightClick(form, "NOAA 19");
                Assert.False(UI.MenuClick(form, "卫星可见性", "在三维视图可见").Checked);
                // Opened on NOAA 19, the items bring back only its placemark and then its globe
                // track line, while HST stays hidden.
                Assert.Equal(new[] { "NOAA 19" }, Placemarks());
                UI.RightClick(form, "NOAA 19");
                UI.MenuClick(form, "轨迹线可见性", "在三维视图可见");
                Assert.Equal(new[] { "NOAA 19" }, GlobeLines());
                Assert.True(PublicWorkSpace.dataCache.SatDisplayModelCollection["00033591"].isGlobeTracklineVisible);
                Assert.False(PublicWorkSpace.dataCache.SatDisplayModelCollection["00020580"].isGlobeSatVisible);
            }
        }
    }
}
