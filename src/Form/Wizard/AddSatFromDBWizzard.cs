/*
 * Lets the user pick satellites from the database in a two-page wizard and exposes their IDs
 * through SatIDList, with HasError telling the caller whether a selection was confirmed. Load
 * reads the translation tables and the column range, fills the search-field combo box and builds
 * the tree of satellites grouped by type. Typing a filter or changing the field rebuilds the tree
 * with only the matching names. Ticking nodes keeps satIDList in step with the ticks, and every
 * rebuild re-ticks nodes whose IDs are already in the list, so a selection survives filtering.
 * Moving to the second page lists the chosen names for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Data;

namespace SatelliteVisualization.Form.Wizard
{
    public partial class AddSatFromDBWizzard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// IDs of the ticked satellites; created in Load, so it is null until the form has loaded.
        /// </summary>
        List<string> satIDList = null;

        public List<string> SatIDList
        {
            get { return satIDList; }
        }

        /// <summary>
        /// infoTran maps column names to display captions and typeTran maps satEnum names to group
        /// captions; both are filled from the constant pool in Load.
        /// </summary>
        private Dictionary<string, string> infoTran = null;
        private Dictionary<string, string> typeTran = null;

        //卫星字段部分起始位置
        private int infoStart;
        //卫星字段部分结束位置+1
        private int infoEnd;

        /// <summary>
        /// Stays true unless Finish is pressed with at least one ID selected; Prev and Cancel set
        /// it back to true.
        /// </summary>
        private bool hasError;

        public bool HasError
        {
            get { return hasError; }
        }

        public AddSatFromDBWizzard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void AddSatFromDBWizzard_Load(object sender, EventArgs e)
        {
            wizardControl.NextText = "下一步";
            wizardControl.CancelText = "取消";
            wizardControl.FinishText = "完成";

            satIDList = new List<string>();

            this.infoTran = BackgroundControl.Workflow.constPool.GetTranslation("SatInfo");
            this.typeTran = BackgroundControl.Workflow.constPool.GetTranslation("SatType");

            // Starts as an error, so closing the window without Finish reports no usable
            // selection.
            hasError = true;

            // int.Parse throws if either setting is absent or not a number, which aborts Load
            // before the list is built.
            this.infoStart = int.Parse(BackgroundControl.Workflow.constPool.GetSettingValue("Database", "InfoStart"));
            this.infoEnd = int.Parse(BackgroundControl.Workflow.constPool.GetSettingValue("Database", "InfoEnd"));

            // Queried only for its column captions; none of its rows are read.
            DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select * From TB_SatInfo Where SatType=1");

            for (int i = this.infoStart; i < this.infoEnd; i++)
            {
                // Each column in [infoStart, infoEnd) becomes one combo entry through infoTran;
                // with InfoStart 2 and InfoEnd 5 the entries come from columns 2, 3 and 4.
                this.searchZoneComboBoxEdit.Properties.Items.Add(this.infoTran[temp.Columns[i].Caption]);
            }

            // Selects the first field so the filter handler always has a column position to look
            // up.
            this.searchZoneComboBoxEdit.SelectedIndex = 0;

            this.LoadSatList();
        }

        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            // Cancel discards the whole selection, so a caller reading SatIDList afterwards gets
            // an empty list.
            hasError = true;
            this.satIDList.Clear();
            this.Close();
        }

        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            // Finish with nothing ticked still closes the form but leaves hasError true.
            if (this.satIDList.Count > 0)
            {
                hasError = false;
            }
            this.Close();
        }

        private void wizardControl_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Going back marks the result as unconfirmed again; the ticked satellites themselves
            // are kept.
            hasError = true;
            return;
        }

        private void wizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Only the step from the selection page rebuilds the summary, with one name query per
            // selected ID, so it shows every tick made since the last visit.
            if (wizardControl.SelectedPageIndex == 0)
            {
                checkMemoEdit.Text = "将从数据库中加载下列" + this.satIDList.Count.ToString() + "个卫星：" + Environment.NewLine + Environment.NewLine;
                foreach (string sat in this.satIDList)
                {
                    DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select SatName From TB_SatInfo Where SatID='" + EscapeSql(sat) + "'");
                    checkMemoEdit.Text += temp.Rows[0][0].ToString() + Environment.NewLine;
                }
            }
        }

        #region 第一卫片相关函数
        private void selectTreeList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                //叶结点
                if (e.Node.Level != 0)
                {
                    //显示卫星详细信息
                    DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select * From TB_SatInfo Where SatName='" + EscapeSql(e.Node.GetValue(0).ToString()) + "'");
                    infoMemoEdit.Text = "";
                    for (int i = this.infoStart; i < this.infoEnd; i++)
                    {
                        // Each line pairs the translated caption of a column in [infoStart,
                        // infoEnd) with that column's value in the first matching row.
                        infoMemoEdit.Text += this.infoTran[temp.Columns[i].Caption] + "：" + temp.Rows[0][i].ToString() + Environment.NewLine;
                    }
                }
                else
                {
                    // typeTran is searched by value to turn the group's display text back into its
                    // key; if no caption matches, typeKey stays empty.
                    string typeKey = "";
                    foreach (var item in this.typeTran)
                    {
                        if (item.Value == e.Node.GetValue(0).ToString())
                        {
                            typeKey = item.Key;
                            break;
                        }
                    }
                    // Joins the two tables on the type ID so the group is resolved by its type
                    // name.
                    DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select SatName From TB_SatInfo,TB_SatType Where TypeName='" + EscapeSql(typeKey) + "' And TB_SatInfo.SatType=TB_SatType.TypeID");
                    string text = typeKey + "共" + temp.Rows.Count + "个：" + Environment.NewLine + Environment.NewLine;
                    for (int i = 0; i < temp.Rows.Count; i++)
                    {
                        text += temp.Rows[i][0].ToString() + Environment.NewLine;
                    }
                    infoMemoEdit.Text = text;
                }
            }
            catch
            {
                // Any failure blanks the panel instead of leaving details of a previously focused
                // node.
                infoMemoEdit.Text = "";
            }
        }

        private void searchContentTextEdit_TextChanged(object sender, EventArgs e)
        {
            string content = searchContentTextEdit.Text;
            if (content != "")
            {
                try
                {
                    // Picks the column name at the same position in infoTran's key order as the
                    // selected combo index; if no key is reached, infoName stays empty.
                    int j = 0;
                    string infoName = "";
                    foreach (var item in infoTran.Keys)
                    {
                        if (j == this.searchZoneComboBoxEdit.SelectedIndex)
                        {
                            infoName = item;
                            break;
                        }
                        j++;
                    }
                    // Substring match on the chosen column: a filter of abc matches any value
                    // containing abc.
                    DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select SatName From TB_SatInfo Where " + infoName + " Like '%" + EscapeSql(content) + "%'");
                    // When nothing matches, the tree is left as it was.
                    if (temp.Rows.Count != 0)
                    {
                        // Matches are listed under their type groups, so ticking one selects it.
                        List<string> names = new List<string>();
                        for (int i = 0; i < temp.Rows.Count; i++)
                        {
                            names.Add(temp.Rows[i][0].ToString());
                        }
                        this.LoadSatList(names);
                    }
                }
                catch
                {
                    // Any failure during lookup or query falls back to the unfiltered list.
                    this.LoadSatList();
                }
            }
            else
            {
                this.LoadSatList();
            }
        }

        private void selectTreeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                if (e.Node.Level != 0)
                {
                    if (e.Node.Checked)
                    {
                        // Ticking a satellite also ticks its group and focuses the satellite, so
                        // the details panel shows the one just added.
                        if (!e.Node.ParentNode.Checked) e.Node.ParentNode.Checked = true;
                        selectTreeList.SetFocusedNode(e.Node);
                        DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select SatID From TB_SatInfo Where SatName='" + EscapeSql(e.Node.GetValue(0).ToString()) + "'");
                        if (temp.Rows.Count != 0)
                        {
                            satIDList.Add(temp.Rows[0][0].ToString());
                        }
                    }
                    else
                    {
                        // The group is unticked only when none of its satellites remain ticked.
                        bool hasCheked = false;
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in e.Node.ParentNode.Nodes)
                        {
                            if (node.Checked)
                            {
                                hasCheked = true;
                                break;
                            }
                        }
                        if (!hasCheked) e.Node.ParentNode.Checked = false;

                        DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select SatID From TB_SatInfo Where SatName='" + EscapeSql(e.Node.GetValue(0).ToString()) + "'");
                        if (temp.Rows.Count != 0)
                        {
                            // List.Remove drops only the first occurrence of the ID.
                            satIDList.Remove(temp.Rows[0][0].ToString());
                        }
                    }
                }
                else
                {
                        // A group tick is pushed to its children; only children whose state
                        // differs are changed, so IDs already in the list are not added again and
                        // absent ones are not removed.
                        if (e.Node.Checked) selectTreeList.SetFocusedNode(e.Node);
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in e.Node.Nodes)
                        {
                            if (node.Checked != e.Node.Checked)
                            {
                                DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select SatID From TB_SatInfo Where SatName='" + EscapeSql(node.GetValue(0).ToString()) + "'");
                                if (e.Node.Checked)
                                {
                                    satIDList.Add(temp.Rows[0][0].ToString());
                                }
                                else
                                {
                                    satIDList.Remove(temp.Rows[0][0].ToString());
                                }
                                node.Checked = e.Node.Checked;
                            }
                        }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Builds one group node per satEnum value that has satellites. Types without rows are left
        /// out. The group text comes from typeTran, keyed by the enum name. Given names, only those
        /// satellites are listed. Satellites already selected are listed ticked, with their group.
        /// </summary>
        private void LoadSatList(List<string> names = null)
        {
            // The tree is rebuilt from scratch on each call; the selection lives in satIDList, not
            // in the nodes.
            selectTreeList.Nodes.Clear();
            foreach (BackgroundControl.Workflow.satEnum satType in Enum.GetValues(typeof(BackgroundControl.Workflow.satEnum)))
            {
                // One query per enum value, using the value's integer as the stored SatType.
                DataTable temp = BackgroundControl.Workflow.PublicWorkSpace.DatabaseManager.Quary("Select SatName, SatID From TB_SatInfo Where SatType=" + (int)satType);
                DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
                for (int i = 0; i < temp.Rows.Count; i++)
                {
                    if (names != null && !names.Contains(temp.Rows[i][0].ToString()))
                        continue;
                    // The group node is created on the first listed satellite, so a type whose
                    // satellites are all filtered out by names gets no node either.
                    if (node == null)
                        node = selectTreeList.Nodes.Add(new object[] { this.typeTran[satType.ToString()] });
                    DevExpress.XtraTreeList.Nodes.TreeListNode child = node.Nodes.Add(new object[] { temp.Rows[i][0] });
                    // Ticks are restored by SatID (column 1) while filtering compares SatName
                    // (column 0); a restored child also ticks its group.
                    if (satIDList.Contains(temp.Rows[i][1].ToString()))
                        child.Checked = node.Checked = true;
                }
            }
        }
        #endregion
    }

}
