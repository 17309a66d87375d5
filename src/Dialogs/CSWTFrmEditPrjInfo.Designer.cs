namespace TorreDex
{
    partial class CSWTFrmEditPrjInfo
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
            this.lblPrjName = new System.Windows.Forms.Label();
            this.txtPrjName = new System.Windows.Forms.TextBox();
            this.lblTestCompany = new System.Windows.Forms.Label();
            this.txtTestCompany = new System.Windows.Forms.TextBox();
            this.lblTester = new System.Windows.Forms.Label();
            this.txtTester = new System.Windows.Forms.TextBox();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.txtTestTime = new System.Windows.Forms.TextBox();
            this.lblStrength = new System.Windows.Forms.Label();
            this.cmbStrength = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrjName
            // 
            this.lblPrjName.AutoSize = true;
            this.lblPrjName.Location = new System.Drawing.Point(20, 24);
            this.lblPrjName.Name = "lblPrjName";
            this.lblPrjName.TabIndex = 0;
            this.lblPrjName.Text = "工程名称：";
            // 
            // txtPrjName
            // 
            this.txtPrjName.Location = new System.Drawing.Point(140, 20);
            this.txtPrjName.Name = "txtPrjName";
            this.txtPrjName.Size = new System.Drawing.Size(170, 23);
            this.txtPrjName.TabIndex = 1;
            // 
            // lblTestCompany
            // 
            this.lblTestCompany.AutoSize = true;
            this.lblTestCompany.Location = new System.Drawing.Point(20, 58);
            this.lblTestCompany.Name = "lblTestCompany";
            this.lblTestCompany.TabIndex = 2;
            this.lblTestCompany.Text = "检测单位：";
            // 
            // txtTestCompany
            // 
            this.txtTestCompany.Location = new System.Drawing.Point(140, 54);
            this.txtTestCompany.Name = "txtTestCompany";
            this.txtTestCompany.Size = new System.Drawing.Size(170, 23);
            this.txtTestCompany.TabIndex = 3;
            // 
            // lblTester
            // 
            this.lblTester.AutoSize = true;
            this.lblTester.Location = new System.Drawing.Point(20, 92);
            this.lblTester.Name = "lblTester";
            this.lblTester.TabIndex = 4;
            this.lblTester.Text = "检测人员：";
            // 
            // txtTester
            // 
            this.txtTester.Location = new System.Drawing.Point(140, 88);
            this.txtTester.Name = "txtTester";
            this.txtTester.Size = new System.Drawing.Size(170, 23);
            this.txtTester.TabIndex = 5;
            // 
            // lblTestTime
            // 
            this.lblTestTime.AutoSize = true;
            this.lblTestTime.Location = new System.Drawing.Point(20, 126);
            this.lblTestTime.Name = "lblTestTime";
            this.lblTestTime.TabIndex = 6;
            this.lblTestTime.Text = "检测时间：";
            // 
            // txtTestTime
            // 
            this.txtTestTime.Location = new System.Drawing.Point(140, 122);
            this.txtTestTime.Name = "txtTestTime";
            this.txtTestTime.Size = new System.Drawing.Size(170, 23);
            this.txtTestTime.TabIndex = 7;
            // 
            // lblStrength
            // 
            this.lblStrength.AutoSize = true;
            this.lblStrength.Location = new System.Drawing.Point(20, 160);
            this.lblStrength.Name = "lblStrength";
            this.lblStrength.TabIndex = 8;
            this.lblStrength.Text = "砼强度：";
            // 
            // cmbStrength
            // 
            this.cmbStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrength.FormattingEnabled = true;
            this.cmbStrength.Location = new System.Drawing.Point(140, 156);
            this.cmbStrength.Name = "cmbStrength";
            this.cmbStrength.Size = new System.Drawing.Size(170, 23);
            this.cmbStrength.TabIndex = 9;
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
            // CSWTFrmEditPrjInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 245);
            this.Controls.Add(this.lblPrjName);
            this.Controls.Add(this.txtPrjName);
            this.Controls.Add(this.lblTestCompany);
            this.Controls.Add(this.txtTestCompany);
            this.Controls.Add(this.lblTester);
            this.Controls.Add(this.txtTester);
            this.Controls.Add(this.lblTestTime);
            this.Controls.Add(this.txtTestTime);
            this.Controls.Add(this.lblStrength);
            this.Controls.Add(this.cmbStrength);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSWTFrmEditPrjInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检测参数";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPrjName;
        private System.Windows.Forms.TextBox txtPrjName;
        private System.Windows.Forms.Label lblTestCompany;
        private System.Windows.Forms.TextBox txtTestCompany;
        private System.Windows.Forms.Label lblTester;
        private System.Windows.Forms.TextBox txtTester;
        private System.Windows.Forms.Label lblTestTime;
        private System.Windows.Forms.TextBox txtTestTime;
        private System.Windows.Forms.Label lblStrength;
        private System.Windows.Forms.ComboBox cmbStrength;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
