/*
 * A Windows Forms window that gathers options for four file tools, each on its own tab, and passes
 * them to the shared static renamer class. Start and Simulate build a Renaming for the tool picked
 * by the selected tab, store it in renamer.rn and then call renamer.Wrapper. On load, the list of
 * strings is filled from the file named in renamer.cfg, and an update check may follow. The list
 * is edited with Add and Remove and saved through renamer.WriteLos. Clicking the About panel runs
 * renamer.ee.GiveHugs on a background worker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using renamerV2.Objects;

namespace renamerV2
{
	/// <summary>
	/// The main window: the tools' tabs, the list of strings, the status box and the buttons
	/// that hand on to renamer, Renaming and the SettingsManager.
	/// </summary>
	internal class MainForm : Form
	{
		#region designer generated stuff
		
		/// <summary>
		/// Only the selected page of this control matters to SelectedTool; the controls are
		/// internal so code outside the form can read them.
		/// </summary>
		internal TabControl tabControl1;
		internal TabPage tabRemover;
		internal TabPage tabChanger;
		internal TabPage tabFolderer;
		internal TabPage tabUnpacker;
		internal Panel panelAbout;
		private Label labelRemover;
		internal TextBox tbRemoverWorkDir;
		internal CheckBox cbRecRemover;
		/// <summary>
		/// Of these three buttons, rbRemoverBoth starts checked, as rbChangerBoth does on the
		/// Changer tab.
		/// </summary>
		internal RadioButton rbRemoverDirs;
		internal RadioButton rbRemoverFiles;
		internal RadioButton rbRemoverBoth;
		internal CheckBox cbDelNfo;
		internal CheckBox cbDelUrl;
		internal CheckBox cbLogRemover;
		internal CheckBox cbCsRemover;
		private Label labelLos;
		/// <summary>
		/// Remove stays enabled only while this list holds items, and Add is what first enables it.
		/// </summary>
		internal ListBox lbData;
		private TextBox tbString;
		private Button btnAdd;
		internal Button btnRem;
		private Button btnSaveLos;
		private Button btnSaveLosAs;
		private Label labelChanger;
		internal TextBox tbChangerWorkDir;
		internal CheckBox cbRecChanger;
		internal RadioButton rbChangerDirs;
		internal RadioButton rbChangerFiles;
		internal RadioButton rbChangerBoth;
		internal CheckBox cbLogChanger;
		internal CheckBox cbCsChanger;
		private Label labelAlt;
		internal TextBox tbAlt;
		private Label labelNeu;
		internal TextBox tbNeu;
		private Label labelFolderer;
		internal TextBox tbFoldererWorkDir;
		internal CheckBox cbFoldererRec;
		/// <summary>
		/// rbFolderer starts checked, so the Folderer tab picks the Folderer tool until
		/// rbUnfolderer is chosen.
		/// </summary>
		internal RadioButton rbFolderer;
		internal RadioButton rbUnfolderer;
		internal CheckBox cbLogFolderer;
		internal CheckBox cbCsFolderer;
		private Label labelContains;
		internal TextBox tbFoldererContains;
		private Label labelCutat;
		internal TextBox tbFoldererCutat;
		private Label labelDest;
		internal TextBox tbFoldererDest;
		private Label labelUnpacker;
		internal TextBox tbUnpackerWorkDir;
		internal CheckBox cbRecUnpacker;
		internal CheckBox cbLogUnpacker;
		private Label labelEnding;
		/// <summary>
		/// Besides five file endings, the items include "All".
		/// </summary>
		internal ComboBox cBoxUnpackerEnding;
		private Button btnStart;
		private Button btnSimulate;
		internal Button btnSettings;
		internal Button btnUpdate;
		private Button btnAbout;
		internal ProgressBar progressBar1;
		private Label labelAbout;
		internal TextBox tbStatus1;
		/// <summary>
		/// DoWork is wired to BgwResetProgressBarDoWork once, in InitializeComponent; bgwEeGiveHugs
		/// gets its handler only in PanelAboutClick.
		/// </summary>
		internal BackgroundWorker bgwResetProgressBar;
		internal BackgroundWorker bgwEeGiveHugs;
		private SaveFileDialog saveFileDialog1;
		
		#endregion
		
		#region MainForm Constructor
		
		/// <summary>
		/// Constructor of MainForm
		/// </summary>
		internal MainForm()
		{
			InitializeComponent();
			// "(click here)" points at labelAbout, whose Click runs PanelAboutClick.
			labelAbout.Text = "renamerV2\r\nVersion " + Application.ProductVersion + "\r\n\r\n(click here)";
		}
		#endregion
		
		#region Handler Load
		
		/// <summary>
		/// Config is loaded by Main before the window is shown, so the list of strings and the
		/// update check on start follow it here.
		/// </summary>
		void MainFormLoad(object sender, EventArgs e)
		{
			renamer.LosLoader(renamer.cfg.LosFile);
			if (renamer.cfg.Update_OnStart) {
				renamer.UpdateApp();
			}
		}
		#endregion
		
		#region Handlers Tools
		
		void BtnStartClick(object sender, EventArgs e)
		{
			RunTool(false);
		}
		
		void BtnSimulateClick(object sender, EventArgs e)
		{
			RunTool(true);
		}
		
		/// <summary>
		/// Runs the tool of the selected tab: Wrapper scans, sums up, asks and then executes or
		/// simulates.
		/// </summary>
		void RunTool(bool simulate)
		{
			// Each click replaces the Renaming held in renamer.rn, and Wrapper is called only
			// after it is set.
			renamer.rn = new Renaming(SelectedTool(), simulate);
			renamer.Wrapper();
		}
		
		/// <summary>
		/// The tool of the selected tab. On the Folderer tab rbFolderer picks the Folderer and
		/// rbUnfolderer the SimpleFolderer.
		/// </summary>
		internal int SelectedTool()
		{
			// Any tab that is not Changer, Folderer or Unpacker falls through to RemoverTool. For
			// example, the Folderer tab with rbUnfolderer checked returns SimpleFolderer.
			if (tabControl1.SelectedTab == tabChanger) {
				return (int)cfg.ToolNames.ChangerTool;
			}
			if (tabControl1.SelectedTab == tabFolderer) {
				return (int)(rbFolderer.Checked ? cfg.ToolNames.Folderer : cfg.ToolNames.SimpleFolderer);
			}
			if (tabControl1.SelectedTab == tabUnpacker) {
				return (int)cfg.ToolNames.Unpacker;
			}
			return (int)cfg.ToolNames.RemoverTool;
		}
		#endregion
		
		#region Handlers List of strings
		
		void BtnAddClick(object sender, EventArgs e)
		{
			// Empty text is ignored, but duplicates are not checked, so the same string can be
			// added twice.
			if (!String.IsNullOrEmpty(tbString.Text)) {
				lbData.Items.Add(tbString.Text);
				tbString.Text = "";
				btnRem.Enabled = true;
			}
		}
		
		void BtnRemClick(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected; the button state is still recomputed,
			// so removing the last item disables it.
			if (lbData.SelectedIndex > -1) {
				lbData.Items.RemoveAt(lbData.SelectedIndex);
			}
			btnRem.Enabled = lbData.Items.Count > 0;
		}
		
		void BtnSaveLosClick(object sender, EventArgs e)
		{
			renamer.WriteLos();
		}
		
		void BtnSaveLosAsClick(object sender, EventArgs e)
		{
			// Cancelling the dialog saves nothing; Save calls WriteLos without a file name.
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				renamer.WriteLos(saveFileDialog1.FileName);
			}
		}
		#endregion
		
		#region Handlers Settings, Update, About
		
		void BtnSettingsClick(object sender, EventArgs e)
		{
			SettingMngrForm.SettingMngrInit();
		}
		
		void BtnUpdateClick(object sender, EventArgs e)
		{
			renamer.UpdateApp();
		}
		
		void BtnAboutClick(object sender, EventArgs e)
		{
			// panelAbout has the same place and size as tbStatus1 and is added to Controls first,
			// so while it is visible it covers the status box.
			panelAbout.Visible = !panelAbout.Visible;
		}
		
		/// <summary>
		/// GiveHugs detaches itself at its end, so it is attached again for every run.
		/// </summary>
		void PanelAboutClick(object sender, EventArgs e)
		{
			// Calling RunWorkerAsync on a busy worker throws, and attaching the handler while a
			// run is going would add it twice.
			if (!bgwEeGiveHugs.IsBusy) {
				bgwEeGiveHugs.DoWork += new DoWorkEventHandler(renamer.ee.GiveHugs);
				bgwEeGiveHugs.RunWorkerAsync();
			}
		}
		#endregion
		
		#region Handler Reset ProgressBar
		
		/// <summary>
		/// Runs on a worker thread, so the progress bar is set through Invoke.
		/// </summary>
		void BgwResetProgressBarDoWork(object sender, DoWorkEventArgs e)
		{
			// Invoke blocks the worker until the UI thread has set Value to 0.
			progressBar1.Invoke(new Action(() => progressBar1.Value = 0));
		}
		#endregion
		
		#region initialize component
		
		/// <summary>
		/// Both labelAbout and panelAbout send Click to PanelAboutClick, because the label fills
		/// the panel and would otherwise take its clicks.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabRemover = new System.Windows.Forms.TabPage();
			this.labelRemover = new System.Windows.Forms.Label();
			this.tbRemoverWorkDir = new System.Windows.Forms.TextBox();
			this.cbRecRemover = new System.Windows.Forms.CheckBox();
			this.rbRemoverDirs = new System.Windows.Forms.RadioButton();
			this.rbRemoverFiles = new System.Windows.Forms.RadioButton();
			this.rbRemoverBoth = new System.Windows.Forms.RadioButton();
			this.cbDelNfo = new System.Windows.Forms.CheckBox();
			this.cbDelUrl = new System.Windows.Forms.CheckBox();
			this.cbLogRemover = new System.Windows.Forms.CheckBox();
			this.cbCsRemover = new System.Windows.Forms.CheckBox();
			this.labelLos = new System.Windows.Forms.Label();
			this.lbData = new System.Windows.Forms.ListBox();
			this.tbString = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRem = new System.Windows.Forms.Button();
			this.btnSaveLos = new System.Windows.Forms.Button();
			this.btnSaveLosAs = new System.Windows.Forms.Button();
			this.tabChanger = new System.Windows.Forms.TabPage();
			this.labelChanger = new System.Windows.Forms.Label();
			this.tbChangerWorkDir = new System.Windows.Forms.TextBox();
			this.cbRecChanger = new System.Windows.Forms.CheckBox();
			this.rbChangerDirs = new System.Windows.Forms.RadioButton();
			this.rbChangerFiles = new System.Windows.Forms.RadioButton();
			this.rbChangerBoth = new System.Windows.Forms.RadioButton();
			this.cbLogChanger = new System.Windows.Forms.CheckBox();
			this.cbCsChanger = new System.Windows.Forms.CheckBox();
			this.labelAlt = new System.Windows.Forms.Label();
			this.tbAlt = new System.Windows.Forms.TextBox();
			this.labelNeu = new System.Windows.Forms.Label();
			this.tbNeu = new System.Windows.Forms.TextBox();
			this.tabFolderer = new System.Windows.Forms.TabPage();
			this.labelFolderer = new System.Windows.Forms.Label();
			this.tbFoldererWorkDir = new System.Windows.Forms.TextBox();
			this.cbFoldererRec = new System.Windows.Forms.CheckBox();
			this.rbFolderer = new System.Windows.Forms.RadioButton();
			this.rbUnfolderer = new System.Windows.Forms.RadioButton();
			this.cbLogFolderer = new System.Windows.Forms.CheckBox();
			this.cbCsFolderer = new System.Windows.Forms.CheckBox();
			this.labelContains = new System.Windows.Forms.Label();
			this.tbFoldererContains = new System.Windows.Forms.TextBox();
			this.labelCutat = new System.Windows.Forms.Label();
			this.tbFoldererCutat = new System.Windows.Forms.TextBox();
			this.labelDest = new System.Windows.Forms.Label();
			this.tbFoldererDest = new System.Windows.Forms.TextBox();
			this.tabUnpacker = new System.Windows.Forms.TabPage();
			this.labelUnpacker = new System.Windows.Forms.Label();
			this.tbUnpackerWorkDir = new System.Windows.Forms.TextBox();
			this.cbRecUnpacker = new System.Windows.Forms.CheckBox();
			this.cbLogUnpacker = new System.Windows.Forms.CheckBox();
			this.labelEnding = new System.Windows.Forms.Label();
			this.cBoxUnpackerEnding = new System.Windows.Forms.ComboBox();
			this.panelAbout = new System.Windows.Forms.Panel();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnSimulate = new System.Windows.Forms.Button();
			this.btnSettings = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.labelAbout = new System.Windows.Forms.Label();
			this.tbStatus1 = new System.Windows.Forms.TextBox();
			this.bgwResetProgressBar = new System.ComponentModel.BackgroundWorker();
			this.bgwEeGiveHugs = new System.ComponentModel.BackgroundWorker();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabRemover.SuspendLayout();
			this.tabChanger.SuspendLayout();
			this.tabFolderer.SuspendLayout();
			this.tabUnpacker.SuspendLayout();
			this.panelAbout.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabRemover);
			this.tabControl1.Controls.Add(this.tabChanger);
			this.tabControl1.Controls.Add(this.tabFolderer);
			this.tabControl1.Controls.Add(this.tabUnpacker);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(544, 250);
			this.tabControl1.TabIndex = 0;
			// 
			// tabRemover
			// 
			this.tabRemover.BackColor = System.Drawing.SystemColors.Control;
			this.tabRemover.Controls.Add(this.labelRemover);
			this.tabRemover.Controls.Add(this.tbRemoverWorkDir);
			this.tabRemover.Controls.Add(this.cbRecRemover);
			this.tabRemover.Controls.Add(this.rbRemoverDirs);
			this.tabRemover.Controls.Add(this.rbRemoverFiles);
			this.tabRemover.Controls.Add(this.rbRemoverBoth);
			this.tabRemover.Controls.Add(this.cbDelNfo);
			this.tabRemover.Controls.Add(this.cbDelUrl);
			this.tabRemover.Controls.Add(this.cbLogRemover);
			this.tabRemover.Controls.Add(this.cbCsRemover);
			this.tabRemover.Controls.Add(this.labelLos);
			this.tabRemover.Controls.Add(this.lbData);
			this.tabRemover.Controls.Add(this.tbString);
			this.tabRemover.Controls.Add(this.btnAdd);
			this.tabRemover.Controls.Add(this.btnRem);
			this.tabRemover.Controls.Add(this.btnSaveLos);
			this.tabRemover.Controls.Add(this.btnSaveLosAs);
			this.tabRemover.Location = new System.Drawing.Point(4, 22);
			this.tabRemover.Name = "tabRemover";
			this.tabRemover.Padding = new System.Windows.Forms.Padding(3);
			this.tabRemover.Size = new System.Drawing.Size(536, 224);
			this.tabRemover.TabIndex = 0;
			this.tabRemover.Text = "Remover";
			// 
			// labelRemover
			// 
			this.labelRemover.Location = new System.Drawing.Point(6, 6);
			this.labelRemover.Name = "labelRemover";
			this.labelRemover.Size = new System.Drawing.Size(400, 16);
			this.labelRemover.TabIndex = 0;
			this.labelRemover.Text = "Work folder(s), several joined by ';'";
			// 
			// tbRemoverWorkDir
			// 
			this.tbRemoverWorkDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbRemoverWorkDir.Location = new System.Drawing.Point(6, 22);
			this.tbRemoverWorkDir.Name = "tbRemoverWorkDir";
			this.tbRemoverWorkDir.Size = new System.Drawing.Size(520, 20);
			this.tbRemoverWorkDir.TabIndex = 1;
			// 
			// cbRecRemover
			// 
			this.cbRecRemover.Location = new System.Drawing.Point(6, 50);
			this.cbRecRemover.Name = "cbRecRemover";
			this.cbRecRemover.Size = new System.Drawing.Size(110, 20);
			this.cbRecRemover.TabIndex = 2;
			this.cbRecRemover.Text = "Recursive";
			this.cbRecRemover.UseVisualStyleBackColor = true;
			// 
			// rbRemoverDirs
			// 
			this.rbRemoverDirs.Location = new System.Drawing.Point(6, 74);
			this.rbRemoverDirs.Name = "rbRemoverDirs";
			this.rbRemoverDirs.Size = new System.Drawing.Size(110, 20);
			this.rbRemoverDirs.TabIndex = 3;
			this.rbRemoverDirs.Text = "Directories";
			this.rbRemoverDirs.UseVisualStyleBackColor = true;
			// 
			// rbRemoverFiles
			// 
			this.rbRemoverFiles.Location = new System.Drawing.Point(6, 96);
			this.rbRemoverFiles.Name = "rbRemoverFiles";
			this.rbRemoverFiles.Size = new System.Drawing.Size(110, 20);
			this.rbRemoverFiles.TabIndex = 4;
			this.rbRemoverFiles.Text = "Files";
			this.rbRemoverFiles.UseVisualStyleBackColor = true;
			// 
			// rbRemoverBoth
			// 
			this.rbRemoverBoth.Checked = true;
			this.rbRemoverBoth.Location = new System.Drawing.Point(6, 118);
			this.rbRemoverBoth.Name = "rbRemoverBoth";
			this.rbRemoverBoth.Size = new System.Drawing.Size(110, 20);
			this.rbRemoverBoth.TabIndex = 5;
			this.rbRemoverBoth.Text = "both";
			this.rbRemoverBoth.UseVisualStyleBackColor = true;
			// 
			// cbDelNfo
			// 
			this.cbDelNfo.Location = new System.Drawing.Point(120, 50);
			this.cbDelNfo.Name = "cbDelNfo";
			this.cbDelNfo.Size = new System.Drawing.Size(120, 20);
			this.cbDelNfo.TabIndex = 6;
			this.cbDelNfo.Text = "Delete *.nfo";
			this.cbDelNfo.UseVisualStyleBackColor = true;
			// 
			// cbDelUrl
			// 
			this.cbDelUrl.Location = new System.Drawing.Point(120, 74);
			this.cbDelUrl.Name = "cbDelUrl";
			this.cbDelUrl.Size = new System.Drawing.Size(120, 20);
			this.cbDelUrl.TabIndex = 7;
			this.cbDelUrl.Text = "Delete *.url";
			this.cbDelUrl.UseVisualStyleBackColor = true;
			// 
			// cbLogRemover
			// 
			this.cbLogRemover.Location = new System.Drawing.Point(120, 96);
			this.cbLogRemover.Name = "cbLogRemover";
			this.cbLogRemover.Size = new System.Drawing.Size(120, 20);
			this.cbLogRemover.TabIndex = 8;
			this.cbLogRemover.Text = "Log";
			this.cbLogRemover.UseVisualStyleBackColor = true;
			// 
			// cbCsRemover
			// 
			this.cbCsRemover.Location = new System.Drawing.Point(120, 118);
			this.cbCsRemover.Name = "cbCsRemover";
			this.cbCsRemover.Size = new System.Drawing.Size(120, 20);
			this.cbCsRemover.TabIndex = 9;
			this.cbCsRemover.Text = "CaseSensitive";
			this.cbCsRemover.UseVisualStyleBackColor = true;
			this.cbCsRemover.Visible = false;
			// 
			// labelLos
			// 
			this.labelLos.Location = new System.Drawing.Point(250, 50);
			this.labelLos.Name = "labelLos";
			this.labelLos.Size = new System.Drawing.Size(180, 16);
			this.labelLos.TabIndex = 10;
			this.labelLos.Text = "List of strings";
			// 
			// lbData
			// 
			this.lbData.Location = new System.Drawing.Point(250, 68);
			this.lbData.Name = "lbData";
			this.lbData.Size = new System.Drawing.Size(180, 150);
			this.lbData.TabIndex = 11;
			// 
			// tbString
			// 
			this.tbString.Location = new System.Drawing.Point(436, 68);
			this.tbString.Name = "tbString";
			this.tbString.Size = new System.Drawing.Size(90, 20);
			this.tbString.TabIndex = 12;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(436, 94);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(90, 23);
			this.btnAdd.TabIndex = 13;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
			// 
			// btnRem
			// 
			this.btnRem.Enabled = false;
			this.btnRem.Location = new System.Drawing.Point(436, 120);
			this.btnRem.Name = "btnRem";
			this.btnRem.Size = new System.Drawing.Size(90, 23);
			this.btnRem.TabIndex = 14;
			this.btnRem.Text = "Remove";
			this.btnRem.UseVisualStyleBackColor = true;
			this.btnRem.Click += new System.EventHandler(this.BtnRemClick);
			// 
			// btnSaveLos
			// 
			this.btnSaveLos.Location = new System.Drawing.Point(436, 146);
			this.btnSaveLos.Name = "btnSaveLos";
			this.btnSaveLos.Size = new System.Drawing.Size(90, 23);
			this.btnSaveLos.TabIndex = 15;
			this.btnSaveLos.Text = "Save";
			this.btnSaveLos.UseVisualStyleBackColor = true;
			this.btnSaveLos.Click += new System.EventHandler(this.BtnSaveLosClick);
			// 
			// btnSaveLosAs
			// 
			this.btnSaveLosAs.Location = new System.Drawing.Point(436, 172);
			this.btnSaveLosAs.Name = "btnSaveLosAs";
			this.btnSaveLosAs.Size = new System.Drawing.Size(90, 23);
			this.btnSaveLosAs.TabIndex = 16;
			this.btnSaveLosAs.Text = "Save as ...";
			this.btnSaveLosAs.UseVisualStyleBackColor = true;
			this.btnSaveLosAs.Click += new System.EventHandler(this.BtnSaveLosAsClick);
			// 
			// tabChanger
			// 
			this.tabChanger.BackColor = System.Drawing.SystemColors.Control;
			this.tabChanger.Controls.Add(this.labelChanger);
			this.tabChanger.Controls.Add(this.tbChangerWorkDir);
			this.tabChanger.Controls.Add(this.cbRecChanger);
			this.tabChanger.Controls.Add(this.rbChangerDirs);
			this.tabChanger.Controls.Add(this.rbChangerFiles);
			this.tabChanger.Controls.Add(this.rbChangerBoth);
			this.tabChanger.Controls.Add(this.cbLogChanger);
			this.tabChanger.Controls.Add(this.cbCsChanger);
			this.tabChanger.Controls.Add(this.labelAlt);
			this.tabChanger.Controls.Add(this.tbAlt);
			this.tabChanger.Controls.Add(this.labelNeu);
			this.tabChanger.Controls.Add(this.tbNeu);
			this.tabChanger.Location = new System.Drawing.Point(4, 22);
			this.tabChanger.Name = "tabChanger";
			this.tabChanger.Padding = new System.Windows.Forms.Padding(3);
			this.tabChanger.Size = new System.Drawing.Size(536, 224);
			this.tabChanger.TabIndex = 1;
			this.tabChanger.Text = "Changer";
			// 
			// labelChanger
			// 
			this.labelChanger.Location = new System.Drawing.Point(6, 6);
			this.labelChanger.Name = "labelChanger";
			this.labelChanger.Size = new System.Drawing.Size(400, 16);
			this.labelChanger.TabIndex = 0;
			this.labelChanger.Text = "Work folder(s), several joined by ';'";
			// 
			// tbChangerWorkDir
			// 
			this.tbChangerWorkDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbChangerWorkDir.Location = new System.Drawing.Point(6, 22);
			this.tbChangerWorkDir.Name = "tbChangerWorkDir";
			this.tbChangerWorkDir.Size = new System.Drawing.Size(520, 20);
			this.tbChangerWorkDir.TabIndex = 1;
			// 
			// cbRecChanger
			// 
			this.cbRecChanger.Location = new System.Drawing.Point(6, 50);
			this.cbRecChanger.Name = "cbRecChanger";
			this.cbRecChanger.Size = new System.Drawing.Size(110, 20);
			this.cbRecChanger.TabIndex = 2;
			this.cbRecChanger.Text = "Recursive";
			this.cbRecChanger.UseVisualStyleBackColor = true;
			// 
			// rbChangerDirs
			// 
			this.rbChangerDirs.Location = new System.Drawing.Point(6, 74);
			this.rbChangerDirs.Name = "rbChangerDirs";
			this.rbChangerDirs.Size = new System.Drawing.Size(110, 20);
			this.rbChangerDirs.TabIndex = 3;
			this.rbChangerDirs.Text = "Directories";
			this.rbChangerDirs.UseVisualStyleBackColor = true;
			// 
			// rbChangerFiles
			// 
			this.rbChangerFiles.Location = new System.Drawing.Point(6, 96);
			this.rbChangerFiles.Name = "rbChangerFiles";
			this.rbChangerFiles.Size = new System.Drawing.Size(110, 20);
			this.rbChangerFiles.TabIndex = 4;
			this.rbChangerFiles.Text = "Files";
			this.rbChangerFiles.UseVisualStyleBackColor = true;
			// 
			// rbChangerBoth
			// 
			this.rbChangerBoth.Checked = true;
			this.rbChangerBoth.Location = new System.Drawing.Point(6, 118);
			this.rbChangerBoth.Name = "rbChangerBoth";
			this.rbChangerBoth.Size = new System.Drawing.Size(110, 20);
			this.rbChangerBoth.TabIndex = 5;
			this.rbChangerBoth.Text = "both";
			this.rbChangerBoth.UseVisualStyleBackColor = true;
			// 
			// cbLogChanger
			// 
			this.cbLogChanger.Location = new System.Drawing.Point(120, 50);
			this.cbLogChanger.Name = "cbLogChanger";
			this.cbLogChanger.Size = new System.Drawing.Size(120, 20);
			this.cbLogChanger.TabIndex = 6;
			this.cbLogChanger.Text = "Log";
			this.cbLogChanger.UseVisualStyleBackColor = true;
			// 
			// cbCsChanger
			// 
			this.cbCsChanger.Location = new System.Drawing.Point(120, 74);
			this.cbCsChanger.Name = "cbCsChanger";
			this.cbCsChanger.Size = new System.Drawing.Size(120, 20);
			this.cbCsChanger.TabIndex = 7;
			this.cbCsChanger.Text = "CaseSensitive";
			this.cbCsChanger.UseVisualStyleBackColor = true;
			this.cbCsChanger.Visible = false;
			// 
			// labelAlt
			// 
			this.labelAlt.Location = new System.Drawing.Point(250, 50);
			this.labelAlt.Name = "labelAlt";
			this.labelAlt.Size = new System.Drawing.Size(200, 16);
			this.labelAlt.TabIndex = 8;
			this.labelAlt.Text = "Old string";
			// 
			// tbAlt
			// 
			this.tbAlt.Location = new System.Drawing.Point(250, 68);
			this.tbAlt.Name = "tbAlt";
			this.tbAlt.Size = new System.Drawing.Size(276, 20);
			this.tbAlt.TabIndex = 9;
			// 
			// labelNeu
			// 
			this.labelNeu.Location = new System.Drawing.Point(250, 96);
			this.labelNeu.Name = "labelNeu";
			this.labelNeu.Size = new System.Drawing.Size(200, 16);
			this.labelNeu.TabIndex = 10;
			this.labelNeu.Text = "New string";
			// 
			// tbNeu
			// 
			this.tbNeu.Location = new System.Drawing.Point(250, 114);
			this.tbNeu.Name = "tbNeu";
			this.tbNeu.Size = new System.Drawing.Size(276, 20);
			this.tbNeu.TabIndex = 11;
			// 
			// tabFolderer
			// 
			this.tabFolderer.BackColor = System.Drawing.SystemColors.Control;
			this.tabFolderer.Controls.Add(this.labelFolderer);
			this.tabFolderer.Controls.Add(this.tbFoldererWorkDir);
			this.tabFolderer.Controls.Add(this.cbFoldererRec);
			this.tabFolderer.Controls.Add(this.rbFolderer);
			this.tabFolderer.Controls.Add(this.rbUnfolderer);
			this.tabFolderer.Controls.Add(this.cbLogFolderer);
			this.tabFolderer.Controls.Add(this.cbCsFolderer);
			this.tabFolderer.Controls.Add(this.labelContains);
			this.tabFolderer.Controls.Add(this.tbFoldererContains);
			this.tabFolderer.Controls.Add(this.labelCutat);
			this.tabFolderer.Controls.Add(this.tbFoldererCutat);
			this.tabFolderer.Controls.Add(this.labelDest);
			this.tabFolderer.Controls.Add(this.tbFoldererDest);
			this.tabFolderer.Location = new System.Drawing.Point(4, 22);
			this.tabFolderer.Name = "tabFolderer";
			this.tabFolderer.Padding = new System.Windows.Forms.Padding(3);
			this.tabFolderer.Size = new System.Drawing.Size(536, 224);
			this.tabFolderer.TabIndex = 2;
			this.tabFolderer.Text = "Folderer";
			// 
			// labelFolderer
			// 
			this.labelFolderer.Location = new System.Drawing.Point(6, 6);
			this.labelFolderer.Name = "labelFolderer";
			this.labelFolderer.Size = new System.Drawing.Size(400, 16);
			this.labelFolderer.TabIndex = 0;
			this.labelFolderer.Text = "Work folder(s), several joined by ';'";
			// 
			// tbFoldererWorkDir
			// 
			this.tbFoldererWorkDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbFoldererWorkDir.Location = new System.Drawing.Point(6, 22);
			this.tbFoldererWorkDir.Name = "tbFoldererWorkDir";
			this.tbFoldererWorkDir.Size = new System.Drawing.Size(520, 20);
			this.tbFoldererWorkDir.TabIndex = 1;
			// 
			// cbFoldererRec
			// 
			this.cbFoldererRec.Location = new System.Drawing.Point(6, 50);
			this.cbFoldererRec.Name = "cbFoldererRec";
			this.cbFoldererRec.Size = new System.Drawing.Size(110, 20);
			this.cbFoldererRec.TabIndex = 2;
			this.cbFoldererRec.Text = "Recursive";
			this.cbFoldererRec.UseVisualStyleBackColor = true;
			// 
			// rbFolderer
			// 
			this.rbFolderer.Checked = true;
			this.rbFolderer.Location = new System.Drawing.Point(6, 74);
			this.rbFolderer.Name = "rbFolderer";
			this.rbFolderer.Size = new System.Drawing.Size(110, 20);
			this.rbFolderer.TabIndex = 3;
			this.rbFolderer.Text = "Folderer";
			this.rbFolderer.UseVisualStyleBackColor = true;
			// 
			// rbUnfolderer
			// 
			this.rbUnfolderer.Location = new System.Drawing.Point(6, 96);
			this.rbUnfolderer.Name = "rbUnfolderer";
			this.rbUnfolderer.Size = new System.Drawing.Size(110, 20);
			this.rbUnfolderer.TabIndex = 4;
			this.rbUnfolderer.Text = "Unfolderer";
			this.rbUnfolderer.UseVisualStyleBackColor = true;
			// 
			// cbLogFolderer
			// 
			this.cbLogFolderer.Location = new System.Drawing.Point(120, 50);
			this.cbLogFolderer.Name = "cbLogFolderer";
			this.cbLogFolderer.Size = new System.Drawing.Size(120, 20);
			this.cbLogFolderer.TabIndex = 5;
			this.cbLogFolderer.Text = "Log";
			this.cbLogFolderer.UseVisualStyleBackColor = true;
			// 
			// cbCsFolderer
			// 
			this.cbCsFolderer.Location = new System.Drawing.Point(120, 74);
			this.cbCsFolderer.Name = "cbCsFolderer";
			this.cbCsFolderer.Size = new System.Drawing.Size(120, 20);
			this.cbCsFolderer.TabIndex = 6;
			this.cbCsFolderer.Text = "CaseSensitive";
			this.cbCsFolderer.UseVisualStyleBackColor = true;
			this.cbCsFolderer.Visible = false;
			// 
			// labelContains
			// 
			this.labelContains.Location = new System.Drawing.Point(250, 50);
			this.labelContains.Name = "labelContains";
			this.labelContains.Size = new System.Drawing.Size(276, 16);
			this.labelContains.TabIndex = 7;
			this.labelContains.Text = "Search words, several joined by ';'";
			// 
			// tbFoldererContains
			// 
			this.tbFoldererContains.Location = new System.Drawing.Point(250, 68);
			this.tbFoldererContains.Name = "tbFoldererContains";
			this.tbFoldererContains.Size = new System.Drawing.Size(276, 20);
			this.tbFoldererContains.TabIndex = 8;
			// 
			// labelCutat
			// 
			this.labelCutat.Location = new System.Drawing.Point(250, 96);
			this.labelCutat.Name = "labelCutat";
			this.labelCutat.Size = new System.Drawing.Size(276, 16);
			this.labelCutat.TabIndex = 9;
			this.labelCutat.Text = "Cut the folder name at, several joined by ';'";
			// 
			// tbFoldererCutat
			// 
			this.tbFoldererCutat.Location = new System.Drawing.Point(250, 114);
			this.tbFoldererCutat.Name = "tbFoldererCutat";
			this.tbFoldererCutat.Size = new System.Drawing.Size(276, 20);
			this.tbFoldererCutat.TabIndex = 10;
			// 
			// labelDest
			// 
			this.labelDest.Location = new System.Drawing.Point(250, 142);
			this.labelDest.Name = "labelDest";
			this.labelDest.Size = new System.Drawing.Size(276, 16);
			this.labelDest.TabIndex = 11;
			this.labelDest.Text = "Destination";
			// 
			// tbFoldererDest
			// 
			this.tbFoldererDest.Location = new System.Drawing.Point(250, 160);
			this.tbFoldererDest.Name = "tbFoldererDest";
			this.tbFoldererDest.Size = new System.Drawing.Size(276, 20);
			this.tbFoldererDest.TabIndex = 12;
			// 
			// tabUnpacker
			// 
			this.tabUnpacker.BackColor = System.Drawing.SystemColors.Control;
			this.tabUnpacker.Controls.Add(this.labelUnpacker);
			this.tabUnpacker.Controls.Add(this.tbUnpackerWorkDir);
			this.tabUnpacker.Controls.Add(this.cbRecUnpacker);
			this.tabUnpacker.Controls.Add(this.cbLogUnpacker);
			this.tabUnpacker.Controls.Add(this.labelEnding);
			this.tabUnpacker.Controls.Add(this.cBoxUnpackerEnding);
			this.tabUnpacker.Location = new System.Drawing.Point(4, 22);
			this.tabUnpacker.Name = "tabUnpacker";
			this.tabUnpacker.Padding = new System.Windows.Forms.Padding(3);
			this.tabUnpacker.Size = new System.Drawing.Size(536, 224);
			this.tabUnpacker.TabIndex = 3;
			this.tabUnpacker.Text = "Unpacker";
			// 
			// labelUnpacker
			// 
			this.labelUnpacker.Location = new System.Drawing.Point(6, 6);
			this.labelUnpacker.Name = "labelUnpacker";
			this.labelUnpacker.Size = new System.Drawing.Size(400, 16);
			this.labelUnpacker.TabIndex = 0;
			this.labelUnpacker.Text = "Work folder(s), several joined by ';'";
			// 
			// tbUnpackerWorkDir
			// 
			this.tbUnpackerWorkDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbUnpackerWorkDir.Location = new System.Drawing.Point(6, 22);
			this.tbUnpackerWorkDir.Name = "tbUnpackerWorkDir";
			this.tbUnpackerWorkDir.Size = new System.Drawing.Size(520, 20);
			this.tbUnpackerWorkDir.TabIndex = 1;
			// 
			// cbRecUnpacker
			// 
			this.cbRecUnpacker.Location = new System.Drawing.Point(6, 50);
			this.cbRecUnpacker.Name = "cbRecUnpacker";
			this.cbRecUnpacker.Size = new System.Drawing.Size(110, 20);
			this.cbRecUnpacker.TabIndex = 2;
			this.cbRecUnpacker.Text = "Recursive";
			this.cbRecUnpacker.UseVisualStyleBackColor = true;
			// 
			// cbLogUnpacker
			// 
			this.cbLogUnpacker.Location = new System.Drawing.Point(120, 50);
			this.cbLogUnpacker.Name = "cbLogUnpacker";
			this.cbLogUnpacker.Size = new System.Drawing.Size(120, 20);
			this.cbLogUnpacker.TabIndex = 3;
			this.cbLogUnpacker.Text = "Log";
			this.cbLogUnpacker.UseVisualStyleBackColor = true;
			// 
			// labelEnding
			// 
			this.labelEnding.Location = new System.Drawing.Point(6, 80);
			this.labelEnding.Name = "labelEnding";
			this.labelEnding.Size = new System.Drawing.Size(110, 16);
			this.labelEnding.TabIndex = 4;
			this.labelEnding.Text = "Ending";
			// 
			// cBoxUnpackerEnding
			// 
			this.cBoxUnpackerEnding.FormattingEnabled = true;
			this.cBoxUnpackerEnding.Items.AddRange(new object[] {
									".rar",
									".7z",
									".zip",
									".gz",
									".tar",
									"All"});
			this.cBoxUnpackerEnding.Location = new System.Drawing.Point(6, 98);
			this.cBoxUnpackerEnding.Name = "cBoxUnpackerEnding";
			this.cBoxUnpackerEnding.Size = new System.Drawing.Size(80, 21);
			this.cBoxUnpackerEnding.TabIndex = 5;
			// 
			// btnStart
			// 
			this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnStart.Location = new System.Drawing.Point(8, 264);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(76, 23);
			this.btnStart.TabIndex = 1;
			this.btnStart.Text = "Start";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.BtnStartClick);
			// 
			// btnSimulate
			// 
			this.btnSimulate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSimulate.Location = new System.Drawing.Point(90, 264);
			this.btnSimulate.Name = "btnSimulate";
			this.btnSimulate.Size = new System.Drawing.Size(76, 23);
			this.btnSimulate.TabIndex = 2;
			this.btnSimulate.Text = "Simulate";
			this.btnSimulate.UseVisualStyleBackColor = true;
			this.btnSimulate.Click += new System.EventHandler(this.BtnSimulateClick);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSettings.Location = new System.Drawing.Point(300, 264);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(76, 23);
			this.btnSettings.TabIndex = 3;
			this.btnSettings.Text = "Settings";
			this.btnSettings.UseVisualStyleBackColor = true;
			this.btnSettings.Click += new System.EventHandler(this.BtnSettingsClick);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.Location = new System.Drawing.Point(382, 264);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(90, 23);
			this.btnUpdate.TabIndex = 4;
			this.btnUpdate.Text = "Update check";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.BtnUpdateClick);
			// 
			// btnAbout
			// 
			this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAbout.Location = new System.Drawing.Point(478, 264);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(74, 23);
			this.btnAbout.TabIndex = 5;
			this.btnAbout.Text = "About";
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.BtnAboutClick);
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(8, 292);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(544, 16);
			this.progressBar1.TabIndex = 6;
			// 
			// labelAbout
			// 
			this.labelAbout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAbout.Name = "labelAbout";
			this.labelAbout.TabIndex = 7;
			this.labelAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelAbout.Click += new System.EventHandler(this.PanelAboutClick);
			// 
			// panelAbout
			// 
			this.panelAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelAbout.BackColor = System.Drawing.SystemColors.Info;
			this.panelAbout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelAbout.Controls.Add(this.labelAbout);
			this.panelAbout.Location = new System.Drawing.Point(8, 314);
			this.panelAbout.Name = "panelAbout";
			this.panelAbout.Size = new System.Drawing.Size(544, 198);
			this.panelAbout.TabIndex = 8;
			this.panelAbout.Visible = false;
			this.panelAbout.Click += new System.EventHandler(this.PanelAboutClick);
			// 
			// tbStatus1
			// 
			this.tbStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbStatus1.Location = new System.Drawing.Point(8, 314);
			this.tbStatus1.Multiline = true;
			this.tbStatus1.Name = "tbStatus1";
			this.tbStatus1.ReadOnly = true;
			this.tbStatus1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbStatus1.Size = new System.Drawing.Size(544, 198);
			this.tbStatus1.TabIndex = 9;
			// 
			// bgwResetProgressBar
			// 
			this.bgwResetProgressBar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgwResetProgressBarDoWork);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 520);
			this.Controls.Add(this.panelAbout);
			this.Controls.Add(this.tbStatus1);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnSimulate);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.tabControl1);
			this.MinimumSize = new System.Drawing.Size(576, 420);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "renamerV2";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.tabControl1.ResumeLayout(false);
			this.tabRemover.ResumeLayout(false);
			this.tabRemover.PerformLayout();
			this.tabChanger.ResumeLayout(false);
			this.tabChanger.PerformLayout();
			this.tabFolderer.ResumeLayout(false);
			this.tabFolderer.PerformLayout();
			this.tabUnpacker.ResumeLayout(false);
			this.tabUnpacker.PerformLayout();
			this.panelAbout.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
