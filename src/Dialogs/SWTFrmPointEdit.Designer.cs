namespace TorreDex
{
    partial class SWTFrmPointEdit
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
            this.lblDepth = new System.Windows.Forms.Label();
            this.txtDepth = new System.Windows.Forms.TextBox();
            this.lblSampleInterval = new System.Windows.Forms.Label();
            this.nudSampleInterval = new System.Windows.Forms.NumericUpDown();
            this.lblSampleDelay = new System.Windows.Forms.Label();
            this.nudSampleDelay = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDepth
            // 
            this.lblDepth.AutoSize = true;
            this.lblDepth.Location = new System.Drawing.Point(20, 24);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.TabIndex = 0;
            this.lblDepth.Text = "测点深度(m)：";
            // 
            // txtDepth
            // 
            this.txtDepth.ReadOnly = true;
            this.txtDepth.Location = new System.Drawing.Point(140, 20);
            this.txtDepth.Name = "txtDepth";
            this.txtDepth.Size = new System.Drawing.Size(170, 23);
            this.txtDepth.TabIndex = 1;
            // 
            // lblSampleInterval
            // 
            this.lblSampleInterval.AutoSize = true;
            this.lblSampleInterval.Location = new System.Drawing.Point(20, 58);
            this.lblSampleInterval.Name = "lblSampleInterval";
            this.lblSampleInterval.TabIndex = 2;
            this.lblSampleInterval.Text = "采样间隔(μs)：";
            // 
            // nudSampleInterval
            // 
            this.nudSampleInterval.DecimalPlaces = 2;
            this.nudSampleInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudSampleInterval.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudSampleInterval.Location = new System.Drawing.Point(140, 54);
            this.nudSampleInterval.Name = "nudSampleInterval";
            this.nudSampleInterval.Size = new System.Drawing.Size(170, 23);
            this.nudSampleInterval.TabIndex = 3;
            // 
            // lblSampleDelay
            // 
            this.lblSampleDelay.AutoSize = true;
            this.lblSampleDelay.Location = new System.Drawing.Point(20, 92);
            this.lblSampleDelay.Name = "lblSampleDelay";
            this.lblSampleDelay.TabIndex = 4;
            this.lblSampleDelay.Text = "采样延时(ms)：";
            // 
            // nudSampleDelay
            // 
            this.nudSampleDelay.DecimalPlaces = 3;
            this.nudSampleDelay.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudSampleDelay.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.nudSampleDelay.Location = new System.Drawing.Point(140, 88);
            this.nudSampleDelay.Name = "nudSampleDelay";
            this.nudSampleDelay.Size = new System.Drawing.Size(170, 23);
            this.nudSampleDelay.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(230, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SWTFrmPointEdit
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 177);
            this.Controls.Add(this.lblDepth);
            this.Controls.Add(this.txtDepth);
            this.Controls.Add(this.lblSampleInterval);
            this.Controls.Add(this.nudSampleInterval);
            this.Controls.Add(this.lblSampleDelay);
            this.Controls.Add(this.nudSampleDelay);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWTFrmPointEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "测点参数";
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDepth;
        private System.Windows.Forms.TextBox txtDepth;
        private System.Windows.Forms.Label lblSampleInterval;
        private System.Windows.Forms.NumericUpDown nudSampleInterval;
        private System.Windows.Forms.Label lblSampleDelay;
        private System.Windows.Forms.NumericUpDown nudSampleDelay;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
