namespace TorreDex
{
    partial class SWTVelocityWave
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSetStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowDepthSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowDepthTime = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxTop = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottom = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tsmRemoveLastDefect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemoveAllDefect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAddDefect = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSetStart,
            this.tsmSetCenter,
            this.tsmSetEnd,
            this.toolStripSeparator2,
            this.tsmAddDefect,
            this.tsmRemoveLastDefect,
            this.tsmRemoveAllDefect,
            this.toolStripSeparator1,
            this.tsmiShowDepthTime,
            this.tsmiShowDepthSpeed});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(154, 214);
            // 
            // tsmSetStart
            // 
            this.tsmSetStart.Name = "tsmSetStart";
            this.tsmSetStart.Size = new System.Drawing.Size(153, 22);
            this.tsmSetStart.Text = "趋势线-起点";
            this.tsmSetStart.Click += new System.EventHandler(this.tsmSetStart_Click);
            // 
            // tsmSetCenter
            // 
            this.tsmSetCenter.Name = "tsmSetCenter";
            this.tsmSetCenter.Size = new System.Drawing.Size(153, 22);
            this.tsmSetCenter.Text = "趋势线-中点";
            this.tsmSetCenter.Click += new System.EventHandler(this.tsmSetCenter_Click);
            // 
            // tsmSetEnd
            // 
            this.tsmSetEnd.Name = "tsmSetEnd";
            this.tsmSetEnd.Size = new System.Drawing.Size(153, 22);
            this.tsmSetEnd.Text = "趋势线-终点";
            this.tsmSetEnd.Click += new System.EventHandler(this.tsmSetEnd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmiShowDepthSpeed
            // 
            this.tsmiShowDepthSpeed.Checked = true;
            this.tsmiShowDepthSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowDepthSpeed.Name = "tsmiShowDepthSpeed";
            this.tsmiShowDepthSpeed.Size = new System.Drawing.Size(153, 22);
            this.tsmiShowDepthSpeed.Text = "显示深度-波速";
            this.tsmiShowDepthSpeed.Click += new System.EventHandler(this.tsmiShowDepthSpeed_Click);
            // 
            // tsmiShowDepthTime
            // 
            this.tsmiShowDepthTime.Checked = true;
            this.tsmiShowDepthTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowDepthTime.Name = "tsmiShowDepthTime";
            this.tsmiShowDepthTime.Size = new System.Drawing.Size(153, 22);
            this.tsmiShowDepthTime.Text = "显示深度-时间";
            this.tsmiShowDepthTime.Click += new System.EventHandler(this.tsmiShowDepthTime_Click);
            // 
            // pictureBoxTop
            // 
            this.pictureBoxTop.BackColor = System.Drawing.Color.White;
            this.pictureBoxTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxTop.ErrorImage = null;
            this.pictureBoxTop.InitialImage = null;
            this.pictureBoxTop.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTop.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxTop.Name = "pictureBoxTop";
            this.pictureBoxTop.Size = new System.Drawing.Size(300, 30);
            this.pictureBoxTop.TabIndex = 11;
            this.pictureBoxTop.TabStop = false;
            this.pictureBoxTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxTop_Paint);
            // 
            // pictureBoxBottom
            // 
            this.pictureBoxBottom.BackColor = System.Drawing.Color.White;
            this.pictureBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxBottom.ErrorImage = null;
            this.pictureBoxBottom.InitialImage = null;
            this.pictureBoxBottom.Location = new System.Drawing.Point(0, 370);
            this.pictureBoxBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBottom.Name = "pictureBoxBottom";
            this.pictureBoxBottom.Size = new System.Drawing.Size(300, 30);
            this.pictureBoxBottom.TabIndex = 12;
            this.pictureBoxBottom.TabStop = false;
            this.pictureBoxBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxBottom_Paint);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.BackColor = System.Drawing.Color.White;
            this.pictureBoxLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 30);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(40, 340);
            this.pictureBoxLeft.TabIndex = 13;
            this.pictureBoxLeft.TabStop = false;
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.BackColor = System.Drawing.Color.White;
            this.pictureBoxGraph.ContextMenuStrip = this.contextMenu;
            this.pictureBoxGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxGraph.Location = new System.Drawing.Point(40, 30);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(260, 340);
            this.pictureBoxGraph.TabIndex = 14;
            this.pictureBoxGraph.TabStop = false;
            this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
            this.pictureBoxGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseDown);
            this.pictureBoxGraph.MouseLeave += new System.EventHandler(this.pictureBoxGraph_MouseLeave);
            this.pictureBoxGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseMove);
            this.pictureBoxGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 17);
            this.label1.TabIndex = 15;
            this.label1.Text = "(m)";
            // 
            // tsmRemoveLastDefect
            // 
            this.tsmRemoveLastDefect.Name = "tsmRemoveLastDefect";
            this.tsmRemoveLastDefect.Size = new System.Drawing.Size(153, 22);
            this.tsmRemoveLastDefect.Text = "撤销上一缺陷";
            this.tsmRemoveLastDefect.Click += new System.EventHandler(this.tsmRemoveLastDefect_Click);
            // 
            // tsmRemoveAllDefect
            // 
            this.tsmRemoveAllDefect.Name = "tsmRemoveAllDefect";
            this.tsmRemoveAllDefect.Size = new System.Drawing.Size(153, 22);
            this.tsmRemoveAllDefect.Text = "撤销所有缺陷";
            this.tsmRemoveAllDefect.Click += new System.EventHandler(this.tsmRemoveAllDefect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // tsmAddDefect
            // 
            this.tsmAddDefect.Name = "tsmAddDefect";
            this.tsmAddDefect.Size = new System.Drawing.Size(153, 22);
            this.tsmAddDefect.Text = "添加缺陷";
            this.tsmAddDefect.Click += new System.EventHandler(this.tsmAddDefect_Click);
            // 
            // SWTVelocityWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.pictureBoxLeft);
            this.Controls.Add(this.pictureBoxBottom);
            this.Controls.Add(this.pictureBoxTop);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SWTVelocityWave";
            this.Size = new System.Drawing.Size(300, 400);
            this.Resize += new System.EventHandler(this.SWTVelocityWave_Resize);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBoxTop;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.PictureBox pictureBoxBottom;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDepthSpeed;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDepthTime;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.PictureBox pictureBoxGraph;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem tsmSetEnd;
        private System.Windows.Forms.ToolStripMenuItem tsmSetCenter;
        private System.Windows.Forms.ToolStripMenuItem tsmSetStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmAddDefect;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveLastDefect;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveAllDefect;
    }
}
