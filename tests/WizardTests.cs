/*
 * Exercises the main form's two add-satellite wizards end to end as xUnit facts. Each fact opens a
 * main form and sets up a script that fills in and clicks through a wizard. It then invokes the
 * form's menu click handler. Only after that call returns does it assert on the texts the script
 * captured, the tree under the "卫星" node, the shared PublicWorkSpace data cache and, for the
 * custom wizard, the map elements and the TB_SatInfo table. Listed reads the tree, and RunCustom
 * drives the custom wizard for two facts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BackgroundControl.Workflow;
using DevExpress.XtraEditors;
using SatelliteVisualization.Form.Wizard;
using Xunit;

namespace SatelliteVisualization.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Returns the texts of the direct children of the "卫星" node in the main form's tree, in
        /// display order, so facts can compare the listed satellites as one array.
        /// </summary>
        static string[] Listed(MainForm form)
        {
            return UI.Node(UI.Field<TreeView>(form, "satInfoTreeList"), "卫星").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void AddFromDatabaseListsTickedSatellitesOnce()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                // These are filled only inside the wizard script, so they stay null if the wizard
                // never appears, and the later asserts then fail.
                string details = null, summary = null, typeDetails = null;
                UI.WhenShown<AddSatFromDBWizzard>(wizard =>
                {
                    TreeView tree = UI.Field<TreeView>(wizard, "selectTreeList");
                    Assert.Equal(new[] { "通信卫星", "导航卫星", "气象卫星", "遥感卫星", "科学卫星", "空间站" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    tree.SelectedNode = UI.Node(tree, "科学卫星");
                    // This is read after a type node is selected and before anything is ticked, so
                    // it holds that type's details rather than a satellite's.
                    typeDetails = UI.Field<MemoEdit>(wizard, "infoMemoEdit").Text;
                    UI.Tick(tree, UI.Node(tree, "NOAA 19"), true);
                    UI.Tick(tree, UI.Node(tree, "HST"), true);
                    details = UI.Field<MemoEdit>(wizard, "infoMemoEdit").Text;
                    UI.Click(wizard, "下一步");
                    summary = UI.Field<MemoEdit>(wizard, "checkMemoEdit").Text;
                    UI.Click(wizard, "完成");
                });
                UI.Call(form, "addFromDBBarButtonItem_ItemClick", null, null);
                Assert.Contains("卫星名称：HST", details);
                // A type lists its own satellites only.
                Assert.Contains("HST", typeDetails);
                Assert.DoesNotContain("NOAA 19", typeDetails);
                Assert.Contains("加载下列2个卫星", summary);
                // The listing order matches the ticking order, NOAA 19 then HST.
                Assert.Equal(new[] { "NOAA 19", "HST" }, Listed(form));
                Assert.True(UI.Node(UI.Field<TreeView>(form, "satInfoTreeList"), "HST").Checked);
                Assert.Equal(new[] { "00033591", "00020580" }, PublicWorkSpace.dataCache.SatDisplayModelCollection.Keys);

                // Adding one again leaves it listed once, with no error.
                UI.AddFromDB(form, "HST", "LANDSAT 8");
                // HST keeps its earlier position and only LANDSAT 8 is appended, so the tree and
                // the cache both grow from 2 to 3 entries.
                Assert.Equal(new[] { "NOAA 19", "HST", "LANDSAT 8" }, Listed(form));
                Assert.Equal(3, PublicWorkSpace.dataCache.SatDisplayModelCollection.Count);
            }
        }

        [Fact]
        public void FilteredMatchesAreSelectedOnceAndCancelAddsNothing()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                List<string> selected = null;
                UI.WhenShown<AddSatFromDBWizzard>(wizard =>
                {
                    TreeView tree = UI.Field<TreeView>(wizard, "selectTreeList");
                    ComboBoxEdit zone = UI.Field<ComboBoxEdit>(wizard, "searchZoneComboBoxEdit");
                    Assert.Equal("卫星名称", zone.Properties.Items[1]);
                    // Index 1 is the name zone, so the text "SAT" filters on satellite names, and
                    // only matching satellites remain under their type nodes.
                    zone.SelectedIndex = 1;
                    UI.Field<TextEdit>(wizard, "searchContentTextEdit").Text = "SAT";
                    Assert.Equal(new[] { "INTELSAT 901 (IS-901)", "LANDSAT 8" }, tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
                    UI.Tick(tree, UI.Node(tree, "LANDSAT 8"), true);
                    UI.Field<TextEdit>(wizard, "searchContentTextEdit").Text = "";
                    // Clearing the search text rebuilds all six type nodes.
                    Assert.Equal(6, tree.Nodes.Count);
                    // The rebuilt list shows the selected satellite ticked.
                    Assert.True(UI.Node(tree, "LANDSAT 8").Checked);
                    UI.Tick(tree, UI.Node(tree, "遥感卫星"), true);
                    // The selection is copied before cancelling. After ticking both LANDSAT 8 and
                    // the 遥感卫星 node, it must hold exactly one ID.
                    selected = new List<string>(UI.Field<List<string>>(wizard, "satIDList"));
                    UI.Click(wizard, "取消");
                });
                UI.Call(form, "addFromDBBarButtonItem_ItemClick", null, null);
                Assert.Equal(new[] { "00039084" }, selected);
                // Cancelling adds nothing to the main tree or the data cache, even though a
                // selection was made.
                Assert.Empty(Listed(form));
                Assert.Empty(PublicWorkSpace.dataCache.SatDisplayModelCollection);
            }
        }

        /// <summary>
        /// Fills the custom-satellite wizard with the given ID, name and TLE path, plus a fixed
        /// nation, a non-numeric weight, type index 3 and saving to the database ticked. It clicks
        /// through to Finish, passes back the completion text through summary and returns the
        /// wizard so callers can check HasError.
        /// </summary>
        static AddSatFromUIWizard RunCustom(MainForm form, string satID, string name, string tlePath, out string summary)
        {
            AddSatFromUIWizard shown = null;
            string text = null;
            UI.WhenShown<AddSatFromUIWizard>(wizard =>
            {
                shown = wizard;
                UI.Field<TextEdit>(wizard, "satIDText").Text = satID;
                UI.Field<TextEdit>(wizard, "satNameText").Text = name;
                UI.Field<TextEdit>(wizard, "satNationText").Text = "中国";
                // This weight is not a number. The success fact checks that it is reported as a
                // format error yet still saved, as 0.
                UI.Field<TextEdit>(wizard, "satWeightText").Text = "重";
                UI.Field<TextEdit>(wizard, "tlePathText").Text = tlePath;
                UI.Field<ComboBoxEdit>(wizard, "satTypeComboBox").SelectedIndex = 3;
                UI.Field<CheckEdit>(wizard, "addIntoDBCheckEdit").Checked = true;
                UI.Click(wizard, "下一步");
                text = UI.Field<MemoEdit>(wizard, "completionText").Text;
                UI.Click(wizard, "完成");
            });
            UI.Call(form, "addFromUIBarButtonItem_ItemClick", null, null);
            summary = text;
            return shown;
        }

        [Fact]
        public void CustomSatelliteIsListedShownAndSaved()
        {
            using (MainForm form = UI.OpenMainForm())
            {
                string summary;
                RunCustom(form, "12340001", "自定义卫星", BackEndTests.WriteTle("MY SAT", BackEndTests.Line1, BackEndTests.Line2), out summary);
                Assert.Contains("卫星类型：遥感卫星", summary);
                Assert.Contains("卫星重量：输入格式错误或为空值", summary);
                Assert.EndsWith("创建成功！", summary);
                Assert.Equal(new[] { "自定义卫星" }, Listed(form));
                Assert.Equal(2, PublicWorkSpace.mapControl.Elements.Count);
                Assert.Equal("12340001", PublicWorkSpace.dataCache.SatDisplayModelCollection.Keys.Single());
                // Type index 3 is stored as "3", the invalid weight as "0" and the name unchanged.
                Assert.Equal(new[] { "自定义卫星", "3", "0" }, PublicWorkSpace.DatabaseManager.Quary("Select SatName, SatType, SatWeight From TB_SatInfo Where SatID='12340001'").Rows[0].ItemArray.Select(System.Convert.ToString));
            }
        }

        [Fact]
        public void CustomWizardErrorsAddAndSaveNothing()
        {
            // One valid TLE file is shared by the first two cases, so each of them fails only on
            // its ID or name.
            string good = BackEndTests.WriteTle(BackEndTests.Line1, BackEndTests.Line2);
            // The cases are an empty name, a nine-digit ID, and a TLE file written from the single
            // line "no elements". Each must set HasError and show its own message.
            var cases = new[]
            {
                new { ID = "12340002", Name = "", Tle = good, Message = "卫星名称：空（必填）" },
                new { ID = "123456789", Name = "坏ID", Tle = good, Message = "卫星ID：格式不符" },
                new { ID = "12340003", Name = "无根数", Tle = BackEndTests.WriteTle("no elements"), Message = "创建失败！" },
            };
            // All cases share one form, so each emptiness check also shows that the earlier failed
            // cases left nothing behind.
            using (MainForm form = UI.OpenMainForm())
            {
                foreach (var c in cases)
                {
                    string summary;
                    Assert.True(RunCustom(form, c.ID, c.Name, c.Tle, out summary).HasError);
                    Assert.Contains(c.Message, summary);
                    Assert.DoesNotContain("创建成功！", summary);
                    Assert.Empty(Listed(form));
                    Assert.Empty(PublicWorkSpace.dataCache.SatDisplayModelCollection);
                    // The case ID is passed as a query parameter, so any row saved by a failed
                    // attempt would show up here.
                    Assert.Empty(PublicWorkSpace.DatabaseManager.Quary("Select * From TB_SatInfo Where SatID=?", c.ID).Rows);
                }
            }
        }
    }
}
