/*
 * Ties the shared cache and both view managers in PublicWorkSpace together. AddSatFromDB turns
 * TB_SatInfo rows into satInfo and satellite objects and loads each through AddSatFromUI, which
 * registers the cache entry before either view draws. DeleteSat removes the graphics from both
 * views first and the cache entry last. AddSatIntoDB only writes a row and shows nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using BackgroundControl.Model;
using BackgroundControl.SatTrack.Entities;
using BackgroundControl.Workflow;

namespace BackgroundControl.Satellite
{
    /// <summary>
    /// 加载、移除卫星：数据缓存、二维视图和三维视图一起更新
    /// </summary>
    public class SatelliteManager
    {
        /// <summary>
        /// 按ID从TB_SatInfo读出卫星并加载
        /// </summary>
        public void AddSatFromDB(List<string> satIDs)
        {
            foreach (string satID in satIDs)
            {
                // Rows[0] throws IndexOutOfRangeException when no row has this ID. IDs earlier in
                // the list stay loaded.
                DataRow row = PublicWorkSpace.DatabaseManager.Quary("Select * From TB_SatInfo Where SatID=?", satID).Rows[0];
                // LaunchDate is parsed with the invariant culture, which reads the yyyy-MM-dd text
                // that AddSatIntoDB writes. SatType is cast to satEnum without a range check.
                satInfo info = new satInfo(satID, row["SatName"].ToString(), Convert.ToDouble(row["SatWeight"]), row["SatNation"].ToString(),
                    DateTime.Parse(row["LaunchDate"].ToString(), CultureInfo.InvariantCulture), DateTime.Now, (satEnum)Convert.ToInt32(row["SatType"]));
                AddSatFromUI(new satellite(info, row["TLELine1"].ToString(), row["TLELine2"].ToString()));
            }
        }

        /// <summary>
        /// 加载一颗卫星；已加载的ID不再加载
        /// </summary>
        public void AddSatFromUI(satellite sat)
        {
            // A duplicate ID returns silently, so the orbit loaded first stays displayed even if
            // the new one differs.
            if (PublicWorkSpace.dataCache.SatDisplayModelCollection.ContainsKey(sat.Info.SatID))
                return;
            // The cache entry is added before the views draw. If a manager throws, the entry is
            // already present.
            PublicWorkSpace.dataCache.SatDisplayModelCollection.Add(sat.Info.SatID, new SatDisplayModel());
            PublicWorkSpace.mapDisplayManager.AddSat(sat);
            PublicWorkSpace.globeDisplayManager.AddSat(sat);
        }

        /// <summary>
        /// 把卫星的信息和两行根数存入TB_SatInfo
        /// </summary>
        public void AddSatIntoDB(satellite sat)
        {
            satInfo info = sat.Info;
            // Only the date part of LaunchDate is stored; the time of day is dropped. Quary's
            // returned table is empty for an insert and is ignored.
            PublicWorkSpace.DatabaseManager.Quary("Insert Into TB_SatInfo (SatID, SatName, SatNation, LaunchDate, SatType, SatWeight, TLELine1, TLELine2) Values (?, ?, ?, ?, ?, ?, ?, ?)",
                info.SatID, info.Name, info.Nation, info.LaunchDate.ToString("yyyy-MM-dd"), (int)info.Type, info.Weight, sat.Orbit.Line1, sat.Orbit.Line2);
        }

        public void DeleteSat(string satID)
        {
            PublicWorkSpace.mapDisplayManager.DeleteSat(satID);
            PublicWorkSpace.globeDisplayManager.DeleteSat(satID);
            // The views are cleared before the cache. An unknown ID throws in the map manager, so
            // the cache is left unchanged.
            PublicWorkSpace.dataCache.SatDisplayModelCollection.Remove(satID);
        }

        public void DeleteAllSat()
        {
            // The keys are copied first because DeleteSat removes entries from this dictionary.
            // Enumerating it directly would throw InvalidOperationException.
            foreach (string satID in PublicWorkSpace.dataCache.SatDisplayModelCollection.Keys.ToList())
                DeleteSat(satID);
        }
    }
}
