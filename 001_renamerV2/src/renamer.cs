/*
 * Starts the WinForms application and holds the static state shared by the form's handlers: the
 * form, the config, the renaming object, helpers and one web client. Main must run first, because
 * every other method writes to the form through refreshStatus1 and most read cfg. Wrapper checks
 * the inputs, scans with rn, prints a summary and, after a prompt, executes or simulates.
 * UpdateApp reads a remote version list and compares it with VersionsCheck, refreshing the updater
 * through GetNewUpdater and GetFileFromSF, which verify each download by SHA1 and restore a backup
 * on failure. The rest loads and saves the list file, moves files into per-name folders and sets
 * up the progress bar.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using renamerV2.Objects;

namespace renamerV2
{
    internal class renamer
    {
        // init global \o/
        internal static MainForm mf = null;
        /// <summary>
        /// Created in Main after the form, so any method that reads cfg needs Main to have run.
        /// </summary>
        internal static Config cfg = null;
        /// <summary>
        /// Wrapper reads WorkDirs, SearchList and the item lists from this object, so it has to be
        /// assigned before Wrapper runs.
        /// </summary>
        internal static Renaming rn = null;
        internal static Tools tools = new Tools();
        /// <summary>
        /// This one client serves the version check, the updater config and every file download, so
        /// the proxy set in Main applies to all of them.
        /// </summary>
        internal static WebClient webCli = new WebClient();
        internal static EasterEggys ee = new EasterEggys();

        /// <summary>
        /// Compared against the cfg.ToolNames values: any tool below Folderer needs a non-empty
        /// search list, and only RemoverTool adds the nfo/url line to the scan summary.
        /// </summary>
        internal static int Tool = 0;

        [STAThread]
        static internal void Main()
        {
            // Visual styles and the text rendering default have to be set before the first form is
            // created, which is why they come before new MainForm.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mf = new MainForm();
            cfg = new Config();
            // Set once here, so later requests through webCli all go through the configured proxy.
            webCli.Proxy = cfg.proxy;
            // Blocks until the main form closes.
            Application.Run(mf);
        }

        /// <summary>
        /// Runs one whole pass: it validates the inputs, then scans, summarizes, asks the user and
        /// executes or simulates, then summarizes the result. Each early return leaves an ERROR
        /// line in the status box and touches nothing on disk.
        /// </summary>
        internal static void Wrapper()
        {
            // The same stopwatch times the scan, is reset, and then times only the execution or
            // simulation.
            Stopwatch stW = new Stopwatch();                                   
            refreshStatus1("Check Existence of Directory ... ");
            // Only the first work directory is checked; a null or empty entry there aborts before
            // any scan.
            if (string.IsNullOrEmpty(rn.WorkDirs[0]))                   // no folder selected
            {
                refreshStatus1("ERROR\r\nSelected Path not found! Action aborted!\r\n\r\n");
                return;
            }
            // A search list is required only for tools numbered below Folderer; for example with
            // Tool equal to Folderer an empty list passes this check.
            if (rn.SearchList.Count == 0 && Tool < (int)Objects.cfg.ToolNames.Folderer)                   // no searchitem added
            {
                refreshStatus1("OK\r\nCheck for Strings ... ERROR\r\nNo String given to remove or change! Renaming aborted!\r\n\r\n");
                return;
            }
            refreshStatus1("OK\r\n");
            refreshStatus1("Start scanning for Items ...\r\n");
            stW.Start();
            // The scan has to run before GenLists, and both before the summary, because the counts
            // printed below come from the lists they fill.
            rn.Scanner("", 0);                                                          // scan directory with no prefix
            rn.GenLists();
            stW.Stop();
            refreshStatus1("Scan finished\r\n");
            refreshStatus1("\r\n");
            refreshStatus1("~~~~~~~~~~~~~~~~~~~~~   Scan-Summary   ~~~~~~~~~~~~~~~~~~~~\r\n");
            refreshStatus1(" Files  : "+rn.FileItems.Count+"\r\n");
            refreshStatus1(" Folders: "+rn.FolderItems.Count+"\r\n");
            if (Tool == (int)Objects.cfg.ToolNames.RemoverTool)
            {
                refreshStatus1(" nfo/url: " + rn.DelItems.Count + "\r\n");
            }
            refreshStatus1(" Total  : " + rn.ItemList.Count + "\r\n");
            // TotalMilliseconds divided by 1000 gives seconds as a double, so 1532 ms prints as
            // 1.532.
            refreshStatus1(" Scan took "+(stW.Elapsed.TotalMilliseconds/1000)+" seconds\r\n");
            refreshStatus1("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\r\n\r\n");
            // Reset so the execution summary does not include the scan time.
            stW.Reset();

            // With nothing found, no question is asked and no summary or progress reset follows.
            if (rn.ItemList.Count > 0)
            {
                // The bar is sized to the item count before either action starts.
                PrepareProgressBar(rn.ItemList.Count);
                // The Simulation flag picks both the question and the action; if the user
                // declines, the stopwatch never starts, Stop does no harm, and rn.Executed decides
                // whether a summary is printed.
                if (!rn.Simulation)
                {
                    if (tools.showQ("Would you start the Renaming now?", "Renamable Items found ..."))
                    {
                        stW.Start();
                        rn.Execute();
                    }
                }
                else if (tools.showQ("Would you get more Informations?", "Renamable Items found ..."))
                {
                    stW.Start();
                    rn.Simulate();
                }
                stW.Stop();
                if (rn.Executed)
                {
                    refreshStatus1("\r\n");
                    refreshStatus1("~~~~~~~~~~~~~~~~~~~   Execution-Summary   ~~~~~~~~~~~~~~~~~~~\r\n");
                    refreshStatus1(" Errors : "+rn.FailedItems.Count+"\r\n");
                    // Successes are the total minus the failures, so 40 items with 3 failures
                    // print as 37/40.
                    refreshStatus1(" Success: "+(rn.ItemList.Count-rn.FailedItems.Count)+"/"+rn.ItemList.Count+"\r\n");
                    refreshStatus1(" Execution took "+(stW.Elapsed.TotalMilliseconds/1000)+" seconds\r\n");
                    refreshStatus1("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\r\n\r\n");
                }
                // The reset runs on a background worker; RunWorkerAsync throws when that worker is
                // still busy, and the empty catch skips the reset in that case.
                try { mf.bgwResetProgressBar.RunWorkerAsync(); }
                catch { }
            }
        }

        /// <summary>
        /// Every status message of this class goes through here: it appends the text, moves the
        /// caret to the end and scrolls, so the newest line stays visible. Update forces a
        /// synchronous repaint so the text appears even while the caller keeps the UI thread busy.
        /// </summary>
        internal static void refreshStatus1(String msg)
        {
            mf.tbStatus1.AppendText(msg);
            mf.tbStatus1.SelectionStart = mf.tbStatus1.Text.Length;
            mf.tbStatus1.ScrollToCaret();
            mf.Update();
        }

        /// <summary>
        /// Works in two modes, chosen by the button caption. When the caption reads the "Do
        /// Update!" text, it starts the external updater; otherwise it downloads the version list
        /// and compares versions. After a newer app version is found on a non-Linux system, the
        /// caption is switched and the method calls itself, which then takes the launch branch.
        /// </summary>
        internal static void UpdateApp()
        {
            string textDoUpdate = "Do Update!";
            string textUpdateCheck = "Update check";
            string checkUrl = "http://renamer-updates.example/versions";
            string localVer = Application.ProductVersion;
            string remoteVer = localVer;   //Globale Remoteversion
            string localUpdater = "";         //Globale LokalUpdater-Version

            // On Linux the updater path is prefixed with the startup folder; elsewhere the bare
            // file name is resolved against the current directory.
            string updaterFile = (cfg.IsLinux ? Application.StartupPath + cfg.Slash : "") + "renamerV2updater.exe";

            try {
                FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(updaterFile);
                localUpdater = fileVer.FileVersion;
            }
            catch { }
            if (string.IsNullOrEmpty(localUpdater)) { localUpdater = "0.0.0.0"; }

            if (mf.btnUpdate.Text == textDoUpdate)
            {
                refreshStatus1("Start Updater v" + localUpdater + " ...\n");
                ProcessStartInfo psiUpdate = new ProcessStartInfo();
                psiUpdate.FileName = updaterFile;
                // The updater gets this program's executable path as its only argument.
                psiUpdate.Arguments = Application.ExecutablePath;
                try
                {
                    Process.Start(psiUpdate);
                    refreshStatus1("INFO: Follow the Updater\r\n\r\n");
                    // Resetting the caption makes the next click perform a check again.
                    mf.btnUpdate.Text = textUpdateCheck;
                }
                catch (SystemException ex)
                {
                    refreshStatus1("ERROR: Can't open Updater\r\n");
                    refreshStatus1("       " + ex.Message + "\r\n");
                    if (mf.cbLogRemover.Checked)
                    {
                        refreshStatus1("ERROR Details: " + ex.ToString() + "\r\n");
                    }
                }
            }
            else
            {
                refreshStatus1("Perform Updatecheck\r\n");
                refreshStatus1("GET: " + checkUrl + "\r\n");

                try
                {
                    string[] versions = webCli.DownloadString(checkUrl).Split('\n');
                    foreach (string line in versions)
                    {
                        string[] version = line.Split('|');
                        switch (version[0])
                        {
                            case "rV2":
                                //Remoteversion
                                remoteVer = version[1];
                                break;
                            case "upd":
                                //UpdaterVersion
                                if (cfg.IsLinux) { refreshStatus1("Local: " + localUpdater + "\r\nRemote: " + version[1] + "\r\n"); }
                                // The updater is refreshed inside the loop, before the app version
                                // is compared, so a newer updater is in place before the launch
                                // branch can start it.
                                if (VersionsCheck(localUpdater, version[1]))
                                {
                                    GetNewUpdater(version[1]);
                                }
                                break;
                        }
                    }
                    // remoteVer starts as localVer, so a response without an rV2 line compares
                    // equal and reports no update.
                    refreshStatus1("RESPONSE: " + remoteVer + "\r\n");
                    if(VersionsCheck(localVer,remoteVer)) {
                        refreshStatus1("INFO: New renamerV2 available!  -> " + remoteVer + "\r\n");
                        // On Linux only a message is printed and the caption stays unchanged, so
                        // the launch branch is never reached from here.
                        if (!cfg.IsLinux)
                        {
                            mf.btnUpdate.Text = textDoUpdate;
                            if (!cfg.Update_Auto)
                            {
                                // Calling UpdateApp again after the caption change starts the
                                // updater.
                                if (tools.showQ("Would you update now?", "v" + remoteVer + " available!")) { UpdateApp(); }
                                else { refreshStatus1("INFO: Please update as soon as possible\r\n\r\n"); }
                            }
                            else
                            {
                                UpdateApp();
                            }
                        }
                        else
                        {
                            refreshStatus1("INFO: On Unix/Mac you have to start the Updater manually - sorry\r\n");
                        }
                    } else {
                        refreshStatus1("INFO: You have the freshest Version :) \r\n\r\n");
                    }
                }
                catch (WebException ex)
                {
                    refreshStatus1("ERROR: Can't connect to the Internet\r\n");
                    refreshStatus1("       " + ex.Message + "\r\n");
                    if (mf.cbLogRemover.Checked)
                    {
                        refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                    }
                    refreshStatus1("\r\n");
                }
            }
        }

        internal static bool VersionsCheck(string appVer, string WebVer)
        {
            bool versionOK = true;
            string[] appVerSplit = appVer.Split('.');
            string[] webVerSplit = WebVer.Split('.');
            int appVerLen = appVerSplit.GetLength(0);
            int webVerLen = webVerSplit.GetLength(0);

            if (appVerLen == webVerLen)
            {
                int p = 0;
                foreach (string appPart in appVerSplit)
                {
                    // Parts are parsed with the current culture; a non-numeric part makes
                    // Convert.ToInt32 throw a FormatException out of this method.
                    int webPart = Convert.ToInt32(webVerSplit.GetValue(p), System.Globalization.CultureInfo.CurrentCulture);
                    if (webPart < Convert.ToInt32(appPart, System.Globalization.CultureInfo.CurrentCulture) && p < 3) { versionOK = false; }
                    if (webPart > Convert.ToInt32(appPart, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        if (versionOK) { return true; }
                    }
                    p++;
                }
            }
            else
            {
                refreshStatus1("SORRY: Versioncheck failed! Perhaps you have to check manually for a new Version.\r\n");
            }
            return false;
        }

        /// <summary>
        /// Streams the file with an 8 KB buffer and shared read access, then formats each of the 20
        /// SHA1 bytes as two lowercase hex digits, giving 40 characters. If the file cannot be
        /// opened or read, the error is logged and an empty string is returned.
        /// </summary>
        internal static string GetSHA1Hash(string strFileToHash)
        {
            SHA1CryptoServiceProvider HashAlg = new SHA1CryptoServiceProvider();
            string HashValue = string.Empty;
            string ByteValue = string.Empty;
            try
            {
                using (FileStream fs = new FileStream(strFileToHash, FileMode.Open, FileAccess.Read, FileShare.Read, 8192))
                {
                    HashAlg.ComputeHash(fs);
                }
                foreach (byte r in HashAlg.Hash)
                {
                    ByteValue = Convert.ToString(r, 16);
                    // Convert.ToString drops the leading zero, so byte 10 becomes "a" and is
                    // padded here to "0a".
                    if (ByteValue.Length == 1) { ByteValue = "0" + ByteValue; }
                    HashValue += ByteValue;
                }
            }
            catch (SystemException ex)
            {
                refreshStatus1("   Error: can't hash '" + strFileToHash + "' \r\n");
                refreshStatus1("          " + ex.Message + "\r\n");
                if (cfg.LogExtended)
                {
                    refreshStatus1("    Error Details: \r\n      " + ex.ToString() + "\r\n");
                }
                refreshStatus1("\r\n");
            }
            // Runs on both the success and the failure path, so the algorithm's resources are
            // released either way.
            HashAlg.Clear();
            return HashValue;
        }

        /// <summary>
        /// Downloads the updater config and turns it into a list of files to fetch. Lines starting
        /// with '#' are skipped. Lines containing '=' are split at the first '=' only, so values
        /// may contain '=' themselves, and the three known keys are stored. Every other non-empty
        /// line is a file record of the form path|hash. The records are joined with '@' and split
        /// again, and each path is put in place of %FILEPATH% in DlUrl before being handed to
        /// GetFileFromSF.
        /// </summary>
        internal static void GetNewUpdater(string newVer)
        {
            string updateCfgUrl = "http://renamer-updates.example/updater";
            string dlUrl = "";
            string strBeforeFileName = "";
            string strAfterFileName = "";

            refreshStatus1("Update: Found new Updater v" + newVer + " ...\r\n");
            refreshStatus1("grab some Informations for Download from Web\r\n");
            refreshStatus1("   connecting '" + updateCfgUrl + "' ...");
            string[] updateCfg = null;
            try { updateCfg = webCli.DownloadString(updateCfgUrl).Split('\n'); refreshStatus1(" Ok\r\n"); }
            catch (WebException ex) { refreshStatus1(" Failed!\r\n");refreshStatus1(ex.Message + "\r\n"); if (cfg.LogExtended) { refreshStatus1("   ERROR Details: \r\n" + ex.ToString() + "\r\n"); } refreshStatus1("\r\n"); }
            // A failed download has already been logged; without a config there is nothing to
            // fetch.
            if (updateCfg == null) { return; }

            string updateFilesLine = "";
            foreach (string line in updateCfg) {
                if (!line.StartsWith("#", System.StringComparison.CurrentCulture))
                {
                    if (line.Contains("=")) {	//Ini-like
                        string[] pair = line.Split(new[] { '=' }, 2);
                        switch (pair[0]) {
                            case "DlUrl":
                                dlUrl = pair[1];
                                break;
                            case "strBeforeFileName":
                                strBeforeFileName = pair[1];
                                break;
                            case "strAfterFileName":
                                strAfterFileName = pair[1];
                                break;
                        }	//end switch
                    } else {
                        // The '@' separator is added only between non-empty lines, so blank lines
                        // add nothing. If no record lines exist, the split yields one empty
                        // string, whose missing hash field throws and is logged by the catch
                        // below.
                        if (!string.IsNullOrEmpty(updateFilesLine) && !string.IsNullOrEmpty(line)) {
                            updateFilesLine += "@";
                        }
                        if (!string.IsNullOrEmpty(line)) {
                            updateFilesLine += line;
                        }
                    }
                }
            }
            string[] files = updateFilesLine.Split('@');
            foreach (string file in files) {
                // Each file has its own try, so one bad record or download does not stop the
                // others.
                try {
                    string[] records = file.Split ('|');
                    GetFileFromSF(dlUrl.Replace("%FILEPATH%", records[0]), strBeforeFileName, strAfterFileName, records[1]);
                } catch (Exception ex) {
                    refreshStatus1("   Error: can't update '" + file + "'\r\n          " + ex.Message + "\r\n");
                }
            }
        }

        /// <summary>
        /// Takes the file name from the URL: the text between the last strBeforeFileName and the
        /// last strAfterFileName is the file path, and its last '/' segment is the name. For
        /// example, .../files/dir/a.exe/download with "files/" and "/download" gives dir/a.exe and
        /// then a.exe. The existing file is moved to name.bak, the new one is downloaded and
        /// checked against the hash, and the .bak is deleted on a match or moved back on a mismatch
        /// or a download error.
        /// </summary>
        internal static void GetFileFromSF(string FileUrl, string strBeforeFileName, string strAfterFileName, string FileHash)
        {
            //Get the actual downloadlink from the sf-pref-page
            int intStartPos = FileUrl.LastIndexOf(strBeforeFileName) + strBeforeFileName.Length;
            int filePathLength = FileUrl.LastIndexOf(strAfterFileName) - intStartPos;
            string filePathInUrl = FileUrl.Substring(intStartPos, filePathLength);

            string[] downloadLinkParts = filePathInUrl.Split('/');
            string FileName = downloadLinkParts[downloadLinkParts.Length - 1];

            string Replace_file = (cfg.IsLinux ? Application.StartupPath + cfg.Slash : "") + FileName;
            string Backup_file = (cfg.IsLinux ? Application.StartupPath + cfg.Slash : "") + FileName + ".bak";

            // The hash comes from a '\n' split, so a CRLF config leaves a trailing '\r' that would
            // spoil the comparison.
            FileHash = FileHash.Replace("\r", "");

            try
            {
                // File.Move throws when the target exists, so a stale .bak is removed before the
                // current file is moved there.
                if (File.Exists(Backup_file)) { File.Delete(Backup_file); }
                if (File.Exists(Replace_file))
                {
                    if (cfg.Update_PreserveUpdated)
                    {
                        try
                        {
                            if (!Directory.Exists(cfg.BakDir))
                            {
                                Directory.CreateDirectory(cfg.BakDir);
                            }
                        }
                        catch { }
                        // The extra copy in BakDir is named from the current file's version plus
                        // its name, with BakNameGen choosing the final name.
                        string newBakFile = tools.BakNameGen(FileVersionInfo.GetVersionInfo(Replace_file).FileVersion + "_" + FileName, cfg.BakDir, true);
                        File.Copy(Replace_file, newBakFile);
                        refreshStatus1("   successfully created a backup '"+newBakFile+"'\r\n");
                    }
                    // A failure anywhere in this backup step is only logged; the download below
                    // still goes ahead.
                    File.Move(Replace_file, Backup_file);
                    refreshStatus1("   successfully moved '" + FileName + "' (" + Backup_file + ")\r\n");
                }
            }
            catch (SystemException ex)
            {
                refreshStatus1("   Error: creating backup of existing '" + FileName + "' failed\r\n");
                refreshStatus1("          " + ex.Message + "\r\n");
                if (cfg.LogExtended)
                {
                    refreshStatus1("   ERROR Details: \r\n      " + ex.ToString() + "\r\n");
                }
                refreshStatus1("\r\n");
            }

            try
            {
                webCli.DownloadFile(FileUrl, Replace_file);
                // GetSHA1Hash yields lowercase hex, and this string comparison is case-sensitive,
                // so the published hash has to be lowercase to match.
                if (GetSHA1Hash(Replace_file) == FileHash)
                {
                    refreshStatus1("   successfully downloaded and updated '" + FileName + "'\r\n");
                    try
                    {
                        if (File.Exists(Backup_file)) { File.Delete(Backup_file); }
                    }
                    catch (SystemException ex)
                    {
                        refreshStatus1("   Error: can't delete '" + Backup_file + "'\r\n");
                        refreshStatus1("          " + ex.Message + "\r\n");
                        if (cfg.LogExtended)
                        {
                            refreshStatus1("   ERROR Details: \r\n      " + ex.ToString() + "\r\n");
                        }
                        refreshStatus1("\r\n");
                    }
                }
                else
                {
                    refreshStatus1("   Error: Hash not correct for downloaded '" + FileName + "'!\r\n");
                    refreshStatus1("          '" + FileName + "' got not updated!\r\n");
                    try
                    {
                        if (File.Exists(Replace_file))
                        {
                            // The mismatching download is deleted first because File.Move cannot
                            // overwrite the target with the backup.
                            File.Delete(Replace_file);
                        }
                        if (File.Exists(Backup_file))
                        {
                            File.Move(Backup_file, Replace_file);
                            refreshStatus1("   successfully restored '" + FileName + "' from '" + Backup_file + "'\r\n");
                        }
                    }
                    catch (SystemException ex)
                    {
                        refreshStatus1("   Error: restore of backed up '" + FileName + "' failed\r\n"); 
                        refreshStatus1("          " + ex.Message + "\r\n");
                        if (cfg.LogExtended)
                        {
                            refreshStatus1("   ERROR Details: \r\n      " + ex.ToString() + "\r\n");
                        }
                        refreshStatus1("\r\n");
                    }
                }
            }
            catch (WebException ex)
            {
                refreshStatus1("   Error while downloading '" + FileName + "' from " + FileUrl + "\r\n");
                refreshStatus1("      " + ex.Message + "\r\n");
                if (cfg.LogExtended)
                {
                    refreshStatus1("   ERROR Details: \r\n      " + ex.ToString() + "\r\n");
                }
                refreshStatus1("\r\n");
                // Restores only when a backup exists; File.Delete does not throw when the partial
                // download is absent, and it has to clear the name before the move.
                if (File.Exists(Backup_file))
                {
                    File.Delete(Replace_file);
                    File.Move(Backup_file, Replace_file);
                    refreshStatus1("   successfully restored '" + FileName + "' from '" + Backup_file + "'\r\n");
                }
            }
        }

        /// <summary>
        /// Appends each non-empty line of the list file to lbData, in file order, without clearing
        /// the list first and without checking for duplicates. A missing file is reported as a note
        /// rather than an error.
        /// </summary>
        internal static void LosLoader(string listFile)
        {
            try
            {
                if (File.Exists(listFile))
                {
                    String line;
                    using (FileStream fStream = new FileStream(listFile, FileMode.Open, FileAccess.Read))
                    using (StreamReader streamReader = new StreamReader(fStream))
                    {
                        while ((line = streamReader.ReadLine()) != null)
                        {
                            // An empty line is no string: the Add button takes none either.
                            if (line.Length > 0) { mf.lbData.Items.Add(line); }
                        }
                    }
                    // The count also includes entries that were in the list before loading, so the
                    // remove button is enabled whenever the list holds anything.
                    if (mf.lbData.Items.Count > 0)
                    {
                        mf.btnRem.Enabled = true;
                    }
                }
                else
                {
                    refreshStatus1("NFO: LoS-File " + listFile + " not found \r\n");
                }
            }
            catch (SystemException ex)
            {
                refreshStatus1("ERROR: No access to LoS-File " + listFile + "\r\n");
                refreshStatus1("      " + ex.Message + "\r\n");
                if (cfg.LogExtended)
                {
                    refreshStatus1("   ERROR Details: \r\n      " + ex.ToString() + "\r\n");
                }
                refreshStatus1("\r\n");
            }
        }

        /// <summary>
        /// Saves the lbData entries, one per line, to LosSaveAs, or to cfg.LosFile when no name is
        /// given. An existing file is first copied into BakDir under a name from BakNameGen and
        /// then deleted; failures in that step are swallowed, and CreateText overwrites the file
        /// regardless.
        /// </summary>
        internal static void WriteLos(string LosSaveAs = "")
        {
            if (string.IsNullOrEmpty(LosSaveAs)) { LosSaveAs = cfg.LosFile; }
            try
            {
                if (File.Exists(LosSaveAs)) {
                    #region copy old and backup
                    try
                    {
                        if (!Directory.Exists(cfg.BakDir))
                        {
                            Directory.CreateDirectory(cfg.BakDir);
                        }
                    }
                    catch { }
                    
                    string newBak = tools.BakNameGen(LosSaveAs, cfg.BakDir,true);
                    try
                    {
                        File.Copy(LosSaveAs, newBak);
                        refreshStatus1("NFO: Created backup of existing LoS -> "+newBak+"\r\n");
                        File.Delete(LosSaveAs);
                    }
                    catch { }
                    #endregion
                }
                // The finally block closes the writer even if a write throws, so the file handle
                // is released either way.
                StreamWriter StrWriter = File.CreateText(LosSaveAs);
                try
                {
                    // Each entry is cast to string here, so the list may only hold strings.
                    foreach (string eintrag in mf.lbData.Items)
                    {
                        StrWriter.WriteLine(eintrag);
                    }
                }
                finally { StrWriter.Close(); }
                // Saving under a different name makes that file the active list. In portable mode
                // a path inside the startup folder is stored relative to it: with startup C:\app
                // and the target C:\app\lists\a.txt, the stored value becomes lists\a.txt when
                // Slash is a backslash.
                if (LosSaveAs != cfg.LosFile)
                {
                    cfg.LosFile = LosSaveAs;
                    if (cfg.Portable_Mode)
                    {
                        if (LosSaveAs.IndexOf(Application.StartupPath) > -1)
                        {
                            cfg.LosFile = LosSaveAs.Replace(Application.StartupPath + cfg.Slash, "");
                        }
                        else
                        {
                            refreshStatus1("NFO: Can't set LoS relative! Using Fullpath\r\n");
                        }
                    }
                }
                refreshStatus1("NFO: wrote and using LoS -> " + cfg.LosFile + "\r\n");
            }
            catch (SystemException ex)
            {
                refreshStatus1("ERROR: An error occured while saving LoS-File\r\n");
                refreshStatus1("       " + ex.Message + "\r\n");
                if (cfg.LogExtended)
                {
                    refreshStatus1(" ERROR Details: \r\n   " + ex.ToString() + "\r\n");
                }
                refreshStatus1("\r\n");
            }
        }

        internal static void BtnSettingsSwitcher(bool newState)
        {
            mf.btnSettings.Enabled = newState;
        }

        /// <summary>
        /// Moves each file directly in fld into a folder named after the file without its
        /// extension, created under otherFld when one is given and under fld otherwise. For
        /// example, D:\in\movie.avi ends up as D:\in\movie\movie.avi. With simOn set, the moves are
        /// only logged, and Thumbs.db is never moved or logged.
        /// </summary>
        internal static void Folderer(string fld, string otherFld, bool simOn)
        {
            string sed, fname;
            string FillWithSlash = fld;
            if (!string.IsNullOrEmpty(otherFld)) { FillWithSlash = otherFld; }
            refreshStatus1("Start to \"folder\" the given files ...\r\n");
            string[] files = new string[] { };
            try
            {
                // If the listing fails, files stays empty, the loop does nothing and the bar gets
                // its minimum maximum of 1.
                files = Directory.GetFiles(fld, "*");
            }
            catch (SystemException ex)
            {
                refreshStatus1("ERROR: Can't get files from " + fld + "\r\n");
                if (mf.cbLogFolderer.Checked)
                {
                    refreshStatus1("      " + ex.Message + "\r\n");
                }
                if (cfg.LogExtended)
                {
                    refreshStatus1("   ERROR Details: \r\n      " + ex.ToString() + "\r\n");
                }
                refreshStatus1("\r\n");
            }
            PrepareProgressBar(files.Length);
            foreach (string file in files)
            {
                FileInfo f = new FileInfo(file);
                fname = f.Name;
                // Only the last extension is removed, so a.tar.gz goes into a folder named a.tar,
                // and a name without an extension is used whole. sed already ends with Slash, so
                // sed plus fname is the target path.
                sed = FillWithSlash + cfg.Slash + (f.Extension.Length > 0 ? fname.Substring(0, fname.Length - f.Extension.Length) : fname) + cfg.Slash;
                if (simOn && fname != "Thumbs.db")
                {
                    refreshStatus1(fld + cfg.Slash + fname + " -> " + sed + cfg.Slash + fname + "\r\n");
                }
                else if (fname != "Thumbs.db")
                {
                    if (mf.cbLogFolderer.Checked)
                    {
                        refreshStatus1(fld + cfg.Slash + fname + " -> " + sed + cfg.Slash + fname + "\r\n");
                    }
                    try
                    {
                        // CreateDirectory does nothing when the folder exists, so a.avi and a.srt
                        // both land in the same folder a.
                        Directory.CreateDirectory(sed);
                        f.MoveTo(sed+fname);
                    }
                    catch (SystemException ex)
                    {
                        refreshStatus1("ERROR: Can't move File to " + sed + "\r\n");
                        if (mf.cbLogFolderer.Checked)
                        {
                            refreshStatus1("      " + ex.Message + "\r\n");
                        }
                        if (cfg.LogExtended)
                        {
                            refreshStatus1("   ERROR Details: \r\n      " + ex.ToString() + "\r\n");
                        }
                        refreshStatus1("\r\n");
                    }
                }
                // Steps for every file, including skipped and failed ones, so the bar reaches its
                // maximum at the end.
                mf.progressBar1.PerformStep();
            }
            refreshStatus1("Folderer finished\r\n\r\n");
            try { mf.bgwResetProgressBar.RunWorkerAsync(); }
            catch { }
        }

        /// <summary>
        /// Value is set before Maximum, so a nonzero _value has to fit within the bar's previous
        /// range or the setter throws. The maximum is raised to at least 1, so an empty run such as
        /// Folderer on an empty folder still gets a valid bar.
        /// </summary>
        internal static void PrepareProgressBar(int _maximum, int _value = 0, int _step = 1)
        {
            mf.progressBar1.Value = _value;
            if (_maximum < 1) { _maximum = 1; } //else error -> input must be positive...
            mf.progressBar1.Maximum = _maximum;
            mf.progressBar1.Step = _step;
        }
    }
}
