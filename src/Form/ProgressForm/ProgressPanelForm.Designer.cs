namespace SatelliteVisualization.Form.ProgressForm
{
     partial class ProgressPanelForm
    {
         /// <summary>
         /// 必需的设计器变量。
         /// </summary>
         private System.ComponentModel.IContainer components = null;

         /// <summary>
         ///清理所有正在使用的资源。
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
         /// 设计器支持所需的方法 - 不要修改
         /// 使用代码编辑器修改此方法的内容。
         /// </summary>
         private void InitializeComponent()
         {
             this.progressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
             this.SuspendLayout();
             // 
             // progressPanel
             // 
             this.progressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
             this.progressPanel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
             this.progressPanel.Appearance.Options.UseBackColor = true;
             this.progressPanel.Appearance.Options.UseFont = true;
             this.progressPanel.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
             this.progressPanel.AppearanceCaption.Options.UseFont = true;
             this.progressPanel.AppearanceDescription.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
             this.progressPanel.AppearanceDescription.Options.UseFont = true;
             this.progressPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
             this.progressPanel.Caption = "操作进行中";
             this.progressPanel.Location = new System.Drawing.Point(16, 0);
             this.progressPanel.Name = "progressPanel";
             this.progressPanel.Size = new System.Drawing.Size(167, 66);
             this.progressPanel.TabIndex = 0;
             this.progressPanel.Text = "progressPanel1";
             // 
             // ProgressPanelForm
             // 
             this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.ClientSize = new System.Drawing.Size(168, 62);
             this.Controls.Add(this.progressPanel);
             this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
             this.Name = "ProgressPanelForm";
             this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
             this.Text = "ProgressPanelForm";
             this.ResumeLayout(false);

         }

         #endregion

         private DevExpress.XtraWaitForm.ProgressPanel progressPanel;
    }
}
