/*
 * Holds a satellite's identity and catalogue data, set once by the constructor and read-only
 * afterwards. SatelliteManager builds one from a TB_SatInfo row or writes one back to that table,
 * and SatID is the key in the cache and in every display dictionary.
 */
using System;
using BackgroundControl.Workflow;

namespace BackgroundControl.SatTrack.Entities
{
    /// <summary>
    /// 卫星的基本信息
    /// </summary>
    public class satInfo
    {
        public satInfo(string satID, string name, double weight, string nation, DateTime launchDate, DateTime createTime, satEnum type)
        {
            SatID = satID;
            Name = name;
            Weight = weight;
            Nation = nation;
            LaunchDate = launchDate;
            CreateTime = createTime;
            Type = type;
        }

        public string SatID { get; }
        public string Name { get; }
        public double Weight { get; }
        public string Nation { get; }
        public DateTime LaunchDate { get; }
        /// <summary>
        /// AddSatFromDB fills this with the local time of loading, not with a value read from the
        /// table.
        /// </summary>
        public DateTime CreateTime { get; }
        public satEnum Type { get; }
    }
}
