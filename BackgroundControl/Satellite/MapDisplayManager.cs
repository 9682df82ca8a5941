/*
 * Map-view display manager whose graphics are map elements added to and removed from
 * PublicWorkSpace.mapControl. Each setter records the new visibility in the shared DataCache entry
 * before toggling the graphic. PublicWorkSpace.Initlize must have run first so that the control is
 * set.
 */
using System.Collections.Generic;
using System.Drawing;
using BackgroundControl.Workflow;
using ESRI.ArcGIS.Carto;

namespace BackgroundControl.Satellite
{
    /// <summary>
    /// 二维视图中卫星的标记和轨迹线
    /// </summary>
    public class MapDisplayManager : DisplayManager<IElement>
    {
        protected override IElement CreateGraphic(string name, IList<PointF> points)
        {
            // AddSat passes exactly one point for the current-position marker. Any other count,
            // such as the 201-point ground track, becomes a line.
            if (points.Count == 1)
                return new MarkerElement(name, points[0]);
            return new LineElement(name, points);
        }

        protected override void Show(IElement graphic) { PublicWorkSpace.mapControl.AddElement(graphic); }
        protected override void Hide(IElement graphic) { PublicWorkSpace.mapControl.DeleteElement(graphic); }

        public void SetSatVisible(string satID, bool visible)
        {
            PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isMapSatVisible = visible;
            SetVisible(satGraphics, satID, visible);
        }

        public void SetTrackLineVisible(string satID, bool visible)
        {
            // An unloaded ID throws KeyNotFoundException on this line, so neither the flag nor the
            // graphic changes.
            PublicWorkSpace.dataCache.SatDisplayModelCollection[satID].isMapTrackLineVisible = visible;
            SetVisible(trackLineGraphics, satID, visible);
        }
    }
}
