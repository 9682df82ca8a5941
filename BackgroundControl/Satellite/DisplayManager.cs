/*
 * Keeps, for each satellite ID, a point graphic for the current position and a line graphic for
 * the ground track, both built by a subclass's CreateGraphic. The subclass's Show and Hide attach
 * and detach graphics in its own view. AddSat builds and shows both graphics, DeleteSat hides and
 * forgets them, and SetVisible lets the subclasses toggle one of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BackgroundControl.SatTrack.Entities;

namespace BackgroundControl.Satellite
{
    /// <summary>
    /// 一个视图中各卫星的标记和轨迹线（当前时刻的星下点和一个周期的星下点轨迹），以卫星ID为键。
    /// 隐藏时从视图中移走，显示时再交给视图。
    /// </summary>
    public abstract class DisplayManager<T>
    {
        protected readonly Dictionary<string, T> satGraphics = new Dictionary<string, T>();
        protected readonly Dictionary<string, T> trackLineGraphics = new Dictionary<string, T>();

        protected abstract T CreateGraphic(string name, IList<PointF> points);
        protected abstract void Show(T graphic);
        protected abstract void Hide(T graphic);

        public void AddSat(satellite sat)
        {
            DateTime now = DateTime.UtcNow;
            // Both graphics are computed once from the same instant, and this class never updates
            // them. An existing entry for the ID is replaced without being hidden; AddSatFromUI
            // avoids that by skipping cached IDs.
            satGraphics[sat.Info.SatID] = CreateGraphic(sat.Info.Name, new[] { sat.Orbit.GetSubPoint(now) });
            // A track of 200 segments has 201 points. On a 92.9-minute orbit that is one point
            // roughly every 28 seconds.
            trackLineGraphics[sat.Info.SatID] = CreateGraphic(sat.Info.Name, sat.Orbit.GetGroundTrack(now, 200));
            Show(trackLineGraphics[sat.Info.SatID]);
            Show(satGraphics[sat.Info.SatID]);
        }

        public void DeleteSat(string satID)
        {
            // An unknown ID throws KeyNotFoundException here, before anything is hidden or
            // removed.
            Hide(satGraphics[satID]);
            Hide(trackLineGraphics[satID]);
            satGraphics.Remove(satID);
            trackLineGraphics.Remove(satID);
        }

        protected void SetVisible(Dictionary<string, T> graphics, string satID, bool visible)
        {
            // Hiding first means that setting visible twice re-adds the graphic once instead of
            // adding a second copy.
            Hide(graphics[satID]);
            if (visible)
                Show(graphics[satID]);
        }
    }
}
