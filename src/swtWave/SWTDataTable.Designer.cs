namespace TorreDex.swtWave
{
    partial class SWTDataTable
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbDataTable = new System.Windows.Forms.DataGridView();
            this.depth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAdjTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDataTable
            // 
            this.tbDataTable.AllowUserToAddRows = false;
            this.tbDataTable.AllowUserToDeleteRows = false;
            this.tbDataTable.AllowUserToResizeColumns = false;
            this.tbDataTable.AllowUserToResizeRows = false;
            this.tbDataTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.tbDataTable.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbDataTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.tbDataTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbDataTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.depth,
            this.pTime,
            this.pAdjTime,
            this.pSpeed});
            this.tbDataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDataTable.Location = new System.Drawing.Point(0, 0);
            this.tbDataTable.MultiSelect = false;
            this.tbDataTable.Name = "tbDataTable";
            this.tbDataTable.ReadOnly = true;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbDataTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.tbDataTable.RowHeadersVisible = false;
            this.tbDataTable.RowTemplate.Height = 23;
            this.tbDataTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tbDataTable.Size = new System.Drawing.Size(492, 296);
            this.tbDataTable.TabIndex = 0;
            this.tbDataTable.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tbDataTable_CellMouseUp);
            // 
            // depth
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.depth.DefaultCellStyle = dataGridViewCellStyle14;
            this.depth.HeaderText = "深度(m)";
            this.depth.Name = "depth";
            this.depth.ReadOnly = true;
            this.depth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pTime
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pTime.DefaultCellStyle = dataGridViewCellStyle15;
            this.pTime.HeaderText = "声时(ms)";
            this.pTime.Name = "pTime";
            this.pTime.ReadOnly = true;
            this.pTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pAdjTime
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pAdjTime.DefaultCellStyle = dataGridViewCellStyle16;
            this.pAdjTime.HeaderText = "修正声时(ms)";
            this.pAdjTime.Name = "pAdjTime";
            this.pAdjTime.ReadOnly = true;
            this.pAdjTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pSpeed
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pSpeed.DefaultCellStyle = dataGridViewCellStyle17;
            this.pSpeed.HeaderText = "波速(m/s)";
            this.pSpeed.Name = "pSpeed";
            this.pSpeed.ReadOnly = true;
            this.pSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SWTDataTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbDataTable);
            this.Name = "SWTDataTable";
            this.Size = new System.Drawing.Size(492, 296);
            ((System.ComponentModel.ISupportInitialize)(this.tbDataTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView tbDataTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn depth;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn sAdjTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn pTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAdjTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn pSpeed;
    }
}
