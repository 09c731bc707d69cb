/*
 * A settings window that mirrors the shared Config object. SettingMngrInit creates the form, keeps
 * it in a static field and shows it, fills the wait-seconds list, and then copies every Config
 * value into the controls through FormFiller. The user edits values and can pick folders or files
 * through shared dialogs; Portable Mode shortens chosen paths to be relative to the startup
 * folder. ConfigSaver backs up and removes the existing config file, writes each control's state
 * as key=value lines with booleans as 1/0, then replaces renamer.cfg with a newly constructed
 * Config and points the static cfg at it. Closing the form calls back into renamer to switch the
 * settings button on again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using renamerV2.Objects;

namespace renamerV2
{
	/// <summary>
	/// Description of SettingMngrForm.
	/// </summary>
	internal class SettingMngrForm : Form
	{
		/// <summary>
		/// Internal Handler - accessable for both SettingsManager and in our case Renamer.cs
		/// </summary>
		#region HANDLERS

		private static SettingMngrForm SettingMngr = null;
		/// <summary>
		/// Captures renamer's Config reference when the class is first used; ConfigSaver reassigns
		/// this field together with renamer.cfg so both keep pointing at the same object.
		/// </summary>
		internal static Objects.Config cfg = renamer.cfg;
		/// <summary>
		/// Used here only for BakNameGen, which names the backup copy of the config file in
		/// ConfigSaver.
		/// </summary>
		internal static Objects.Tools tools = renamer.tools;
		
		//in the case i decide to split off
		internal static string SmVersion = "Settingsmanager v0.7";

		#endregion
		
		/// <summary>
		/// Holds toolTipSM, so the tooltip is released when Dispose runs.
		/// </summary>
		private IContainer components;
		
		#region designer generated stuff
		
		/// <summary>
		/// The default DropDown style leaves this combo editable, so FormFiller and ConfigSaver
		/// pass through any typed ending, not only the listed ones.
		/// </summary>
		internal ComboBox cBoxUnpackerEnding;
		private Label label24;
		internal TextBox tbFoldererCutat;
		private Label label23;
		internal RadioButton rbFolderer;
		internal RadioButton rbUnfolderer;
		private Label label22;
		internal TextBox tbFoldererContains;
		private Label label21;
		internal TextBox tbFoldererDest;
		private Label label20;
		private CheckBox cbLogUnpacker;
		private Button btnUnpackerSelDir;
		private TextBox tbUnpackerWorkDir;
		private Label label19;
		private CheckBox cbUnpackerRecursively;
		private Label label18;
		internal CheckBox cbFoldererRecursively;
		internal TabPage tabUnpacker;
		internal CheckBox cbCsFolderer;
		private CheckBox cbCsChanger;
		private CheckBox cbCsRemover;
		private CheckBox cbShowExperimental;
		private CheckBox cbPreserveUpdated;
		private Label label17;
		private System.Windows.Forms.ToolTip toolTipSM;
		private CheckBox cbLogExtended;
		private TabPage tabLog;
		private Label label16;
		private Label label15;
		private Label label14;
		/// <summary>
		/// A DropDownList whose items come only from Gen_comboUpdaterWaitSeconds, so a selected
		/// value is always between 3 and 210.
		/// </summary>
		private ComboBox comboUpdaterWaitSeconds;
		private Label label13;
		private CheckBox cbUpdateOnStart;
		private CheckBox cbUpdateAuto;
		private TabPage tabPage1;
		private Label label12;
		private OpenFileDialog openFileDialog1;
		private TextBox tbBakDir;
		private Button btnSelBakDir;
		private TextBox tbLosFile;
		private Button btnSelLosFile;
		private Label labelDescSys;
		private Label label10;
		private Label label11;
		/// <summary>
		/// Portable Mode; its CheckedChanged event runs cbRelativChanged, and the two browse
		/// handlers for the System tab read it.
		/// </summary>
		private CheckBox cbRelative;
		private TabPage tabSystem;
		internal CheckBox cbLogFolderer;		
		private Button btnSelDir2;
		internal TextBox tbFoldererWorkDir;
		private TabPage tabFolderer;
		private Label label9;
		private RadioButton rbtnDirsDef1;
		private Button btnSelDir1;
		private TextBox tbWorkDirDef1;
		/// <summary>
		/// One dialog serves all five folder buttons, so the last chosen path carries over to the
		/// next browse, except for the backup browser, which resets it first.
		/// </summary>
		private FolderBrowserDialog folderBrowserDialog1;
		private TextBox tbNewStrDef;
		private TextBox tbOldStrDef;
		private Label label7;
		private Label label8;
		private Label label6;
		private TextBox tbWorkDirDef0;
		private Button btnSelDir0;
		private TabPage tbGeneral;
		private TabPage tbProxy;
		private CheckBox cbRecDef1;
		private RadioButton rbtnFilesDef1;
		private RadioButton rbtnBothDef1;
		private CheckBox cbLogDef1;
		private CheckBox cbDelUrlDef;
		private CheckBox cbLogDef0;
		private CheckBox cbDelNfoDef;
		private RadioButton rbtnDirsDef0;
		private RadioButton rbtnFilesDef0;
		private RadioButton rbtnBothDef0;
		private CheckBox cbRecDef0;
		private TabPage tbChangerDefaults;
		private TabPage tbRemoverDefaults;
		private TabControl tabControlSelected;
		private Button btnSaveQuit;
		private Button btnSave;
		private TextBox tbProxyAddy;
		private TextBox tbProxyPort;
		private TextBox tbProxyUsr;
		/// <summary>
		/// Disabled in the designer, yet FormFiller still fills it and ConfigSaver still writes its
		/// text.
		/// </summary>
		private TextBox tbProxyPw;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private TabControl tabControleSettings;
		private Button btnQuitSM;
		
		#endregion
		
		#region SettingsManager Constructor
		
		/// <summary>
		/// Constructor of SettingMngrForm
		/// </summary>
		internal SettingMngrForm()
		{
			// All control fields stay null until this runs, so FormFiller must not be called on an
			// instance before construction finishes.
			InitializeComponent();
		}
		#endregion
		
		#region SettingsManager Init
		
		/// <summary>
		/// the initialisation method for the SettingsManager/SettingMngrForm
		/// </summary>
		internal static void SettingMngrInit()
		{
			renamer.refreshStatus1("Settingsmanager starts ... \r\n");
			// Called with false here and with true in SettingMngrFormFormClosing, so the two calls
			// bracket the form's lifetime.
			renamer.BtnSettingsSwitcher(false);
			
			// FormFiller and ConfigSaver reach the controls only through this static field, so
			// they always act on the most recently created form.
			SettingMngr = new SettingMngrForm();
			SettingMngr.Text = "renamerV2 - " + SmVersion;
			// Show is modeless and returns at once; the controls are filled after the window is
			// already visible.
			SettingMngr.Show();
			
			// The wait-seconds list must be bound before FormFiller, because FormFiller locates
			// the saved value among the combo's items and gets -1 from an empty list.
			SettingMngr.Gen_comboUpdaterWaitSeconds(null, null);
			FormFiller();
		}

		/// <summary>
		/// populate all Fields of the SettingsManager with values of the Config class
		/// </summary>
		internal static void FormFiller() {
			
			renamer.refreshStatus1("Loading Configuration from Cfg-Object ... \r\n");
			
			SettingMngr.tbWorkDirDef0.Text = cfg.Remover_WorkDir;
			SettingMngr.cbRecDef0.Checked = cfg.Remover_cbRecursive;
			// The three flags are applied in order, so if more than one is true the last one
			// applied decides; if none is true this code selects no button.
			if (cfg.Remover_rbDirectories) {
				SettingMngr.rbtnDirsDef0.Select();
			}
			if (cfg.Remover_rbFiles) {
				SettingMngr.rbtnFilesDef0.Select();
			}
			if (cfg.Remover_rbBoth) {
				SettingMngr.rbtnBothDef0.Select();
			}
			SettingMngr.cbDelUrlDef.Checked = cfg.Remover_cbDelUrl;
			SettingMngr.cbDelNfoDef.Checked = cfg.Remover_cbDelNfo;
			SettingMngr.cbLogDef0.Checked = cfg.Remover_cbLog;
			SettingMngr.cbCsRemover.Checked = cfg.Remover_cbCaseSens;
			
			SettingMngr.tbWorkDirDef1.Text = cfg.Changer_WorkDir;
			SettingMngr.cbRecDef1.Checked = cfg.Changer_cbRecursive;
			// Setting Checked on one radio button clears its siblings in the same tab page, so
			// with several true flags "both" ends up checked.
			if (cfg.Changer_rbDirectories) {
				SettingMngr.rbtnDirsDef1.Checked = true;
			}
			if (cfg.Changer_rbFiles) {
				SettingMngr.rbtnFilesDef1.Checked = true;
			}
			if (cfg.Changer_rbBoth) {
				SettingMngr.rbtnBothDef1.Checked = true;
			}
			// Empty config strings leave the text box as the designer left it; the proxy, LoS-file
			// and backup values below follow the same rule.
			if (!String.IsNullOrEmpty(cfg.Changer_tbOldStr)) {
				SettingMngr.tbOldStrDef.Text = cfg.Changer_tbOldStr;
			}
			if (!String.IsNullOrEmpty(cfg.Changer_tbNewStr)) {
				SettingMngr.tbNewStrDef.Text = cfg.Changer_tbNewStr;
			}
			SettingMngr.cbLogDef1.Checked = cfg.Changer_cbLog;
			SettingMngr.cbCsChanger.Checked = cfg.Changer_cbCaseSens;

			
			SettingMngr.tbFoldererWorkDir.Text = cfg.Folderer_WorkDir;
			SettingMngr.cbLogFolderer.Checked = cfg.Folderer_cbLog;
			SettingMngr.cbCsFolderer.Checked = cfg.Folderer_cbCaseSens;
			SettingMngr.cbFoldererRecursively.Checked = cfg.Folderer_cbRecursive;
			// If neither flag is true, neither mode button is checked by this code.
			if (cfg.Folderer_rbFolderer) {
				SettingMngr.rbFolderer.Checked = true;
			}
			if (cfg.Folderer_rbUnfolderer) {
				SettingMngr.rbUnfolderer.Checked = true;
			}
			SettingMngr.tbFoldererCutat.Text = cfg.Folderer_CutAt;
			SettingMngr.tbFoldererContains.Text = cfg.Folderer_Contains;
			SettingMngr.tbFoldererDest.Text = cfg.Folderer_Destination;

			
			SettingMngr.tbUnpackerWorkDir.Text = cfg.Unpacker_WorkDir;
			SettingMngr.cbLogUnpacker.Checked = cfg.Unpacker_cbLog;
			SettingMngr.cbUnpackerRecursively.Checked = cfg.Unpacker_cbRecursive;
			// The text is set directly, so a stored ending that is not in the item list still
			// appears and will be saved again unchanged.
			SettingMngr.cBoxUnpackerEnding.Text = cfg.Unpacker_Ending;

			if (!String.IsNullOrEmpty(cfg.Proxy_Addy)) {
				SettingMngr.tbProxyAddy.Text = cfg.Proxy_Addy;
			}
			if (!String.IsNullOrEmpty(cfg.Proxy_Port)) {
				SettingMngr.tbProxyPort.Text = cfg.Proxy_Port;
			}
			if (!String.IsNullOrEmpty(cfg.Proxy_User)) {
				SettingMngr.tbProxyUsr.Text = cfg.Proxy_User;
			}
			if (!String.IsNullOrEmpty(cfg.Proxy_Pass)) {
				SettingMngr.tbProxyPw.Text = cfg.Proxy_Pass;
			}
			if (!String.IsNullOrEmpty(cfg.LosFile)) {
				SettingMngr.tbLosFile.Text = cfg.LosFile;
			}
			if (!String.IsNullOrEmpty(cfg.BakDir)) {
				SettingMngr.tbBakDir.Text = cfg.BakDir;
			}
			
			SettingMngr.cbUpdateOnStart.Checked = cfg.Update_OnStart;
			SettingMngr.cbUpdateAuto.Checked = cfg.Update_Auto;
			SettingMngr.cbPreserveUpdated.Checked = cfg.Update_PreserveUpdated;
			// The number is turned into text and matched exactly against the items. Example: 10
			// gives "10", which sits at index 7 because the list starts at 3. A value outside
			// 3..210 gives -1 and clears the selection.
			SettingMngr.comboUpdaterWaitSeconds.SelectedIndex = SettingMngr.comboUpdaterWaitSeconds.FindStringExact(cfg.Update_AutoWaitBeforeClose.ToString());

			// Runs after the backup and LoS fields are filled; if this changes the box to checked,
			// cbRelativChanged fires and shortens those freshly loaded paths.
			SettingMngr.cbRelative.Checked = cfg.Portable_Mode;
			
			SettingMngr.cbLogExtended.Checked = cfg.LogExtended;

			SettingMngr.cbShowExperimental.Checked = cfg.Show_Experimental;

			renamer.refreshStatus1("Loading of Configuration finished\r\n");

		}
		#endregion
		
		
		#region Handler Toolbar Buttons

		/// <summary>
		/// Handler Button 'Quit' of the SettingMngrForm
		/// 
		/// </summary>
		void BtnQuitSMClick(object sender, EventArgs e)
		{
			// Close raises FormClosing, which switches the main settings button back on; the
			// status line is written afterwards and nothing is saved.
			Close();			
			renamer.refreshStatus1("Settingsmanager closed without saving \r\n\r\n");
		}

		#endregion
		#region Handlers Filebrowser
		#region Remover Workdir-Browser
		
		void BtnSelDir0Click(object sender, EventArgs e)
		{
			// Cancelling the dialog leaves the text box unchanged.
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				tbWorkDirDef0.Text = folderBrowserDialog1.SelectedPath;
			}			
		}
		#endregion
		#region Changer Workdir-Browser
		
		void BtnSelDir1Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				tbWorkDirDef1.Text = folderBrowserDialog1.SelectedPath;
			}
		}
		#endregion
		
		#region Folderer Workdir-Browser
		
		void btnSelDir2Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
			    tbFoldererWorkDir.Text = folderBrowserDialog1.SelectedPath;
			}
		}
		#endregion
		#region Unpacker Workdir-Browser
		
		void btnUnpackerSelDirClick(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				tbUnpackerWorkDir.Text = folderBrowserDialog1.SelectedPath;
			}
		}
		#endregion
	    #region Backupdirectory Browser
		
		void btnSelBakDirClick(object sender, EventArgs e)
		{
			string myPath = "";
			// Each browse for the backup folder starts at the program folder, whatever was picked
			// before.
			folderBrowserDialog1.SelectedPath = Application.StartupPath;
			
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				myPath = folderBrowserDialog1.SelectedPath;
				if (this.cbRelative.Checked) {
					// On Linux the path is never shortened. Example: with startup folder C:\rV2
					// and Slash "\", picking C:\rV2\bak gives "bak". Picking C:\rV2 itself stays
					// unchanged, because the trailing separator is not present to be removed.
					if (myPath.IndexOf(Application.StartupPath) > -1 && !renamer.cfg.IsLinux) {
                        myPath = myPath.Replace(Application.StartupPath + renamer.cfg.Slash, "");
                    } else {
                        renamer.refreshStatus1("NFO: Can't set selected Folder relative! Using Fullpath\r\n");
                    }
				}
				tbBakDir.Text = myPath;
			}
		}
		#endregion
		#region LosFile Browser
		
		void btnSelLosFileClick(object sender, EventArgs e)
		{
			string myFile = "";
			// The file dialog opens in the program folder and lists only the filter's text, list
			// or all-files choices.
			openFileDialog1.InitialDirectory = Application.StartupPath;
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK) {
				myFile = openFileDialog1.FileName;
				if (this.cbRelative.Checked) {
					// The same shortening rule as for the backup folder, applied to the chosen
					// file path.
					if (myFile.IndexOf(Application.StartupPath) > -1 && !renamer.cfg.IsLinux) {
                        myFile = myFile.Replace(Application.StartupPath + renamer.cfg.Slash, "");
                    } else {
                        renamer.refreshStatus1("NFO: Can't set selected File relative! Using Fullpath\r\n");
                    }
				}
				tbLosFile.Text = myFile;
			}
		}
		#endregion
		#endregion
		#region Handler System
		

		/// <summary>
		/// Converts paths only when the box becomes checked; unchecking it does not turn relative
		/// paths back into full ones.
		/// </summary>
		void cbRelativChanged(object sender, EventArgs e)
		{
			// Each non-empty field that contains the startup path loses every "startup path +
			// separator" occurrence; fields without it keep their full path.
			if (this.cbRelative.Checked && !renamer.cfg.IsLinux)
			{
				//modify Directories
				if (tbBakDir != null && tbBakDir.Text != null && tbBakDir.Text.IndexOf(Application.StartupPath) > -1) {
					tbBakDir.Text = tbBakDir.Text.Replace(Application.StartupPath + renamer.cfg.Slash, "");
				}
				if (tbLosFile != null && tbLosFile.Text != null && tbLosFile.Text.IndexOf(Application.StartupPath) > -1) {
					tbLosFile.Text = tbLosFile.Text.Replace(Application.StartupPath + renamer.cfg.Slash, "");
				}
			}
		}
		
		#endregion
		
		#region Handler Generate Updater Seconds
		
		/// <summary>
		/// The sender and event arguments are unused; SettingMngrInit calls this directly with
		/// nulls.
		/// </summary>
		void Gen_comboUpdaterWaitSeconds(object sender, EventArgs e)
		{
			IList<int> GenList = new List<int>();
			// The loop yields 3 through 210 inclusive, 208 entries, which become the combo's only
			// items through DataSource.
			for (int i = 3; i < 211; i++) {
				GenList.Add(i);
			}
			this.comboUpdaterWaitSeconds.DataSource = GenList;
		}
		#endregion
		#region Handler Save to Configfile

		/// <summary>
		/// Static and reads every value from the SettingMngr instance, so the form must be open.
		/// doClose selects between Save and Save'n'Quit.
		/// </summary>
		internal static void ConfigSaver(string cfgFile, bool doClose) {
			//check for differences in Backup(Directory)
			if (SettingMngr.tbBakDir.Text != cfg.BakDir)
			{
				cfg.BakDir = SettingMngr.tbBakDir.Text;
			}

			try {
				// On Linux the name is resolved under the program folder; otherwise the bare name
				// is relative to the current working directory.
				if (File.Exists(renamer.cfg.IsLinux ? Application.StartupPath + cfg.Slash + cfgFile : cfgFile)) {
					try {
						// A failure to create the backup folder is ignored here; File.Copy then
						// throws into the outer catch before the old file has been deleted.
						if (!Directory.Exists(cfg.BakDir)) {
							Directory.CreateDirectory(cfg.BakDir);
						}
					} catch { }
					
					string bakName = tools.BakNameGen(cfgFile, cfg.BakDir, true);
					// The old file is deleted only after this copy succeeds, so a failed backup
					// leaves the previous config in place.
					File.Copy(renamer.cfg.IsLinux ? Application.StartupPath + cfg.Slash + cfgFile : cfgFile, bakName);
					renamer.refreshStatus1("NFO SM: Created backup of existing Config -> " + bakName + "\r\n");
					File.Delete(renamer.cfg.IsLinux ? Application.StartupPath + cfg.Slash + cfgFile : cfgFile);
				}

				// From here on cfgFile holds the resolved path that is written.
				cfgFile = renamer.cfg.IsLinux ? Application.StartupPath + cfg.Slash + cfgFile : cfgFile;
				StreamWriter writer = File.CreateText(cfgFile);
				
				writer.WriteLine("# Default Configuration for renamerV2");
				writer.WriteLine("# -------------------------------------");
				writer.WriteLine("# You can edit this File directly, but");
				writer.WriteLine("# for the Settings got loaded you must");
				writer.WriteLine("# restart renamerV2. Else you can use ");
				writer.WriteLine("# the Settingsmanager within renamerV2.");
				writer.WriteLine("");
				writer.WriteLine("# This Config is generated through");
				writer.WriteLine("#  *** " + SmVersion + " ***");
				writer.WriteLine("");
				writer.WriteLine("# Legend:");
				writer.WriteLine("#   The Value '0' deactivate (False)");
				writer.WriteLine("#   The Value '1' activate (True)");
				writer.WriteLine("#   ...cb...   state of Checkboxes");
				writer.WriteLine("#   ...rb...   state of Radiobuttons");
				writer.WriteLine("#   ...tb...   Textboxes");
				writer.WriteLine("");
				
				writer.WriteLine("# ~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~ #");
				writer.WriteLine("");

				writer.WriteLine("# System");
				// Los_File comes from the text box, while Config_BackupDir comes from cfg, which
				// was synced with the form above.
				writer.WriteLine("Los_File=" + SettingMngr.tbLosFile.Text);
				writer.WriteLine("Config_BackupDir=" + cfg.BakDir);
				// Booleans are written as "1" or "0", matching the legend written at the top of
				// the file.
				writer.WriteLine("Portable_Mode=" + (SettingMngr.cbRelative.Checked ? "1" : "0"));
				writer.WriteLine("Show_Experimental=" + (SettingMngr.cbShowExperimental.Checked ? "1" : "0"));
				
				writer.WriteLine("");
				
				writer.WriteLine("# Remover-Tab");
				//"Defaults for Remover" - tabpage
				writer.WriteLine("Remover_WorkDir=" + SettingMngr.tbWorkDirDef0.Text);
				writer.WriteLine("Remover_cbRecursive="    + (SettingMngr.cbRecDef0.Checked ?    "1" : "0"));
				writer.WriteLine("Remover_rbDirectories="  + (SettingMngr.rbtnDirsDef0.Checked ?  "1" : "0"));
				writer.WriteLine("Remover_rbFiles="        + (SettingMngr.rbtnFilesDef0.Checked ? "1" : "0"));
				writer.WriteLine("Remover_rbBoth="         + (SettingMngr.rbtnBothDef0.Checked ?  "1" : "0"));
				writer.WriteLine("Remover_cbDelUrl="       + (SettingMngr.cbDelUrlDef.Checked ?   "1" : "0"));
				writer.WriteLine("Remover_cbDelNfo="       + (SettingMngr.cbDelNfoDef.Checked ?   "1" : "0"));
				writer.WriteLine("Remover_cbLog="          + (SettingMngr.cbLogDef0.Checked ?     "1" : "0"));
				writer.WriteLine("Remover_cbCaseSens="         + (SettingMngr.cbCsRemover.Checked ?      "1" : "0"));
				
				writer.WriteLine("");
				
				writer.WriteLine("# Changer-Tab");
				//"Defaults for Changer" - tabpage
				writer.WriteLine("Changer_WorkDir="    + SettingMngr.tbWorkDirDef1.Text);
				writer.WriteLine("Changer_cbRecursive="    + (SettingMngr.cbRecDef1.Checked  ?   "1" : "0"));
				writer.WriteLine("Changer_rbDirectories="  + (SettingMngr.rbtnDirsDef1.Checked  ?  "1" : "0"));
				writer.WriteLine("Changer_rbFiles="        + (SettingMngr.rbtnFilesDef1.Checked ? "1" : "0"));
				writer.WriteLine("Changer_rbBoth="         + (SettingMngr.rbtnBothDef1.Checked  ? "1" : "0"));
				writer.WriteLine("Changer_tbOldStr="       + SettingMngr.tbOldStrDef.Text);
				writer.WriteLine("Changer_tbNewStr="       + SettingMngr.tbNewStrDef.Text);
				writer.WriteLine("Changer_cbLog="          + (SettingMngr.cbLogDef1.Checked      ? "1" : "0"));
				writer.WriteLine("Changer_cbCaseSens="         + (SettingMngr.cbCsChanger.Checked       ? "1" : "0"));
				
				writer.WriteLine("");
				
				writer.WriteLine("# Folderer-Tab");
				writer.WriteLine("Folderer_WorkDir=" + SettingMngr.tbFoldererWorkDir.Text);
				writer.WriteLine("Folderer_cbLog="   + (SettingMngr.cbLogFolderer.Checked ? "1" : "0"));
				writer.WriteLine("Folderer_cbRecursive="   + (SettingMngr.cbFoldererRecursively.Checked ? "1" : "0"));
				writer.WriteLine("Folderer_cbCaseSens="        + (SettingMngr.cbCsFolderer.Checked ? "1" : "0"));
				writer.WriteLine("Folderer_rbFolderer="    + (SettingMngr.rbFolderer.Checked ? "1" : "0"));
				writer.WriteLine("Folderer_rbUnfolderer="          + (SettingMngr.rbUnfolderer.Checked ? "1" : "0"));
				writer.WriteLine("Folderer_CutAt="      + SettingMngr.tbFoldererCutat.Text);
				writer.WriteLine("Folderer_Contains="      + SettingMngr.tbFoldererContains.Text);
				writer.WriteLine("Folderer_Destination="   + SettingMngr.tbFoldererDest.Text);
				
				writer.WriteLine("");
				
				writer.WriteLine("# Unpacker-Tab");
				writer.WriteLine("Unpacker_WorkDir="       + SettingMngr.tbUnpackerWorkDir.Text);
				writer.WriteLine("Unpacker_cbLog="         + (SettingMngr.cbLogUnpacker.Checked      ? "1" : "0"));
				writer.WriteLine("Unpacker_cbRecursive="   + (SettingMngr.cbUnpackerRecursively.Checked ? "1" : "0"));
				writer.WriteLine("Unpacker_Ending="        + SettingMngr.cBoxUnpackerEnding.Text);
				
				writer.WriteLine("");
				
				writer.WriteLine("# Proxysettings");
				writer.WriteLine("Proxy_Addy="             + SettingMngr.tbProxyAddy.Text);
				writer.WriteLine("Proxy_Port="             + SettingMngr.tbProxyPort.Text);
				// Proxy_Type is always written with an empty value, because the form has no
				// control for it.
				writer.WriteLine("Proxy_Type=");
				writer.WriteLine("Proxy_User="             + SettingMngr.tbProxyUsr.Text);
				writer.WriteLine("Proxy_Pass="             + SettingMngr.tbProxyPw.Text);
				
				writer.WriteLine("");
				
				writer.WriteLine("# Updatesettings");
				writer.WriteLine("Update_OnStart="                      + (SettingMngr.cbUpdateOnStart.Checked      ? "1" : "0"));
				writer.WriteLine("Update_Auto="                         + (SettingMngr.cbUpdateAuto.Checked         ? "1" : "0"));
				// Writes the selected number as text, or an empty value if nothing is selected.
				writer.WriteLine("Update_AutoWaitBeforeClose="          + SettingMngr.comboUpdaterWaitSeconds.Text);
				writer.WriteLine("Update_PreserveUpdated="              + (SettingMngr.cbPreserveUpdated.Checked    ? "1" : "0"));
				
				writer.WriteLine("");
				
				writer.WriteLine("# Logsettings");
				writer.WriteLine("Log_Extended="           + (SettingMngr.cbLogExtended.Checked        ? "1" : "0"));
				
				// Closing flushes the text to disk before the new Config is constructed.
				writer.Close();

				//check for differences in LosFile
				if (cfg.LosFile != SettingMngr.tbLosFile.Text) {
					renamer.LosLoader(SettingMngr.tbLosFile.Text);
				}

				// The static cfg is reassigned too, so later FormFiller and ConfigSaver calls use
				// the new object rather than the old one.
				renamer.cfg = new Config();
				cfg = renamer.cfg;

				// With doClose false (the Save button) the form stays open with the values just
				// written.
				if (doClose) {
					SettingMngr.Close();					
					renamer.refreshStatus1("NFO: New configuration saved and loaded - Settingsmanager closed \r\n\r\n");
				}
			} catch (System.SystemException e) {
				renamer.refreshStatus1("ERROR: An error occured while saving Configfile\r\n" + e.ToString() + "\r\n\r\n");
			}
		}
		
		#endregion
		#region Handler Closing Event (x) Button

		private void SettingMngrFormFormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs for every close, whether from Quit or Save'n'Quit, since ControlBox is off and
			// the form has no system close button.
			renamer.BtnSettingsSwitcher(true);
		}
		
		#endregion
		#region Handler Save'n'Quit

		void BtnSaveQuitClick(object sender, EventArgs e)
		{
			// Both save buttons write the same file name; only the close flag differs.
			ConfigSaver(@"rV2-default.cfg", true);
		}
		#endregion
		#region Handler Save
		
		void BtnSaveClick(object sender, EventArgs e)
		{
			ConfigSaver(@"rV2-default.cfg", false);
		}
		
		#endregion
		#region initialize component
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the container is disposed explicitly; the base call releases the form's child
			// controls.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingMngrForm));
			this.btnQuitSM = new System.Windows.Forms.Button();
			this.tabControleSettings = new System.Windows.Forms.TabControl();
			this.tbGeneral = new System.Windows.Forms.TabPage();
			this.tabControlSelected = new System.Windows.Forms.TabControl();
			this.tbRemoverDefaults = new System.Windows.Forms.TabPage();
			this.cbCsRemover = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.btnSelDir0 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.tbWorkDirDef0 = new System.Windows.Forms.TextBox();
			this.cbLogDef0 = new System.Windows.Forms.CheckBox();
			this.cbDelNfoDef = new System.Windows.Forms.CheckBox();
			this.cbDelUrlDef = new System.Windows.Forms.CheckBox();
			this.rbtnBothDef0 = new System.Windows.Forms.RadioButton();
			this.rbtnFilesDef0 = new System.Windows.Forms.RadioButton();
			this.rbtnDirsDef0 = new System.Windows.Forms.RadioButton();
			this.cbRecDef0 = new System.Windows.Forms.CheckBox();
			this.tbChangerDefaults = new System.Windows.Forms.TabPage();
			this.cbCsChanger = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.btnSelDir1 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.tbWorkDirDef1 = new System.Windows.Forms.TextBox();
			this.tbNewStrDef = new System.Windows.Forms.TextBox();
			this.tbOldStrDef = new System.Windows.Forms.TextBox();
			this.cbLogDef1 = new System.Windows.Forms.CheckBox();
			this.rbtnBothDef1 = new System.Windows.Forms.RadioButton();
			this.rbtnFilesDef1 = new System.Windows.Forms.RadioButton();
			this.rbtnDirsDef1 = new System.Windows.Forms.RadioButton();
			this.cbRecDef1 = new System.Windows.Forms.CheckBox();
			this.tabFolderer = new System.Windows.Forms.TabPage();
			this.label20 = new System.Windows.Forms.Label();
			this.tbFoldererDest = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.tbFoldererContains = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.rbUnfolderer = new System.Windows.Forms.RadioButton();
			this.rbFolderer = new System.Windows.Forms.RadioButton();
			this.label23 = new System.Windows.Forms.Label();
			this.tbFoldererCutat = new System.Windows.Forms.TextBox();
			this.cbFoldererRecursively = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cbCsFolderer = new System.Windows.Forms.CheckBox();
			this.cbLogFolderer = new System.Windows.Forms.CheckBox();
			this.tbFoldererWorkDir = new System.Windows.Forms.TextBox();
			this.btnSelDir2 = new System.Windows.Forms.Button();
			this.tabUnpacker = new System.Windows.Forms.TabPage();
			this.label24 = new System.Windows.Forms.Label();
			this.cBoxUnpackerEnding = new System.Windows.Forms.ComboBox();
			this.cbLogUnpacker = new System.Windows.Forms.CheckBox();
			this.cbUnpackerRecursively = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tbUnpackerWorkDir = new System.Windows.Forms.TextBox();
			this.btnUnpackerSelDir = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.tbProxy = new System.Windows.Forms.TabPage();
			this.label12 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbProxyPw = new System.Windows.Forms.TextBox();
			this.tbProxyUsr = new System.Windows.Forms.TextBox();
			this.tbProxyPort = new System.Windows.Forms.TextBox();
			this.tbProxyAddy = new System.Windows.Forms.TextBox();
			this.tabSystem = new System.Windows.Forms.TabPage();
			this.cbShowExperimental = new System.Windows.Forms.CheckBox();
			this.cbRelative = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.labelDescSys = new System.Windows.Forms.Label();
			this.btnSelLosFile = new System.Windows.Forms.Button();
			this.tbLosFile = new System.Windows.Forms.TextBox();
			this.btnSelBakDir = new System.Windows.Forms.Button();
			this.tbBakDir = new System.Windows.Forms.TextBox();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.cbPreserveUpdated = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.comboUpdaterWaitSeconds = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cbUpdateOnStart = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cbUpdateAuto = new System.Windows.Forms.CheckBox();
			this.tabLog = new System.Windows.Forms.TabPage();
			this.cbLogExtended = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSaveQuit = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTipSM = new System.Windows.Forms.ToolTip(this.components);
			this.tabControleSettings.SuspendLayout();
			this.tbGeneral.SuspendLayout();
			this.tabControlSelected.SuspendLayout();
			this.tbRemoverDefaults.SuspendLayout();
			this.tbChangerDefaults.SuspendLayout();
			this.tabFolderer.SuspendLayout();
			this.tabUnpacker.SuspendLayout();
			this.tbProxy.SuspendLayout();
			this.tabSystem.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabLog.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnQuitSM
			// 
			this.btnQuitSM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnQuitSM.Location = new System.Drawing.Point(185, 307);
			this.btnQuitSM.Margin = new System.Windows.Forms.Padding(2);
			this.btnQuitSM.Name = "btnQuitSM";
			this.btnQuitSM.Size = new System.Drawing.Size(56, 21);
			this.btnQuitSM.TabIndex = 1;
			this.btnQuitSM.Text = "Quit";
			this.btnQuitSM.UseVisualStyleBackColor = true;
			this.btnQuitSM.Click += new System.EventHandler(this.BtnQuitSMClick);
			// 
			// tabControleSettings
			// 
			this.tabControleSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControleSettings.Controls.Add(this.tbGeneral);
			this.tabControleSettings.Controls.Add(this.tbProxy);
			this.tabControleSettings.Controls.Add(this.tabSystem);
			this.tabControleSettings.Controls.Add(this.tabPage1);
			this.tabControleSettings.Controls.Add(this.tabLog);
			this.tabControleSettings.Location = new System.Drawing.Point(2, 2);
			this.tabControleSettings.Margin = new System.Windows.Forms.Padding(2);
			this.tabControleSettings.Name = "tabControleSettings";
			this.tabControleSettings.SelectedIndex = 0;
			this.tabControleSettings.Size = new System.Drawing.Size(240, 301);
			this.tabControleSettings.TabIndex = 2;
			// 
			// tbGeneral
			// 
			this.tbGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.tbGeneral.Controls.Add(this.tabControlSelected);
			this.tbGeneral.Location = new System.Drawing.Point(4, 22);
			this.tbGeneral.Margin = new System.Windows.Forms.Padding(2);
			this.tbGeneral.Name = "tbGeneral";
			this.tbGeneral.Padding = new System.Windows.Forms.Padding(2);
			this.tbGeneral.Size = new System.Drawing.Size(232, 275);
			this.tbGeneral.TabIndex = 2;
			this.tbGeneral.Text = "General";
			// 
			// tabControlSelected
			// 
			this.tabControlSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlSelected.Controls.Add(this.tbRemoverDefaults);
			this.tabControlSelected.Controls.Add(this.tbChangerDefaults);
			this.tabControlSelected.Controls.Add(this.tabFolderer);
			this.tabControlSelected.Controls.Add(this.tabUnpacker);
			this.tabControlSelected.Location = new System.Drawing.Point(2, 5);
			this.tabControlSelected.Margin = new System.Windows.Forms.Padding(2);
			this.tabControlSelected.Name = "tabControlSelected";
			this.tabControlSelected.SelectedIndex = 0;
			this.tabControlSelected.Size = new System.Drawing.Size(230, 267);
			this.tabControlSelected.TabIndex = 0;
			// 
			// tbRemoverDefaults
			// 
			this.tbRemoverDefaults.BackColor = System.Drawing.SystemColors.Control;
			this.tbRemoverDefaults.Controls.Add(this.cbCsRemover);
			this.tbRemoverDefaults.Controls.Add(this.label16);
			this.tbRemoverDefaults.Controls.Add(this.btnSelDir0);
			this.tbRemoverDefaults.Controls.Add(this.label5);
			this.tbRemoverDefaults.Controls.Add(this.tbWorkDirDef0);
			this.tbRemoverDefaults.Controls.Add(this.cbLogDef0);
			this.tbRemoverDefaults.Controls.Add(this.cbDelNfoDef);
			this.tbRemoverDefaults.Controls.Add(this.cbDelUrlDef);
			this.tbRemoverDefaults.Controls.Add(this.rbtnBothDef0);
			this.tbRemoverDefaults.Controls.Add(this.rbtnFilesDef0);
			this.tbRemoverDefaults.Controls.Add(this.rbtnDirsDef0);
			this.tbRemoverDefaults.Controls.Add(this.cbRecDef0);
			this.tbRemoverDefaults.Location = new System.Drawing.Point(4, 22);
			this.tbRemoverDefaults.Margin = new System.Windows.Forms.Padding(2);
			this.tbRemoverDefaults.Name = "tbRemoverDefaults";
			this.tbRemoverDefaults.Padding = new System.Windows.Forms.Padding(2);
			this.tbRemoverDefaults.Size = new System.Drawing.Size(222, 241);
			this.tbRemoverDefaults.TabIndex = 0;
			this.tbRemoverDefaults.Text = "Remover";
			// 
			// cbCsRemover
			// 
			this.cbCsRemover.Location = new System.Drawing.Point(111, 49);
			this.cbCsRemover.Name = "cbCsRemover";
			this.cbCsRemover.Size = new System.Drawing.Size(104, 20);
			this.cbCsRemover.TabIndex = 45;
			this.cbCsRemover.Text = "CaseSensitive";
			this.cbCsRemover.UseVisualStyleBackColor = true;
			this.cbCsRemover.Visible = false;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(4, 146);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 18);
			this.label16.TabIndex = 17;
			this.label16.Text = "Delete:";
			// 
			// btnSelDir0
			// 
			this.btnSelDir0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelDir0.Location = new System.Drawing.Point(188, 25);
			this.btnSelDir0.Margin = new System.Windows.Forms.Padding(2);
			this.btnSelDir0.Name = "btnSelDir0";
			this.btnSelDir0.Size = new System.Drawing.Size(27, 19);
			this.btnSelDir0.TabIndex = 16;
			this.btnSelDir0.Text = "...";
			this.btnSelDir0.UseVisualStyleBackColor = true;
			this.btnSelDir0.Click += new System.EventHandler(this.BtnSelDir0Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Location = new System.Drawing.Point(4, 6);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 19);
			this.label5.TabIndex = 15;
			this.label5.Text = "Workdirectory";
			// 
			// tbWorkDirDef0
			// 
			this.tbWorkDirDef0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbWorkDirDef0.BackColor = System.Drawing.SystemColors.Window;
			this.tbWorkDirDef0.Location = new System.Drawing.Point(4, 26);
			this.tbWorkDirDef0.Margin = new System.Windows.Forms.Padding(2);
			this.tbWorkDirDef0.Name = "tbWorkDirDef0";
			this.tbWorkDirDef0.Size = new System.Drawing.Size(180, 20);
			this.tbWorkDirDef0.TabIndex = 14;
			// 
			// cbLogDef0
			// 
			this.cbLogDef0.Location = new System.Drawing.Point(137, 214);
			this.cbLogDef0.Margin = new System.Windows.Forms.Padding(2);
			this.cbLogDef0.Name = "cbLogDef0";
			this.cbLogDef0.Size = new System.Drawing.Size(74, 19);
			this.cbLogDef0.TabIndex = 6;
			this.cbLogDef0.Text = "\"Log\"";
			this.cbLogDef0.UseVisualStyleBackColor = true;
			// 
			// cbDelNfoDef
			// 
			this.cbDelNfoDef.Location = new System.Drawing.Point(4, 166);
			this.cbDelNfoDef.Margin = new System.Windows.Forms.Padding(2);
			this.cbDelNfoDef.Name = "cbDelNfoDef";
			this.cbDelNfoDef.Size = new System.Drawing.Size(48, 20);
			this.cbDelNfoDef.TabIndex = 5;
			this.cbDelNfoDef.Text = "*.nfo";
			this.cbDelNfoDef.UseVisualStyleBackColor = true;
			// 
			// cbDelUrlDef
			// 
			this.cbDelUrlDef.Location = new System.Drawing.Point(55, 166);
			this.cbDelUrlDef.Margin = new System.Windows.Forms.Padding(2);
			this.cbDelUrlDef.Name = "cbDelUrlDef";
			this.cbDelUrlDef.Size = new System.Drawing.Size(48, 20);
			this.cbDelUrlDef.TabIndex = 4;
			this.cbDelUrlDef.Text = "*.url";
			this.cbDelUrlDef.UseVisualStyleBackColor = true;
			// 
			// rbtnBothDef0
			// 
			this.rbtnBothDef0.Location = new System.Drawing.Point(172, 79);
			this.rbtnBothDef0.Margin = new System.Windows.Forms.Padding(2);
			this.rbtnBothDef0.Name = "rbtnBothDef0";
			this.rbtnBothDef0.Size = new System.Drawing.Size(47, 19);
			this.rbtnBothDef0.TabIndex = 3;
			this.rbtnBothDef0.TabStop = true;
			this.rbtnBothDef0.Text = "both";
			this.rbtnBothDef0.UseVisualStyleBackColor = true;
			// 
			// rbtnFilesDef0
			// 
			this.rbtnFilesDef0.Location = new System.Drawing.Point(96, 79);
			this.rbtnFilesDef0.Margin = new System.Windows.Forms.Padding(2);
			this.rbtnFilesDef0.Name = "rbtnFilesDef0";
			this.rbtnFilesDef0.Size = new System.Drawing.Size(44, 19);
			this.rbtnFilesDef0.TabIndex = 2;
			this.rbtnFilesDef0.TabStop = true;
			this.rbtnFilesDef0.Text = "Files";
			this.rbtnFilesDef0.UseVisualStyleBackColor = true;
			// 
			// rbtnDirsDef0
			// 
			this.rbtnDirsDef0.Location = new System.Drawing.Point(4, 79);
			this.rbtnDirsDef0.Margin = new System.Windows.Forms.Padding(2);
			this.rbtnDirsDef0.Name = "rbtnDirsDef0";
			this.rbtnDirsDef0.Size = new System.Drawing.Size(78, 19);
			this.rbtnDirsDef0.TabIndex = 1;
			this.rbtnDirsDef0.TabStop = true;
			this.rbtnDirsDef0.Text = "Directories";
			this.rbtnDirsDef0.UseVisualStyleBackColor = true;
			// 
			// cbRecDef0
			// 
			this.cbRecDef0.Location = new System.Drawing.Point(4, 49);
			this.cbRecDef0.Margin = new System.Windows.Forms.Padding(2);
			this.cbRecDef0.Name = "cbRecDef0";
			this.cbRecDef0.Size = new System.Drawing.Size(96, 20);
			this.cbRecDef0.TabIndex = 0;
			this.cbRecDef0.Text = "recursively";
			this.cbRecDef0.UseVisualStyleBackColor = true;
			// 
			// tbChangerDefaults
			// 
			this.tbChangerDefaults.BackColor = System.Drawing.SystemColors.Control;
			this.tbChangerDefaults.Controls.Add(this.cbCsChanger);
			this.tbChangerDefaults.Controls.Add(this.label8);
			this.tbChangerDefaults.Controls.Add(this.label7);
			this.tbChangerDefaults.Controls.Add(this.btnSelDir1);
			this.tbChangerDefaults.Controls.Add(this.label6);
			this.tbChangerDefaults.Controls.Add(this.tbWorkDirDef1);
			this.tbChangerDefaults.Controls.Add(this.tbNewStrDef);
			this.tbChangerDefaults.Controls.Add(this.tbOldStrDef);
			this.tbChangerDefaults.Controls.Add(this.cbLogDef1);
			this.tbChangerDefaults.Controls.Add(this.rbtnBothDef1);
			this.tbChangerDefaults.Controls.Add(this.rbtnFilesDef1);
			this.tbChangerDefaults.Controls.Add(this.rbtnDirsDef1);
			this.tbChangerDefaults.Controls.Add(this.cbRecDef1);
			this.tbChangerDefaults.Location = new System.Drawing.Point(4, 22);
			this.tbChangerDefaults.Margin = new System.Windows.Forms.Padding(2);
			this.tbChangerDefaults.Name = "tbChangerDefaults";
			this.tbChangerDefaults.Padding = new System.Windows.Forms.Padding(2);
			this.tbChangerDefaults.Size = new System.Drawing.Size(222, 241);
			this.tbChangerDefaults.TabIndex = 1;
			this.tbChangerDefaults.Text = "Changer";
			// 
			// cbCsChanger
			// 
			this.cbCsChanger.Location = new System.Drawing.Point(111, 49);
			this.cbCsChanger.Name = "cbCsChanger";
			this.cbCsChanger.Size = new System.Drawing.Size(104, 20);
			this.cbCsChanger.TabIndex = 46;
			this.cbCsChanger.Text = "CaseSensitive";
			this.cbCsChanger.UseVisualStyleBackColor = true;
			this.cbCsChanger.Visible = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 170);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(75, 19);
			this.label8.TabIndex = 21;
			this.label8.Text = "New string";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4, 147);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(61, 19);
			this.label7.TabIndex = 20;
			this.label7.Text = "Old string";
			// 
			// btnSelDir1
			// 
			this.btnSelDir1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelDir1.Location = new System.Drawing.Point(188, 25);
			this.btnSelDir1.Margin = new System.Windows.Forms.Padding(2);
			this.btnSelDir1.Name = "btnSelDir1";
			this.btnSelDir1.Size = new System.Drawing.Size(27, 19);
			this.btnSelDir1.TabIndex = 19;
			this.btnSelDir1.Text = "...";
			this.btnSelDir1.UseVisualStyleBackColor = true;
			this.btnSelDir1.Click += new System.EventHandler(this.BtnSelDir1Click);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.Control;
			this.label6.Location = new System.Drawing.Point(4, 6);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 19);
			this.label6.TabIndex = 18;
			this.label6.Text = "Workdirectory";
			// 
			// tbWorkDirDef1
			// 
			this.tbWorkDirDef1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbWorkDirDef1.BackColor = System.Drawing.SystemColors.Window;
			this.tbWorkDirDef1.Location = new System.Drawing.Point(4, 26);
			this.tbWorkDirDef1.Margin = new System.Windows.Forms.Padding(2);
			this.tbWorkDirDef1.Name = "tbWorkDirDef1";
			this.tbWorkDirDef1.Size = new System.Drawing.Size(180, 20);
			this.tbWorkDirDef1.TabIndex = 17;
			// 
			// tbNewStrDef
			// 
			this.tbNewStrDef.Location = new System.Drawing.Point(96, 170);
			this.tbNewStrDef.Margin = new System.Windows.Forms.Padding(2);
			this.tbNewStrDef.Name = "tbNewStrDef";
			this.tbNewStrDef.Size = new System.Drawing.Size(76, 20);
			this.tbNewStrDef.TabIndex = 15;
			// 
			// tbOldStrDef
			// 
			this.tbOldStrDef.Location = new System.Drawing.Point(96, 147);
			this.tbOldStrDef.Margin = new System.Windows.Forms.Padding(2);
			this.tbOldStrDef.Name = "tbOldStrDef";
			this.tbOldStrDef.Size = new System.Drawing.Size(76, 20);
			this.tbOldStrDef.TabIndex = 14;
			// 
			// cbLogDef1
			// 
			this.cbLogDef1.Location = new System.Drawing.Point(137, 214);
			this.cbLogDef1.Margin = new System.Windows.Forms.Padding(2);
			this.cbLogDef1.Name = "cbLogDef1";
			this.cbLogDef1.Size = new System.Drawing.Size(74, 19);
			this.cbLogDef1.TabIndex = 13;
			this.cbLogDef1.Text = "\"Log\"";
			this.cbLogDef1.UseVisualStyleBackColor = true;
			// 
			// rbtnBothDef1
			// 
			this.rbtnBothDef1.Location = new System.Drawing.Point(172, 79);
			this.rbtnBothDef1.Margin = new System.Windows.Forms.Padding(2);
			this.rbtnBothDef1.Name = "rbtnBothDef1";
			this.rbtnBothDef1.Size = new System.Drawing.Size(47, 19);
			this.rbtnBothDef1.TabIndex = 10;
			this.rbtnBothDef1.TabStop = true;
			this.rbtnBothDef1.Text = "both";
			this.rbtnBothDef1.UseVisualStyleBackColor = true;
			// 
			// rbtnFilesDef1
			// 
			this.rbtnFilesDef1.Location = new System.Drawing.Point(96, 79);
			this.rbtnFilesDef1.Margin = new System.Windows.Forms.Padding(2);
			this.rbtnFilesDef1.Name = "rbtnFilesDef1";
			this.rbtnFilesDef1.Size = new System.Drawing.Size(44, 19);
			this.rbtnFilesDef1.TabIndex = 9;
			this.rbtnFilesDef1.TabStop = true;
			this.rbtnFilesDef1.Text = "Files";
			this.rbtnFilesDef1.UseVisualStyleBackColor = true;
			// 
			// rbtnDirsDef1
			// 
			this.rbtnDirsDef1.Location = new System.Drawing.Point(4, 79);
			this.rbtnDirsDef1.Margin = new System.Windows.Forms.Padding(2);
			this.rbtnDirsDef1.Name = "rbtnDirsDef1";
			this.rbtnDirsDef1.Size = new System.Drawing.Size(78, 19);
			this.rbtnDirsDef1.TabIndex = 8;
			this.rbtnDirsDef1.TabStop = true;
			this.rbtnDirsDef1.Text = "Directories";
			this.rbtnDirsDef1.UseVisualStyleBackColor = true;
			// 
			// cbRecDef1
			// 
			this.cbRecDef1.Location = new System.Drawing.Point(4, 49);
			this.cbRecDef1.Margin = new System.Windows.Forms.Padding(2);
			this.cbRecDef1.Name = "cbRecDef1";
			this.cbRecDef1.Size = new System.Drawing.Size(96, 20);
			this.cbRecDef1.TabIndex = 7;
			this.cbRecDef1.Text = "recursively";
			this.cbRecDef1.UseVisualStyleBackColor = true;
			// 
			// tabFolderer
			// 
			this.tabFolderer.BackColor = System.Drawing.SystemColors.Control;
			this.tabFolderer.Controls.Add(this.label20);
			this.tabFolderer.Controls.Add(this.tbFoldererDest);
			this.tabFolderer.Controls.Add(this.label21);
			this.tabFolderer.Controls.Add(this.tbFoldererContains);
			this.tabFolderer.Controls.Add(this.label22);
			this.tabFolderer.Controls.Add(this.rbUnfolderer);
			this.tabFolderer.Controls.Add(this.rbFolderer);
			this.tabFolderer.Controls.Add(this.label23);
			this.tabFolderer.Controls.Add(this.tbFoldererCutat);
			this.tabFolderer.Controls.Add(this.cbFoldererRecursively);
			this.tabFolderer.Controls.Add(this.label18);
			this.tabFolderer.Controls.Add(this.cbCsFolderer);
			this.tabFolderer.Controls.Add(this.cbLogFolderer);
			this.tabFolderer.Controls.Add(this.tbFoldererWorkDir);
			this.tabFolderer.Controls.Add(this.btnSelDir2);
			this.tabFolderer.Location = new System.Drawing.Point(4, 22);
			this.tabFolderer.Margin = new System.Windows.Forms.Padding(2);
			this.tabFolderer.Name = "tabFolderer";
			this.tabFolderer.Padding = new System.Windows.Forms.Padding(2);
			this.tabFolderer.Size = new System.Drawing.Size(222, 241);
			this.tabFolderer.TabIndex = 2;
			this.tabFolderer.Text = "Folderer";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(4, 155);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(75, 23);
			this.label20.TabIndex = 64;
			this.label20.Text = "Destination";
			// 
			// tbFoldererDest
			// 
			this.tbFoldererDest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbFoldererDest.Location = new System.Drawing.Point(85, 152);
			this.tbFoldererDest.Name = "tbFoldererDest";
			this.tbFoldererDest.Size = new System.Drawing.Size(130, 20);
			this.tbFoldererDest.TabIndex = 63;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(4, 134);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(75, 23);
			this.label21.TabIndex = 62;
			this.label21.Text = "Contains ...";
			// 
			// tbFoldererContains
			// 
			this.tbFoldererContains.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbFoldererContains.Location = new System.Drawing.Point(85, 131);
			this.tbFoldererContains.Name = "tbFoldererContains";
			this.tbFoldererContains.Size = new System.Drawing.Size(130, 20);
			this.tbFoldererContains.TabIndex = 61;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(4, 82);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(59, 21);
			this.label22.TabIndex = 60;
			this.label22.Text = "Mode:";
			// 
			// rbUnfolderer
			// 
			this.rbUnfolderer.Location = new System.Drawing.Point(88, 99);
			this.rbUnfolderer.Name = "rbUnfolderer";
			this.rbUnfolderer.Size = new System.Drawing.Size(89, 24);
			this.rbUnfolderer.TabIndex = 59;
			this.rbUnfolderer.TabStop = true;
			this.rbUnfolderer.Text = "Unfolderer";
			this.rbUnfolderer.UseVisualStyleBackColor = true;
			// 
			// rbFolderer
			// 
			this.rbFolderer.Location = new System.Drawing.Point(88, 76);
			this.rbFolderer.Name = "rbFolderer";
			this.rbFolderer.Size = new System.Drawing.Size(76, 24);
			this.rbFolderer.TabIndex = 58;
			this.rbFolderer.TabStop = true;
			this.rbFolderer.Text = "Folderer";
			this.rbFolderer.UseVisualStyleBackColor = true;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(4, 176);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(75, 23);
			this.label23.TabIndex = 57;
			this.label23.Text = "Cut at ...";
			// 
			// tbFoldererCutat
			// 
			this.tbFoldererCutat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbFoldererCutat.Location = new System.Drawing.Point(85, 173);
			this.tbFoldererCutat.Name = "tbFoldererCutat";
			this.tbFoldererCutat.Size = new System.Drawing.Size(130, 20);
			this.tbFoldererCutat.TabIndex = 56;
			// 
			// cbFoldererRecursively
			// 
			this.cbFoldererRecursively.Location = new System.Drawing.Point(4, 49);
			this.cbFoldererRecursively.Margin = new System.Windows.Forms.Padding(2);
			this.cbFoldererRecursively.Name = "cbFoldererRecursively";
			this.cbFoldererRecursively.Size = new System.Drawing.Size(96, 20);
			this.cbFoldererRecursively.TabIndex = 48;
			this.cbFoldererRecursively.Text = "recursively";
			this.cbFoldererRecursively.UseVisualStyleBackColor = true;
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.SystemColors.Control;
			this.label18.Location = new System.Drawing.Point(4, 6);
			this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(96, 19);
			this.label18.TabIndex = 47;
			this.label18.Text = "Workdirectory";
			// 
			// cbCsFolderer
			// 
			this.cbCsFolderer.Location = new System.Drawing.Point(111, 49);
			this.cbCsFolderer.Name = "cbCsFolderer";
			this.cbCsFolderer.Size = new System.Drawing.Size(104, 20);
			this.cbCsFolderer.TabIndex = 46;
			this.cbCsFolderer.Text = "CaseSensitive";
			this.cbCsFolderer.UseVisualStyleBackColor = true;
			this.cbCsFolderer.Visible = false;
			// 
			// cbLogFolderer
			// 
			this.cbLogFolderer.Location = new System.Drawing.Point(137, 214);
			this.cbLogFolderer.Margin = new System.Windows.Forms.Padding(2);
			this.cbLogFolderer.Name = "cbLogFolderer";
			this.cbLogFolderer.Size = new System.Drawing.Size(74, 19);
			this.cbLogFolderer.TabIndex = 7;
			this.cbLogFolderer.Text = "\"Log\"";
			this.cbLogFolderer.UseVisualStyleBackColor = true;
			// 
			// tbFoldererWorkDir
			// 
			this.tbFoldererWorkDir.Location = new System.Drawing.Point(4, 26);
			this.tbFoldererWorkDir.Margin = new System.Windows.Forms.Padding(2);
			this.tbFoldererWorkDir.Name = "tbFoldererWorkDir";
			this.tbFoldererWorkDir.Size = new System.Drawing.Size(180, 20);
			this.tbFoldererWorkDir.TabIndex = 1;
			// 
			// btnSelDir2
			// 
			this.btnSelDir2.Location = new System.Drawing.Point(188, 25);
			this.btnSelDir2.Margin = new System.Windows.Forms.Padding(2);
			this.btnSelDir2.Name = "btnSelDir2";
			this.btnSelDir2.Size = new System.Drawing.Size(27, 19);
			this.btnSelDir2.TabIndex = 0;
			this.btnSelDir2.Text = "...";
			this.btnSelDir2.UseVisualStyleBackColor = true;
			this.btnSelDir2.Click += new System.EventHandler(this.btnSelDir2Click);
			// 
			// tabUnpacker
			// 
			this.tabUnpacker.BackColor = System.Drawing.SystemColors.Control;
			this.tabUnpacker.Controls.Add(this.label24);
			this.tabUnpacker.Controls.Add(this.cBoxUnpackerEnding);
			this.tabUnpacker.Controls.Add(this.cbLogUnpacker);
			this.tabUnpacker.Controls.Add(this.cbUnpackerRecursively);
			this.tabUnpacker.Controls.Add(this.label19);
			this.tabUnpacker.Controls.Add(this.tbUnpackerWorkDir);
			this.tabUnpacker.Controls.Add(this.btnUnpackerSelDir);
			this.tabUnpacker.Controls.Add(this.label9);
			this.tabUnpacker.Location = new System.Drawing.Point(4, 22);
			this.tabUnpacker.Name = "tabUnpacker";
			this.tabUnpacker.Padding = new System.Windows.Forms.Padding(3);
			this.tabUnpacker.Size = new System.Drawing.Size(222, 241);
			this.tabUnpacker.TabIndex = 3;
			this.tabUnpacker.Text = "Unpacker";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(4, 87);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(143, 23);
			this.label24.TabIndex = 58;
			this.label24.Text = "Unpack the following ...";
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
			this.cBoxUnpackerEnding.Location = new System.Drawing.Point(4, 111);
			this.cBoxUnpackerEnding.Name = "cBoxUnpackerEnding";
			this.cBoxUnpackerEnding.Size = new System.Drawing.Size(79, 21);
			this.cBoxUnpackerEnding.TabIndex = 57;
			this.cBoxUnpackerEnding.Text = ".rar";
			// 
			// cbLogUnpacker
			// 
			this.cbLogUnpacker.Location = new System.Drawing.Point(137, 214);
			this.cbLogUnpacker.Margin = new System.Windows.Forms.Padding(2);
			this.cbLogUnpacker.Name = "cbLogUnpacker";
			this.cbLogUnpacker.Size = new System.Drawing.Size(74, 19);
			this.cbLogUnpacker.TabIndex = 53;
			this.cbLogUnpacker.Text = "\"Log\"";
			this.cbLogUnpacker.UseVisualStyleBackColor = true;
			// 
			// cbUnpackerRecursively
			// 
			this.cbUnpackerRecursively.Location = new System.Drawing.Point(4, 49);
			this.cbUnpackerRecursively.Margin = new System.Windows.Forms.Padding(2);
			this.cbUnpackerRecursively.Name = "cbUnpackerRecursively";
			this.cbUnpackerRecursively.Size = new System.Drawing.Size(96, 20);
			this.cbUnpackerRecursively.TabIndex = 52;
			this.cbUnpackerRecursively.Text = "recursively";
			this.cbUnpackerRecursively.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.SystemColors.Control;
			this.label19.Location = new System.Drawing.Point(4, 6);
			this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(96, 19);
			this.label19.TabIndex = 51;
			this.label19.Text = "Workdirectory";
			// 
			// tbUnpackerWorkDir
			// 
			this.tbUnpackerWorkDir.Location = new System.Drawing.Point(4, 26);
			this.tbUnpackerWorkDir.Margin = new System.Windows.Forms.Padding(2);
			this.tbUnpackerWorkDir.Name = "tbUnpackerWorkDir";
			this.tbUnpackerWorkDir.Size = new System.Drawing.Size(180, 20);
			this.tbUnpackerWorkDir.TabIndex = 50;
			// 
			// btnUnpackerSelDir
			// 
			this.btnUnpackerSelDir.Location = new System.Drawing.Point(188, 25);
			this.btnUnpackerSelDir.Margin = new System.Windows.Forms.Padding(2);
			this.btnUnpackerSelDir.Name = "btnUnpackerSelDir";
			this.btnUnpackerSelDir.Size = new System.Drawing.Size(27, 19);
			this.btnUnpackerSelDir.TabIndex = 49;
			this.btnUnpackerSelDir.Text = "...";
			this.btnUnpackerSelDir.UseVisualStyleBackColor = true;
			this.btnUnpackerSelDir.Click += new System.EventHandler(this.btnUnpackerSelDirClick);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(30, 155);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(154, 46);
			this.label9.TabIndex = 3;
			this.label9.Text = "This depends on a 7za.exe in Programroot or ur PATH";
			// 
			// tbProxy
			// 
			this.tbProxy.BackColor = System.Drawing.SystemColors.Control;
			this.tbProxy.Controls.Add(this.label12);
			this.tbProxy.Controls.Add(this.label4);
			this.tbProxy.Controls.Add(this.label3);
			this.tbProxy.Controls.Add(this.label2);
			this.tbProxy.Controls.Add(this.label1);
			this.tbProxy.Controls.Add(this.tbProxyPw);
			this.tbProxy.Controls.Add(this.tbProxyUsr);
			this.tbProxy.Controls.Add(this.tbProxyPort);
			this.tbProxy.Controls.Add(this.tbProxyAddy);
			this.tbProxy.Location = new System.Drawing.Point(4, 22);
			this.tbProxy.Margin = new System.Windows.Forms.Padding(2);
			this.tbProxy.Name = "tbProxy";
			this.tbProxy.Padding = new System.Windows.Forms.Padding(2);
			this.tbProxy.Size = new System.Drawing.Size(232, 275);
			this.tbProxy.TabIndex = 3;
			this.tbProxy.Text = "Proxy";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(4, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(224, 40);
			this.label12.TabIndex = 17;
			this.label12.Text = "Leave this blank to use your System defaults\r\n( Internet Explorer Settings )";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Location = new System.Drawing.Point(4, 155);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 19);
			this.label4.TabIndex = 16;
			this.label4.Text = "Password";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.BackColor = System.Drawing.SystemColors.Control;
			this.label3.Location = new System.Drawing.Point(4, 105);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 19);
			this.label3.TabIndex = 15;
			this.label3.Text = "User";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			this.label2.Location = new System.Drawing.Point(190, 6);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 18);
			this.label2.TabIndex = 14;
			this.label2.Text = "Port";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Location = new System.Drawing.Point(4, 6);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 19);
			this.label1.TabIndex = 13;
			this.label1.Text = "Proxy IP or URL";
			// 
			// tbProxyPw
			// 
			this.tbProxyPw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbProxyPw.BackColor = System.Drawing.SystemColors.Window;
			this.tbProxyPw.Enabled = false;
			this.tbProxyPw.Location = new System.Drawing.Point(4, 176);
			this.tbProxyPw.Margin = new System.Windows.Forms.Padding(2);
			this.tbProxyPw.Name = "tbProxyPw";
			this.tbProxyPw.Size = new System.Drawing.Size(223, 20);
			this.tbProxyPw.TabIndex = 12;
			// 
			// tbProxyUsr
			// 
			this.tbProxyUsr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tbProxyUsr.BackColor = System.Drawing.SystemColors.Window;
			this.tbProxyUsr.Enabled = false;
			this.tbProxyUsr.Location = new System.Drawing.Point(4, 126);
			this.tbProxyUsr.Margin = new System.Windows.Forms.Padding(2);
			this.tbProxyUsr.Name = "tbProxyUsr";
			this.tbProxyUsr.Size = new System.Drawing.Size(223, 20);
			this.tbProxyUsr.TabIndex = 11;
			// 
			// tbProxyPort
			// 
			this.tbProxyPort.BackColor = System.Drawing.SystemColors.Window;
			this.tbProxyPort.Location = new System.Drawing.Point(190, 26);
			this.tbProxyPort.Margin = new System.Windows.Forms.Padding(2);
			this.tbProxyPort.Name = "tbProxyPort";
			this.tbProxyPort.Size = new System.Drawing.Size(38, 20);
			this.tbProxyPort.TabIndex = 10;
			// 
			// tbProxyAddy
			// 
			this.tbProxyAddy.BackColor = System.Drawing.SystemColors.Window;
			this.tbProxyAddy.Location = new System.Drawing.Point(4, 26);
			this.tbProxyAddy.Margin = new System.Windows.Forms.Padding(2);
			this.tbProxyAddy.Name = "tbProxyAddy";
			this.tbProxyAddy.Size = new System.Drawing.Size(182, 20);
			this.tbProxyAddy.TabIndex = 9;
			// 
			// tabSystem
			// 
			this.tabSystem.BackColor = System.Drawing.SystemColors.Control;
			this.tabSystem.Controls.Add(this.cbShowExperimental);
			this.tabSystem.Controls.Add(this.cbRelative);
			this.tabSystem.Controls.Add(this.label11);
			this.tabSystem.Controls.Add(this.label10);
			this.tabSystem.Controls.Add(this.labelDescSys);
			this.tabSystem.Controls.Add(this.btnSelLosFile);
			this.tabSystem.Controls.Add(this.tbLosFile);
			this.tabSystem.Controls.Add(this.btnSelBakDir);
			this.tabSystem.Controls.Add(this.tbBakDir);
			this.tabSystem.Location = new System.Drawing.Point(4, 22);
			this.tabSystem.Name = "tabSystem";
			this.tabSystem.Padding = new System.Windows.Forms.Padding(3);
			this.tabSystem.Size = new System.Drawing.Size(232, 275);
			this.tabSystem.TabIndex = 4;
			this.tabSystem.Text = "System";
			// 
			// cbShowExperimental
			// 
			this.cbShowExperimental.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbShowExperimental.Location = new System.Drawing.Point(11, 187);
			this.cbShowExperimental.Name = "cbShowExperimental";
			this.cbShowExperimental.Size = new System.Drawing.Size(211, 62);
			this.cbShowExperimental.TabIndex = 27;
			this.cbShowExperimental.Text = "show \"experimental\" Tools:\r\n - Unfolderer\r\n   (additional mode under Folderer-Tab" +
		")\r\n - Unpacker";
			this.cbShowExperimental.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.toolTipSM.SetToolTip(this.cbShowExperimental, "This enables/disables some experimental Tools. \r\nThe Tools are in an early beta-" +
		"state.\r\nMain functionality should be given.\r\nFeedback is welcome :)");
			this.cbShowExperimental.UseVisualStyleBackColor = true;
			// 
			// cbRelative
			// 
			this.cbRelative.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cbRelative.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbRelative.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbRelative.Location = new System.Drawing.Point(11, 139);
			this.cbRelative.Name = "cbRelative";
			this.cbRelative.Size = new System.Drawing.Size(211, 49);
			this.cbRelative.TabIndex = 26;
			this.cbRelative.Text = "Portable Mode\r\n( Path to the Files/Directories is relativ to renamerV2.exe )";
			this.cbRelative.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbRelative.UseVisualStyleBackColor = true;
			this.cbRelative.CheckedChanged += new System.EventHandler(this.cbRelativChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(11, 34);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(166, 18);
			this.label11.TabIndex = 25;
			this.label11.Text = "Directory for Backups";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(11, 85);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(74, 18);
			this.label10.TabIndex = 24;
			this.label10.Text = "LoS-File";
			// 
			// labelDescSys
			// 
			this.labelDescSys.Location = new System.Drawing.Point(11, 9);
			this.labelDescSys.Name = "labelDescSys";
			this.labelDescSys.Size = new System.Drawing.Size(211, 25);
			this.labelDescSys.TabIndex = 23;
			this.labelDescSys.Text = "Define here some Systemvalues.";
			this.labelDescSys.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnSelLosFile
			// 
			this.btnSelLosFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelLosFile.Location = new System.Drawing.Point(195, 104);
			this.btnSelLosFile.Margin = new System.Windows.Forms.Padding(2);
			this.btnSelLosFile.Name = "btnSelLosFile";
			this.btnSelLosFile.Size = new System.Drawing.Size(27, 19);
			this.btnSelLosFile.TabIndex = 22;
			this.btnSelLosFile.Text = "...";
			this.btnSelLosFile.UseVisualStyleBackColor = true;
			this.btnSelLosFile.Click += new System.EventHandler(this.btnSelLosFileClick);
			// 
			// tbLosFile
			// 
			this.tbLosFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLosFile.BackColor = System.Drawing.SystemColors.Window;
			this.tbLosFile.Location = new System.Drawing.Point(11, 105);
			this.tbLosFile.Margin = new System.Windows.Forms.Padding(2);
			this.tbLosFile.Name = "tbLosFile";
			this.tbLosFile.Size = new System.Drawing.Size(180, 20);
			this.tbLosFile.TabIndex = 21;
			// 
			// btnSelBakDir
			// 
			this.btnSelBakDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelBakDir.Location = new System.Drawing.Point(195, 53);
			this.btnSelBakDir.Margin = new System.Windows.Forms.Padding(2);
			this.btnSelBakDir.Name = "btnSelBakDir";
			this.btnSelBakDir.Size = new System.Drawing.Size(27, 19);
			this.btnSelBakDir.TabIndex = 18;
			this.btnSelBakDir.Text = "...";
			this.btnSelBakDir.UseVisualStyleBackColor = true;
			this.btnSelBakDir.Click += new System.EventHandler(this.btnSelBakDirClick);
			// 
			// tbBakDir
			// 
			this.tbBakDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbBakDir.BackColor = System.Drawing.SystemColors.Window;
			this.tbBakDir.Location = new System.Drawing.Point(11, 54);
			this.tbBakDir.Margin = new System.Windows.Forms.Padding(2);
			this.tbBakDir.Name = "tbBakDir";
			this.tbBakDir.Size = new System.Drawing.Size(180, 20);
			this.tbBakDir.TabIndex = 17;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.cbPreserveUpdated);
			this.tabPage1.Controls.Add(this.label15);
			this.tabPage1.Controls.Add(this.comboUpdaterWaitSeconds);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.cbUpdateOnStart);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.cbUpdateAuto);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(232, 275);
			this.tabPage1.TabIndex = 5;
			this.tabPage1.Text = "Update";
			// 
			// cbPreserveUpdated
			// 
			this.cbPreserveUpdated.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbPreserveUpdated.Location = new System.Drawing.Point(6, 102);
			this.cbPreserveUpdated.Name = "cbPreserveUpdated";
			this.cbPreserveUpdated.Size = new System.Drawing.Size(218, 22);
			this.cbPreserveUpdated.TabIndex = 6;
			this.cbPreserveUpdated.Text = "Preserve updated files";
			this.cbPreserveUpdated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.toolTipSM.SetToolTip(this.cbPreserveUpdated, resources.GetString("cbPreserveUpdated.ToolTip"));
			this.cbPreserveUpdated.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(65, 219);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(57, 21);
			this.label15.TabIndex = 5;
			this.label15.Text = "seconds";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboUpdaterWaitSeconds
			// 
			this.comboUpdaterWaitSeconds.BackColor = System.Drawing.SystemColors.Control;
			this.comboUpdaterWaitSeconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUpdaterWaitSeconds.FormattingEnabled = true;
			this.comboUpdaterWaitSeconds.Location = new System.Drawing.Point(6, 219);
			this.comboUpdaterWaitSeconds.Name = "comboUpdaterWaitSeconds";
			this.comboUpdaterWaitSeconds.Size = new System.Drawing.Size(56, 21);
			this.comboUpdaterWaitSeconds.TabIndex = 4;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(6, 177);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(218, 39);
			this.label14.TabIndex = 3;
			this.label14.Text = "Define how long the Updater should stay open. This setting only take effect when" +
		" the automatic Update is enabled.";
			// 
			// cbUpdateOnStart
			// 
			this.cbUpdateOnStart.Location = new System.Drawing.Point(6, 38);
			this.cbUpdateOnStart.Name = "cbUpdateOnStart";
			this.cbUpdateOnStart.Size = new System.Drawing.Size(218, 24);
			this.cbUpdateOnStart.TabIndex = 2;
			this.cbUpdateOnStart.Text = "Perform Updatecheck on Start";
			this.cbUpdateOnStart.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(6, 12);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(218, 23);
			this.label13.TabIndex = 1;
			this.label13.Text = "Settings for the Updater";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbUpdateAuto
			// 
			this.cbUpdateAuto.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbUpdateAuto.Location = new System.Drawing.Point(6, 68);
			this.cbUpdateAuto.Name = "cbUpdateAuto";
			this.cbUpdateAuto.Size = new System.Drawing.Size(218, 32);
			this.cbUpdateAuto.TabIndex = 0;
			this.cbUpdateAuto.Text = "Auto Update\r\nPerform Update without Interactions";
			this.cbUpdateAuto.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbUpdateAuto.UseVisualStyleBackColor = true;
			// 
			// tabLog
			// 
			this.tabLog.BackColor = System.Drawing.SystemColors.Control;
			this.tabLog.Controls.Add(this.cbLogExtended);
			this.tabLog.Controls.Add(this.label17);
			this.tabLog.Location = new System.Drawing.Point(4, 22);
			this.tabLog.Name = "tabLog";
			this.tabLog.Padding = new System.Windows.Forms.Padding(3);
			this.tabLog.Size = new System.Drawing.Size(232, 275);
			this.tabLog.TabIndex = 6;
			this.tabLog.Text = "Log";
			// 
			// cbLogExtended
			// 
			this.cbLogExtended.Location = new System.Drawing.Point(6, 39);
			this.cbLogExtended.Name = "cbLogExtended";
			this.cbLogExtended.Size = new System.Drawing.Size(104, 24);
			this.cbLogExtended.TabIndex = 1;
			this.cbLogExtended.Text = "Extended";
			this.toolTipSM.SetToolTip(this.cbLogExtended, "If enabled, the full errordetails get displayed.\r\nElse only the core message get" +
		" displayed.");
			this.cbLogExtended.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(6, 13);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(218, 23);
			this.label17.TabIndex = 0;
			this.label17.Text = "define what output you wanna get";
			this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.Location = new System.Drawing.Point(2, 307);
			this.btnSave.Margin = new System.Windows.Forms.Padding(2);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(56, 21);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
			// 
			// btnSaveQuit
			// 
			this.btnSaveQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSaveQuit.Location = new System.Drawing.Point(62, 307);
			this.btnSaveQuit.Margin = new System.Windows.Forms.Padding(2);
			this.btnSaveQuit.Name = "btnSaveQuit";
			this.btnSaveQuit.Size = new System.Drawing.Size(70, 21);
			this.btnSaveQuit.TabIndex = 4;
			this.btnSaveQuit.Text = "Save\'n\'Quit";
			this.btnSaveQuit.UseVisualStyleBackColor = true;
			this.btnSaveQuit.Click += new System.EventHandler(this.BtnSaveQuitClick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Text files|*.txt|List files|*.lst|All files|*.*";
			// 
			// SettingMngrForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(242, 329);
			this.ControlBox = false;
			this.Controls.Add(this.btnSaveQuit);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tabControleSettings);
			this.Controls.Add(this.btnQuitSM);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "SettingMngrForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingMngrFormFormClosing);
			this.tabControleSettings.ResumeLayout(false);
			this.tbGeneral.ResumeLayout(false);
			this.tabControlSelected.ResumeLayout(false);
			this.tbRemoverDefaults.ResumeLayout(false);
			this.tbRemoverDefaults.PerformLayout();
			this.tbChangerDefaults.ResumeLayout(false);
			this.tbChangerDefaults.PerformLayout();
			this.tabFolderer.ResumeLayout(false);
			this.tabFolderer.PerformLayout();
			this.tabUnpacker.ResumeLayout(false);
			this.tabUnpacker.PerformLayout();
			this.tbProxy.ResumeLayout(false);
			this.tbProxy.PerformLayout();
			this.tabSystem.ResumeLayout(false);
			this.tabSystem.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabLog.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
