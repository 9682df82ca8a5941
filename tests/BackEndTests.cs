/*
 * Checks the back end without any form clicks: settings and translations read from the
 * configuration, queries on a database rebuilt from its script, orbit figures derived from one
 * two-line element set, satellites built from a TLE file, and the satellite manager keeping the
 * display cache, map elements and globe features in step. Line1 and Line2 are that one element
 * set, shared by the tests and helpers. WriteTle puts lines into a fresh temporary file, and
 * NewSat builds a satellite from the two constants. The assembly disables parallel tests, and
 * these tests share the PublicWorkSpace statics and the database file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using BackgroundControl.SatTrack;
using BackgroundControl.SatTrack.Entities;
using BackgroundControl.Workflow;
using ESRI.ArcGIS.Carto;
using FC.GEPluginCtrls;
using Xunit;

namespace SatelliteVisualization.Tests
{
    public class BackEndTests
    {
        public const string Line1 = "1 25544U 98067A   26340.51234567  .00012854  00000-0  22869-3 0  9998";
        public const string Line2 = "2 25544  51.6393 212.5311 0005148  63.8812 296.2843 15.49870221490129";

        public static string WriteTle(params string[] lines)
        {
            // A GUID name gives each call a file of its own, so two tests never write to the same
            // file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tle");
            File.WriteAllLines(path, lines);
            return path;
        }

        public static satellite NewSat(string satID, string name)
        {
            // AddSatIntoDBSavesInfoAndElements reads Science back as "4" and the launch date as
            // "2020-01-02". DateTime.Now is not among the eight columns it checks.
            return new satellite(new satInfo(satID, name, 100, "中国", new DateTime(2020, 1, 2), DateTime.Now, satEnum.Science), Line1, Line2);
        }

        [Fact]
        public void SettingsAndTranslationsAreReadInFileOrder()
        {
            DataTable table = PublicWorkSpace.DatabaseManager.Quary("Select * From TB_SatInfo");
            int infoStart = int.Parse(constPool.GetSettingValue("Database", "InfoStart"));
            // InfoEnd is exclusive: Range(InfoStart, InfoEnd - InfoStart) takes columns InfoStart
            // to InfoEnd - 1. With 2 and 7, for example, it compares the captions of columns 2 to
            // 6.
            int infoEnd = int.Parse(constPool.GetSettingValue("Database", "InfoEnd"));
            // [SatInfo] lists the info columns in the table's order from InfoStart.
            Assert.Equal(Enumerable.Range(infoStart, infoEnd - infoStart).Select(i => table.Columns[i].Caption), constPool.GetTranslation("SatInfo").Keys);
            Assert.Equal("卫星名称", constPool.GetTranslation("SatInfo")["SatName"]);
            Assert.Equal(Enum.GetNames(typeof(satEnum)), constPool.GetTranslation("SatType").Keys);
            // A key missing from a section gives null, not an exception.
            Assert.Null(constPool.GetSettingValue("Database", "NoSuchKey"));
        }

        [Fact]
        public void QuaryRunsOnTheDatabaseCreatedFromTheScript()
        {
            // Deleting the database file first makes Quary work on a database built again from the
            // script, so the rows checked below come from that script.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, constPool.GetSettingValue("Database", "DBFile")));
            DataTable table = PublicWorkSpace.DatabaseManager.Quary("Select SatName, SatType From TB_SatInfo Where SatID='00025544'");
            Assert.Equal("ISS (ZARYA)", table.Rows[0][0]);
            // The type column comes back as a long. Equal compares boxed values together with
            // their types, so the enum is cast to long rather than left as an int.
            Assert.Equal((long)satEnum.SpaceStation, table.Rows[0][1]);
            // Sorted by TypeID, TB_SatType lists the type names in the enum's own order.
            Assert.Equal(Enum.GetNames(typeof(satEnum)), PublicWorkSpace.DatabaseManager.Quary("Select TypeName From TB_SatType Order By TypeID").Rows.Cast<DataRow>().Select(r => r[0]));
            // The ? placeholder takes "HST" as a parameter, and exactly one row carries that name.
            Assert.Equal(1, PublicWorkSpace.DatabaseManager.Quary("Select SatID From TB_SatInfo Where SatName=?", "HST").Rows.Count);
        }

        [Fact]
        public void OrbitFollowsTheElements()
        {
            Orbit orbit = new Orbit(Line1, Line2);
            // The period in minutes is 1440 minutes a day divided by the mean motion: 1440 /
            // 15.49870221 ≈ 92.91.
            Assert.Equal(1440 / 15.49870221, orbit.Period, 6);
            Assert.Equal(new DateTime(2026, 12, 6, 12, 17, 46, DateTimeKind.Utc), orbit.Epoch, TimeSpan.FromSeconds(1));
            // The track starts a week after the epoch, with X as longitude and Y as latitude in
            // degrees. The test reads point 400, so the track holds at least 401 points.
            List<PointF> track = orbit.GetGroundTrack(new DateTime(2026, 12, 14, 0, 0, 0, DateTimeKind.Utc), 400);
            double highest = track.Max(p => Math.Abs(p.Y));
            // Latitude cannot exceed the inclination, 51.6393°. The lower bound of 51.0 requires
            // the sampled points to come close to that peak.
            Assert.InRange(highest, 51.0, 51.6393 + 1e-4);
            Assert.All(track, p => Assert.InRange(p.X, -180, 180));
            // After one period the satellite is back over the same latitude, the Earth turned by ~23°.
            Assert.Equal(track[0].Y, track[400].Y, 2);
            // Precision 0 rounds both sides to whole degrees, so the shift only has to round to
            // 23. In one period the Earth turns about 360 × 92.91 / 1436.07 ≈ 23.29°. Adding 360
            // before % 360 keeps a shift across ±180° positive.
            Assert.Equal(23.3, ((track[0].X - track[400].X) + 360) % 360, 0);
        }

        [Fact]
        public void SatelliteNeedsTheTwoElementLines()
        {
            satInfo info = new satInfo("12345678", "X", 0, "", DateTime.Today, DateTime.Now, satEnum.Science);
            // Built from a file, the satellite reads a name line and then the two element lines,
            // giving the same mean motion as the constants.
            Assert.Equal(15.49870221, new satellite(info, WriteTle("ISS (ZARYA)", Line1, Line2)).Orbit.MeanMotion, 8);
            // A file whose second line is not an element line is rejected with FormatException.
            Assert.Throws<FormatException>(() => new satellite(info, WriteTle("ISS (ZARYA)", "no elements")));
            // A path with no file behind it gives FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => new satellite(info, Path.Combine(Path.GetTempPath(), "missing.tle")));
        }

        [Fact]
        public void ManagerAddsShowsHidesAndDeletesOnMapAndGlobe()
        {
            using (UI.OpenMainForm())
            {
                var cache = PublicWorkSpace.dataCache.SatDisplayModelCollection;
                // 00025544 is ISS (ZARYA) and 00020580 is HST. Adding 00025544 again from the UI
                // leaves a single entry, and the keys keep the order in which they were added.
                PublicWorkSpace.satelliteManager.AddSatFromDB(new List<string> { "00025544", "00020580" });
                PublicWorkSpace.satelliteManager.AddSatFromUI(NewSat("00025544", "ISS again"));
                Assert.Equal(new[] { "00025544", "00020580" }, cache.Keys);
                Assert.True(cache["00025544"].isMapSatVisible && cache["00025544"].isGlobeTracklineVisible);
                Assert.Equal(2, PublicWorkSpace.mapControl.Elements.OfType<MarkerElement>().Count());
                // Lines of more than 100 points are the track lines, one per satellite. The globe
                // holds a placemark and a line for each satellite, hence two features named HST.
                Assert.Equal(2, PublicWorkSpace.mapControl.Elements.OfType<LineElement>().Count(l => l.Points.Count > 100));
                Assert.Equal(2, PublicWorkSpace.globeControl.Items.OfType<GEFeature>().Count(f => f.Name == "HST"));

                PublicWorkSpace.mapDisplayManager.SetSatVisible("00025544", false);
                PublicWorkSpace.mapDisplayManager.SetTrackLineVisible("00020580", false);
                PublicWorkSpace.globeDisplayManager.SetSatVisible("00020580", false);
                Assert.False(cache["00025544"].isMapSatVisible || cache["00020580"].isMapTrackLineVisible || cache["00020580"].isGlobeSatVisible);
                Assert.Equal(new[] { "HST" }, PublicWorkSpace.mapControl.Elements.OfType<MarkerElement>().Select(m => m.Name));
                Assert.Equal(new[] { "ISS (ZARYA)" }, PublicWorkSpace.mapControl.Elements.OfType<LineElement>().Select(m => m.Name));
                // Of the four globe features, only the hidden HST placemark is gone.
                Assert.Equal(3, PublicWorkSpace.globeControl.Items.Count);
                PublicWorkSpace.mapDisplayManager.SetSatVisible("00025544", true);
                // Showing an already shown marker a second time adds no second marker.
                PublicWorkSpace.mapDisplayManager.SetSatVisible("00025544", true);
                Assert.Equal(2, PublicWorkSpace.mapControl.Elements.OfType<MarkerElement>().Count());

                PublicWorkSpace.satelliteManager.DeleteSat("00025544");
                Assert.Equal(new[] { "00020580" }, cache.Keys);
                // The one map element left is the HST marker, since HST's track line was hidden
                // above.
                Assert.Single(PublicWorkSpace.mapControl.Elements);
                PublicWorkSpace.satelliteManager.DeleteAllSat();
                Assert.Empty(cache);
                Assert.Empty(PublicWorkSpace.mapControl.Elements);
                Assert.Empty(PublicWorkSpace.globeControl.Items);
            }
        }

        [Fact]
        public void AddSatIntoDBSavesInfoAndElements()
        {
            using (UI.OpenMainForm())
                PublicWorkSpace.satelliteManager.AddSatIntoDB(NewSat("87654321", "测试卫星"));
            DataRow row = PublicWorkSpace.DatabaseManager.Quary("Select * From TB_SatInfo Where SatID='87654321'").Rows[0];
            Assert.Equal(new[] { "87654321", "测试卫星", "中国", "2020-01-02", "4", "100", Line1, Line2 }, row.ItemArray.Select(Convert.ToString));
        }
    }
}
