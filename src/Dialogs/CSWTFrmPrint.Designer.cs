namespace TorreDex
{
    partial class CSWTFrmPrint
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
            this.grpTitle = new System.Windows.Forms.GroupBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitleSize = new System.Windows.Forms.Label();
            this.nudTitleSize = new System.Windows.Forms.NumericUpDown();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.chkHeaderShow = new System.Windows.Forms.CheckBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.lblHeaderAlign = new System.Windows.Forms.Label();
            this.cmbHeaderAlign = new System.Windows.Forms.ComboBox();
            this.lblHeaderSize = new System.Windows.Forms.Label();
            this.nudHeaderSize = new System.Windows.Forms.NumericUpDown();
            this.grpFooter = new System.Windows.Forms.GroupBox();
            this.chkFooterShow = new System.Windows.Forms.CheckBox();
            this.lblFooter = new System.Windows.Forms.Label();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.lblFooterAlign = new System.Windows.Forms.Label();
            this.cmbFooterAlign = new System.Windows.Forms.ComboBox();
            this.lblFooterSize = new System.Windows.Forms.Label();
            this.nudFooterSize = new System.Windows.Forms.NumericUpDown();
            this.grpPageNum = new System.Windows.Forms.GroupBox();
            this.chkPageNumShow = new System.Windows.Forms.CheckBox();
            this.lblPageNumAlign = new System.Windows.Forms.Label();
            this.cmbPageNumAlign = new System.Windows.Forms.ComboBox();
            this.lblPageNumStyle = new System.Windows.Forms.Label();
            this.cmbPageNumStyle = new System.Windows.Forms.ComboBox();
            this.grpWaveList = new System.Windows.Forms.GroupBox();
            this.lblWaveListCols = new System.Windows.Forms.Label();
            this.nudWaveListCols = new System.Windows.Forms.NumericUpDown();
            this.lblPageWaveCount = new System.Windows.Forms.Label();
            this.nudPageWaveCount = new System.Windows.Forms.NumericUpDown();
            this.chkWaveShowTime = new System.Windows.Forms.CheckBox();
            this.chkWaveShowTrendLine = new System.Windows.Forms.CheckBox();
            this.chkWaveShowDefect = new System.Windows.Forms.CheckBox();
            this.grpHistogram = new System.Windows.Forms.GroupBox();
            this.chkHistShow = new System.Windows.Forms.CheckBox();
            this.chkHistShowTrendLine = new System.Windows.Forms.CheckBox();
            this.chkHistShowDefect = new System.Windows.Forms.CheckBox();
            this.chkHistShowPointVelocity = new System.Windows.Forms.CheckBox();
            this.chkHistShowPointTime = new System.Windows.Forms.CheckBox();
            this.grpTables = new System.Windows.Forms.GroupBox();
            this.chkSummaryShow = new System.Windows.Forms.CheckBox();
            this.chkSrcTableShow = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExportWord = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.grpTitle.SuspendLayout();
            this.grpHeader.SuspendLayout();
            this.grpFooter.SuspendLayout();
            this.grpPageNum.SuspendLayout();
            this.grpWaveList.SuspendLayout();
            this.grpHistogram.SuspendLayout();
            this.grpTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTitleSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveListCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageWaveCount)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTitle
            // 
            this.grpTitle.Controls.Add(this.lblTitle);
            this.grpTitle.Controls.Add(this.txtTitle);
            this.grpTitle.Controls.Add(this.lblTitleSize);
            this.grpTitle.Controls.Add(this.nudTitleSize);
            this.grpTitle.Location = new System.Drawing.Point(12, 12);
            this.grpTitle.Name = "grpTitle";
            this.grpTitle.Size = new System.Drawing.Size(300, 92);
            this.grpTitle.TabIndex = 0;
            this.grpTitle.TabStop = false;
            this.grpTitle.Text = "标题";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题文字：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(96, 24);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(190, 23);
            this.txtTitle.TabIndex = 1;
            // 
            // lblTitleSize
            // 
            this.lblTitleSize.AutoSize = true;
            this.lblTitleSize.Location = new System.Drawing.Point(12, 60);
            this.lblTitleSize.Name = "lblTitleSize";
            this.lblTitleSize.TabIndex = 2;
            this.lblTitleSize.Text = "字号：";
            // 
            // nudTitleSize
            // 
            this.nudTitleSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudTitleSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudTitleSize.Location = new System.Drawing.Point(96, 56);
            this.nudTitleSize.Name = "nudTitleSize";
            this.nudTitleSize.Size = new System.Drawing.Size(80, 23);
            this.nudTitleSize.TabIndex = 3;
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.chkHeaderShow);
            this.grpHeader.Controls.Add(this.lblHeader);
            this.grpHeader.Controls.Add(this.txtHeader);
            this.grpHeader.Controls.Add(this.lblHeaderAlign);
            this.grpHeader.Controls.Add(this.cmbHeaderAlign);
            this.grpHeader.Controls.Add(this.lblHeaderSize);
            this.grpHeader.Controls.Add(this.nudHeaderSize);
            this.grpHeader.Location = new System.Drawing.Point(12, 110);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(300, 124);
            this.grpHeader.TabIndex = 1;
            this.grpHeader.TabStop = false;
            this.grpHeader.Text = "页眉";
            // 
            // chkHeaderShow
            // 
            this.chkHeaderShow.Location = new System.Drawing.Point(12, 24);
            this.chkHeaderShow.Name = "chkHeaderShow";
            this.chkHeaderShow.Size = new System.Drawing.Size(120, 23);
            this.chkHeaderShow.TabIndex = 0;
            this.chkHeaderShow.Text = "显示页眉";
            this.chkHeaderShow.UseVisualStyleBackColor = true;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 56);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "文字：";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(96, 52);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(190, 23);
            this.txtHeader.TabIndex = 2;
            // 
            // lblHeaderAlign
            // 
            this.lblHeaderAlign.AutoSize = true;
            this.lblHeaderAlign.Location = new System.Drawing.Point(12, 88);
            this.lblHeaderAlign.Name = "lblHeaderAlign";
            this.lblHeaderAlign.TabIndex = 3;
            this.lblHeaderAlign.Text = "对齐：";
            // 
            // cmbHeaderAlign
            // 
            this.cmbHeaderAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeaderAlign.FormattingEnabled = true;
            this.cmbHeaderAlign.Location = new System.Drawing.Point(96, 84);
            this.cmbHeaderAlign.Name = "cmbHeaderAlign";
            this.cmbHeaderAlign.Size = new System.Drawing.Size(80, 23);
            this.cmbHeaderAlign.TabIndex = 4;
            // 
            // lblHeaderSize
            // 
            this.lblHeaderSize.AutoSize = true;
            this.lblHeaderSize.Location = new System.Drawing.Point(184, 88);
            this.lblHeaderSize.Name = "lblHeaderSize";
            this.lblHeaderSize.TabIndex = 5;
            this.lblHeaderSize.Text = "字号：";
            // 
            // nudHeaderSize
            // 
            this.nudHeaderSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudHeaderSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudHeaderSize.Location = new System.Drawing.Point(226, 84);
            this.nudHeaderSize.Name = "nudHeaderSize";
            this.nudHeaderSize.Size = new System.Drawing.Size(60, 23);
            this.nudHeaderSize.TabIndex = 6;
            // 
            // grpFooter
            // 
            this.grpFooter.Controls.Add(this.chkFooterShow);
            this.grpFooter.Controls.Add(this.lblFooter);
            this.grpFooter.Controls.Add(this.txtFooter);
            this.grpFooter.Controls.Add(this.lblFooterAlign);
            this.grpFooter.Controls.Add(this.cmbFooterAlign);
            this.grpFooter.Controls.Add(this.lblFooterSize);
            this.grpFooter.Controls.Add(this.nudFooterSize);
            this.grpFooter.Location = new System.Drawing.Point(12, 240);
            this.grpFooter.Name = "grpFooter";
            this.grpFooter.Size = new System.Drawing.Size(300, 124);
            this.grpFooter.TabIndex = 2;
            this.grpFooter.TabStop = false;
            this.grpFooter.Text = "页脚";
            // 
            // chkFooterShow
            // 
            this.chkFooterShow.Location = new System.Drawing.Point(12, 24);
            this.chkFooterShow.Name = "chkFooterShow";
            this.chkFooterShow.Size = new System.Drawing.Size(120, 23);
            this.chkFooterShow.TabIndex = 0;
            this.chkFooterShow.Text = "显示页脚";
            this.chkFooterShow.UseVisualStyleBackColor = true;
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = true;
            this.lblFooter.Location = new System.Drawing.Point(12, 56);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.TabIndex = 1;
            this.lblFooter.Text = "文字：";
            // 
            // txtFooter
            // 
            this.txtFooter.Location = new System.Drawing.Point(96, 52);
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.Size = new System.Drawing.Size(190, 23);
            this.txtFooter.TabIndex = 2;
            // 
            // lblFooterAlign
            // 
            this.lblFooterAlign.AutoSize = true;
            this.lblFooterAlign.Location = new System.Drawing.Point(12, 88);
            this.lblFooterAlign.Name = "lblFooterAlign";
            this.lblFooterAlign.TabIndex = 3;
            this.lblFooterAlign.Text = "对齐：";
            // 
            // cmbFooterAlign
            // 
            this.cmbFooterAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFooterAlign.FormattingEnabled = true;
            this.cmbFooterAlign.Location = new System.Drawing.Point(96, 84);
            this.cmbFooterAlign.Name = "cmbFooterAlign";
            this.cmbFooterAlign.Size = new System.Drawing.Size(80, 23);
            this.cmbFooterAlign.TabIndex = 4;
            // 
            // lblFooterSize
            // 
            this.lblFooterSize.AutoSize = true;
            this.lblFooterSize.Location = new System.Drawing.Point(184, 88);
            this.lblFooterSize.Name = "lblFooterSize";
            this.lblFooterSize.TabIndex = 5;
            this.lblFooterSize.Text = "字号：";
            // 
            // nudFooterSize
            // 
            this.nudFooterSize.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudFooterSize.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudFooterSize.Location = new System.Drawing.Point(226, 84);
            this.nudFooterSize.Name = "nudFooterSize";
            this.nudFooterSize.Size = new System.Drawing.Size(60, 23);
            this.nudFooterSize.TabIndex = 6;
            // 
            // grpPageNum
            // 
            this.grpPageNum.Controls.Add(this.chkPageNumShow);
            this.grpPageNum.Controls.Add(this.lblPageNumAlign);
            this.grpPageNum.Controls.Add(this.cmbPageNumAlign);
            this.grpPageNum.Controls.Add(this.lblPageNumStyle);
            this.grpPageNum.Controls.Add(this.cmbPageNumStyle);
            this.grpPageNum.Location = new System.Drawing.Point(12, 370);
            this.grpPageNum.Name = "grpPageNum";
            this.grpPageNum.Size = new System.Drawing.Size(300, 92);
            this.grpPageNum.TabIndex = 3;
            this.grpPageNum.TabStop = false;
            this.grpPageNum.Text = "页码";
            // 
            // chkPageNumShow
            // 
            this.chkPageNumShow.Location = new System.Drawing.Point(12, 24);
            this.chkPageNumShow.Name = "chkPageNumShow";
            this.chkPageNumShow.Size = new System.Drawing.Size(120, 23);
            this.chkPageNumShow.TabIndex = 0;
            this.chkPageNumShow.Text = "显示页码";
            this.chkPageNumShow.UseVisualStyleBackColor = true;
            // 
            // lblPageNumAlign
            // 
            this.lblPageNumAlign.AutoSize = true;
            this.lblPageNumAlign.Location = new System.Drawing.Point(12, 60);
            this.lblPageNumAlign.Name = "lblPageNumAlign";
            this.lblPageNumAlign.TabIndex = 1;
            this.lblPageNumAlign.Text = "对齐：";
            // 
            // cmbPageNumAlign
            // 
            this.cmbPageNumAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageNumAlign.FormattingEnabled = true;
            this.cmbPageNumAlign.Location = new System.Drawing.Point(60, 56);
            this.cmbPageNumAlign.Name = "cmbPageNumAlign";
            this.cmbPageNumAlign.Size = new System.Drawing.Size(80, 23);
            this.cmbPageNumAlign.TabIndex = 2;
            // 
            // lblPageNumStyle
            // 
            this.lblPageNumStyle.AutoSize = true;
            this.lblPageNumStyle.Location = new System.Drawing.Point(148, 60);
            this.lblPageNumStyle.Name = "lblPageNumStyle";
            this.lblPageNumStyle.TabIndex = 3;
            this.lblPageNumStyle.Text = "样式：";
            // 
            // cmbPageNumStyle
            // 
            this.cmbPageNumStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageNumStyle.FormattingEnabled = true;
            this.cmbPageNumStyle.Location = new System.Drawing.Point(196, 56);
            this.cmbPageNumStyle.Name = "cmbPageNumStyle";
            this.cmbPageNumStyle.Size = new System.Drawing.Size(90, 23);
            this.cmbPageNumStyle.TabIndex = 4;
            // 
            // grpWaveList
            // 
            this.grpWaveList.Controls.Add(this.lblWaveListCols);
            this.grpWaveList.Controls.Add(this.nudWaveListCols);
            this.grpWaveList.Controls.Add(this.lblPageWaveCount);
            this.grpWaveList.Controls.Add(this.nudPageWaveCount);
            this.grpWaveList.Controls.Add(this.chkWaveShowTime);
            this.grpWaveList.Controls.Add(this.chkWaveShowTrendLine);
            this.grpWaveList.Controls.Add(this.chkWaveShowDefect);
            this.grpWaveList.Location = new System.Drawing.Point(324, 12);
            this.grpWaveList.Name = "grpWaveList";
            this.grpWaveList.Size = new System.Drawing.Size(300, 156);
            this.grpWaveList.TabIndex = 4;
            this.grpWaveList.TabStop = false;
            this.grpWaveList.Text = "波列图";
            // 
            // lblWaveListCols
            // 
            this.lblWaveListCols.AutoSize = true;
            this.lblWaveListCols.Location = new System.Drawing.Point(12, 28);
            this.lblWaveListCols.Name = "lblWaveListCols";
            this.lblWaveListCols.TabIndex = 0;
            this.lblWaveListCols.Text = "列数：";
            // 
            // nudWaveListCols
            // 
            this.nudWaveListCols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWaveListCols.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudWaveListCols.Location = new System.Drawing.Point(120, 24);
            this.nudWaveListCols.Name = "nudWaveListCols";
            this.nudWaveListCols.Size = new System.Drawing.Size(80, 23);
            this.nudWaveListCols.TabIndex = 1;
            // 
            // lblPageWaveCount
            // 
            this.lblPageWaveCount.AutoSize = true;
            this.lblPageWaveCount.Location = new System.Drawing.Point(12, 60);
            this.lblPageWaveCount.Name = "lblPageWaveCount";
            this.lblPageWaveCount.TabIndex = 2;
            this.lblPageWaveCount.Text = "每列波形数：";
            // 
            // nudPageWaveCount
            // 
            this.nudPageWaveCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPageWaveCount.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudPageWaveCount.Location = new System.Drawing.Point(120, 56);
            this.nudPageWaveCount.Name = "nudPageWaveCount";
            this.nudPageWaveCount.Size = new System.Drawing.Size(80, 23);
            this.nudPageWaveCount.TabIndex = 3;
            // 
            // chkWaveShowTime
            // 
            this.chkWaveShowTime.Location = new System.Drawing.Point(12, 90);
            this.chkWaveShowTime.Name = "chkWaveShowTime";
            this.chkWaveShowTime.Size = new System.Drawing.Size(130, 23);
            this.chkWaveShowTime.TabIndex = 4;
            this.chkWaveShowTime.Text = "显示走时";
            this.chkWaveShowTime.UseVisualStyleBackColor = true;
            // 
            // chkWaveShowTrendLine
            // 
            this.chkWaveShowTrendLine.Location = new System.Drawing.Point(150, 90);
            this.chkWaveShowTrendLine.Name = "chkWaveShowTrendLine";
            this.chkWaveShowTrendLine.Size = new System.Drawing.Size(130, 23);
            this.chkWaveShowTrendLine.TabIndex = 5;
            this.chkWaveShowTrendLine.Text = "显示趋势线";
            this.chkWaveShowTrendLine.UseVisualStyleBackColor = true;
            // 
            // chkWaveShowDefect
            // 
            this.chkWaveShowDefect.Location = new System.Drawing.Point(12, 120);
            this.chkWaveShowDefect.Name = "chkWaveShowDefect";
            this.chkWaveShowDefect.Size = new System.Drawing.Size(130, 23);
            this.chkWaveShowDefect.TabIndex = 6;
            this.chkWaveShowDefect.Text = "显示缺陷";
            this.chkWaveShowDefect.UseVisualStyleBackColor = true;
            // 
            // grpHistogram
            // 
            this.grpHistogram.Controls.Add(this.chkHistShow);
            this.grpHistogram.Controls.Add(this.chkHistShowTrendLine);
            this.grpHistogram.Controls.Add(this.chkHistShowDefect);
            this.grpHistogram.Controls.Add(this.chkHistShowPointVelocity);
            this.grpHistogram.Controls.Add(this.chkHistShowPointTime);
            this.grpHistogram.Location = new System.Drawing.Point(324, 174);
            this.grpHistogram.Name = "grpHistogram";
            this.grpHistogram.Size = new System.Drawing.Size(300, 124);
            this.grpHistogram.TabIndex = 5;
            this.grpHistogram.TabStop = false;
            this.grpHistogram.Text = "波速柱状图";
            // 
            // chkHistShow
            // 
            this.chkHistShow.Location = new System.Drawing.Point(12, 24);
            this.chkHistShow.Name = "chkHistShow";
            this.chkHistShow.Size = new System.Drawing.Size(200, 23);
            this.chkHistShow.TabIndex = 0;
            this.chkHistShow.Text = "输出波速柱状图";
            this.chkHistShow.UseVisualStyleBackColor = true;
            // 
            // chkHistShowTrendLine
            // 
            this.chkHistShowTrendLine.Location = new System.Drawing.Point(12, 54);
            this.chkHistShowTrendLine.Name = "chkHistShowTrendLine";
            this.chkHistShowTrendLine.Size = new System.Drawing.Size(130, 23);
            this.chkHistShowTrendLine.TabIndex = 1;
            this.chkHistShowTrendLine.Text = "显示趋势线";
            this.chkHistShowTrendLine.UseVisualStyleBackColor = true;
            // 
            // chkHistShowDefect
            // 
            this.chkHistShowDefect.Location = new System.Drawing.Point(150, 54);
            this.chkHistShowDefect.Name = "chkHistShowDefect";
            this.chkHistShowDefect.Size = new System.Drawing.Size(130, 23);
            this.chkHistShowDefect.TabIndex = 2;
            this.chkHistShowDefect.Text = "显示缺陷";
            this.chkHistShowDefect.UseVisualStyleBackColor = true;
            // 
            // chkHistShowPointVelocity
            // 
            this.chkHistShowPointVelocity.Location = new System.Drawing.Point(12, 84);
            this.chkHistShowPointVelocity.Name = "chkHistShowPointVelocity";
            this.chkHistShowPointVelocity.Size = new System.Drawing.Size(130, 23);
            this.chkHistShowPointVelocity.TabIndex = 3;
            this.chkHistShowPointVelocity.Text = "显示测点波速";
            this.chkHistShowPointVelocity.UseVisualStyleBackColor = true;
            // 
            // chkHistShowPointTime
            // 
            this.chkHistShowPointTime.Location = new System.Drawing.Point(150, 84);
            this.chkHistShowPointTime.Name = "chkHistShowPointTime";
            this.chkHistShowPointTime.Size = new System.Drawing.Size(130, 23);
            this.chkHistShowPointTime.TabIndex = 4;
            this.chkHistShowPointTime.Text = "显示测点走时";
            this.chkHistShowPointTime.UseVisualStyleBackColor = true;
            // 
            // grpTables
            // 
            this.grpTables.Controls.Add(this.chkSummaryShow);
            this.grpTables.Controls.Add(this.chkSrcTableShow);
            this.grpTables.Location = new System.Drawing.Point(324, 304);
            this.grpTables.Name = "grpTables";
            this.grpTables.Size = new System.Drawing.Size(300, 92);
            this.grpTables.TabIndex = 6;
            this.grpTables.TabStop = false;
            this.grpTables.Text = "数据表";
            // 
            // chkSummaryShow
            // 
            this.chkSummaryShow.Location = new System.Drawing.Point(12, 24);
            this.chkSummaryShow.Name = "chkSummaryShow";
            this.chkSummaryShow.Size = new System.Drawing.Size(200, 23);
            this.chkSummaryShow.TabIndex = 0;
            this.chkSummaryShow.Text = "输出汇总数据表";
            this.chkSummaryShow.UseVisualStyleBackColor = true;
            // 
            // chkSrcTableShow
            // 
            this.chkSrcTableShow.Location = new System.Drawing.Point(12, 54);
            this.chkSrcTableShow.Name = "chkSrcTableShow";
            this.chkSrcTableShow.Size = new System.Drawing.Size(200, 23);
            this.chkSrcTableShow.TabIndex = 1;
            this.chkSrcTableShow.Text = "输出原始数据表";
            this.chkSrcTableShow.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(152, 474);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 28);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(248, 474);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(88, 28);
            this.btnPreview.TabIndex = 8;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(344, 474);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 28);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExportWord
            // 
            this.btnExportWord.Location = new System.Drawing.Point(440, 474);
            this.btnExportWord.Name = "btnExportWord";
            this.btnExportWord.Size = new System.Drawing.Size(88, 28);
            this.btnExportWord.TabIndex = 10;
            this.btnExportWord.Text = "导出Word";
            this.btnExportWord.UseVisualStyleBackColor = true;
            this.btnExportWord.Click += new System.EventHandler(this.btnExportWord_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(536, 474);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 28);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "docx";
            this.saveFileDialog.Filter = "Word文档(*.docx)|*.docx";
            // 
            // CSWTFrmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(636, 514);
            this.Controls.Add(this.grpTitle);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.grpFooter);
            this.Controls.Add(this.grpPageNum);
            this.Controls.Add(this.grpWaveList);
            this.Controls.Add(this.grpHistogram);
            this.Controls.Add(this.grpTables);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExportWord);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSWTFrmPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印设置";
            this.grpTitle.ResumeLayout(false);
            this.grpTitle.PerformLayout();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpFooter.ResumeLayout(false);
            this.grpFooter.PerformLayout();
            this.grpPageNum.ResumeLayout(false);
            this.grpPageNum.PerformLayout();
            this.grpWaveList.ResumeLayout(false);
            this.grpWaveList.PerformLayout();
            this.grpHistogram.ResumeLayout(false);
            this.grpHistogram.PerformLayout();
            this.grpTables.ResumeLayout(false);
            this.grpTables.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTitleSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeaderSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaveListCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageWaveCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblTitleSize;
        private System.Windows.Forms.NumericUpDown nudTitleSize;
        private System.Windows.Forms.GroupBox grpHeader;
        private System.Windows.Forms.CheckBox chkHeaderShow;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtHeader;
        private System.Windows.Forms.Label lblHeaderAlign;
        private System.Windows.Forms.ComboBox cmbHeaderAlign;
        private System.Windows.Forms.Label lblHeaderSize;
        private System.Windows.Forms.NumericUpDown nudHeaderSize;
        private System.Windows.Forms.GroupBox grpFooter;
        private System.Windows.Forms.CheckBox chkFooterShow;
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.TextBox txtFooter;
        private System.Windows.Forms.Label lblFooterAlign;
        private System.Windows.Forms.ComboBox cmbFooterAlign;
        private System.Windows.Forms.Label lblFooterSize;
        private System.Windows.Forms.NumericUpDown nudFooterSize;
        private System.Windows.Forms.GroupBox grpPageNum;
        private System.Windows.Forms.CheckBox chkPageNumShow;
        private System.Windows.Forms.Label lblPageNumAlign;
        private System.Windows.Forms.ComboBox cmbPageNumAlign;
        private System.Windows.Forms.Label lblPageNumStyle;
        private System.Windows.Forms.ComboBox cmbPageNumStyle;
        private System.Windows.Forms.GroupBox grpWaveList;
        private System.Windows.Forms.Label lblWaveListCols;
        private System.Windows.Forms.NumericUpDown nudWaveListCols;
        private System.Windows.Forms.Label lblPageWaveCount;
        private System.Windows.Forms.NumericUpDown nudPageWaveCount;
        private System.Windows.Forms.CheckBox chkWaveShowTime;
        private System.Windows.Forms.CheckBox chkWaveShowTrendLine;
        private System.Windows.Forms.CheckBox chkWaveShowDefect;
        private System.Windows.Forms.GroupBox grpHistogram;
        private System.Windows.Forms.CheckBox chkHistShow;
        private System.Windows.Forms.CheckBox chkHistShowTrendLine;
        private System.Windows.Forms.CheckBox chkHistShowDefect;
        private System.Windows.Forms.CheckBox chkHistShowPointVelocity;
        private System.Windows.Forms.CheckBox chkHistShowPointTime;
        private System.Windows.Forms.GroupBox grpTables;
        private System.Windows.Forms.CheckBox chkSummaryShow;
        private System.Windows.Forms.CheckBox chkSrcTableShow;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExportWord;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
