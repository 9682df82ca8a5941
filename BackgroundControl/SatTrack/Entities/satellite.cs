/*
 * Pairs a satInfo with an Orbit parsed from two TLE element lines, given either directly or found
 * in a text file. Both public constructors pass their lines to the private array constructor, so
 * the orbit is parsed the same way for both.
 */
using System;
using System.IO;
using System.Linq;

namespace BackgroundControl.SatTrack.Entities
{
    /// <summary>
    /// 一颗卫星：基本信息和由TLE两行根数得到的轨道
    /// </summary>
    public class satellite
    {
        /// <summary>
        /// 从TLE文件读取两行根数；文件不存在或没有根数行时抛出异常
        /// </summary>
        public satellite(satInfo info, string tlePath) : this(info, ReadElementLines(tlePath)) { }

        public satellite(satInfo info, string line1, string line2) : this(info, new[] { line1, line2 }) { }

        satellite(satInfo info, string[] lines)
        {
            Info = info;
            // Orbit reads fixed columns, so a line that is too short throws
            // ArgumentOutOfRangeException and a non-numeric field throws FormatException here.
            Orbit = new Orbit(lines[0], lines[1]);
        }

        public satInfo Info { get; }
        public Orbit Orbit { get; }

        static string[] ReadElementLines(string tlePath)
        {
            // Lines are trimmed first, so indented element lines still match. When a file holds
            // several element sets, the first line starting with "1 " and the first starting with
            // "2 " are the ones used.
            string[] lines = File.ReadAllLines(tlePath).Select(line => line.Trim()).ToArray();
            string line1 = lines.FirstOrDefault(line => line.StartsWith("1 "));
            string line2 = lines.FirstOrDefault(line => line.StartsWith("2 "));
            if (line1 == null || line2 == null)
                throw new FormatException("TLE文件中没有两行根数：" + tlePath);
            return new[] { line1, line2 };
        }
    }
}
