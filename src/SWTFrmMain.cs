/*
 * Runs the main window for viewing and editing wave records through a CPPTController, which every
 * command reads and changes. loadFile builds a new controller for each file and passes that one
 * object by ref to the list-wave, point-wave, velocity and data-table controls. Events from those
 * controls come back here, and the form repaints the other views and refreshes the info labels.
 * Editing commands call SaveOperate before they change data, then enabledCancel to bring the undo
 * and redo controls in line. A text file next to the executable keeps up to five recent paths, and
 * saving shows a short progress animation driven by a background worker and a timer.
 */
using BSE.Windows.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorreDex.swtWave;
using TorreDex.Properties;
using System.Collections.Generic;

namespace TorreDex
{
	/// <summary>
	/// Holds the window and its menu, toolbar and status-bar state; all data work is delegated to
	/// _controller.
	/// </summary>
	public class SWTFrmMain : Form
	{
		private IContainer components;

		private MenuStrip mainMenu;

		private ToolStripMenuItem tsmiFile;

		private ToolStripMenuItem tsmiOpen;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem tsmiSave;

		private ToolStripMenuItem tsmiPrintSetup;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem tsmiExit;

		private ToolStripMenuItem tsmiEdit;

		private ToolStripMenuItem tsmiView;

		private ToolStripMenuItem tsmiAnalyse;

		private ToolStripMenuItem tsmiHelp;

		private ToolStrip toolBar;

		private StatusStrip statusStrip1;

		private ToolStripButton tsbOpen;

		private ToolStripStatusLabel statusBarInfo;

		private ToolStripMenuItem tsmiClearFront;

		private ToolStripMenuItem tsmiClearBehind;

		private ToolStripMenuItem tsmiReverse;

		private ToolStripMenuItem tsmiExpand;

		private ToolStripMenuItem tsmiCompress;

		private ToolStripMenuItem tsmiCurMoveLeft;

		private ToolStripMenuItem tsmiCurMoveRight;

		private ToolStripMenuItem tsmiRecoveryCurPoint;

		private ToolStripMenuItem tsmiRecoveryAllPoint;

		private ToolStripMenuItem tsmiListExpand;

		private ToolStripMenuItem tsmiCopy;

		private ToolStripMenuItem tsmiPaste;

		private ToolStripMenuItem tsmiListCompress;

		private ToolStripMenuItem tsmiUndo;

		private ToolStripMenuItem tsmiInsertPointDown;

		private ToolStripMenuItem tsmiDeletePoint;

		private ToolStripMenuItem tsmiEditPointArg;

		private ToolStripMenuItem tsmiSmooth;

		private ToolStripMenuItem tsmiFilter;

		private ToolStripMenuItem tsmiSpectrum;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripSeparator toolStripSeparator6;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripSeparator toolStripSeparator8;

		private ToolStripSeparator toolStripSeparator9;

		private ToolStripSeparator toolStripSeparator10;

		private ToolStripSeparator toolStripSeparator11;

		private BSE.Windows.Forms.Splitter splitter1;

		private BSE.Windows.Forms.Panel histogramPanel;

		private BSE.Windows.Forms.Splitter splitter2;

		private BSE.Windows.Forms.Panel pointPanel;

		private SWTPointWave swtPointWave;

		private SWTVelocityWave swtVelocityWave;

		private OpenFileDialog openFileDialog1;

		private ToolStripButton tsbCurMoveRight;

		private ToolStripButton tsbExpand;

		private ToolStripButton tsbCompress;

		private ToolStripButton tsbReverse;

		private ToolStripButton tsbClearFront;

		private ToolStripButton tsbClearBehind;

		private ToolStripButton tsbCurMoveLeft;

		private ToolStripButton tsbInsPoint;

		private ToolStripButton tsbDeleteCurPoint;

		private ToolStripButton tsbEditPoint;

		private ToolStripButton tsbRecoveryCurPoint;

		private ToolStripSeparator toolStripSeparator12;

		private ToolStripSeparator toolStripSeparator13;

		private ToolStripSeparator toolStripSeparator14;

		private ToolStripSeparator toolStripSeparator15;

		private ToolStripSeparator toolStripSeparator16;

		private SaveFileDialog saveFileDialog1;

		private ToolStripSeparator toolStripSeparator17;

		private ToolStripMenuItem tsmiShowVelocity;

		private ToolStripButton tsbRecoveryAllPoint;

		private ToolStripButton tsbPrint;

		private ToolStripButton tsbSave;

		private ToolStripButton tsbListExpand;

		private ToolStripButton tsbListCompress;

		private ToolStripSeparator toolStripSeparator18;

		private ToolStripButton tsbSpectrum;

		private ToolStripSeparator toolStripSeparator19;

		private ToolStripMenuItem tsmiRecentFiles;

		private ToolStripSeparator toolStripSeparator20;

		private ToolStripMenuItem tsmiInsertPointUp;

		private ToolStripMenuItem tsmiViewCfg;

		private ToolStripMenuItem tsmiAutoCalSoilVelocity;

		private ToolStripMenuItem tsmiAllMoveLeft;

		private ToolStripMenuItem tsmiAllMoveRight;

		private ToolStripMenuItem tsmiSaveAs;

		private ToolStripMenuItem tsmiAllFilter;

		private SWTDataTable swtDataTable;

		private ToolStripMenuItem tsmiShowDataTable;

		private ToolStripMenuItem tsmiEditHoleArg;

		private ToolStripMenuItem tsmiRedo;

		private ToolStripMenuItem tsmiPrintView;

		private ToolStripMenuItem tsmiShowDepthSpeed;

		private ToolStripMenuItem tsmiShowDepthTime;

		private ToolStripButton tsbShowDataTable;

		private ToolStripProgressBar statusProgressBar;

		private ToolStripStatusLabel statusSaveInfo;

		private System.Windows.Forms.Timer timer1;

		private ToolStripMenuItem tsmiShowTool;

		/// <summary>
		/// Recent paths, newest first. loadRecentFileList refills it from disk and loadFile inserts
		/// each successfully loaded path at index 0.
		/// </summary>
		private List<string> _openFileList = new List<string>();

		/// <summary>
		/// Resolved against AppDomain.CurrentDomain.BaseDirectory each time it is read or written.
		/// </summary>
		private string _recentFilesFile = "recentFiles.txt";

		/// <summary>
		/// loadFile builds the window title from this prefix, " - " and the loaded file's name.
		/// </summary>
		private string _mainWndText = "JALBENEX 旁孔分析软件";

		/// <summary>
		/// Save writes .PPM data back to this path, and Save As uses its name without extension as
		/// the suggested file name.
		/// </summary>
		private string _curOpenFileName;

		// Set by Save As: true when its dialog was cancelled.
		private bool _saveAsCancelled;

		/// <summary>
		/// Replaced on every loadFile call, including a failed load. PptData is null after a failed
		/// load, and most handlers test PptData rather than the controller itself.
		/// </summary>
		private CPPTController _controller;

		/// <summary>
		/// Its handlers are attached in the constructor; RunWorkerAsync is skipped while it is
		/// still busy.
		/// </summary>
		private BackgroundWorker bgwSaveStatus = new BackgroundWorker();

		private ToolStripMenuItem tsmiAbout;

		private ToolStripMenuItem tsmiHelpContent;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem tsmiVisitWebsite;

		private ToolStripSeparator toolStripSeparator21;

		private ToolStripMenuItem tsmTestParams;

		private System.Windows.Forms.Panel panelBasiciInfo;

		private System.Windows.Forms.Panel panelListWave;

		private SWTListWave swtListWave;

		private Label lblTvsDistance;

		private Label lblPrjName;

		private Label lblTestCom;

		private Label lblTestDepth;

		private Label lblPInterval;

		private Label lblSampleNum;

		private Label lblPointGap;

		private Label lblHoleNo;

		private Label lblTestTime;

		private Label lblTester;

		private TabControl tabControl;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private Button button1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private TextBox txtDesc;

		private ComboBox cmbPileLevel;

		private Label label6;

		private Label label5;

		private TextBox txtSoilSpeed;

		private TextBox txtPileSpeed;

		private TextBox txtRealPileLength;

		private TextBox txtTestPileLength;

		private Label lblDelay;

		private Label lblStrength;

		private ToolStripMenuItem tsmExportWord;

		/// <summary>
		/// The recent list is loaded before loadFile because loadFile inserts the new path and
		/// rewrites the file from the list. Without the earlier entries in memory, that rewrite
		/// would drop them. InitializeComponent must run first because loadFile resets the wave
		/// controls it creates.
		/// </summary>
		public SWTFrmMain(string filename)
		{
			this.InitializeComponent();
			this.statusBarInfo.Text = "当前文件：" + filename;
			this._curOpenFileName = filename;
			this.loadRecentFileList();
			this.loadFile(filename);
			this.bgwSaveStatus.WorkerSupportsCancellation = true;
			this.bgwSaveStatus.WorkerReportsProgress = true;
			this.bgwSaveStatus.DoWork += new DoWorkEventHandler(this.bgwSaveStatus_DoWork);
			this.bgwSaveStatus.ProgressChanged += new ProgressChangedEventHandler(this.bgwSaveStatus_ProgressChanged);
			this.bgwSaveStatus.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwSaveStatus_RunWorkerCompleted);
		}

		/// <summary>
		/// Reloading rebuilds the recent-files submenu from the file that loadFile may just have
		/// rewritten.
		/// </summary>
		private void SWTFrmMain_Load(object sender, EventArgs e)
		{
			base.KeyPreview = true;
			this.loadRecentFileList();
		}

