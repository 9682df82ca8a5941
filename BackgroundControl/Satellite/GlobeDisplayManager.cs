/*
 * Globe-view display manager whose graphics are GEFeature objects added to and removed from
 * PublicWorkSpace.globeControl. Each setter first records the new visibility in the shared
 * DataCache entry and then toggles the graphic. PublicWorkSpace.Initlize must have run first.
 */
using System.Collections.Generic;
using System.Drawing;
using BackgroundControl.Workflow;
using FC.GEPluginCtrls;

namespace BackgroundControl.Satellite
{
    /// <summary>
    /// 三维视图中卫星的地标和轨迹线
    /// </summary>
    public class GlobeDisplayManager : DisplayManager<GEFeature>
    {
        protected override GEFeature CreateGraphic(string name, IList<PointF> points) { return new GEFeature(name, points); }
        /// <summary>
        /// Calls go to the control assigned in PublicWorkSpace.Initlize; before that call the field
        /// is null.
        /// </summary>
        protected override void Show(GEFeature graphic) { PublicWorkSpace.globeControl.AddFeature(graphic); }
        protected override void Hide(GEFeature graphic) { PublicWorkSpace.globeControl.RemoveFeature(graphic); }

        public void SetSatVisible(string satID, bool visible)
        {
            // An ID missing from the cache throws KeyNotFoundException here, before the graphic is
            // touched.
            PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isGlobeSatVisible = visible;
            SetVisible(satGraphics, satID, visible);
        }

        public void SetTrackLineVisible(string satID, bool visible)
        {
            PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isGlobeTracklineVisible = visible;
            SetVisible(trackLineGraphics, satID, visible);
        }
    }
}
