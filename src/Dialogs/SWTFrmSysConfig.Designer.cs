namespace TorreDex
{
    partial class SWTFrmSysConfig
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
            this.lblListWavePageCount = new System.Windows.Forms.Label();
            this.nudListWavePageCount = new System.Windows.Forms.NumericUpDown();
            this.lblWaveMoveLRStep = new System.Windows.Forms.Label();
            this.nudWaveMoveLRStep = new System.Windows.Forms.NumericUpDown();
            this.lblWaveMultipleUnit = new System.Windows.Forms.Label();
            this.nudWaveMultipleUnit = new System.Windows.Forms.NumericUpDown();
            this.lblFreqRefine = new System.Windows.Forms.Label();
            this.nudFreqRefine = new System.Windows.Forms.NumericUpDown();
            this.lblHatchPatternScale = new System.Windows.Forms.Label();
            this.nudHatchPatternScale = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudListWavePageCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveMoveLRStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveMultipleUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqRefine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHatchPatternScale)).BeginInit();
            this.SuspendLayout();
            // 
            // lblListWavePageCount
            // 
            this.lblListWavePageCount.AutoSize = true;
            this.lblListWavePageCount.Location = new System.Drawing.Point(20, 24);
            this.lblListWavePageCount.Name = "lblListWavePageCount";
            this.lblListWavePageCount.TabIndex = 0;
            this.lblListWavePageCount.Text = "每页波形数：";
            // 
            // nudListWavePageCount
            // 
            this.nudListWavePageCount.DecimalPlaces = 0;
            this.nudListWavePageCount.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudListWavePageCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudListWavePageCount.Location = new System.Drawing.Point(140, 20);
            this.nudListWavePageCount.Name = "nudListWavePageCount";
            this.nudListWavePageCount.Size = new System.Drawing.Size(170, 23);
            this.nudListWavePageCount.TabIndex = 1;
            // 
            // lblWaveMoveLRStep
            // 
            this.lblWaveMoveLRStep.AutoSize = true;
            this.lblWaveMoveLRStep.Location = new System.Drawing.Point(20, 58);
            this.lblWaveMoveLRStep.Name = "lblWaveMoveLRStep";
            this.lblWaveMoveLRStep.TabIndex = 2;
            this.lblWaveMoveLRStep.Text = "波形移动步长：";
            // 
            // nudWaveMoveLRStep
            // 
            this.nudWaveMoveLRStep.DecimalPlaces = 0;
            this.nudWaveMoveLRStep.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudWaveMoveLRStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWaveMoveLRStep.Location = new System.Drawing.Point(140, 54);
            this.nudWaveMoveLRStep.Name = "nudWaveMoveLRStep";
            this.nudWaveMoveLRStep.Size = new System.Drawing.Size(170, 23);
            this.nudWaveMoveLRStep.TabIndex = 3;
            // 
            // lblWaveMultipleUnit
            // 
            this.lblWaveMultipleUnit.AutoSize = true;
            this.lblWaveMultipleUnit.Location = new System.Drawing.Point(20, 92);
            this.lblWaveMultipleUnit.Name = "lblWaveMultipleUnit";
            this.lblWaveMultipleUnit.TabIndex = 4;
            this.lblWaveMultipleUnit.Text = "波形放大单位：";
            // 
            // nudWaveMultipleUnit
            // 
            this.nudWaveMultipleUnit.DecimalPlaces = 0;
            this.nudWaveMultipleUnit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudWaveMultipleUnit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWaveMultipleUnit.Location = new System.Drawing.Point(140, 88);
            this.nudWaveMultipleUnit.Name = "nudWaveMultipleUnit";
            this.nudWaveMultipleUnit.Size = new System.Drawing.Size(170, 23);
            this.nudWaveMultipleUnit.TabIndex = 5;
            // 
            // lblFreqRefine
            // 
            this.lblFreqRefine.AutoSize = true;
            this.lblFreqRefine.Location = new System.Drawing.Point(20, 126);
            this.lblFreqRefine.Name = "lblFreqRefine";
            this.lblFreqRefine.TabIndex = 6;
            this.lblFreqRefine.Text = "频谱精度：";
            // 
            // nudFreqRefine
            // 
            this.nudFreqRefine.DecimalPlaces = 0;
            this.nudFreqRefine.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudFreqRefine.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFreqRefine.Location = new System.Drawing.Point(140, 122);
            this.nudFreqRefine.Name = "nudFreqRefine";
            this.nudFreqRefine.Size = new System.Drawing.Size(170, 23);
            this.nudFreqRefine.TabIndex = 7;
            // 
            // lblHatchPatternScale
            // 
            this.lblHatchPatternScale.AutoSize = true;
            this.lblHatchPatternScale.Location = new System.Drawing.Point(20, 160);
            this.lblHatchPatternScale.Name = "lblHatchPatternScale";
            this.lblHatchPatternScale.TabIndex = 8;
            this.lblHatchPatternScale.Text = "填充图案比例：";
            // 
            // nudHatchPatternScale
            // 
            this.nudHatchPatternScale.DecimalPlaces = 1;
            this.nudHatchPatternScale.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudHatchPatternScale.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudHatchPatternScale.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudHatchPatternScale.Location = new System.Drawing.Point(140, 156);
            this.nudHatchPatternScale.Name = "nudHatchPatternScale";
            this.nudHatchPatternScale.Size = new System.Drawing.Size(170, 23);
            this.nudHatchPatternScale.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(140, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 10;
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
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SWTFrmSysConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 245);
            this.Controls.Add(this.lblListWavePageCount);
            this.Controls.Add(this.nudListWavePageCount);
            this.Controls.Add(this.lblWaveMoveLRStep);
            this.Controls.Add(this.nudWaveMoveLRStep);
            this.Controls.Add(this.lblWaveMultipleUnit);
            this.Controls.Add(this.nudWaveMultipleUnit);
            this.Controls.Add(this.lblFreqRefine);
            this.Controls.Add(this.nudFreqRefine);
            this.Controls.Add(this.lblHatchPatternScale);
            this.Controls.Add(this.nudHatchPatternScale);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SWTFrmSysConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统配置";
            ((System.ComponentModel.ISupportInitialize)(this.nudListWavePageCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveMoveLRStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveMultipleUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqRefine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHatchPatternScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblListWavePageCount;
        private System.Windows.Forms.NumericUpDown nudListWavePageCount;
        private System.Windows.Forms.Label lblWaveMoveLRStep;
        private System.Windows.Forms.NumericUpDown nudWaveMoveLRStep;
        private System.Windows.Forms.Label lblWaveMultipleUnit;
        private System.Windows.Forms.NumericUpDown nudWaveMultipleUnit;
        private System.Windows.Forms.Label lblFreqRefine;
        private System.Windows.Forms.NumericUpDown nudFreqRefine;
        private System.Windows.Forms.Label lblHatchPatternScale;
        private System.Windows.Forms.NumericUpDown nudHatchPatternScale;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
