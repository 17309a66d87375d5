namespace TorreDex
{
    partial class CSWTFrmEditHoleInfo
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
            this.lblHoleNum = new System.Windows.Forms.Label();
            this.txtHoleNum = new System.Windows.Forms.TextBox();
            this.lblHoleDepth = new System.Windows.Forms.Label();
            this.nudHoleDepth = new System.Windows.Forms.NumericUpDown();
            this.lblTvsDistance = new System.Windows.Forms.Label();
            this.nudTvsDistance = new System.Windows.Forms.NumericUpDown();
            this.lblTvsHeight = new System.Windows.Forms.Label();
            this.nudTvsHeight = new System.Windows.Forms.NumericUpDown();
            this.lblPointGap = new System.Windows.Forms.Label();
            this.nudPointGap = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoleDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTvsDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTvsHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPointGap)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHoleNum
            // 
            this.lblHoleNum.AutoSize = true;
            this.lblHoleNum.Location = new System.Drawing.Point(20, 24);
            this.lblHoleNum.Name = "lblHoleNum";
            this.lblHoleNum.TabIndex = 0;
            this.lblHoleNum.Text = "测试桩号：";
            // 
            // txtHoleNum
            // 
            this.txtHoleNum.Location = new System.Drawing.Point(140, 20);
            this.txtHoleNum.Name = "txtHoleNum";
            this.txtHoleNum.Size = new System.Drawing.Size(170, 23);
            this.txtHoleNum.TabIndex = 1;
            // 
            // lblHoleDepth
            // 
            this.lblHoleDepth.AutoSize = true;
            this.lblHoleDepth.Location = new System.Drawing.Point(20, 58);
            this.lblHoleDepth.Name = "lblHoleDepth";
            this.lblHoleDepth.TabIndex = 2;
            this.lblHoleDepth.Text = "孔深(m)：";
            // 
            // nudHoleDepth
            // 
            this.nudHoleDepth.DecimalPlaces = 2;
            this.nudHoleDepth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudHoleDepth.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudHoleDepth.Location = new System.Drawing.Point(140, 54);
            this.nudHoleDepth.Name = "nudHoleDepth";
            this.nudHoleDepth.Size = new System.Drawing.Size(170, 23);
            this.nudHoleDepth.TabIndex = 3;
            // 
            // lblTvsDistance
            // 
            this.lblTvsDistance.AutoSize = true;
            this.lblTvsDistance.Location = new System.Drawing.Point(20, 92);
            this.lblTvsDistance.Name = "lblTvsDistance";
            this.lblTvsDistance.TabIndex = 4;
            this.lblTvsDistance.Text = "桩孔距离(m)：";
            // 
            // nudTvsDistance
            // 
            this.nudTvsDistance.DecimalPlaces = 2;
            this.nudTvsDistance.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudTvsDistance.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudTvsDistance.Location = new System.Drawing.Point(140, 88);
            this.nudTvsDistance.Name = "nudTvsDistance";
            this.nudTvsDistance.Size = new System.Drawing.Size(170, 23);
            this.nudTvsDistance.TabIndex = 5;
            // 
            // lblTvsHeight
            // 
            this.lblTvsHeight.AutoSize = true;
            this.lblTvsHeight.Location = new System.Drawing.Point(20, 126);
            this.lblTvsHeight.Name = "lblTvsHeight";
            this.lblTvsHeight.TabIndex = 6;
            this.lblTvsHeight.Text = "换能器高度(m)：";
            // 
            // nudTvsHeight
            // 
            this.nudTvsHeight.DecimalPlaces = 2;
            this.nudTvsHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudTvsHeight.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.nudTvsHeight.Location = new System.Drawing.Point(140, 122);
            this.nudTvsHeight.Name = "nudTvsHeight";
            this.nudTvsHeight.Size = new System.Drawing.Size(170, 23);
            this.nudTvsHeight.TabIndex = 7;
            // 
            // lblPointGap
            // 
            this.lblPointGap.AutoSize = true;
            this.lblPointGap.Location = new System.Drawing.Point(20, 160);
            this.lblPointGap.Name = "lblPointGap";
            this.lblPointGap.TabIndex = 8;
            this.lblPointGap.Text = "测点移距(m)：";
            // 
            // nudPointGap
            // 
            this.nudPointGap.DecimalPlaces = 2;
            this.nudPointGap.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudPointGap.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudPointGap.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudPointGap.Location = new System.Drawing.Point(140, 156);
            this.nudPointGap.Name = "nudPointGap";
            this.nudPointGap.Size = new System.Drawing.Size(170, 23);
            this.nudPointGap.TabIndex = 9;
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
            // CSWTFrmEditHoleInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 245);
            this.Controls.Add(this.lblHoleNum);
            this.Controls.Add(this.txtHoleNum);
            this.Controls.Add(this.lblHoleDepth);
            this.Controls.Add(this.nudHoleDepth);
            this.Controls.Add(this.lblTvsDistance);
            this.Controls.Add(this.nudTvsDistance);
            this.Controls.Add(this.lblTvsHeight);
            this.Controls.Add(this.nudTvsHeight);
            this.Controls.Add(this.lblPointGap);
            this.Controls.Add(this.nudPointGap);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSWTFrmEditHoleInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "孔参数";
            ((System.ComponentModel.ISupportInitialize)(this.nudHoleDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTvsDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTvsHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPointGap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHoleNum;
        private System.Windows.Forms.TextBox txtHoleNum;
        private System.Windows.Forms.Label lblHoleDepth;
        private System.Windows.Forms.NumericUpDown nudHoleDepth;
        private System.Windows.Forms.Label lblTvsDistance;
        private System.Windows.Forms.NumericUpDown nudTvsDistance;
        private System.Windows.Forms.Label lblTvsHeight;
        private System.Windows.Forms.NumericUpDown nudTvsHeight;
        private System.Windows.Forms.Label lblPointGap;
        private System.Windows.Forms.NumericUpDown nudPointGap;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
