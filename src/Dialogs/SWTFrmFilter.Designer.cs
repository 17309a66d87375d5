namespace TorreDex
{
    partial class SWTFrmFilter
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
            this.rbLowPass = new System.Windows.Forms.RadioButton();
            this.rbHighPass = new System.Windows.Forms.RadioButton();
            this.rbBandPass = new System.Windows.Forms.RadioButton();
            this.lblLowPassFreq = new System.Windows.Forms.Label();
            this.nudLowPassFreq = new System.Windows.Forms.NumericUpDown();
            this.lblHighPassFreq = new System.Windows.Forms.Label();
            this.nudHighPassFreq = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudLowPassFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighPassFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // rbLowPass
            // 
            this.rbLowPass.AutoSize = true;
            this.rbLowPass.Checked = true;
            this.rbLowPass.Text = "低通滤波";
            this.rbLowPass.Location = new System.Drawing.Point(20, 20);
            this.rbLowPass.Name = "rbLowPass";
            this.rbLowPass.Size = new System.Drawing.Size(90, 23);
            this.rbLowPass.TabIndex = 0;
            // 
            // rbHighPass
            // 
            this.rbHighPass.AutoSize = true;
            this.rbHighPass.Text = "高通滤波";
            this.rbHighPass.Location = new System.Drawing.Point(20, 54);
            this.rbHighPass.Name = "rbHighPass";
            this.rbHighPass.Size = new System.Drawing.Size(90, 23);
            this.rbHighPass.TabIndex = 1;
            // 
            // rbBandPass
            // 
            this.rbBandPass.AutoSize = true;
            this.rbBandPass.Text = "带通滤波（低通及高通）";
            this.rbBandPass.Location = new System.Drawing.Point(20, 88);
            this.rbBandPass.Name = "rbBandPass";
            this.rbBandPass.Size = new System.Drawing.Size(200, 23);
            this.rbBandPass.TabIndex = 2;
            // 
            // lblLowPassFreq
            // 
            this.lblLowPassFreq.AutoSize = true;
            this.lblLowPassFreq.Location = new System.Drawing.Point(20, 126);
            this.lblLowPassFreq.Name = "lblLowPassFreq";
            this.lblLowPassFreq.TabIndex = 3;
            this.lblLowPassFreq.Text = "低通频率(Hz)：";
            // 
            // nudLowPassFreq
            // 
            this.nudLowPassFreq.DecimalPlaces = 0;
            this.nudLowPassFreq.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudLowPassFreq.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLowPassFreq.Location = new System.Drawing.Point(140, 122);
            this.nudLowPassFreq.Name = "nudLowPassFreq";
            this.nudLowPassFreq.Size = new System.Drawing.Size(170, 23);
            this.nudLowPassFreq.TabIndex = 4;
            // 
            // lblHighPassFreq
            // 
            this.lblHighPassFreq.AutoSize = true;
            this.lblHighPassFreq.Location = new System.Drawing.Point(20, 160);
            this.lblHighPassFreq.Name = "lblHighPassFreq";
            this.lblHighPassFreq.TabIndex = 5;
            this.lblHighPassFreq.Text = "高通频率(Hz)：";
            // 
            // nudHighPassFreq
            // 
            this.nudHighPassFreq.DecimalPlaces = 0;
            this.nudHighPassFreq.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudHighPassFreq.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudHighPassFreq.Location = new System.Drawing.Point(140, 156);
            this.nudHighPassFreq.Name = "nudHighPassFreq";
            this.nudHighPassFreq.Size = new System.Drawing.Size(170, 23);
            this.nudHighPassFreq.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(230, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SWTFrmFilter
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 245);
            this.Controls.Add(this.rbLowPass);
            this.Controls.Add(this.rbHighPass);
            this.Controls.Add(this.rbBandPass);
            this.Controls.Add(this.lblLowPassFreq);
            this.Controls.Add(this.nudLowPassFreq);
            this.Controls.Add(this.lblHighPassFreq);
            this.Controls.Add(this.nudHighPassFreq);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWTFrmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "滤波";
            ((System.ComponentModel.ISupportInitialize)(this.nudLowPassFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHighPassFreq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbLowPass;
        private System.Windows.Forms.RadioButton rbHighPass;
        private System.Windows.Forms.RadioButton rbBandPass;
        private System.Windows.Forms.Label lblLowPassFreq;
        private System.Windows.Forms.NumericUpDown nudLowPassFreq;
        private System.Windows.Forms.Label lblHighPassFreq;
        private System.Windows.Forms.NumericUpDown nudHighPassFreq;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
