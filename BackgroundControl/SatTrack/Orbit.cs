/*
 * Parses epoch and mean elements once from fixed TLE columns in the constructor. GetSubPoint
 * advances the mean anomaly from the epoch, solves Kepler's equation, and rotates the orbit-plane
 * direction into an equatorial unit vector. It then subtracts Greenwich mean sidereal time to get
 * longitude. GetGroundTrack samples GetSubPoint evenly over one Period. There is no drag or
 * perturbation term, so accuracy falls as the time moves away from the epoch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace BackgroundControl.SatTrack
{
    /// <summary>
    /// 由TLE两行根数得到的轨道：按平根数和历元做二体运动（开普勒方程），地球按恒星时转动。
    /// 点的X为经度，Y为纬度，单位为度。
    /// </summary>
    public class Orbit
    {
        public Orbit(string line1, string line2)
        {
            Line1 = line1;
            Line2 = line2;
            // Two-digit epoch year: 00–56 map to the 2000s and 57–99 to the 1900s, so "24" gives
            // 2024 and "98" gives 1998.
            int year = int.Parse(line1.Substring(18, 2));
            // The day of year is fractional and 1-based, hence the −1. For example, 032.50000000
            // gives 1 January plus 31.5 days, which is 1 February at 12:00 UTC.
            Epoch = new DateTime(year < 57 ? 2000 + year : 1900 + year, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddDays(Number(line1, 20, 12) - 1);
            Inclination = Number(line2, 8, 8);
            RightAscension = Number(line2, 17, 8);
            // The TLE leaves the decimal point implied, so the field "0001234" becomes 0.0001234.
            Eccentricity = double.Parse("0." + line2.Substring(26, 7).Trim(), CultureInfo.InvariantCulture);
            ArgumentOfPerigee = Number(line2, 34, 8);
            MeanAnomaly = Number(line2, 43, 8);
            // Columns are 0-based. Mean motion is read from index 52 for 11 characters, in
            // revolutions per day.
            MeanMotion = Number(line2, 52, 11);
        }

        public string Line1 { get; }
        public string Line2 { get; }
        public DateTime Epoch { get; }
        public double Inclination { get; }
        public double RightAscension { get; }
        public double Eccentricity { get; }
        public double ArgumentOfPerigee { get; }
        public double MeanAnomaly { get; }
        /// <summary>圈/天</summary>
        public double MeanMotion { get; }

        /// <summary>周期，分钟</summary>
        public double Period { get { return 1440.0 / MeanMotion; } }

        /// <summary>
        /// 某一时刻（UTC）的星下点
        /// </summary>
        public PointF GetSubPoint(DateTime time)
        {
            double days = (time - Epoch).TotalDays;
            // Mean anomaly grows by 360° per revolution and is never wrapped. For example, at 15
            // rev/day, 0.1 day after the epoch adds 540°; sine and cosine handle the excess.
            double m = Radians(MeanAnomaly + 360.0 * MeanMotion * days);
            double e = Eccentricity;
            double anomaly = m;
            // Newton's method on E − e·sin E = M, starting from E = M, with a fixed 20 steps and
            // no convergence test.
            for (int i = 0; i < 20; i++)
                anomaly -= (anomaly - e * Math.Sin(anomaly) - m) / (1 - e * Math.Cos(anomaly));
            // Half-angle form of the eccentric-to-true anomaly relation. Atan2 keeps the correct
            // quadrant over the whole revolution.
            double trueAnomaly = 2 * Math.Atan2(Math.Sqrt(1 + e) * Math.Sin(anomaly / 2), Math.Sqrt(1 - e) * Math.Cos(anomaly / 2));
            double u = Radians(ArgumentOfPerigee) + trueAnomaly;
            double node = Radians(RightAscension);
            double inclination = Radians(Inclination);
            // Only the direction of the satellite is needed for the sub-point, so the orbit radius
            // is never computed. The vector has unit length.
            double x = Math.Cos(node) * Math.Cos(u) - Math.Sin(node) * Math.Sin(u) * Math.Cos(inclination);
            double y = Math.Sin(node) * Math.Cos(u) + Math.Cos(node) * Math.Sin(u) * Math.Cos(inclination);
            // z = sin u · sin i, so the latitude from Asin(z) never exceeds the inclination in
            // size.
            double z = Math.Sin(u) * Math.Sin(inclination);
            // 格林尼治平恒星时（度），J2000起算
            double julianDate = time.ToOADate() + 2415018.5;
            // The result is in degrees and grows without bound, by about 361° per day since J2000.
            // The wrap on the longitude below reduces it.
            double siderealTime = 280.46061837 + 360.98564736629 * (julianDate - 2451545.0);
            double longitude = Math.Atan2(y, x) * 180 / Math.PI - siderealTime;
            // Wraps the longitude into [−180, 180). For example, −200 gives (−20 % 360 + 360) %
            // 360 − 180 = 160.
            longitude = ((longitude + 180) % 360 + 360) % 360 - 180;
            return new PointF((float)longitude, (float)(Math.Asin(z) * 180 / Math.PI));
        }

        /// <summary>
        /// 从某一时刻起一个周期的星下点轨迹，count段
        /// </summary>
        public List<PointF> GetGroundTrack(DateTime start, int count)
        {
            List<PointF> track = new List<PointF>();
            // The loop is inclusive, so it gives count + 1 points from start to start + Period.
            // For example, count 200 gives 201 points. Count must be at least 1, because 0 makes
            // the step 0/0.
            for (int i = 0; i <= count; i++)
                track.Add(GetSubPoint(start.AddMinutes(Period * i / count)));
            return track;
        }

        static double Number(string line, int start, int length)
        {
            // The invariant culture keeps '.' as the decimal separator whatever the machine's
            // locale.
            return double.Parse(line.Substring(start, length), CultureInfo.InvariantCulture);
        }

        static double Radians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