		/// <summary>
		/// The question is asked whenever a file is loaded. updateRecentFileList runs before it, so
		/// the recent list is persisted even when the close is later cancelled.
		/// </summary>
		private void SWTFrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._controller != null && this._controller.PptData != null)
			{
				this.updateRecentFileList();

                        DialogResult dr = MessageBox.Show("数据已修改，是否保存", "提示", MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Yes)
                        {
                            this.tsmiSave_Click(null, null);
                            // After a Yes save the close finishes and the program ends. The
                            // progress animation started by the save never shows. A file other
                            // than .PPM is saved through Save As, and cancelling that dialog
                            // cancels the close, so the edits stay.
                            e.Cancel = this._controller.PptData.FileType != EFileType.PPM && this._saveAsCancelled;
                            return;
                        }
                        // Cancel keeps the window open; No falls through and the form closes
                        // without saving.
                        if (dr == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
			}
		}
		/// <summary>
		/// The designer set FileName to "openFileDialog1", so it is cleared to keep the dialog from
		/// pre-filling that text. The filter offers .PPX, .PPM and .SWT files.
		/// </summary>
		private void tsmiOpen_Click(object sender, EventArgs e)
		{
			this.openFileDialog1.FileName = "";
			this.openFileDialog1.Filter = "旁孔原始文件(*.PPX)|*.PPX|旁孔判读文件(*.PPM)|*.PPM|剪切波原始文件(*.SWT)|*.SWT";
			if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel)
			{
				this._curOpenFileName = this.openFileDialog1.FileName;
				this.loadFile(this.openFileDialog1.FileName);
				this.statusBarInfo.Text = "当前文件：" + this.openFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Only .PPM data is saved in place. Other file types are routed through Save As. stepCount
		/// is 20 after a successful SaveFile and 3 after a failure, and bgwSaveStatus_DoWork turns
		/// that count back into the result it reports. If the worker is still busy, the file is
		/// saved but no new animation starts.
		/// </summary>
		private void tsmiSave_Click(object sender, EventArgs e)
		{
			if (this._controller == null || this._controller.PptData == null)
			{
				return;
			}
			if (this._controller.PptData.FileType != EFileType.PPM)
			{
				this.tsmiSaveAs_Click(null, null);
			}
			else
			{
				if (this.Verification())
				{
					this.statusProgressBar.Visible = true;
					this.statusSaveInfo.Visible = true;
					int stepCount = 20;
					if (this._controller.SaveFile(this._curOpenFileName))
					{
						stepCount = 20;
					}
					else
					{
						stepCount = 3;
					}
					if (!this.bgwSaveStatus.IsBusy)
					{
						this.bgwSaveStatus.RunWorkerAsync(stepCount);
					}
				}
			}
		}

		/// <summary>
		/// Records in _saveAsCancelled whether the dialog was cancelled, because FormClosing
		/// decides from that flag whether to abort the close. The .PPM filter is listed first, so
		/// it is the default choice.
		/// </summary>
		private void tsmiSaveAs_Click(object sender, EventArgs e)
		{
			if (this.Verification())
			{
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(this._curOpenFileName);
				this.saveFileDialog1.FileName = fileNameWithoutExtension;
				this.saveFileDialog1.Filter = "旁孔判读文件(*.PPM)|*.PPM|旁孔原始文件(*.PPX)|*.PPX";
				bool cancelled = this.saveFileDialog1.ShowDialog() == DialogResult.Cancel;
				this._saveAsCancelled = cancelled;
				if (!cancelled)
				{
					this.statusProgressBar.Visible = true;
					this.statusSaveInfo.Visible = true;
					int stepCount = 20;
					if (this._controller.SaveFile(this.saveFileDialog1.FileName))
					{
						stepCount = 20;
					}
					else
					{
						stepCount = 3;
					}
					if (!this.bgwSaveStatus.IsBusy)
					{
						this.bgwSaveStatus.RunWorkerAsync(stepCount);
					}
				}
			}
		}

		/// <summary>
		/// The print dialog receives the controller and may change its data. For that reason all
		/// four views and the info labels are redrawn after it closes.
		/// </summary>
		private void tsmiPrintSetup_Click(object sender, EventArgs e)
		{
			if (this.Verification())
			{
				CSWTFrmPrint cSWTFrmPrint = new CSWTFrmPrint(this._controller);
				cSWTFrmPrint.ShowDialog();
				this.swtPointWave.RePaint();
				this.swtListWave.RePaint();
				this.swtDataTable.RePaint();
				this.swtVelocityWave.RePaint(0);
				this.refreshBasicInfo();
			}
		}

		/// <summary>
		/// Builds a print form only to call PrintFunc(false), then disposes it at once.
		/// </summary>
		private void tsmiPrintView_Click(object sender, EventArgs e)
		{
			if (this.Verification())
			{
				CSWTFrmPrint cSWTFrmPrint = new CSWTFrmPrint(this._controller);
				cSWTFrmPrint.PrintFunc(false);
				cSWTFrmPrint.Dispose();
			}
		}

		/// <summary>
		/// Uses the same print form type as print preview, but only for ExportWord.
		/// </summary>
		private void tsmExportWord_Click(object sender, EventArgs e)
		{
			if (this.Verification())
			{
				CSWTFrmPrint cSWTFrmPrint = new CSWTFrmPrint(this._controller);
				cSWTFrmPrint.ExportWord();
			}
		}

		/// <summary>
		/// Application.Exit raises FormClosing, so the save question in SWTFrmMain_FormClosing
		/// still appears.
		/// </summary>
		private void tsmiExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Sets the pattern shared by the editing handlers: snapshot with SaveOperate, update
		/// undo/redo enablement, change the data, then repaint. The false argument limits the shift
		/// to the current wave, while tsmiAllMoveLeft passes true.
		/// </summary>
		private void tsmiCurMoveLeft_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.MoveLeft(false);
				this.swtPointWave.Refresh();
				this.swtListWave.RefreshPartWave(false);
			}
		}

		private void tsmiAllMoveLeft_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.MoveLeft(true);
				this.swtPointWave.Refresh();
				this.swtListWave.RefreshPartWave(false);
			}
		}

		private void tsmiCurMoveRight_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.MoveRight(false);
				this.swtPointWave.Refresh();
				this.swtListWave.RefreshPartWave(false);
			}
		}

		private void tsmiAllMoveRight_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.MoveRight(true);
				this.swtPointWave.Refresh();
				this.swtListWave.RefreshPartWave(false);
			}
		}

		/// <summary>
		/// SaveOperate is called only after the user confirms the dialog, so a cancelled dialog
		/// leaves no undo entry. The dialog's m_Index is the position the controller clears from.
		/// </summary>
		private void tsmiClearFront_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				CSWTFrmCleanWave cSWTFrmCleanWave = new CSWTFrmCleanWave("波形前清", "波形前清", this._controller, this._controller.CurPointTime);
				if (cSWTFrmCleanWave.ShowDialog() != DialogResult.Cancel)
				{
					this._controller.SaveOperate();
					this._controller.ClearWaveFront(cSWTFrmCleanWave.m_Index);
					this.enabledCancel();
					this.swtPointWave.Refresh();
					this.swtListWave.RefreshPartWave(false);
				}
			}
		}

		private void tsmiClearBehind_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				CSWTFrmCleanWave cSWTFrmCleanWave = new CSWTFrmCleanWave("波形后清", "波形后清", this._controller, this._controller.CurPointTime);
				if (cSWTFrmCleanWave.ShowDialog() != DialogResult.Cancel)
				{
					this._controller.SaveOperate();
					this._controller.ClearWaveBehind(cSWTFrmCleanWave.m_Index);
					this.enabledCancel();
					this.swtPointWave.Refresh();
					this.swtListWave.RefreshPartWave(false);
				}
			}
		}

		/// <summary>
		/// Uses RePaint rather than Refresh on both wave views, which the other reshaping commands
		/// (compress, reverse) also do.
		/// </summary>
		private void tsmiExpand_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.Expand();
				this.swtPointWave.RePaint();
				this.swtListWave.RePaint();
			}
		}

		private void tsmiCompress_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.Compress();
				this.swtPointWave.RePaint();
				this.swtListWave.RePaint();
			}
		}

		private void tsmiReverse_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.ReversalWave(true);
				this.swtPointWave.RePaint();
				this.swtListWave.RePaint();
			}
		}

		/// <summary>
		/// CurDirection is captured before the undo. The three views are repainted only when the
		/// undo leaves it unchanged, while the info labels are refreshed either way. The spectrum
		/// check is re-synced because an undo can restore a different PointWaveType.
		/// </summary>
		private void tsmiUndo_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				int curDirection = this._controller.CurDirection;
				this._controller.UndoOperate();
				this.enabledCancel();
				this.tsmiSpectrum.Checked = (this._controller.PointWaveType == 1);
				if (curDirection == this._controller.CurDirection)
				{
					this.swtListWave.Refresh();
					this.swtPointWave.RePaint();
					this.swtVelocityWave.RePaint(0);
				}
				this.refreshBasicInfo();
			}
		}

		/// <summary>
		/// Mirrors tsmiUndo_Click step for step, using RedoOperate.
		/// </summary>
		private void tsmiRedo_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				int curDirection = this._controller.CurDirection;
				this._controller.RedoOperate();
				this.enabledCancel();
				this.tsmiSpectrum.Checked = (this._controller.PointWaveType == 1);
				if (this._controller.CurDirection == curDirection)
				{
					this.swtListWave.Refresh();
					this.swtPointWave.RePaint();
					this.swtVelocityWave.RePaint(0);
				}
				this.refreshBasicInfo();
			}
		}

		/// <summary>
		/// Copying leaves the data unchanged, so no SaveOperate snapshot is taken.
		/// </summary>
		private void tsmiCopy_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.CopyPoint();
			}
		}

		private void tsmiPaste_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this._controller.PastePoint();
				this.enabledCancel();
				this.swtListWave.RefreshPartWave(false);
				this.swtPointWave.Refresh();
				this.swtVelocityWave.Refresh();
			}
		}

		private void tsmiSmooth_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this._controller.Smooth();
				this.enabledCancel();
				this.swtPointWave.Refresh();
				this.swtListWave.RefreshPartWave(false);
			}
		}

		/// <summary>
		/// InsertPoint(1) inserts above the current point and returns false when the new depth
		/// would not be greater than zero. In that case only the message is shown and nothing is
		/// repainted. The snapshot was already taken before the call.
		/// </summary>
		private void tsmiInsertPointUp_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				if (!this._controller.InsertPoint(1))
				{
					MessageBox.Show("测点深度不可小于等于零", "提示", MessageBoxButtons.OK);
				}
				else
				{
					this.swtVelocityWave.RePaint(0);
					this.swtDataTable.RePaint();
					this.swtPointWave.Refresh();
					this.swtListWave.Refresh();
					this.refreshBasicInfo();
				}
			}
		}

		/// <summary>
		/// InsertPoint(0) inserts below the current point and its result is not checked. The
		/// toolbar insert button is wired to this handler.
		/// </summary>
		private void tsmiInsertPointDown_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this._controller.InsertPoint(0);
				this.enabledCancel();
				this.swtVelocityWave.RePaint(0);
				this.swtDataTable.RePaint();
				this.swtPointWave.Refresh();
				this.swtListWave.Refresh();
				this.refreshBasicInfo();
			}
		}

		/// <summary>
		/// Deleting changes the point count, so the velocity chart, data table and info labels are
		/// redrawn along with the wave views.
		/// </summary>
		private void tsmiDeletePoint_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this._controller.DeletePoint();
				this.enabledCancel();
				this.swtVelocityWave.RePaint(0);
				this.swtDataTable.RePaint();
				this.swtPointWave.Refresh();
				this.swtListWave.RePaint();
				this.refreshBasicInfo();
			}
		}

		/// <summary>
		/// Recovery(true) restores only the current point, so a partial list refresh is enough. The
		/// all-points variant below does a full Refresh.
		/// </summary>
		private void tsmiRecoveryCurPoint_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this._controller.Recovery(true);
				this.enabledCancel();
				this.swtPointWave.Refresh();
				this.swtListWave.RefreshPartWave(false);
			}
		}

		private void tsmiRecoveryAllPoint_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this._controller.Recovery(false);
				this.enabledCancel();
				this.swtPointWave.Refresh();
				this.swtListWave.Refresh();
			}
		}

		/// <summary>
		/// The controller is passed as a local object by ref, so any reassignment by the dialog
		/// lands in obj, not in _controller. Unlike most handlers, this one does not check PptData.
		/// </summary>
		private void tsmiViewCfg_Click(object sender, EventArgs e)
		{
			object obj = this._controller;
			this._controller.SaveOperate();
			this.enabledCancel();
			SWTFrmSysConfig sWTFrmSysConfig = new SWTFrmSysConfig(ref obj);
			if (sWTFrmSysConfig.ShowDialog() == DialogResult.OK)
			{
				this.swtListWave.Refresh();
				this.swtPointWave.Refresh();
			}
		}

		/// <summary>
		/// Shows fewer waves per list page, 10 at a time, and only while the count is above 20. For
		/// example, 40 becomes 30 and then 20, after which further clicks change nothing; 25
		/// becomes 15.
		/// </summary>
		private void tsmiListExpand_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				if (this._controller.SysConfig.ListWavePageCount > 20)
				{
					this._controller.SysConfig.ListWavePageCount -= 10;
					this.swtListWave.Refresh();
				}
			}
		}

		/// <summary>
		/// Shows 10 more waves per page, capped at the number of points. For example, with 35
		/// points a count of 30 becomes 40 and is then cut to 35.
		/// </summary>
		private void tsmiListCompress_Click(object sender, EventArgs e)
		{
			if (this._controller.PptData != null)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.SysConfig.ListWavePageCount += 10;
				if (this._controller.SysConfig.ListWavePageCount > this._controller.PointsCount)
				{
					this._controller.SysConfig.ListWavePageCount = this._controller.PointsCount;
				}
				this.swtListWave.Refresh();
			}
		}

		/// <summary>
		/// Toggles the right-hand panel and its menu check together; histogramPanel_CloseClick
		/// keeps the check in step when the panel's own close icon is used.
		/// </summary>
		private void tsmiShowVelocity_Click(object sender, EventArgs e)
		{
			if (this.tsmiShowVelocity.Checked)
			{
				this.histogramPanel.Hide();
				this.tsmiShowVelocity.Checked = false;
			}
			else
			{
				this.histogramPanel.Show();
				this.tsmiShowVelocity.Checked = true;
			}
		}

		/// <summary>
		/// The menu item's text holds the state: while it reads the show-table text, the list wave
		/// is showing. The table and list wave both fill panelListWave, so only one is visible at a
		/// time. The toolbar button's text and check are kept in step.
		/// </summary>
		private void tsmiShowDataTable_Click(object sender, EventArgs e)
		{
			if (this.tsmiShowDataTable.Text.Trim() == "显示数据表")
			{
				this.tsmiShowDataTable.Text = "显示波列图";
				this.swtDataTable.Show();
				this.swtListWave.Hide();
				this.tsbShowDataTable.Text = "波列图";
				this.tsbShowDataTable.CheckState = CheckState.Checked;
			}
			else
			{
				this.tsmiShowDataTable.Text = "显示数据表";
				this.swtDataTable.Hide();
				this.swtListWave.Show();
				this.tsbShowDataTable.Text = "数据表";
				this.tsbShowDataTable.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Flips the control flag and the menu check separately. They stay matched because both
		/// start true in InitializeComponent, and checkedShowTsmi re-syncs them after
		/// velocity-chart clicks.
		/// </summary>
		private void tsmiShowDepthSpeed_Click(object sender, EventArgs e)
		{
			this.swtVelocityWave.ShowDepthSpeed = !this.swtVelocityWave.ShowDepthSpeed;
			this.tsmiShowDepthSpeed.Checked = !this.tsmiShowDepthSpeed.Checked;
			this.swtVelocityWave.RePaint(1);
		}

		private void tsmiShowDepthTime_Click(object sender, EventArgs e)
		{
			this.swtVelocityWave.ShowDepthTime = !this.swtVelocityWave.ShowDepthTime;
			this.tsmiShowDepthTime.Checked = !this.tsmiShowDepthTime.Checked;
			this.swtVelocityWave.RePaint(1);
		}

		/// <summary>
		/// The toolbar's visibility follows the check, which starts true.
		/// </summary>
		private void tsmiShowTool_Click(object sender, EventArgs e)
		{
			this.tsmiShowTool.Checked = !this.tsmiShowTool.Checked;
			this.toolBar.Visible = this.tsmiShowTool.Checked;
		}

		/// <summary>
		/// m_filterType 1 runs the low-pass pass only and 2 the high-pass pass only. Any other
		/// value runs low-pass, then high-pass. The third Filter argument is true here and false in
		/// tsmiAllFilter_Click, which filters every point. That is why this handler only does a
		/// partial list refresh.
		/// </summary>
		private void tsmiFilter_Click(object sender, EventArgs e)
		{
			SWTFrmFilter sWTFrmFilter = new SWTFrmFilter();
			if (sWTFrmFilter.ShowDialog() != DialogResult.Cancel)
			{
				this._controller.SaveOperate();
				if (sWTFrmFilter.m_filterType == 1)
				{
					this._controller.Filter(sWTFrmFilter.m_lowPassFreq, true, true);
				}
				else
				{
					if (sWTFrmFilter.m_filterType == 2)
					{
						this._controller.Filter(sWTFrmFilter.m_highPassFreq, false, true);
					}
					else
					{
						this._controller.Filter(sWTFrmFilter.m_lowPassFreq, true, true);
						this._controller.Filter(sWTFrmFilter.m_highPassFreq, false, true);
					}
				}
				this.enabledCancel();
				this.swtListWave.RefreshPartWave(false);
				this.swtPointWave.Refresh();
			}
		}

		/// <summary>
		/// Same filter choice as tsmiFilter_Click applied to every point, so the list view gets a
		/// full Refresh instead of a partial one.
		/// </summary>
		private void tsmiAllFilter_Click(object sender, EventArgs e)
		{
			SWTFrmFilter sWTFrmFilter = new SWTFrmFilter();
			if (sWTFrmFilter.ShowDialog() != DialogResult.Cancel)
			{
				this._controller.SaveOperate();
				if (sWTFrmFilter.m_filterType == 1)
				{
					this._controller.Filter(sWTFrmFilter.m_lowPassFreq, true, false);
				}
				else
				{
					if (sWTFrmFilter.m_filterType == 2)
					{
						this._controller.Filter(sWTFrmFilter.m_highPassFreq, false, false);
					}
					else
					{
						this._controller.Filter(sWTFrmFilter.m_lowPassFreq, true, false);
						this._controller.Filter(sWTFrmFilter.m_highPassFreq, false, false);
					}
				}
				this.enabledCancel();
				this.swtListWave.Refresh();
				this.swtPointWave.Refresh();
			}
		}

		/// <summary>
		/// Alternates PointWaveType between 1 and 0, and any value other than 1 becomes 1.
		/// tsmiSpectrum has CheckOnClick, so it has already toggled itself; setting Checked from
		/// PointWaveType afterwards makes the controller the source of truth. The toolbar button is
		/// synced the same way.
		/// </summary>
		private void tsmiSpectrum_Click(object sender, EventArgs e)
		{
			this._controller.SaveOperate();
			this.enabledCancel();
			this._controller.PointWaveType = ((this._controller.PointWaveType == 1) ? 0 : 1);
			this.tsbSpectrum.CheckState = ((this._controller.PointWaveType == 1) ? CheckState.Checked : CheckState.Unchecked);
			this.tsmiSpectrum.Checked = (this._controller.PointWaveType == 1);
			this.swtPointWave.Refresh();
		}

		/// <summary>
		/// The menu item is hidden, but the H key in ProcessCmdKey still reaches this handler. The
		/// snapshot is taken before the dialog opens. After OK, CalPointsAdjTime recomputes the
		/// point times before the table, chart and labels redraw.
		/// </summary>
		private void tsmiEditHoleArg_Click(object sender, EventArgs e)
		{
			CSWTFrmEditHoleInfo cSWTFrmEditHoleInfo = new CSWTFrmEditHoleInfo(this._controller);
			this._controller.SaveOperate();
			this.enabledCancel();
			if (cSWTFrmEditHoleInfo.ShowDialog() != DialogResult.Cancel)
			{
				this._controller.CalPointsAdjTime();
				this.swtDataTable.RePaint();
				this.swtVelocityWave.Refresh();
				this.refreshBasicInfo();
			}
		}

		/// <summary>
		/// The dialog gets the current depth, the sample interval and the current delay, but only
		/// the interval and delay are written back. The snapshot is taken only after OK. Like the
		/// hole editor, the menu item is hidden and this handler is reached by the P key or the
		/// toolbar edit button.
		/// </summary>
		private void tsmiEditPointArg_Click(object sender, EventArgs e)
		{
			SWTFrmPointEdit sWTFrmPointEdit = new SWTFrmPointEdit(this._controller.CurPointDepth, this._controller.SampleInteval, this._controller.CurPointDelay);
			if (sWTFrmPointEdit.ShowDialog() != DialogResult.Cancel)
			{
				this._controller.SaveOperate();
				this.enabledCancel();
				this._controller.SampleInteval = sWTFrmPointEdit.m_sampleInterval;
				this._controller.CurPointDelay = sWTFrmPointEdit.m_sampleDelay;
				this.swtPointWave.RePaint();
				this.swtListWave.RePaint();
				this.swtDataTable.RePaint();
				this.swtVelocityWave.Refresh();
			}
		}

		/// <summary>
		/// Also wired to the edit button on the project tab page. The info labels are refreshed
		/// whatever the dialog returns.
		/// </summary>
		private void tsmTestParams_Click(object sender, EventArgs e)
		{
			if (this._controller != null && this._controller.PptData != null)
			{
				object param = this._controller;
				CSWTFrmEditPrjInfo cSWTFrmEditPrjInfo = new CSWTFrmEditPrjInfo(ref param);
				this._controller.SaveOperate();
				this.enabledCancel();
				cSWTFrmEditPrjInfo.ShowDialog();
				this.refreshBasicInfo();
			}
		}

		/// <summary>
		/// The menu item starts checked but hidden; each click flips the check and copies it into
		/// the controller's AutoCal.
		/// </summary>
		private void tsmiAutoCalSoilVelocity_Click(object sender, EventArgs e)
		{
			if (this.tsmiAutoCalSoilVelocity.Checked)
			{
				this.tsmiAutoCalSoilVelocity.Checked = false;
			}
			else
			{
				this.tsmiAutoCalSoilVelocity.Checked = true;
			}
			this._controller.AutoCal = this.tsmiAutoCalSoilVelocity.Checked;
		}

		private void tsmiAbout_Click(object sender, EventArgs e)
		{
			CSWTFrmHelp cSWTFrmHelp = new CSWTFrmHelp();
			cSWTFrmHelp.ShowDialog();
		}

		private void tsmiHelpContent_Click(object sender, EventArgs e)
		{
		}

		private void tsmiVisitWebsite_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor.example");
		}

		private void histogramPanel_CloseClick(object sender, EventArgs e)
		{
			this.histogramPanel.Hide();
			this.tsmiShowVelocity.Checked = false;
		}

		/// <summary>
		/// A mayCancel value of ClickWave means the click made an undoable change, so only then are
		/// undo/redo controls updated. checkedShowTsmi runs last because the chart may have changed
		/// its own display flags.
		/// </summary>
		private void swtVelocityWave_WaveClickEvent(object sender, SWTVelocityWave.WaveClickEventArgs e)
		{
			if (e.mayCancel == (int)ChangeTimeState.ClickWave)
			{
				this.enabledCancel();
			}
			this.swtPointWave.Refresh();
			this.swtListWave.RefreshPartWave(true);
			this.swtDataTable.RePaint();
			this.refreshBasicInfo();
			this.checkedShowTsmi();
		}

		/// <summary>
		/// Undo and redo requests raised inside the point-wave control go through the menu
		/// handlers, so they follow the same repaint and enablement path as the menu.
		/// </summary>
		private void swtPointWave_WaveClickEvent(object sender, SWTPointWave.WaveClickEventArgs e)
		{
			if (e.mayCancel == (int)ChangeTimeState.ClickWave)
			{
				this.enabledCancel();
			}
			else
			{
				if (e.mayCancel == (int)ChangeTimeState.Undo)
				{
					this.tsmiUndo_Click(null, null);
				}
				else
				{
					if (e.mayCancel == (int)ChangeTimeState.Redo)
					{
						this.tsmiRedo_Click(null, null);
					}
				}
			}
			this.swtListWave.RefreshPartWave(false);
			this.swtVelocityWave.RePaint(0);
			this.swtDataTable.RePaint();
			this.refreshBasicInfo();
		}

		private void swtVelocityWave_AnalyseInfoRefreshEvent(object sender, SWTVelocityWave.AnalyseInfoRefreshEventArgs e)
		{
			this.refreshAnalyseInfo();
		}

		/// <summary>
		/// Mirrors the point-wave cursor position onto the list view while the mouse moves.
		/// </summary>
		private void swtPointWave_WaveMouseMoveEvent(object sender, SWTPointWave.WaveMouseMoveEventArgs e)
		{
			this.swtListWave.RefreshPartWave(this.swtPointWave.MouseCurXPos);
		}

		private void swtPointWave_WaveMouseLeaveEvent(object sender, SWTPointWave.WaveMouseLeaveEventArgs e)
		{
			// Passes -2f in place of a cursor position when the mouse leaves the point wave.
			this.swtListWave.RefreshPartWave(-2f);
		}

		/// <summary>
		/// e.enable 1 enables the point wave's right picture box and 2 disables it; any other value
		/// leaves it unchanged. Undo and redo requests are routed as in
		/// swtPointWave_WaveClickEvent.
		/// </summary>
		private void swtListWave_WaveClickEvent(object sender, SWTListWave.WaveClickEventArgs e)
		{
			if (e.enable == 1)
			{
				this.swtPointWave.EnablePictureBoxRight();
			}
			else
			{
				if (e.enable == 2)
				{
					this.swtPointWave.DisablePictureBoxRight();
				}
			}
			if (e.mayCancel == (int)ChangeTimeState.ClickWave)
			{
				this.enabledCancel();
			}
			else
			{
				if (e.mayCancel == (int)ChangeTimeState.Undo)
				{
					this.tsmiUndo_Click(null, null);
				}
				else
				{
					if (e.mayCancel == (int)ChangeTimeState.Redo)
					{
						this.tsmiRedo_Click(null, null);
					}
				}
			}
			this.swtPointWave.Refresh();
			this.swtVelocityWave.RePaint(1);
			this.swtDataTable.RePaint();
			this.refreshBasicInfo();
		}

		/// <summary>
		/// A new table row changes the current point, so the point wave, the velocity chart (with
		/// mode 2) and the labels are redrawn.
		/// </summary>
		private void swtDataTable_SelectRowChangedEvent(object sender, SWTDataTable.SelectRowChangedEventArgs e)
		{
			this.swtPointWave.Refresh();
			this.swtVelocityWave.RePaint(2);
			this.refreshBasicInfo();
		}

		/// <summary>
		/// The tab control is owner-drawn (OwnerDrawFixed). Each DrawItem call repaints the whole
		/// client area and every tab, whatever e.Index is. The brushes, font and format are
		/// disposed before returning.
		/// </summary>
		private void tabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			Rectangle clientRectangle = this.tabControl.ClientRectangle;
			StringFormat stringFormat = new StringFormat();
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.Alignment = StringAlignment.Center;
			SolidBrush brush = new SolidBrush(Color.FromArgb(227, 239, 255));
			SolidBrush textBrush = new SolidBrush(Color.FromArgb(0, 0, 0));
			Font font = new Font("微软雅黑", 10.5f);
			e.Graphics.FillRectangle(brush, clientRectangle);
			for (int i = 0; i < this.tabControl.TabPages.Count; i++)
			{
				Rectangle tabRect = this.tabControl.GetTabRect(i);
				e.Graphics.FillRectangle(brush, tabRect);
				e.Graphics.DrawString(this.tabControl.TabPages[i].Text, font, textBrush, tabRect, stringFormat);
			}
			font.Dispose();
			textBrush.Dispose();
			brush.Dispose();
			stringFormat.Dispose();
		}

		/// <summary>
		/// Also fires when refreshAnalyseInfo sets SelectedIndex in code; that method restores the
		/// stored value afterwards.
		/// </summary>
		private void cmbPileLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._controller != null && this._controller.PptData != null)
			{
				this._controller.PptData.Layers.PileLevel = this.cmbPileLevel.SelectedIndex;
			}
		}

		/// <summary>
		/// Like the pile-level handler, also fires when refreshAnalyseInfo clears or sets the text.
		/// </summary>
		private void txtDesc_TextChanged(object sender, EventArgs e)
		{
			if (this._controller != null && this._controller.PptData != null)
			{
				this._controller.PptData.Layers.Desc = this.txtDesc.Text;
			}
		}

		/// <summary>
		/// All four views are reset with the new controller even when loading fails, because they
		/// must not keep the old one. On failure the menus and toolbar are disabled, and the path
		/// is neither added to the recent list nor shown in the title. On success the path goes to
		/// the front of the list. updateRecentFileList then rewrites the file, de-duplicated and
		/// capped at five, and loadRecentFileList reads it back, replacing the in-memory list.
		/// </summary>
		private void loadFile(string filename)
		{
			this._controller = new CPPTController(filename);
			object param = this._controller;
			this.swtListWave.Reset(ref param);
			this.swtPointWave.Reset(ref param);
			this.swtVelocityWave.Reset(ref param);
			this.swtDataTable.Reset(ref param);
			if (this._controller.PptData == null)
			{
				this.enableMenu(false);
				this.toolBar.Enabled = false;
			}
            else
			{
				this.enableMenu(true);
				this.toolBar.Enabled = true;
				this._openFileList.Insert(0, filename);
				this.updateRecentFileList();
				this.loadRecentFileList();
				this.enabledCancel();
				this.refreshBasicInfo();
				base.Text = this._mainWndText + " - " + Path.GetFileName(filename);
			}
		}

		/// <summary>
		/// Open, the recent-files submenu and Exit are not touched, so another file can still be
		/// opened after a failed load.
		/// </summary>
		private void enableMenu(bool enabled)
		{
			this.tsmiEdit.Enabled = enabled;
			this.tsmiView.Enabled = enabled;
			this.tsmiAnalyse.Enabled = enabled;
			this.tsmiSave.Enabled = enabled;
			this.tsmiSaveAs.Enabled = enabled;
			this.tsmiPrintSetup.Enabled = enabled;
			this.tsmiPrintView.Enabled = enabled;
			this.tsmExportWord.Enabled = enabled;
			this.swtListWave.Enabled = enabled;
			this.swtPointWave.Enabled = enabled;
			this.swtVelocityWave.Enabled = enabled;
			this.swtDataTable.Enabled = enabled;
		}

		/// <summary>
		/// Requires PptData to be non-null with at least one point, because it reads
		/// Points[PointsCount - 1]. Strength is shown as C(code × 5 + 15), so code 5 gives C40. The
		/// sample interval is multiplied by 1000 for display, so 0.002 shows as 2. The panel
		/// caption rounds depth to two decimals and time to one, so 3.456 m shows as 3.46m.
		/// </summary>
		private void refreshBasicInfo()
		{
			this.pointPanel.Text = string.Format("当前测点（H：{0:F2}m，T：{1:F1}ms）", this._controller.CurPointDepth, this._controller.CurPointTime);
			this.refreshCurPointInfo();
			this.updateHoleInfo();
			this.refreshAnalyseInfo();
			this.lblPrjName.Text = "工程名称：" + this._controller.PptData.Config.JobInfo.PrjName;
			this.lblTestCom.Text = "检测单位：" + this._controller.PptData.Config.JobInfo.TestCompany;
			this.lblTester.Text = "检测人员：" + this._controller.PptData.Config.JobInfo.Tester;
			this.lblTestTime.Text = "检测时间：" + this._controller.PptData.Config.JobInfo.TestTime;
			this.lblHoleNo.Text = "测试桩号：" + this._controller.PptData.Config.HoleInfo.HoleNum;
			this.lblStrength.Text = "砼  强 度：C" + (this._controller.PptData.Config.Strength * 5 + 15).ToString();
			this.lblTestDepth.Text = "测试深度：" + this._controller.PptData.Points[this._controller.PointsCount - 1].Depth.ToString() + " m";
			this.lblPointGap.Text = "测点移距：" + this._controller.PptData.Config.PointGap.ToString() + " m";
			this.lblSampleNum.Text = "采样点数：" + this._controller.PptData.Config.SampleLen.ToString();
			this.lblPInterval.Text = "采样间隔：" + (this._controller.PptData.Config.PwSampleInterval * 1000f).ToString() + " μs";
			this.lblTvsDistance.Text = "桩孔距离：" + this._controller.PptData.Config.TvsDistance.ToString() + " m";
			this.lblDelay.Text = "采样延时：" + this._controller.PptData.Config.PwDelay.ToString() + " ms";
		}

		private void refreshAnalyseInfo()
		{
			// Exactly two layers fill the fields: the total test length is the last point's depth,
			// the corrected length is layer 0's EndDepth, and the two speeds are layer 0 and layer
			// 1. Any other layer count blanks the fields.
			CPPTLayerList layers = this._controller.PptData.Layers;
			// Setting SelectedIndex to -1 and clearing txtDesc fire their change handlers, which
			// write PileLevel = -1 and Desc = "" into the layers; the stored values are put back.
			if (layers.Data.Count == 2)
			{
				this.txtTestPileLength.Text = string.Format("{0:F2} m", this._controller.PptData.Points[this._controller.PointsCount - 1].Depth);
				this.txtRealPileLength.Text = string.Format("{0:F2} m", layers.Data[0].EndDepth);
				this.txtPileSpeed.Text = string.Format("{0:F2} m/s", layers.Data[0].Speed);
				this.txtSoilSpeed.Text = string.Format("{0:F2} m/s", layers.Data[1].Speed);
				// SelectedIndex accepts -1 to 3 for the four items; any other stored PileLevel
				// throws ArgumentOutOfRangeException.
				this.cmbPileLevel.SelectedIndex = layers.PileLevel;
				this.txtDesc.Text = layers.Desc;
			}
			else
			{
				int pileLevel = layers.PileLevel;
				string desc = layers.Desc;
				this.txtTestPileLength.Text = "";
				this.txtRealPileLength.Text = "";
				this.txtPileSpeed.Text = "";
				this.txtSoilSpeed.Text = "";
				this.cmbPileLevel.SelectedIndex = -1;
				this.txtDesc.Text = "";
				layers.PileLevel = pileLevel;
				layers.Desc = desc;
			}
		}

		private void refreshCurPointInfo()
		{
		}

		/// <summary>
		/// Only raises the hole depth, never lowers it. For example, a 12.0 m hole whose last point
		/// is at 12.5 m becomes 12.5 m.
		/// </summary>
		private void updateHoleInfo()
		{
			if (this._controller.PptData.Config.HoleInfo.Depth < this._controller.PptData.Points[this._controller.PointsCount - 1].Depth)
			{
				this._controller.PptData.Config.HoleInfo.Depth = this._controller.PptData.Points[this._controller.PointsCount - 1].Depth;
			}
		}

		/// <summary>
		/// FileMode.OpenOrCreate creates an empty file on first run, so reading never fails for a
		/// missing file. Blank lines are skipped. The submenu lists only paths that still exist and
		/// end in ".PPX" or ".PPM", and EndsWith is case-sensitive here. Each item's Name is the
		/// file name so that RemoveByKey can find it later.
		/// </summary>
		private void loadRecentFileList()
		{
			this._openFileList.Clear();
			FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + this._recentFilesFile, FileMode.OpenOrCreate);
			StreamReader streamReader = new StreamReader(stream);
			string text = streamReader.ReadLine();
			while (text != null)
			{
				if (text.Length != 0)
				{
					this._openFileList.Add(text);
				}
				text = streamReader.ReadLine();
			}
			this.tsmiRecentFiles.DropDownItems.Clear();
			for (int i = 0; i < this._openFileList.Count; i++)
			{
				FileInfo fileInfo = new FileInfo(this._openFileList[i]);
				if (File.Exists(fileInfo.FullName))
				{
					if (fileInfo.Name.EndsWith(".PPX") || fileInfo.Name.EndsWith(".PPM"))
					{
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
						toolStripMenuItem.Click += new EventHandler(this.openRecentFile);
						toolStripMenuItem.Text = fileInfo.Name;
						toolStripMenuItem.Name = fileInfo.Name;
						this.tsmiRecentFiles.DropDownItems.Add(toolStripMenuItem);
					}
				}
			}
			streamReader.Close();
			stream.Close();
		}

		private void openRecentFile(object sender, EventArgs e)
		{
			string fileName = ((ToolStripMenuItem)sender).Text;
			for (int i = 0; i < this._openFileList.Count; i++)
			{
				// Menu items carry only the file name, so the match is by name. The first list
				// entry with that name wins; "a.PPM" does not match "data.PPM".
				if (Path.GetFileName(this._openFileList[i]) == fileName)
				{
					// A vanished file is dropped from the list and the submenu. The file on disk
					// keeps it until updateRecentFileList next rewrites it.
					if (!File.Exists(this._openFileList[i]))
					{
						MessageBox.Show("打开失败，文件已不存在", "提示", MessageBoxButtons.OK);
						this._openFileList.RemoveAt(i);
						this.tsmiRecentFiles.DropDownItems.RemoveByKey(fileName);
						return;
					}
					this._curOpenFileName = this._openFileList[i];
					this.loadFile(this._curOpenFileName);
					this.statusBarInfo.Text = "当前文件：" + this._curOpenFileName;
					return;
				}
			}
		}

		/// <summary>
		/// Walks _openFileList, newest first, and keeps the first five distinct paths in that order.
		/// For example, [C, A, B, A] is written as C, A, B. An empty list leaves the file
		/// untouched.
		/// </summary>
		private void updateRecentFileList()
		{
			int count = 0;
			List<string> list = new List<string>();
			for (int i = 0; i < this._openFileList.Count; i++)
			{
				string text = this._openFileList[i];
				// Stops after five distinct paths; later entries are ignored.
				if (count == 5)
				{
					break;
				}
				int j;
				for (j = 0; j < count; j++)
				{
					if (list[j] == text)
					{
						break;
					}
				}
				if (j == count)
				{
					list.Add(text);
					count++;
				}
			}
			// With nothing to keep, the existing file is left as it is.
			if (count != 0)
			{
				// Deleted first because OpenOrCreate does not truncate. Writing a shorter list
				// over a longer file would otherwise leave old text at its end.
				File.Delete(AppDomain.CurrentDomain.BaseDirectory + this._recentFilesFile);
				FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + this._recentFilesFile, FileMode.OpenOrCreate);
				StreamWriter streamWriter = new StreamWriter(stream);
				for (int i = 0; i < list.Count; i++)
				{
					streamWriter.WriteLine(list[i]);
				}
				streamWriter.Close();
				stream.Close();
			}
		}

		/// <summary>
		/// Copies the controller's undo and redo counts into both wave controls and the Edit menu.
		/// It must run after every SaveOperate, undo or redo so that Ctrl+Z and Ctrl+Y are enabled
		/// only when there is something to do.
		/// </summary>
		private void enabledCancel()
		{
			bool enabled = this._controller != null && this._controller.GetUndoOpCnt() != 0;
			this.swtListWave.EnableUndo(enabled);
			this.swtPointWave.EnableUndo(enabled);
			this.tsmiUndo.Enabled = enabled;
			enabled = this._controller != null && this._controller.GetRedoOpCnt() != 0;
			this.swtPointWave.EnableRedo(enabled);
			this.swtListWave.EnableRedo(enabled);
			this.tsmiRedo.Enabled = enabled;
		}

		/// <summary>
		/// Copies the velocity chart's own display flags back to the View menu checks.
		/// </summary>
		private void checkedShowTsmi()
		{
			this.tsmiShowDepthSpeed.Checked = this.swtVelocityWave.ShowDepthSpeed;
			this.tsmiShowDepthTime.Checked = this.swtVelocityWave.ShowDepthTime;
		}

		/// <summary>
		/// Reads _controller without a null test; the constructor's loadFile always assigns one
		/// before any menu can be used.
		/// </summary>
		private bool Verification()
		{
			return this._controller.PptData != null;
		}

		/// <summary>
		/// Disposes the designer container, which holds timer1, before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wiring. Toolbar buttons share the menu items' click handlers, and
		/// button1 shares tsmTestParams_Click. The edit-hole, edit-point and auto-soil-velocity
		/// items are hidden, but the key cases in ProcessCmdKey still reach the first two.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SWTFrmMain));
			this.mainMenu = new MenuStrip();
			this.tsmiFile = new ToolStripMenuItem();
			this.tsmiOpen = new ToolStripMenuItem();
			this.tsmiSave = new ToolStripMenuItem();
			this.tsmiSaveAs = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.tsmiPrintSetup = new ToolStripMenuItem();
			this.tsmiPrintView = new ToolStripMenuItem();
			this.tsmExportWord = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.tsmiRecentFiles = new ToolStripMenuItem();
			this.toolStripSeparator20 = new ToolStripSeparator();
			this.tsmiExit = new ToolStripMenuItem();
			this.tsmiEdit = new ToolStripMenuItem();
			this.tsmiUndo = new ToolStripMenuItem();
			this.tsmiRedo = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.tsmiCopy = new ToolStripMenuItem();
			this.tsmiPaste = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.tsmiClearFront = new ToolStripMenuItem();
			this.tsmiClearBehind = new ToolStripMenuItem();
			this.tsmiReverse = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.tsmiExpand = new ToolStripMenuItem();
			this.tsmiCompress = new ToolStripMenuItem();
			this.toolStripSeparator9 = new ToolStripSeparator();
			this.tsmiCurMoveLeft = new ToolStripMenuItem();
			this.tsmiAllMoveLeft = new ToolStripMenuItem();
			this.tsmiCurMoveRight = new ToolStripMenuItem();
			this.tsmiAllMoveRight = new ToolStripMenuItem();
			this.toolStripSeparator10 = new ToolStripSeparator();
			this.tsmiSmooth = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.tsmiInsertPointUp = new ToolStripMenuItem();
			this.tsmiInsertPointDown = new ToolStripMenuItem();
			this.tsmiDeletePoint = new ToolStripMenuItem();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.tsmiRecoveryCurPoint = new ToolStripMenuItem();
			this.tsmiRecoveryAllPoint = new ToolStripMenuItem();
			this.tsmiView = new ToolStripMenuItem();
			this.tsmiViewCfg = new ToolStripMenuItem();
			this.tsmiListExpand = new ToolStripMenuItem();
			this.tsmiListCompress = new ToolStripMenuItem();
			this.toolStripSeparator17 = new ToolStripSeparator();
			this.tsmiShowDataTable = new ToolStripMenuItem();
			this.tsmiShowDepthSpeed = new ToolStripMenuItem();
			this.tsmiShowDepthTime = new ToolStripMenuItem();
			this.toolStripSeparator21 = new ToolStripSeparator();
			this.tsmiShowTool = new ToolStripMenuItem();
			this.tsmiShowVelocity = new ToolStripMenuItem();
			this.tsmiAnalyse = new ToolStripMenuItem();
			this.tsmiFilter = new ToolStripMenuItem();
			this.tsmiAllFilter = new ToolStripMenuItem();
			this.tsmiSpectrum = new ToolStripMenuItem();
			this.toolStripSeparator11 = new ToolStripSeparator();
			this.tsmiEditHoleArg = new ToolStripMenuItem();
			this.tsmiEditPointArg = new ToolStripMenuItem();
			this.tsmiAutoCalSoilVelocity = new ToolStripMenuItem();
			this.tsmTestParams = new ToolStripMenuItem();
			this.tsmiHelp = new ToolStripMenuItem();
			this.tsmiAbout = new ToolStripMenuItem();
			this.tsmiHelpContent = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.tsmiVisitWebsite = new ToolStripMenuItem();
			this.toolBar = new ToolStrip();
			this.tsbOpen = new ToolStripButton();
			this.tsbSave = new ToolStripButton();
			this.tsbPrint = new ToolStripButton();
			this.toolStripSeparator12 = new ToolStripSeparator();
			this.tsbCurMoveLeft = new ToolStripButton();
			this.tsbCurMoveRight = new ToolStripButton();
			this.tsbExpand = new ToolStripButton();
			this.tsbCompress = new ToolStripButton();
			this.toolStripSeparator18 = new ToolStripSeparator();
			this.tsbListExpand = new ToolStripButton();
			this.tsbListCompress = new ToolStripButton();
			this.toolStripSeparator13 = new ToolStripSeparator();
			this.tsbClearFront = new ToolStripButton();
			this.tsbClearBehind = new ToolStripButton();
			this.tsbReverse = new ToolStripButton();
			this.toolStripSeparator14 = new ToolStripSeparator();
			this.tsbInsPoint = new ToolStripButton();
			this.tsbDeleteCurPoint = new ToolStripButton();
			this.toolStripSeparator15 = new ToolStripSeparator();
			this.tsbEditPoint = new ToolStripButton();
			this.toolStripSeparator16 = new ToolStripSeparator();
			this.tsbRecoveryCurPoint = new ToolStripButton();
			this.tsbRecoveryAllPoint = new ToolStripButton();
			this.toolStripSeparator19 = new ToolStripSeparator();
			this.tsbSpectrum = new ToolStripButton();
			this.tsbShowDataTable = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.statusBarInfo = new ToolStripStatusLabel();
			this.statusSaveInfo = new ToolStripStatusLabel();
			this.statusProgressBar = new ToolStripProgressBar();
			this.splitter1 = new BSE.Windows.Forms.Splitter();
			this.histogramPanel = new BSE.Windows.Forms.Panel();
			this.swtVelocityWave = new SWTVelocityWave();
			this.splitter2 = new BSE.Windows.Forms.Splitter();
			this.pointPanel = new BSE.Windows.Forms.Panel();
			this.swtPointWave = new SWTPointWave();
			this.openFileDialog1 = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);

			this.panelBasiciInfo = new System.Windows.Forms.Panel();
			this.tabControl = new TabControl();
			this.tabPage1 = new TabPage();
			this.txtSoilSpeed = new TextBox();
			this.txtPileSpeed = new TextBox();
			this.txtRealPileLength = new TextBox();
			this.txtTestPileLength = new TextBox();
			this.txtDesc = new TextBox();
			this.cmbPileLevel = new ComboBox();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.tabPage2 = new TabPage();
			this.button1 = new Button();
			this.lblTvsDistance = new Label();
			this.lblTestDepth = new Label();
			this.lblPrjName = new Label();
			this.lblPointGap = new Label();
			this.lblSampleNum = new Label();
			this.lblTestCom = new Label();
			this.lblHoleNo = new Label();
			this.lblTester = new Label();
			this.lblDelay = new Label();
			this.lblPInterval = new Label();
			this.lblStrength = new Label();
			this.lblTestTime = new Label();
			this.panelListWave = new System.Windows.Forms.Panel();
			this.swtDataTable = new SWTDataTable();
			this.swtListWave = new SWTListWave();
			this.mainMenu.SuspendLayout();
			this.toolBar.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.histogramPanel.SuspendLayout();
			this.panelBasiciInfo.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.pointPanel.SuspendLayout();
			this.panelListWave.SuspendLayout();
			base.SuspendLayout();
			this.mainMenu.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.mainMenu.Items.AddRange(new ToolStripItem[]
			{
				this.tsmiFile,
				this.tsmiEdit,
				this.tsmiView,
				this.tsmiAnalyse,
				this.tsmiHelp
			});
			this.mainMenu.Location = new Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new Size(1040, 28);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "menuStrip1";
			this.tsmiFile.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsmiOpen,
				this.tsmiSave,
				this.tsmiSaveAs,
				this.toolStripSeparator2,
				this.tsmiPrintSetup,
				this.tsmiPrintView,
				this.tsmExportWord,
				this.toolStripSeparator1,
				this.tsmiRecentFiles,
				this.toolStripSeparator20,
				this.tsmiExit
			});
			this.tsmiFile.Name = "tsmiFile";
			this.tsmiFile.Size = new Size(66, 24);
			this.tsmiFile.Text = "文件(&F)";
			this.tsmiOpen.Name = "tsmiOpen";
			this.tsmiOpen.ShortcutKeys = (Keys.Control | Keys.O);
			this.tsmiOpen.Size = new Size(176, 24);
			this.tsmiOpen.Text = "打开";
			this.tsmiOpen.Click += new EventHandler(this.tsmiOpen_Click);
			this.tsmiSave.Name = "tsmiSave";
			this.tsmiSave.ShortcutKeys = (Keys.Control | Keys.S);
			this.tsmiSave.Size = new Size(176, 24);
			this.tsmiSave.Text = "保存";
			this.tsmiSave.Click += new EventHandler(this.tsmiSave_Click);
			this.tsmiSaveAs.Name = "tsmiSaveAs";
			this.tsmiSaveAs.Size = new Size(176, 24);
			this.tsmiSaveAs.Text = "另存为";
			this.tsmiSaveAs.Click += new EventHandler(this.tsmiSaveAs_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(173, 6);
			this.tsmiPrintSetup.Name = "tsmiPrintSetup";
			this.tsmiPrintSetup.Size = new Size(176, 24);
			this.tsmiPrintSetup.Text = "打印设置";
			this.tsmiPrintSetup.Click += new EventHandler(this.tsmiPrintSetup_Click);
			this.tsmiPrintView.Name = "tsmiPrintView";
			this.tsmiPrintView.Size = new Size(176, 24);
			this.tsmiPrintView.Text = "打印预览";
			this.tsmiPrintView.Click += new EventHandler(this.tsmiPrintView_Click);
			this.tsmExportWord.Name = "tsmExportWord";
			this.tsmExportWord.Size = new Size(176, 24);
			this.tsmExportWord.Text = "导出报表";
			this.tsmExportWord.Click += new EventHandler(this.tsmExportWord_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(173, 6);
			this.tsmiRecentFiles.Name = "tsmiRecentFiles";
			this.tsmiRecentFiles.Size = new Size(176, 24);
			this.tsmiRecentFiles.Text = "最近打开的文档";
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new Size(173, 6);
			this.tsmiExit.Name = "tsmiExit";
			this.tsmiExit.Size = new Size(176, 24);
			this.tsmiExit.Text = "退出";
			this.tsmiExit.Click += new EventHandler(this.tsmiExit_Click);
			this.tsmiEdit.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsmiUndo,
				this.tsmiRedo,
				this.toolStripSeparator5,
				this.tsmiCopy,
				this.tsmiPaste,
				this.toolStripSeparator4,
				this.tsmiClearFront,
				this.tsmiClearBehind,
				this.tsmiReverse,
				this.toolStripSeparator6,
				this.tsmiExpand,
				this.tsmiCompress,
				this.toolStripSeparator9,
				this.tsmiCurMoveLeft,
				this.tsmiAllMoveLeft,
				this.tsmiCurMoveRight,
				this.tsmiAllMoveRight,
				this.toolStripSeparator10,
				this.tsmiSmooth,
				this.toolStripSeparator7,
				this.tsmiInsertPointUp,
				this.tsmiInsertPointDown,
				this.tsmiDeletePoint,
				this.toolStripSeparator8,
				this.tsmiRecoveryCurPoint,
				this.tsmiRecoveryAllPoint
			});
			this.tsmiEdit.Name = "tsmiEdit";
			this.tsmiEdit.Size = new Size(67, 24);
			this.tsmiEdit.Text = "编辑(&E)";
			this.tsmiUndo.Enabled = false;
			this.tsmiUndo.Name = "tsmiUndo";
			this.tsmiUndo.ShortcutKeys = (Keys.Control | Keys.Z);
			this.tsmiUndo.Size = new Size(309, 24);
			this.tsmiUndo.Text = "撤销";
			this.tsmiUndo.Click += new EventHandler(this.tsmiUndo_Click);
			this.tsmiRedo.Enabled = false;
			this.tsmiRedo.Name = "tsmiRedo";
			this.tsmiRedo.ShortcutKeys = (Keys.Control | Keys.Y);
			this.tsmiRedo.Size = new Size(309, 24);
			this.tsmiRedo.Text = "恢复";
			this.tsmiRedo.Click += new EventHandler(this.tsmiRedo_Click);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new Size(306, 6);
			this.tsmiCopy.Name = "tsmiCopy";
			this.tsmiCopy.ShortcutKeys = (Keys.Control | Keys.C);
			this.tsmiCopy.Size = new Size(309, 24);
			this.tsmiCopy.Text = "复制";
			this.tsmiCopy.Click += new EventHandler(this.tsmiCopy_Click);
			this.tsmiPaste.Name = "tsmiPaste";
			this.tsmiPaste.ShortcutKeys = (Keys.Control | Keys.V);
			this.tsmiPaste.Size = new Size(309, 24);
			this.tsmiPaste.Text = "粘贴";
			this.tsmiPaste.Click += new EventHandler(this.tsmiPaste_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(306, 6);
			this.tsmiClearFront.Name = "tsmiClearFront";
			this.tsmiClearFront.ShortcutKeys = (Keys.Control | Keys.F);
			this.tsmiClearFront.Size = new Size(309, 24);
			this.tsmiClearFront.Text = "波形前清";
			this.tsmiClearFront.Click += new EventHandler(this.tsmiClearFront_Click);
			this.tsmiClearBehind.Name = "tsmiClearBehind";
			this.tsmiClearBehind.ShortcutKeys = (Keys.Control | Keys.B);
			this.tsmiClearBehind.Size = new Size(309, 24);
			this.tsmiClearBehind.Text = "波形后清";
			this.tsmiClearBehind.Click += new EventHandler(this.tsmiClearBehind_Click);
			this.tsmiReverse.Name = "tsmiReverse";
			this.tsmiReverse.ShortcutKeys = (Keys.Control | Keys.R);
			this.tsmiReverse.Size = new Size(309, 24);
			this.tsmiReverse.Text = "波形翻转";
			this.tsmiReverse.Click += new EventHandler(this.tsmiReverse_Click);
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new Size(306, 6);
			this.tsmiExpand.Name = "tsmiExpand";
			this.tsmiExpand.ShortcutKeys = (Keys.Control | Keys.E);
			this.tsmiExpand.Size = new Size(309, 24);
			this.tsmiExpand.Text = "波形扩展";
			this.tsmiExpand.Click += new EventHandler(this.tsmiExpand_Click);
			this.tsmiCompress.Name = "tsmiCompress";
			this.tsmiCompress.ShortcutKeys = (Keys.Control | Keys.W);
			this.tsmiCompress.Size = new Size(309, 24);
			this.tsmiCompress.Text = "波形压缩";
			this.tsmiCompress.Click += new EventHandler(this.tsmiCompress_Click);
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new Size(306, 6);
			this.tsmiCurMoveLeft.Name = "tsmiCurMoveLeft";
			this.tsmiCurMoveLeft.ShortcutKeys = (Keys.Control | Keys.Left);
			this.tsmiCurMoveLeft.Size = new Size(309, 24);
			this.tsmiCurMoveLeft.Text = "当前波形左移";
			this.tsmiCurMoveLeft.Click += new EventHandler(this.tsmiCurMoveLeft_Click);
			this.tsmiAllMoveLeft.Name = "tsmiAllMoveLeft";
			this.tsmiAllMoveLeft.ShortcutKeys = (Keys.Shift | Keys.Control | Keys.Left);
			this.tsmiAllMoveLeft.Size = new Size(309, 24);
			this.tsmiAllMoveLeft.Text = "当前所有波形左移";
			this.tsmiAllMoveLeft.Click += new EventHandler(this.tsmiAllMoveLeft_Click);
			this.tsmiCurMoveRight.Name = "tsmiCurMoveRight";
			this.tsmiCurMoveRight.ShortcutKeys = (Keys.Control | Keys.Right);
			this.tsmiCurMoveRight.Size = new Size(309, 24);
			this.tsmiCurMoveRight.Text = "当前波形右移";
			this.tsmiCurMoveRight.Click += new EventHandler(this.tsmiCurMoveRight_Click);
			this.tsmiAllMoveRight.Name = "tsmiAllMoveRight";
			this.tsmiAllMoveRight.ShortcutKeys = (Keys.Shift | Keys.Control | Keys.Right);
			this.tsmiAllMoveRight.Size = new Size(309, 24);
			this.tsmiAllMoveRight.Text = "当前所有波形右移";
			this.tsmiAllMoveRight.Click += new EventHandler(this.tsmiAllMoveRight_Click);
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new Size(306, 6);
			this.tsmiSmooth.Name = "tsmiSmooth";
			this.tsmiSmooth.ShortcutKeys = (Keys.Control | Keys.M);
			this.tsmiSmooth.Size = new Size(309, 24);
			this.tsmiSmooth.Text = "波形平滑";
			this.tsmiSmooth.Click += new EventHandler(this.tsmiSmooth_Click);
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new Size(306, 6);
			this.tsmiInsertPointUp.Name = "tsmiInsertPointUp";
			this.tsmiInsertPointUp.ShortcutKeys = (Keys.Shift | Keys.Control | Keys.I);
			this.tsmiInsertPointUp.Size = new Size(309, 24);
			this.tsmiInsertPointUp.Text = "向上插入测点";
			this.tsmiInsertPointUp.Click += new EventHandler(this.tsmiInsertPointUp_Click);
			this.tsmiInsertPointDown.Name = "tsmiInsertPointDown";
			this.tsmiInsertPointDown.ShortcutKeys = (Keys.Control | Keys.I);
			this.tsmiInsertPointDown.Size = new Size(309, 24);
			this.tsmiInsertPointDown.Text = "向下插入测点";
			this.tsmiInsertPointDown.Click += new EventHandler(this.tsmiInsertPointDown_Click);
			this.tsmiDeletePoint.Name = "tsmiDeletePoint";
			this.tsmiDeletePoint.ShortcutKeys = (Keys.Control | Keys.D);
			this.tsmiDeletePoint.Size = new Size(309, 24);
			this.tsmiDeletePoint.Text = "删除当前测点";
			this.tsmiDeletePoint.Click += new EventHandler(this.tsmiDeletePoint_Click);
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new Size(306, 6);
			this.tsmiRecoveryCurPoint.Name = "tsmiRecoveryCurPoint";
			this.tsmiRecoveryCurPoint.Size = new Size(309, 24);
			this.tsmiRecoveryCurPoint.Text = "恢复当前测点波形";
			this.tsmiRecoveryCurPoint.Click += new EventHandler(this.tsmiRecoveryCurPoint_Click);
			this.tsmiRecoveryAllPoint.Name = "tsmiRecoveryAllPoint";
			this.tsmiRecoveryAllPoint.Size = new Size(309, 24);
			this.tsmiRecoveryAllPoint.Text = "恢复所有测点波形";
			this.tsmiRecoveryAllPoint.Click += new EventHandler(this.tsmiRecoveryAllPoint_Click);
			this.tsmiView.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsmiViewCfg,
				this.tsmiListExpand,
				this.tsmiListCompress,
				this.toolStripSeparator17,
				this.tsmiShowDataTable,
				this.tsmiShowDepthSpeed,
				this.tsmiShowDepthTime,
				this.toolStripSeparator21,
				this.tsmiShowTool,
				this.tsmiShowVelocity
			});
			this.tsmiView.Name = "tsmiView";
			this.tsmiView.Size = new Size(68, 24);
			this.tsmiView.Tag = "0";
			this.tsmiView.Text = "视图(&V)";
			this.tsmiViewCfg.Name = "tsmiViewCfg";
			this.tsmiViewCfg.ShortcutKeys = (Keys.Alt | Keys.S);
			this.tsmiViewCfg.Size = new Size(209, 24);
			this.tsmiViewCfg.Text = "显示设置";
			this.tsmiViewCfg.Click += new EventHandler(this.tsmiViewCfg_Click);
			this.tsmiListExpand.Name = "tsmiListExpand";
			this.tsmiListExpand.ShortcutKeys = (Keys.Alt | Keys.J);
			this.tsmiListExpand.Size = new Size(209, 24);
			this.tsmiListExpand.Text = "波列间隔扩展";
			this.tsmiListExpand.Click += new EventHandler(this.tsmiListExpand_Click);
			this.tsmiListCompress.Name = "tsmiListCompress";
			this.tsmiListCompress.ShortcutKeys = (Keys.Alt | Keys.K);
			this.tsmiListCompress.Size = new Size(209, 24);
			this.tsmiListCompress.Text = "波列间隔压缩";
			this.tsmiListCompress.Click += new EventHandler(this.tsmiListCompress_Click);
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new Size(206, 6);
			this.tsmiShowDataTable.Name = "tsmiShowDataTable";
			this.tsmiShowDataTable.Size = new Size(209, 24);
			this.tsmiShowDataTable.Text = "显示数据表";
			this.tsmiShowDataTable.Click += new EventHandler(this.tsmiShowDataTable_Click);
			this.tsmiShowDepthSpeed.Checked = true;
			this.tsmiShowDepthSpeed.CheckState = CheckState.Checked;
			this.tsmiShowDepthSpeed.Name = "tsmiShowDepthSpeed";
			this.tsmiShowDepthSpeed.Size = new Size(209, 24);
			this.tsmiShowDepthSpeed.Text = "显示深度-速度";
			this.tsmiShowDepthSpeed.Click += new EventHandler(this.tsmiShowDepthSpeed_Click);
			this.tsmiShowDepthTime.Checked = true;
			this.tsmiShowDepthTime.CheckState = CheckState.Checked;
			this.tsmiShowDepthTime.Name = "tsmiShowDepthTime";
			this.tsmiShowDepthTime.Size = new Size(209, 24);
			this.tsmiShowDepthTime.Text = "显示深度-时间";
			this.tsmiShowDepthTime.Click += new EventHandler(this.tsmiShowDepthTime_Click);
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new Size(206, 6);
			this.tsmiShowTool.Checked = true;
			this.tsmiShowTool.CheckState = CheckState.Checked;
			this.tsmiShowTool.Name = "tsmiShowTool";
			this.tsmiShowTool.Size = new Size(209, 24);
			this.tsmiShowTool.Text = "显示工具栏";
			this.tsmiShowTool.Click += new EventHandler(this.tsmiShowTool_Click);
			this.tsmiShowVelocity.Checked = true;
			this.tsmiShowVelocity.CheckState = CheckState.Checked;
			this.tsmiShowVelocity.Name = "tsmiShowVelocity";
			this.tsmiShowVelocity.Size = new Size(209, 24);
			this.tsmiShowVelocity.Text = "显示波速柱状图";
			this.tsmiShowVelocity.Click += new EventHandler(this.tsmiShowVelocity_Click);
			this.tsmiAnalyse.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsmiFilter,
				this.tsmiAllFilter,
				this.tsmiSpectrum,
				this.toolStripSeparator11,
				this.tsmiEditHoleArg,
				this.tsmiEditPointArg,
				this.tsmiAutoCalSoilVelocity,
				this.tsmTestParams
			});
			this.tsmiAnalyse.Name = "tsmiAnalyse";
			this.tsmiAnalyse.Size = new Size(69, 24);
			this.tsmiAnalyse.Text = "分析(&A)";
			this.tsmiFilter.Name = "tsmiFilter";
			this.tsmiFilter.ShortcutKeyDisplayString = "B";
			this.tsmiFilter.Size = new Size(209, 24);
			this.tsmiFilter.Text = "当前测点滤波";
			this.tsmiFilter.Click += new EventHandler(this.tsmiFilter_Click);
			this.tsmiAllFilter.Name = "tsmiAllFilter";
			this.tsmiAllFilter.ShortcutKeys = (Keys.Alt | Keys.B);
			this.tsmiAllFilter.Size = new Size(209, 24);
			this.tsmiAllFilter.Text = "所有测点滤波";
			this.tsmiAllFilter.Click += new EventHandler(this.tsmiAllFilter_Click);
			this.tsmiSpectrum.CheckOnClick = true;
			this.tsmiSpectrum.Name = "tsmiSpectrum";
			this.tsmiSpectrum.ShortcutKeyDisplayString = "F";
			this.tsmiSpectrum.Size = new Size(209, 24);
			this.tsmiSpectrum.Text = "频谱分析";
			this.tsmiSpectrum.Click += new EventHandler(this.tsmiSpectrum_Click);
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new Size(206, 6);
            this.toolStripSeparator11.Visible = false;
            this.tsmiEditHoleArg.Name = "tsmiEditHoleArg";
			this.tsmiEditHoleArg.ShortcutKeyDisplayString = "H";
			this.tsmiEditHoleArg.Size = new Size(209, 24);
			this.tsmiEditHoleArg.Text = "修改测孔参数";
            this.tsmiEditHoleArg.Visible = false;
            this.tsmiEditHoleArg.Click += new EventHandler(this.tsmiEditHoleArg_Click);
			this.tsmiEditPointArg.Name = "tsmiEditPointArg";
			this.tsmiEditPointArg.ShortcutKeyDisplayString = "P";
			this.tsmiEditPointArg.Size = new Size(209, 24);
			this.tsmiEditPointArg.Text = "修改测点参数";
            this.tsmiEditPointArg.Visible = false;
            this.tsmiEditPointArg.Click += new EventHandler(this.tsmiEditPointArg_Click);
			this.tsmiAutoCalSoilVelocity.Checked = true;
			this.tsmiAutoCalSoilVelocity.CheckState = CheckState.Checked;
			this.tsmiAutoCalSoilVelocity.Name = "tsmiAutoCalSoilVelocity";
			this.tsmiAutoCalSoilVelocity.Size = new Size(209, 24);
			this.tsmiAutoCalSoilVelocity.Text = "自动计算土层波速";
            this.tsmiAutoCalSoilVelocity.Visible = false;
            this.tsmiAutoCalSoilVelocity.Click += new EventHandler(this.tsmiAutoCalSoilVelocity_Click);
			this.tsmTestParams.Name = "tsmTestParams";
			this.tsmTestParams.Size = new Size(209, 24);
			this.tsmTestParams.Text = "工程参数";
			this.tsmTestParams.Click += new EventHandler(this.tsmTestParams_Click);
			this.tsmiHelp.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.tsmiAbout,
				this.tsmiHelpContent,
				this.toolStripSeparator3,
				this.tsmiVisitWebsite
			});
			this.tsmiHelp.Name = "tsmiHelp";
			this.tsmiHelp.Size = new Size(70, 24);
			this.tsmiHelp.Text = "帮助(&H)";
			this.tsmiAbout.Name = "tsmiAbout";
			this.tsmiAbout.Size = new Size(162, 24);
			this.tsmiAbout.Text = "关于YL-PPT";
			this.tsmiAbout.Click += new EventHandler(this.tsmiAbout_Click);
			this.tsmiHelpContent.Name = "tsmiHelpContent";
			this.tsmiHelpContent.ShortcutKeyDisplayString = "F1";
			this.tsmiHelpContent.Size = new Size(162, 24);
			this.tsmiHelpContent.Text = "帮助主题";
			this.tsmiHelpContent.Click += new EventHandler(this.tsmiHelpContent_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(159, 6);
			this.tsmiVisitWebsite.Name = "tsmiVisitWebsite";
			this.tsmiVisitWebsite.Size = new Size(162, 24);
			this.tsmiVisitWebsite.Text = "访问岩联官网";
			this.tsmiVisitWebsite.Click += new EventHandler(this.tsmiVisitWebsite_Click);
			this.toolBar.Items.AddRange(new ToolStripItem[]
			{
				this.tsbOpen,
				this.tsbSave,
				this.tsbPrint,
				this.toolStripSeparator12,
				this.tsbCurMoveLeft,
				this.tsbCurMoveRight,
				this.tsbExpand,
				this.tsbCompress,
				this.toolStripSeparator18,
				this.tsbListExpand,
				this.tsbListCompress,
				this.toolStripSeparator13,
				this.tsbClearFront,
				this.tsbClearBehind,
				this.tsbReverse,
				this.toolStripSeparator14,
				this.tsbInsPoint,
				this.tsbDeleteCurPoint,
				this.toolStripSeparator15,
				this.tsbEditPoint,
				this.toolStripSeparator16,
				this.tsbRecoveryCurPoint,
				this.tsbRecoveryAllPoint,
				this.toolStripSeparator19,
				this.tsbSpectrum,
				this.tsbShowDataTable
			});
			this.toolBar.Location = new Point(0, 28);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new Size(1040, 39);
			this.toolBar.TabIndex = 1;
			this.toolBar.Text = "toolStrip1";
			this.tsbOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbOpen.Image = Resources.导入数据;
			this.tsbOpen.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbOpen.ImageTransparentColor = Color.Magenta;
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new Size(36, 36);
			this.tsbOpen.Text = "打开";
			this.tsbOpen.Click += new EventHandler(this.tsmiOpen_Click);
			this.tsbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbSave.Image = Resources.保存;
			this.tsbSave.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbSave.ImageTransparentColor = Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new Size(36, 36);
			this.tsbSave.Text = "保存";
			this.tsbSave.Click += new EventHandler(this.tsmiSave_Click);
			this.tsbPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbPrint.Image = Resources.打印单基桩报告;
			this.tsbPrint.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbPrint.ImageTransparentColor = Color.Magenta;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new Size(36, 36);
			this.tsbPrint.Text = "打印预览";
			this.tsbPrint.Click += new EventHandler(this.tsmiPrintView_Click);
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new Size(6, 39);
			this.tsbCurMoveLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbCurMoveLeft.Image = Resources.波形左;
			this.tsbCurMoveLeft.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbCurMoveLeft.ImageTransparentColor = Color.Magenta;
			this.tsbCurMoveLeft.Name = "tsbCurMoveLeft";
			this.tsbCurMoveLeft.Size = new Size(36, 36);
			this.tsbCurMoveLeft.Text = "当前波形左移";
			this.tsbCurMoveLeft.Click += new EventHandler(this.tsmiCurMoveLeft_Click);
			this.tsbCurMoveRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbCurMoveRight.Image = Resources.波形右;
			this.tsbCurMoveRight.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbCurMoveRight.ImageTransparentColor = Color.Magenta;
			this.tsbCurMoveRight.Name = "tsbCurMoveRight";
			this.tsbCurMoveRight.Size = new Size(36, 36);
			this.tsbCurMoveRight.Text = "当前波形右移";
			this.tsbCurMoveRight.Click += new EventHandler(this.tsmiCurMoveRight_Click);
			this.tsbExpand.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbExpand.Image = Resources.波形拉伸1;
			this.tsbExpand.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbExpand.ImageTransparentColor = Color.Magenta;
			this.tsbExpand.Name = "tsbExpand";
			this.tsbExpand.Size = new Size(36, 36);
			this.tsbExpand.Text = "波形扩展";
			this.tsbExpand.Click += new EventHandler(this.tsmiExpand_Click);
			this.tsbCompress.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbCompress.Image = Resources.波形压缩1;
			this.tsbCompress.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbCompress.ImageTransparentColor = Color.Magenta;
			this.tsbCompress.Name = "tsbCompress";
			this.tsbCompress.Size = new Size(36, 36);
			this.tsbCompress.Text = "波形压缩";
			this.tsbCompress.Click += new EventHandler(this.tsmiCompress_Click);
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new Size(6, 39);
			this.tsbListExpand.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbListExpand.Image = Resources.波形拉伸11;
			this.tsbListExpand.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbListExpand.ImageTransparentColor = Color.Magenta;
			this.tsbListExpand.Name = "tsbListExpand";
			this.tsbListExpand.Size = new Size(36, 36);
			this.tsbListExpand.Text = "波列间隔扩展";
			this.tsbListExpand.Click += new EventHandler(this.tsmiListExpand_Click);
			this.tsbListCompress.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbListCompress.Image = Resources.波形压缩11;
			this.tsbListCompress.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbListCompress.ImageTransparentColor = Color.Magenta;
			this.tsbListCompress.Name = "tsbListCompress";
			this.tsbListCompress.Size = new Size(36, 36);
			this.tsbListCompress.Text = "波列间隔压缩";
			this.tsbListCompress.Click += new EventHandler(this.tsmiListCompress_Click);
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new Size(6, 39);
			this.tsbClearFront.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbClearFront.Image = Resources.clear_front;
			this.tsbClearFront.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbClearFront.ImageTransparentColor = Color.Magenta;
			this.tsbClearFront.Name = "tsbClearFront";
			this.tsbClearFront.Size = new Size(36, 36);
			this.tsbClearFront.Text = "波形前清";
			this.tsbClearFront.Click += new EventHandler(this.tsmiClearFront_Click);
			this.tsbClearBehind.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbClearBehind.Image = Resources.clear_behind;
			this.tsbClearBehind.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbClearBehind.ImageTransparentColor = Color.Magenta;
			this.tsbClearBehind.Name = "tsbClearBehind";
			this.tsbClearBehind.Size = new Size(36, 36);
			this.tsbClearBehind.Text = "波形后清";
			this.tsbClearBehind.Click += new EventHandler(this.tsmiClearBehind_Click);
			this.tsbReverse.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbReverse.Image = Resources.波形翻转;
			this.tsbReverse.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbReverse.ImageTransparentColor = Color.Magenta;
			this.tsbReverse.Name = "tsbReverse";
			this.tsbReverse.Size = new Size(36, 36);
			this.tsbReverse.Text = "波形翻转";
			this.tsbReverse.Click += new EventHandler(this.tsmiReverse_Click);
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new Size(6, 39);
			this.tsbInsPoint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbInsPoint.Image = Resources.add_curve;
			this.tsbInsPoint.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbInsPoint.ImageTransparentColor = Color.Magenta;
			this.tsbInsPoint.Name = "tsbInsPoint";
			this.tsbInsPoint.Size = new Size(36, 36);
			this.tsbInsPoint.Text = "插入测点";
			this.tsbInsPoint.Click += new EventHandler(this.tsmiInsertPointDown_Click);
			this.tsbDeleteCurPoint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbDeleteCurPoint.Image = Resources.del_curve;
			this.tsbDeleteCurPoint.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbDeleteCurPoint.ImageTransparentColor = Color.Magenta;
			this.tsbDeleteCurPoint.Name = "tsbDeleteCurPoint";
			this.tsbDeleteCurPoint.Size = new Size(36, 36);
			this.tsbDeleteCurPoint.Text = "删除当前测点";
			this.tsbDeleteCurPoint.Click += new EventHandler(this.tsmiDeletePoint_Click);
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new Size(6, 39);
			this.tsbEditPoint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbEditPoint.Image = Resources.edit_point;
			this.tsbEditPoint.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbEditPoint.ImageTransparentColor = Color.Magenta;
			this.tsbEditPoint.Name = "tsbEditPoint";
			this.tsbEditPoint.Size = new Size(36, 36);
			this.tsbEditPoint.Text = "修改当前测点参数";
			this.tsbEditPoint.Click += new EventHandler(this.tsmiEditPointArg_Click);
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new Size(6, 39);
			this.tsbRecoveryCurPoint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbRecoveryCurPoint.Image = Resources.恢复当前波形;
			this.tsbRecoveryCurPoint.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbRecoveryCurPoint.ImageTransparentColor = Color.Magenta;
			this.tsbRecoveryCurPoint.Name = "tsbRecoveryCurPoint";
			this.tsbRecoveryCurPoint.Size = new Size(36, 36);
			this.tsbRecoveryCurPoint.Text = "恢复当前测点";
			this.tsbRecoveryCurPoint.Click += new EventHandler(this.tsmiRecoveryCurPoint_Click);
			this.tsbRecoveryAllPoint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbRecoveryAllPoint.Image = Resources.恢复所有波形;
			this.tsbRecoveryAllPoint.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbRecoveryAllPoint.ImageTransparentColor = Color.Magenta;
			this.tsbRecoveryAllPoint.Name = "tsbRecoveryAllPoint";
			this.tsbRecoveryAllPoint.Size = new Size(36, 36);
			this.tsbRecoveryAllPoint.Text = "恢复所有测点";
			this.tsbRecoveryAllPoint.Click += new EventHandler(this.tsmiRecoveryAllPoint_Click);
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new Size(6, 39);
			this.tsbSpectrum.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbSpectrum.Image = Resources.频谱分析1;
			this.tsbSpectrum.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbSpectrum.ImageTransparentColor = Color.Magenta;
			this.tsbSpectrum.Name = "tsbSpectrum";
			this.tsbSpectrum.Size = new Size(36, 36);
			this.tsbSpectrum.Text = "频谱分析";
			this.tsbSpectrum.Click += new EventHandler(this.tsmiSpectrum_Click);
			this.tsbShowDataTable.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsbShowDataTable.Image = Resources.显示数据表;
			this.tsbShowDataTable.ImageScaling = ToolStripItemImageScaling.None;
			this.tsbShowDataTable.ImageTransparentColor = Color.Magenta;
			this.tsbShowDataTable.Name = "tsbShowDataTable";
			this.tsbShowDataTable.Size = new Size(36, 36);
			this.tsbShowDataTable.Text = "数据表";
			this.tsbShowDataTable.Click += new EventHandler(this.tsmiShowDataTable_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.statusBarInfo,
				this.statusSaveInfo,
				this.statusProgressBar
			});
			this.statusStrip1.Location = new Point(0, 739);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(1040, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			this.statusBarInfo.Name = "statusBarInfo";
			this.statusBarInfo.Size = new Size(1025, 17);
			this.statusBarInfo.Spring = true;
			this.statusBarInfo.Text = "就绪";
			this.statusBarInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.statusSaveInfo.ForeColor = Color.Blue;
			this.statusSaveInfo.Name = "statusSaveInfo";
			this.statusSaveInfo.Size = new Size(59, 17);
			this.statusSaveInfo.Text = "正在保存:";
			this.statusSaveInfo.Visible = false;
			this.statusProgressBar.Maximum = 10;
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.Size = new Size(100, 16);
			this.statusProgressBar.Visible = false;
			this.splitter1.BackColor = Color.Transparent;
			this.splitter1.Location = new Point(0, 67);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new Size(1, 672);
			this.splitter1.TabIndex = 6;
			this.splitter1.TabStop = false;
			this.histogramPanel.AssociatedSplitter = null;
			this.histogramPanel.BackColor = Color.Transparent;
			this.histogramPanel.CaptionFont = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.histogramPanel.CaptionHeight = 27;
			this.histogramPanel.Controls.Add(this.swtVelocityWave);
			this.histogramPanel.Controls.Add(this.panelBasiciInfo);
			this.histogramPanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
			this.histogramPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
			this.histogramPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
			this.histogramPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
			this.histogramPanel.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
			this.histogramPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
			this.histogramPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
			this.histogramPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
			this.histogramPanel.CustomColors.CaptionText = SystemColors.ControlText;
            this.histogramPanel.CustomColors.CollapsedCaptionText = SystemColors.ControlText;
            this.histogramPanel.CustomColors.ContentGradientBegin = SystemColors.ButtonFace;
			this.histogramPanel.CustomColors.ContentGradientEnd = Color.FromArgb(252, 252, 252);
			this.histogramPanel.CustomColors.InnerBorderColor = SystemColors.Window;
			this.histogramPanel.Dock = DockStyle.Right;
			this.histogramPanel.ForeColor = SystemColors.ControlText;
			this.histogramPanel.Image = null;
			this.histogramPanel.Location = new Point(594, 67);
			this.histogramPanel.MinimumSize = new Size(27, 27);
			this.histogramPanel.Name = "histogramPanel";
			this.histogramPanel.PanelStyle = PanelStyle.Office2007;
			this.histogramPanel.ShowCloseIcon = true;
			this.histogramPanel.ShowExpandIcon = true;
			this.histogramPanel.ShowTransparentBackground = false;
			this.histogramPanel.Size = new Size(446, 672);
			this.histogramPanel.TabIndex = 7;
			this.histogramPanel.Text = "曲线图";
			this.histogramPanel.ToolTipTextCloseIcon = null;
			this.histogramPanel.ToolTipTextExpandIconPanelCollapsed = null;
			this.histogramPanel.ToolTipTextExpandIconPanelExpanded = null;
			this.histogramPanel.CloseClick += new System.EventHandler<System.EventArgs>(this.histogramPanel_CloseClick);
			this.swtVelocityWave.AccessibleRole = AccessibleRole.None;
			this.swtVelocityWave.BorderStyle = BorderStyle.FixedSingle;
			this.swtVelocityWave.CoordinateLineColor = Color.FromArgb(0, 0, 0);
			this.swtVelocityWave.CoordinateStringColor = Color.FromArgb(0, 0, 0);
			this.swtVelocityWave.CoordinateStringSize = 10;
			this.swtVelocityWave.CoordinateStringTitleColor = Color.FromArgb(0, 0, 0);
			this.swtVelocityWave.CtrlBackColor = Color.FromArgb(227, 239, 255);
			this.swtVelocityWave.Dock = DockStyle.Fill;
			this.swtVelocityWave.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.swtVelocityWave.GraphBackColor = Color.FromArgb(255, 255, 255);
			this.swtVelocityWave.GridLineColor = Color.FromArgb(192, 192, 192);
			this.swtVelocityWave.GridLineColorAlpha = 200;
			this.swtVelocityWave.Location = new Point(1, 191);
			this.swtVelocityWave.Margin = new Padding(3, 4, 3, 4);
			this.swtVelocityWave.Name = "swtVelocityWave";
			this.swtVelocityWave.PointTimeColor = Color.DarkGreen;
			this.swtVelocityWave.PointVelocityColor = Color.Blue;
			this.swtVelocityWave.ShowDepthSpeed = true;
			this.swtVelocityWave.ShowDepthTime = true;
			this.swtVelocityWave.Size = new Size(444, 480);
			this.swtVelocityWave.SoilLayerColor = Color.Orange;
			this.swtVelocityWave.SoilVelocityColor = Color.Red;
			this.swtVelocityWave.TabIndex = 0;
			this.swtVelocityWave.TitleColor = Color.FromArgb(22, 65, 139);
			this.swtVelocityWave.TitleSize = 10;
			this.swtVelocityWave.WaveClickEvent += new SWTVelocityWave.WaveClickEventHandler(this.swtVelocityWave_WaveClickEvent);
			this.swtVelocityWave.AnalyseInfoRefreshEvent += new SWTVelocityWave.AnalyseInfoRefreshEventHandler(this.swtVelocityWave_AnalyseInfoRefreshEvent);
			this.panelBasiciInfo.Controls.Add(this.tabControl);
			this.panelBasiciInfo.Dock = DockStyle.Top;
			this.panelBasiciInfo.Location = new Point(1, 28);
			this.panelBasiciInfo.Name = "panelBasiciInfo";
			this.panelBasiciInfo.Size = new Size(444, 163);
			this.panelBasiciInfo.TabIndex = 18;
			this.tabControl.Alignment = TabAlignment.Left;
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.tabControl.Location = new Point(0, 0);
			this.tabControl.Multiline = true;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new Size(444, 163);
			this.tabControl.TabIndex = 33;
			this.tabControl.DrawItem += new DrawItemEventHandler(this.tabControl_DrawItem);
			this.tabPage1.Controls.Add(this.txtSoilSpeed);
			this.tabPage1.Controls.Add(this.txtPileSpeed);
			this.tabPage1.Controls.Add(this.txtRealPileLength);
			this.tabPage1.Controls.Add(this.txtTestPileLength);
			this.tabPage1.Controls.Add(this.txtDesc);
			this.tabPage1.Controls.Add(this.cmbPileLevel);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Location = new Point(26, 4);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(414, 155);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "判读";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.txtSoilSpeed.Location = new Point(102, 116);
			this.txtSoilSpeed.Name = "txtSoilSpeed";
			this.txtSoilSpeed.ReadOnly = true;
			this.txtSoilSpeed.Size = new Size(94, 23);
			this.txtSoilSpeed.TabIndex = 37;
			this.txtPileSpeed.Location = new Point(102, 81);
			this.txtPileSpeed.Name = "txtPileSpeed";
			this.txtPileSpeed.ReadOnly = true;
			this.txtPileSpeed.Size = new Size(94, 23);
			this.txtPileSpeed.TabIndex = 37;
			this.txtRealPileLength.Location = new Point(102, 46);
			this.txtRealPileLength.Name = "txtRealPileLength";
			this.txtRealPileLength.ReadOnly = true;
			this.txtRealPileLength.Size = new Size(94, 23);
			this.txtRealPileLength.TabIndex = 37;
			this.txtTestPileLength.Location = new Point(102, 13);
			this.txtTestPileLength.Name = "txtTestPileLength";
			this.txtTestPileLength.ReadOnly = true;
			this.txtTestPileLength.Size = new Size(94, 23);
			this.txtTestPileLength.TabIndex = 37;
			this.txtDesc.Location = new Point(222, 70);
			this.txtDesc.Multiline = true;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.ScrollBars = ScrollBars.Vertical;
			this.txtDesc.Size = new Size(173, 69);
			this.txtDesc.TabIndex = 36;
			this.txtDesc.TextChanged += new EventHandler(this.txtDesc_TextChanged);
			this.cmbPileLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPileLevel.FormattingEnabled = true;
			this.cmbPileLevel.Items.AddRange(new object[]
			{
				"Ⅰ类",
				"Ⅱ类",
				"Ⅲ类",
				"Ⅳ类"
			});
			this.cmbPileLevel.Location = new Point(281, 13);
			this.cmbPileLevel.Name = "cmbPileLevel";
			this.cmbPileLevel.Size = new Size(114, 25);
			this.cmbPileLevel.TabIndex = 35;
			this.cmbPileLevel.SelectedIndexChanged += new EventHandler(this.cmbPileLevel_SelectedIndexChanged);
			this.label6.AutoSize = true;
			this.label6.Location = new Point(219, 49);
			this.label6.Name = "label6";
			this.label6.Size = new Size(80, 17);
			this.label6.TabIndex = 34;
			this.label6.Text = "完整性描述：";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(219, 16);
			this.label5.Name = "label5";
			this.label5.Size = new Size(56, 17);
			this.label5.TabIndex = 34;
			this.label5.Text = "桩类别：";
			this.label1.AutoSize = true;
			this.label1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label1.Location = new Point(28, 13);
			this.label1.Name = "label1";
			this.label1.Size = new Size(79, 20);
			this.label1.TabIndex = 30;
			this.label1.Text = "实测桩长：";
			this.label2.AutoSize = true;
			this.label2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label2.Location = new Point(28, 81);
			this.label2.Name = "label2";
			this.label2.Size = new Size(79, 20);
			this.label2.TabIndex = 31;
			this.label2.Text = "桩身波速：";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label3.Location = new Point(28, 48);
			this.label3.Name = "label3";
			this.label3.Size = new Size(79, 20);
			this.label3.TabIndex = 32;
			this.label3.Text = "修正桩长：";
			this.label4.AutoSize = true;
			this.label4.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.Location = new Point(14, 116);
			this.label4.Name = "label4";
			this.label4.Size = new Size(93, 20);
			this.label4.TabIndex = 33;
			this.label4.Text = "持力层波速：";
			this.tabPage2.Controls.Add(this.button1);
			this.tabPage2.Controls.Add(this.lblTvsDistance);
			this.tabPage2.Controls.Add(this.lblTestDepth);
			this.tabPage2.Controls.Add(this.lblPrjName);
			this.tabPage2.Controls.Add(this.lblPointGap);
			this.tabPage2.Controls.Add(this.lblSampleNum);
			this.tabPage2.Controls.Add(this.lblTestCom);
			this.tabPage2.Controls.Add(this.lblHoleNo);
			this.tabPage2.Controls.Add(this.lblTester);
			this.tabPage2.Controls.Add(this.lblDelay);
			this.tabPage2.Controls.Add(this.lblPInterval);
			this.tabPage2.Controls.Add(this.lblStrength);
			this.tabPage2.Controls.Add(this.lblTestTime);
			this.tabPage2.Location = new Point(26, 4);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(414, 155);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "工程";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.button1.Location = new Point(365, 6);
			this.button1.Name = "button1";
			this.button1.Size = new Size(43, 142);
			this.button1.TabIndex = 33;
			this.button1.Text = "编辑";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.tsmTestParams_Click);
			this.lblTvsDistance.AutoSize = true;
			this.lblTvsDistance.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTvsDistance.Location = new Point(206, 32);
			this.lblTvsDistance.Name = "lblTvsDistance";
			this.lblTvsDistance.Size = new Size(79, 20);
			this.lblTvsDistance.TabIndex = 32;
			this.lblTvsDistance.Text = "桩孔距离：";
			this.lblTestDepth.AutoSize = true;
			this.lblTestDepth.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTestDepth.Location = new Point(206, 9);
			this.lblTestDepth.Name = "lblTestDepth";
			this.lblTestDepth.Size = new Size(79, 20);
			this.lblTestDepth.TabIndex = 31;
			this.lblTestDepth.Text = "测试深度：";
			this.lblPrjName.AutoSize = true;
			this.lblPrjName.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblPrjName.Location = new Point(34, 9);
			this.lblPrjName.Name = "lblPrjName";
			this.lblPrjName.Size = new Size(79, 20);
			this.lblPrjName.TabIndex = 21;
			this.lblPrjName.Text = "工程名称：";
			this.lblPointGap.AutoSize = true;
			this.lblPointGap.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblPointGap.Location = new Point(206, 55);
			this.lblPointGap.Name = "lblPointGap";
			this.lblPointGap.Size = new Size(79, 20);
			this.lblPointGap.TabIndex = 26;
			this.lblPointGap.Text = "测点移距：";
			this.lblSampleNum.AutoSize = true;
			this.lblSampleNum.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblSampleNum.Location = new Point(206, 78);
			this.lblSampleNum.Name = "lblSampleNum";
			this.lblSampleNum.Size = new Size(79, 20);
			this.lblSampleNum.TabIndex = 25;
			this.lblSampleNum.Text = "采样点数：";
			this.lblTestCom.AutoSize = true;
			this.lblTestCom.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTestCom.Location = new Point(34, 55);
			this.lblTestCom.Name = "lblTestCom";
			this.lblTestCom.Size = new Size(79, 20);
			this.lblTestCom.TabIndex = 22;
			this.lblTestCom.Text = "检测单位：";
			this.lblHoleNo.AutoSize = true;
			this.lblHoleNo.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblHoleNo.Location = new Point(34, 32);
			this.lblHoleNo.Name = "lblHoleNo";
			this.lblHoleNo.Size = new Size(79, 20);
			this.lblHoleNo.TabIndex = 27;
			this.lblHoleNo.Text = "测试桩号：";
			this.lblTester.AutoSize = true;
			this.lblTester.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTester.Location = new Point(34, 78);
			this.lblTester.Name = "lblTester";
			this.lblTester.Size = new Size(79, 20);
			this.lblTester.TabIndex = 29;
			this.lblTester.Text = "检测人员：";
			this.lblDelay.AutoSize = true;
			this.lblDelay.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblDelay.Location = new Point(206, 124);
			this.lblDelay.Name = "lblDelay";
			this.lblDelay.Size = new Size(79, 20);
			this.lblDelay.TabIndex = 24;
			this.lblDelay.Text = "采样延时：";
			this.lblPInterval.AutoSize = true;
			this.lblPInterval.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblPInterval.Location = new Point(206, 101);
			this.lblPInterval.Name = "lblPInterval";
			this.lblPInterval.Size = new Size(79, 20);
			this.lblPInterval.TabIndex = 24;
			this.lblPInterval.Text = "采样间隔：";
			this.lblStrength.AutoSize = true;
			this.lblStrength.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblStrength.Location = new Point(34, 124);
			this.lblStrength.Name = "lblStrength";
			this.lblStrength.Size = new Size(77, 20);
			this.lblStrength.TabIndex = 28;
			this.lblStrength.Text = "砼  强 度：";
			this.lblTestTime.AutoSize = true;
			this.lblTestTime.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTestTime.Location = new Point(34, 101);
			this.lblTestTime.Name = "lblTestTime";
			this.lblTestTime.Size = new Size(79, 20);
			this.lblTestTime.TabIndex = 28;
			this.lblTestTime.Text = "检测时间：";
			this.splitter2.BackColor = Color.Transparent;
			this.splitter2.Dock = DockStyle.Right;
			this.splitter2.Location = new Point(593, 67);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new Size(1, 672);
			this.splitter2.TabIndex = 8;
			this.splitter2.TabStop = false;
			this.pointPanel.AssociatedSplitter = null;
			this.pointPanel.BackColor = Color.Transparent;  
			this.pointPanel.CaptionFont = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.pointPanel.CaptionHeight = 27;
			this.pointPanel.Controls.Add(this.panelListWave);
			this.pointPanel.Controls.Add(this.swtPointWave);
			this.pointPanel.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
			this.pointPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
			this.pointPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
			this.pointPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
			this.pointPanel.CustomColors.CaptionGradientEnd = SystemColors.ButtonFace;
			this.pointPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
			this.pointPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
			this.pointPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
			this.pointPanel.CustomColors.CaptionText = SystemColors.ControlText;
			this.pointPanel.CustomColors.CollapsedCaptionText = SystemColors.ControlText;
			this.pointPanel.CustomColors.ContentGradientBegin = SystemColors.ButtonFace;
			this.pointPanel.CustomColors.ContentGradientEnd = Color.FromArgb(252, 252, 252);
			this.pointPanel.CustomColors.InnerBorderColor = SystemColors.Window;
			this.pointPanel.Dock = DockStyle.Fill;
			this.pointPanel.ForeColor = SystemColors.ControlText;
			this.pointPanel.Image = null;
			this.pointPanel.Location = new Point(1, 67);
			this.pointPanel.MinimumSize = new Size(27, 27);
			this.pointPanel.Name = "pointPanel";
			this.pointPanel.PanelStyle = PanelStyle.Office2007;
			this.pointPanel.ShowExpandIcon = true;
			this.pointPanel.ShowTransparentBackground = false;
			this.pointPanel.Size = new Size(593, 672);
			this.pointPanel.TabIndex = 0;
			this.pointPanel.Text = "当前测点（H：0.0 m）";
			this.pointPanel.ToolTipTextCloseIcon = null;
			this.pointPanel.ToolTipTextExpandIconPanelCollapsed = null;
			this.pointPanel.ToolTipTextExpandIconPanelExpanded = null;
			this.panelListWave.Controls.Add(this.swtDataTable);
			this.panelListWave.Controls.Add(this.swtListWave);
            
			this.panelListWave.Dock = DockStyle.Fill;
			this.panelListWave.Location = new Point(1, 223);
			this.panelListWave.Name = "panelListWave";
			this.panelListWave.Size = new Size(591, 448);
			this.panelListWave.TabIndex = 1;
			this.swtDataTable.Dock = DockStyle.Fill;
			this.swtDataTable.Location = new Point(0, 0);
			this.swtDataTable.Margin = new Padding(3, 4, 3, 4);
			this.swtDataTable.Name = "swtDataTable";
			this.swtDataTable.Size = new Size(591, 448);
			this.swtDataTable.TabIndex = 1;
			this.swtDataTable.Visible = false;
			this.swtDataTable.SelectRowChangedEvent += new SWTDataTable.SelectRowChangedEventHandler (this.swtDataTable_SelectRowChangedEvent);
			this.swtListWave.BorderStyle = BorderStyle.FixedSingle;
			this.swtListWave.CoordinateLineColor = Color.FromArgb(0, 0, 0);
			this.swtListWave.CoordinateStringColor = Color.FromArgb(0, 0, 0);
			this.swtListWave.CoordinateStringSize = 10;
			this.swtListWave.CoordinateStringTitleColor = Color.FromArgb(0, 0, 0);
			this.swtListWave.CtrlBackColor = Color.FromArgb(227, 239, 255);
			this.swtListWave.CurPointBackColor = Color.FromArgb(150, 150, 150);
			this.swtListWave.Dock = DockStyle.Fill;
			this.swtListWave.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.swtListWave.GraphBackColor = Color.FromArgb(255, 255, 255);
			this.swtListWave.GridLineColor = Color.FromArgb(192, 192, 192);
			this.swtListWave.GridLineColorAlpha = 200;
			this.swtListWave.Location = new Point(0, 0);
			this.swtListWave.Margin = new Padding(0);
			this.swtListWave.MinimumSize = new Size(400, 200);
			this.swtListWave.Name = "swtListWave";
			this.swtListWave.Size = new Size(591, 448);
			this.swtListWave.TabIndex = 0;
			this.swtListWave.TitleColor = Color.FromArgb(22, 65, 139);
			this.swtListWave.TitleSize = 10;
			this.swtListWave.VelocityJudgeColor = Color.Red;
			this.swtListWave.XWaveColor =  Color.Blue;
			this.swtListWave.YWaveColor = Color.Red;
			this.swtListWave.ZWaveColor = Color.Black;
			this.swtListWave.WaveClickEvent += new SWTListWave.WaveClickEventHandler(this.swtListWave_WaveClickEvent);
			this.swtPointWave.BorderStyle = BorderStyle.FixedSingle;
			this.swtPointWave.CoordinateLineColor = Color.FromArgb(0, 0, 0);
			this.swtPointWave.CoordinateStringColor = Color.FromArgb(0, 0, 0);
			this.swtPointWave.CoordinateStringSize = 10;
			this.swtPointWave.CoordinateStringTitleColor =  Color.FromArgb(0, 0, 0);
			this.swtPointWave.CtrlBackColor = Color.FromArgb(227, 239, 255);
			this.swtPointWave.CurJudgeTimePos = -1f;
			this.swtPointWave.Dock = DockStyle.Top;
			this.swtPointWave.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.swtPointWave.GraphBackColor = Color.FromArgb(255, 255, 255);
			this.swtPointWave.GridLineColor = Color.FromArgb(192, 192, 192);
			this.swtPointWave.GridLineColorAlpha = 200;
			this.swtPointWave.Location = new Point(1, 28);
			this.swtPointWave.Margin = new Padding(0);
			this.swtPointWave.MinimumSize = new Size(400, 100);
			this.swtPointWave.MouseCurPosInfo = "";
			this.swtPointWave.MouseCurXPos = 0f;
			this.swtPointWave.MousePosColor = Color.Brown;
			this.swtPointWave.Name = "swtPointWave";
			this.swtPointWave.Size = new Size(591, 195);
			this.swtPointWave.TabIndex = 0;
			this.swtPointWave.TitleColor = Color.FromArgb(22, 65, 139);
			this.swtPointWave.TitleSize = 10;
			this.swtPointWave.VelocityJudgeColor = Color.Red;
			this.swtPointWave.XWaveColor = Color.Blue;
			this.swtPointWave.YWaveColor = Color.Red;
			this.swtPointWave.ZWaveColor = Color.Black;
			this.swtPointWave.WaveClickEvent += new SWTPointWave.WaveClickEventHandler(this.swtPointWave_WaveClickEvent);
			this.swtPointWave.WaveMouseMoveEvent += new SWTPointWave.WaveMouseMoveEventHandler(this.swtPointWave_WaveMouseMoveEvent);
			this.swtPointWave.WaveMouseLeaveEvent += new SWTPointWave.WaveMouseLeaveEventHandler(this.swtPointWave_WaveMouseLeaveEvent);
			this.openFileDialog1.FileName = "openFileDialog1";
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1040, 761);
			base.Controls.Add(this.splitter2);
			base.Controls.Add(this.pointPanel);
			base.Controls.Add(this.histogramPanel);
			base.Controls.Add(this.splitter1);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.toolBar);
			base.Controls.Add(this.mainMenu);
			this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MainMenuStrip = this.mainMenu;
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "SWTFrmMain";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "JALBENEX 旁孔分析软件";
			base.WindowState = FormWindowState.Maximized;
			base.FormClosing += new FormClosingEventHandler(this.SWTFrmMain_FormClosing);
			base.Load += new EventHandler(this.SWTFrmMain_Load);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.toolBar.ResumeLayout(false);
			this.toolBar.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.histogramPanel.ResumeLayout(false);
			this.panelBasiciInfo.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.pointPanel.ResumeLayout(false);
			this.panelListWave.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void bgwSaveStatus_DoWork(object sender, DoWorkEventArgs e)
		{
			// The step count comes from the save handlers: 20 after a successful save, 3 after a
			// failure.
			int stepCount = (int)e.Argument;
			// Runs stepCount + 1 steps of 50 ms each, so success shows for about 21 × 50 = 1050 ms and
			// failure for 4 × 50 = 200 ms.
			for (int i = 0; i <= stepCount; i++)
			{
				// ReportProgress raises ProgressChanged on the UI thread, so the progress bar is
				// never touched from this worker thread.
				this.bgwSaveStatus.ReportProgress(i);
				System.Threading.Thread.Sleep(50);
			}
			// The result depends only on the step count, so any count other than 20 reports a
			// failed save.
			if (stepCount == 20)
			{
				e.Result = true;
			}
			else
			{
				e.Result = false;
			}
		}

		private void bgwSaveStatus_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Advances by the bar's Step and does not use the reported value; the bar stops at its
			// Maximum of 10.
			this.statusProgressBar.PerformStep();
		}

		private void bgwSaveStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Shows the outcome in blue or red. The timer then hides the status items on its first
			// tick.
			if ((bool)e.Result)
			{
				this.statusSaveInfo.Text = "保存成功";
				this.statusSaveInfo.ForeColor = Color.Blue;
			}
			else
			{
				this.statusSaveInfo.Text = "保存失败";
				this.statusSaveInfo.ForeColor = Color.Red;
			}
			this.timer1.Start();
		}

		/// <summary>
		/// When called off the UI thread, it re-invokes itself through the progress bar's handle so
		/// that Value is set on the owning thread.
		/// </summary>
		private void ChangePB(int per)
		{
			if (this.statusProgressBar.ProgressBar.InvokeRequired)
			{
				this.statusProgressBar.ProgressBar.Invoke(new ChangePBDg(this.ChangePB), new object[]
				{
					per
				});
			}
			else
			{
				this.statusProgressBar.Value = per;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Blocks the UI thread for one second after the first tick (Interval is left at its
			// 100 ms default), then hides and resets the status items. Stopping the timer means
			// each save triggers this only once.
			System.Threading.Thread.Sleep(1000);
			this.statusProgressBar.Visible = false;
			this.statusSaveInfo.Visible = false;
			this.statusSaveInfo.Text = "正在保存:";
			this.statusProgressBar.Value = 0;
			this.timer1.Stop();
		}
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			bool result;
			// With no data loaded, every key gets default handling, so the cases below never run
			// without PptData.
			if (this._controller == null || this._controller.PptData == null)
			{
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			else
			{
				// Letters typed into a text box, such as the description, stay text.
				bool typing = Control.FromHandle(msg.HWnd) is TextBoxBase;
				// Each case does its own work, and afterwards base.ProcessCmdKey still runs for
				// every key, so menu shortcuts are processed too. Ctrl+Left and Ctrl+Right match
				// no case here and reach their menu shortcuts through the base call.
				switch (keyData)
				{
				// Left and Right leave the point selection to the list wave (codes 2 and 3), then
				// redraw the other views from the controller.
				case System.Windows.Forms.Keys.Left:
					this.swtListWave.ListWave_DownUpLeftRightKey(2);
					this.swtPointWave.RePaint();
					this.swtVelocityWave.RePaint(0);
					this.swtDataTable.RePaint();
					this.refreshBasicInfo();
					break;
				case System.Windows.Forms.Keys.Up:
					// The index is clamped at 0; at the top point Up leaves it at 0 but the list
					// wave is still notified.
					if (this._controller.CurPointIndex > 0)
					{
						this._controller.CurPointIndex--;
					}
					this.swtListWave.ListWave_DownUpLeftRightKey(0);
					this.swtPointWave.RePaint();
					this.pointPanel.Text = string.Format("当前测点（H：{0:F2}m，T：{1:F1}ms）", this._controller.CurPointDepth, this._controller.CurPointTime);
					this.swtVelocityWave.RePaint(0);
					this.swtDataTable.RePaint();
					this.refreshBasicInfo();
					break;
				case System.Windows.Forms.Keys.Right:
					this.swtListWave.ListWave_DownUpLeftRightKey(3);
					this.swtPointWave.RePaint();
					this.swtVelocityWave.RePaint(0);
					this.swtDataTable.RePaint();
					this.refreshBasicInfo();
					break;
				case System.Windows.Forms.Keys.Down:
					// Clamped at Points.Count - 1; for example, with 10 points the index stops at
					// 9.
					if (this._controller.CurPointIndex < this._controller.PptData.Points.Count - 1)
					{
						this._controller.CurPointIndex++;
					}
					this.swtListWave.ListWave_DownUpLeftRightKey(1);
					this.swtPointWave.RePaint();
					this.pointPanel.Text = string.Format("当前测点（H：{0:F2}m，T：{1:F1}ms）", this._controller.CurPointDepth, this._controller.CurPointTime);
					this.swtVelocityWave.RePaint(0);
					this.swtDataTable.RePaint();
					this.refreshBasicInfo();
					break;
				// Ctrl+Up selects the upper check area.
				case System.Windows.Forms.Keys.Up | System.Windows.Forms.Keys.Control:
					this._controller.CurCheckArea = (int)EPPTChartPart.EUp;
					this.swtPointWave.RePaint();
					break;
				// Ctrl+Down selects the lower check area.
				case System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Control:
					this._controller.CurCheckArea = (int)EPPTChartPart.EDown;
					this.swtPointWave.RePaint();
					break;
				// NumPad0 and NumPad1 call VelocityChanged with 1 and 0, then redraw every view
				// that shows velocity-derived data.
				case System.Windows.Forms.Keys.NumPad0:
					this.swtVelocityWave.VelocityChanged(1);
					this.swtPointWave.RePaint();
					this.swtListWave.RefreshPartWave(false);
					this.swtDataTable.RePaint();
					this.refreshBasicInfo();
					break;
				case System.Windows.Forms.Keys.NumPad1:
					this.swtVelocityWave.VelocityChanged(0);
					this.swtPointWave.RePaint();
					this.swtListWave.RefreshPartWave(false);
					this.swtDataTable.RePaint();
					this.refreshBasicInfo();
					break;
				// B, F, H and P are only display strings on their menu items, not registered
				// shortcuts, so they are dispatched here, except while typing in a text box.
				// Removing these cases leaves those menu hints dead.
				case System.Windows.Forms.Keys.B:
					if (!typing) this.tsmiFilter_Click(null, null);
					break;
				case System.Windows.Forms.Keys.F:
					if (!typing) this.tsmiSpectrum_Click(null, null);
					break;
				case System.Windows.Forms.Keys.H:
					if (!typing) this.tsmiEditHoleArg_Click(null, null);
					break;
				case System.Windows.Forms.Keys.P:
					if (!typing) this.tsmiEditPointArg_Click(null, null);
					break;
				// F1 is only a display string on the help item, so it is dispatched here.
				case System.Windows.Forms.Keys.F1:
					this.tsmiHelpContent_Click(null, null);
					break;
				}
				result = base.ProcessCmdKey(ref msg, keyData);
			}
			return result;
		}

		/// <summary>
		/// Matches ChangePB's signature so Invoke can call ChangePB back on the UI thread.
		/// </summary>
		private delegate void ChangePBDg(int per);

    }
}
