/*
 * Static state shared across BackgroundControl. DatabaseManager exists from type initialisation,
 * but the two view controls, the cache and the three managers stay null until Initlize runs.
 * Initlize must therefore be called before any satellite is loaded, shown or removed.
 */
using BackgroundControl.Model;
using BackgroundControl.Satellite;
using ESRI.ArcGIS.Controls;
using FC.GEPluginCtrls;

namespace BackgroundControl.Workflow
{
    /// <summary>
    /// 全局工作空间：两个视图控件、数据库、数据缓存和各管理器
    /// </summary>
    public static class PublicWorkSpace
    {
        public static readonly DatabaseManager DatabaseManager = new DatabaseManager();
        public static AxMapControl mapControl;
        public static GEWebBrowser globeControl;
        public static DataCache dataCache;
        public static SatelliteManager satelliteManager;
        public static MapDisplayManager mapDisplayManager;
        public static GlobeDisplayManager globeDisplayManager;

        /// <summary>
        /// Both ref parameters are only read and never reassigned here.
        /// </summary>
        public static void Initlize(ref AxMapControl mapControl, ref GEWebBrowser globeControl)
        {
            PublicWorkSpace.mapControl = mapControl;
            PublicWorkSpace.globeControl = globeControl;
            // Each call creates a new empty cache and new managers, so anything loaded before is
            // no longer tracked.
            dataCache = new DataCache();
            mapDisplayManager = new MapDisplayManager();
            globeDisplayManager = new GlobeDisplayManager();
            satelliteManager = new SatelliteManager();
        }
    }
}
