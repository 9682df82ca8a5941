namespace SatelliteVisualization.Form.Wizard
{
    partial class AddSatFromUIWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.completion = new DevExpress.XtraWizard.CompletionWizardPage();
            this.completionText = new DevExpress.XtraEditors.MemoEdit();
            this.AddSatParaPage = new DevExpress.XtraWizard.WizardPage();
            this.addIntoDBCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.satWeightText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tlePathButton = new DevExpress.XtraEditors.SimpleButton();
            this.tlePathText = new DevExpress.XtraEditors.TextEdit();
            this.satTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.satLaunchDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.satNationText = new DevExpress.XtraEditors.TextEdit();
            this.satIDText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.satNameText = new DevExpress.XtraEditors.TextEdit();
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.completion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.completionText.Properties)).BeginInit();
            this.AddSatParaPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addIntoDBCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satWeightText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlePathText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satLaunchDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satLaunchDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satNationText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satIDText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.satNameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // completion
            // 
            this.completion.Controls.Add(this.completionText);
            this.completion.Name = "completion";
            this.completion.Size = new System.Drawing.Size(524, 200);
            this.completion.Text = "确认信息";
            // 
            // completionText
            // 
            this.completionText.Location = new System.Drawing.Point(0, -2);
            this.completionText.Name = "completionText";
            this.completionText.Properties.ReadOnly = true;
            this.completionText.Size = new System.Drawing.Size(524, 200);
            this.completionText.TabIndex = 0;
            // 
            // AddSatParaPage
            // 
            this.AddSatParaPage.Controls.Add(this.addIntoDBCheckEdit);
            this.AddSatParaPage.Controls.Add(this.satWeightText);
            this.AddSatParaPage.Controls.Add(this.labelControl10);
            this.AddSatParaPage.Controls.Add(this.tlePathButton);
            this.AddSatParaPage.Controls.Add(this.tlePathText);
            this.AddSatParaPage.Controls.Add(this.satTypeComboBox);
            this.AddSatParaPage.Controls.Add(this.labelControl6);
            this.AddSatParaPage.Controls.Add(this.labelControl1);
            this.AddSatParaPage.Controls.Add(this.satLaunchDate);
            this.AddSatParaPage.Controls.Add(this.labelControl5);
            this.AddSatParaPage.Controls.Add(this.labelControl2);
            this.AddSatParaPage.Controls.Add(this.labelControl4);
            this.AddSatParaPage.Controls.Add(this.satNationText);
            this.AddSatParaPage.Controls.Add(this.satIDText);
            this.AddSatParaPage.Controls.Add(this.labelControl3);
            this.AddSatParaPage.Controls.Add(this.satNameText);
            this.AddSatParaPage.Name = "AddSatParaPage";
            this.AddSatParaPage.Size = new System.Drawing.Size(524, 200);
            this.AddSatParaPage.Text = "输入卫星参数（带*为必填）";
            // 
            // addIntoDBCheckEdit
            // 
            this.addIntoDBCheckEdit.Location = new System.Drawing.Point(374, 170);
            this.addIntoDBCheckEdit.Name = "addIntoDBCheckEdit";
            this.addIntoDBCheckEdit.Properties.Caption = "是否添加到数据库中";
            this.addIntoDBCheckEdit.Size = new System.Drawing.Size(130, 19);
            this.addIntoDBCheckEdit.TabIndex = 22;
            this.addIntoDBCheckEdit.CheckedChanged += new System.EventHandler(this.addIntoDBCheckEdit_CheckedChanged);
            // 
            // satWeightText
            // 
            this.satWeightText.Location = new System.Drawing.Point(362, 94);
            this.satWeightText.Name = "satWeightText";
            this.satWeightText.Size = new System.Drawing.Size(128, 20);
            this.satWeightText.TabIndex = 21;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(277, 100);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(85, 14);
            this.labelControl10.TabIndex = 20;
            this.labelControl10.Text = "卫星重量（kg）";
            // 
            // tlePathButton
            // 
            this.tlePathButton.Location = new System.Drawing.Point(429, 134);
            this.tlePathButton.Name = "tlePathButton";
            this.tlePathButton.Size = new System.Drawing.Size(75, 23);
            this.tlePathButton.TabIndex = 14;
            this.tlePathButton.Text = "打开";
            this.tlePathButton.Click += new System.EventHandler(this.tlePathButton_Click);
            // 
            // tlePathText
            // 
            this.tlePathText.Location = new System.Drawing.Point(115, 137);
            this.tlePathText.Name = "tlePathText";
            this.tlePathText.Properties.ReadOnly = true;
            this.tlePathText.Size = new System.Drawing.Size(308, 20);
            this.tlePathText.TabIndex = 13;
            // 
            // satTypeComboBox
            // 
            this.satTypeComboBox.Location = new System.Drawing.Point(362, 58);
            this.satTypeComboBox.Name = "satTypeComboBox";
            this.satTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.satTypeComboBox.Size = new System.Drawing.Size(128, 20);
            this.satTypeComboBox.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(277, 61);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 9;
            this.labelControl6.Text = "卫星类型";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 140);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(76, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "TLE参数文件*";
            // 
            // satLaunchDate
            // 
            this.satLaunchDate.EditValue = null;
            this.satLaunchDate.Location = new System.Drawing.Point(362, 12);
            this.satLaunchDate.Name = "satLaunchDate";
            this.satLaunchDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.satLaunchDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.satLaunchDate.Size = new System.Drawing.Size(128, 20);
            this.satLaunchDate.TabIndex = 8;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(277, 15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "发射时间";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 10);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(67, 28);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "卫星ID*\r\n（5位数字）";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 103);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "卫星国籍";
            // 
            // satNationText
            // 
            this.satNationText.Location = new System.Drawing.Point(115, 97);
            this.satNationText.Name = "satNationText";
            this.satNationText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.satNationText.Size = new System.Drawing.Size(128, 20);
            this.satNationText.TabIndex = 6;
            // 
            // satIDText
            // 
            this.satIDText.Location = new System.Drawing.Point(115, 12);
            this.satIDText.Name = "satIDText";
            this.satIDText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.satIDText.Size = new System.Drawing.Size(128, 20);
            this.satIDText.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 61);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "卫星名称*";
            // 
            // satNameText
            // 
            this.satNameText.Location = new System.Drawing.Point(115, 58);
            this.satNameText.Name = "satNameText";
            this.satNameText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.satNameText.Size = new System.Drawing.Size(128, 20);
            this.satNameText.TabIndex = 4;
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.AddSatParaPage);
            this.wizardControl.Controls.Add(this.completion);
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.AddSatParaPage,
            this.completion});
            this.wizardControl.Size = new System.Drawing.Size(584, 361);
            this.wizardControl.Text = "返回";
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NewNextClick);
            this.wizardControl.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_PrevClick);
            // 
            // AddSatFromUIWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AddSatFromUIWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建自定义卫星";
            this.Load += new System.EventHandler(this.AddSat_Load);
            this.completion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.completionText.Properties)).EndInit();
            this.AddSatParaPage.ResumeLayout(false);
            this.AddSatParaPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addIntoDBCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satWeightText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlePathText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satLaunchDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satLaunchDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satNationText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satIDText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.satNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.CompletionWizardPage completion;
        private DevExpress.XtraEditors.MemoEdit completionText;
        private DevExpress.XtraWizard.WizardPage AddSatParaPage;
        private DevExpress.XtraEditors.TextEdit satWeightText;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SimpleButton tlePathButton;
        private DevExpress.XtraEditors.TextEdit tlePathText;
        private DevExpress.XtraEditors.ComboBoxEdit satTypeComboBox;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit satLaunchDate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit satNationText;
        private DevExpress.XtraEditors.TextEdit satIDText;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit satNameText;
        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraEditors.CheckEdit addIntoDBCheckEdit;
    }
}
