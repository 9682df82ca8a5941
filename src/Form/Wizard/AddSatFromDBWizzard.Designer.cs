namespace SatelliteVisualization.Form.Wizard
{
    partial class AddSatFromDBWizzard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.selectSatWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.searchZoneComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.searchContentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.selectTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.infoMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.checkMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.selectSatWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchZoneComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchContentTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoMemoEdit.Properties)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.selectSatWizardPage);
            this.wizardControl.Controls.Add(this.completionWizardPage1);
            this.wizardControl.CrossPageButtonsPosition = DevExpress.XtraWizard.CrossPageButtonsPosition.BottomRight;
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.selectSatWizardPage,
            this.completionWizardPage1});
            this.wizardControl.Size = new System.Drawing.Size(719, 495);
            this.wizardControl.Text = "返回";
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
            this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
            // 
            // selectSatWizardPage
            // 
            this.selectSatWizardPage.Controls.Add(this.groupControl2);
            this.selectSatWizardPage.Name = "selectSatWizardPage";
            this.selectSatWizardPage.Size = new System.Drawing.Size(659, 334);
            this.selectSatWizardPage.Text = "请选择要加载的卫星";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.searchZoneComboBoxEdit);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.searchContentTextEdit);
            this.groupControl2.Controls.Add(this.selectTreeList);
            this.groupControl2.Controls.Add(this.infoMemoEdit);
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(659, 334);
            this.groupControl2.TabIndex = 8;
            this.groupControl2.Text = "卫星列表";
            // 
            // searchZoneComboBoxEdit
            // 
            this.searchZoneComboBoxEdit.Location = new System.Drawing.Point(358, 31);
            this.searchZoneComboBoxEdit.Name = "searchZoneComboBoxEdit";
            this.searchZoneComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchZoneComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.searchZoneComboBoxEdit.Size = new System.Drawing.Size(132, 20);
            this.searchZoneComboBoxEdit.TabIndex = 6;
            this.searchZoneComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.searchContentTextEdit_TextChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "过滤关键字";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(327, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "范围";
            // 
            // searchContentTextEdit
            // 
            this.searchContentTextEdit.Location = new System.Drawing.Point(81, 35);
            this.searchContentTextEdit.Name = "searchContentTextEdit";
            this.searchContentTextEdit.Size = new System.Drawing.Size(230, 20);
            this.searchContentTextEdit.TabIndex = 3;
            this.searchContentTextEdit.TextChanged += new System.EventHandler(this.searchContentTextEdit_TextChanged);
            // 
            // selectTreeList
            // 
            this.selectTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameTreeListColumn});
            this.selectTreeList.Location = new System.Drawing.Point(15, 70);
            this.selectTreeList.Name = "selectTreeList";
            this.selectTreeList.OptionsBehavior.Editable = false;
            this.selectTreeList.OptionsSelection.MultiSelect = true;
            this.selectTreeList.OptionsView.ExpandButtonCentered = false;
            this.selectTreeList.OptionsView.ShowCheckBoxes = true;
            this.selectTreeList.Size = new System.Drawing.Size(296, 259);
            this.selectTreeList.TabIndex = 0;
            this.selectTreeList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.selectTreeList_AfterFocusNode);
            this.selectTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.selectTreeList_AfterCheckNode);
            // 
            // nameTreeListColumn
            // 
            this.nameTreeListColumn.Caption = "卫星名称";
            this.nameTreeListColumn.FieldName = "treeListColumn1";
            this.nameTreeListColumn.MinWidth = 32;
            this.nameTreeListColumn.Name = "nameTreeListColumn";
            this.nameTreeListColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeListColumn.OptionsColumn.AllowMove = false;
            this.nameTreeListColumn.OptionsColumn.AllowSort = false;
            this.nameTreeListColumn.OptionsColumn.ReadOnly = true;
            this.nameTreeListColumn.Visible = true;
            this.nameTreeListColumn.VisibleIndex = 0;
            // 
            // infoMemoEdit
            // 
            this.infoMemoEdit.Location = new System.Drawing.Point(327, 68);
            this.infoMemoEdit.Name = "infoMemoEdit";
            this.infoMemoEdit.Properties.ReadOnly = true;
            this.infoMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.infoMemoEdit.Size = new System.Drawing.Size(327, 261);
            this.infoMemoEdit.TabIndex = 1;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.checkMemoEdit);
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(659, 334);
            this.completionWizardPage1.Text = "加载确认";
            // 
            // checkMemoEdit
            // 
            this.checkMemoEdit.Location = new System.Drawing.Point(0, -2);
            this.checkMemoEdit.Name = "checkMemoEdit";
            this.checkMemoEdit.Properties.ReadOnly = true;
            this.checkMemoEdit.Size = new System.Drawing.Size(659, 336);
            this.checkMemoEdit.TabIndex = 0;
            // 
            // AddSatFromDBWizzard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 495);
            this.Controls.Add(this.wizardControl);
            this.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.Name = "AddSatFromDBWizzard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "从数据库加载卫星";
            this.Load += new System.EventHandler(this.AddSatFromDBWizzard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.selectSatWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchZoneComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchContentTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoMemoEdit.Properties)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage selectSatWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraTreeList.TreeList selectTreeList;
        private DevExpress.XtraEditors.MemoEdit infoMemoEdit;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit searchContentTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit searchZoneComboBoxEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraEditors.MemoEdit checkMemoEdit;
    }
}
