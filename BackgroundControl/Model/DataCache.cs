/*
 * Per loaded satellite ID, four flags record whether its marker and its ground-track line show on
 * the map view and on the globe view.
 */
using System.Collections.Generic;

namespace BackgroundControl.Model
{
    /// <summary>
    /// 一颗已加载卫星的显示状态
    /// </summary>
    public class SatDisplayModel
    {
        public bool isMapSatVisible = true;
        public bool isMapTrackLineVisible = true;
        public bool isGlobeSatVisible = true;
        public bool isGlobeTracklineVisible = true;
    }

    /// <summary>
    /// 已加载卫星的缓存，以卫星ID为键
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// Being in this dictionary is what counts as loaded: SatelliteManager.AddSatFromUI skips
        /// any ID already present, and DeleteSat removes the entry.
        /// </summary>
        public readonly Dictionary<string, SatDisplayModel> SatDisplayModelCollection = new Dictionary<string, SatDisplayModel>();
    }
}
