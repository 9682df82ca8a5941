/*
 * Collects a new satellite's parameters on one wizard page and checks them when Next is pressed.
 * On success it builds a satellite from a satInfo and the chosen TLE file path. The Next handler
 * writes a summary, including any errors or the creation outcome, into the read-only memo on the
 * completion page. After the form closes, the owning code reads HasError, NewSat and IsAddIntoDB.
 * Cancel marks the result as an error, and Finish just closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using BackgroundControl.SatTrack.Entities;
using BackgroundControl.Workflow;

namespace SatelliteVisualization.Form.Wizard
{
    public partial class AddSatFromUIWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set by any failed required check, a creation exception or Cancel, and cleared only by
        /// the Prev handler. So after an error the user must go Back before a corrected entry can
        /// create the satellite.
        /// </summary>
        bool hasError = false;

        satellite newSat = null;
        bool isAddIntoDB = false;

        public AddSatFromUIWizard()
        {
            InitializeComponent();
         }
        #region 初始化卫星类型列表
        private void AddSat_Load(object sender, EventArgs e)
        {
            wizardControl.NextText = "下一步";
            wizardControl.CancelText = "取消";
            wizardControl.FinishText = "完成";

            // Items are added in Enum.GetValues order. The Next handler casts SelectedIndex
            // straight back to satEnum, so this list's order must follow the enum's values. A type
            // with no entry in the translation dictionary makes the indexer throw.
            Dictionary<string, string> satTypeDic = constPool.GetTranslation("SatType");
            foreach (satEnum type in Enum.GetValues(typeof(satEnum)) )
            {
                satTypeComboBox.Properties.Items.Add(satTypeDic[ type.ToString()]);
            }
            // Preselects the first type so a type is chosen by default.
            satTypeComboBox.SelectedIndex = 0;
        }
        #endregion
        #region public properties
        public bool HasError
        {
            get
            {
                return hasError;
            }
        }
        public satellite NewSat
        {
            get
            {
                return newSat;
            }
        }
        public bool IsAddIntoDB
        {
            get
            {
                return isAddIntoDB;
            }
        }
        #endregion

        #region 响应按钮事件
        private void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            // Cancel reports failure to the caller through HasError before closing.
            hasError = true;
            this.Close();
        }

        private void wizardControl_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            hasError = false;
        }

        /// <summary>
        /// Does work only when leaving page one. Each field is appended to the summary on its own
        /// line, and the required ones (ID, name and TLE path) set hasError when they are empty or
        /// malformed.
        /// </summary>
        private void wizardControl_NewNextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            string str;
            //如果当前页面是第一个页面
            if (wizardControl.SelectedPageIndex == 0)
            {
                str = "";
                if (satIDText.Text !="")
                {
                    // The ID must be exactly eight digits: 12345678 passes, while 1234567 or
                    // 1234567a fails.
                    if (Regex.IsMatch(satIDText.Text, @"^\d{8}$") )
                    {
                        str = str + "卫星ID：" + satIDText.Text + Environment.NewLine;
                    }
                    else
                    {
                        str = str + "卫星ID：格式不符，请重新输入8位数字ID" + Environment.NewLine;
                        hasError = true;
                    }
                }
                else
                {
                    str = str + "卫星ID：空（必填）" + Environment.NewLine;
                    hasError = true;
                }
                if (satNameText.Text != "")
                {
                    str = str + "卫星名称：" + satNameText.Text + Environment.NewLine;
                }
                else
                {
                    str = str + "卫星名称：空（必填）" + Environment.NewLine;
                    hasError = true;
                }
                str = str + "卫星国籍：" + satNationText.Text + Environment.NewLine;
                str = str + "卫星发射时间：" + satLaunchDate.DateTime.ToShortDateString() + Environment.NewLine;
                str = str + "卫星类型：" + satTypeComboBox.Text + Environment.NewLine;
                double dWeight;
                // Weight is optional: empty or unparsable text such as "abc" gives 0 kg and raises
                // no error.
                if (double.TryParse(satWeightText.Text, out dWeight))
                {
                    str = str + "卫星重量：" + satWeightText.Text + "kg" + Environment.NewLine;
                }
                else
                {
                    str = str + "卫星重量：输入格式错误或为空值" + Environment.NewLine;
                    dWeight = 0;
                }
                if (tlePathText.Text != "")
                {
                    str = str + "TLE参数文件地址：" + tlePathText.Text + Environment.NewLine;
                }
                else
                {
                    str = str + "TLE参数文件地址：空（必填）" + Environment.NewLine;
                    hasError = true;
                }
                // Reads the flag kept by addIntoDBCheckEdit_CheckedChanged rather than the
                // checkbox itself.
                if (isAddIntoDB)
                {
                    str = str + "是否录入数据库：是" + Environment.NewLine;
                }
                else
                {
                    str = str + "是否录入数据库：否" + Environment.NewLine ;
                }
                // The satellite is only built when the ID passes the check and the name and TLE
                // path are present. Otherwise NewSat keeps whatever value it already had.
                if (!hasError)
                {
                    try
                    {
                        // The creation time is taken as now. If either constructor throws, its
                        // message goes into the summary and hasError is set, and newSat is not
                        // assigned.
                        satInfo mySatInfo = new satInfo(satIDText.Text, satNameText.Text, dWeight, satNationText.Text,
                                satLaunchDate.DateTime, DateTime.Now, (satEnum)satTypeComboBox.SelectedIndex);
                        newSat = new satellite(mySatInfo, tlePathText.Text);
                        str = str + System.Environment.NewLine + "创建成功！";
                    }
                    catch (Exception error)
                    {
                        str = str + System.Environment.NewLine + "创建失败！" + System.Environment.NewLine + error.Message;
                        hasError = true;
                    }
                }
                completionText.Text = str;
            }
        }

        private void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            // Finish only closes; the caller reads the results through the properties.
            this.Close();
        }
        #endregion

        private void tlePathButton_Click(object sender, EventArgs e)
        {
            // Only fills the read-only path box; the file itself is not read here. The dialog is
            // disposed whether or not a file was chosen.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "选择TLE文件";
            openFileDialog.Filter = "文本文件|*.txt|TLE文件|*.tle";
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                this.tlePathText.Text = openFileDialog.FileName;
            openFileDialog.Dispose();
        }

        private void addIntoDBCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            isAddIntoDB =  addIntoDBCheckEdit.Checked;
        }
    }
}
