/*
 * Plans and carries out batch actions on the files and folders under one or more work folders:
 * cutting or replacing text in names, deleting files by extension, moving files into folders, and
 * extracting archives with 7za. The constructor reads the selected tool's options from the main
 * form. Scanner then walks the folders and fills ItemList with ListElement entries, and GenLists
 * sorts those entries into the per-kind lists. Finally Simulate prints the plan or Execute
 * performs it, collecting each entry it could not handle in FailedItems. Messages go to
 * renamer.refreshStatus1, and each handled entry advances the main form's progress bar by one
 * step.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace renamerV2.Objects
{
	public class Renaming
	{
		#region Vars
		/// <summary>
		/// Work folders to scan. After the constructor, only folders that existed at that time
		/// remain, or a single empty entry if none did.
		/// </summary>
		private string[] _workDirs;
		private string _destination;
		private string _replaceString;
		/// <summary>
		/// Selected cfg.RemoveModes value. Scanner reads files when it is at least FILES, and
		/// folders when it is anything but FILES.
		/// </summary>
		private int _mode;
		/// <summary>
		/// Selected cfg.ToolNames value. The code compares it by order, so any tool below Unpacker
		/// takes the remover and changer paths.
		/// </summary>
		private int _tool;
		private int _errorCounter;
		private bool _recursive;
		private bool _delNfo;
		private bool _delUrl;
		private bool _extendedOutput;
		private bool _simulation;
		private bool _executed;
		/// <summary>
		/// Strings searched for in names. The first one found in a name decides that name's action,
		/// so their order matters.
		/// </summary>
		private IList _searchList;
		/// <summary>
		/// Lowercase fragments that the SimpleFolderer tests against the scanned folder's own name.
		/// </summary>
		private IList _cutAtList;
		/// <summary>
		/// Extensions, with their leading dot, whose files the remover plans for deletion.
		/// </summary>
		private IList _delExtList;
		/// <summary>
		/// Every planned action that Scanner finds, in discovery order until GenLists reorders it
		/// by Type.
		/// </summary>
		private List<ListElement> _itemList;
		private List<ListElement> _fileItems;
		private List<ListElement> _folderItems;
		private List<ListElement> _delItems;
		/// <summary>
		/// Deletions and file moves for Execute's first pass. Only GenLists assigns it; the
		/// constructor leaves it unset.
		/// </summary>
		private List<ListElement> _filesItems;
		private List<ListElement> _failedItems;
		#endregion
		#region Getter & Setter
		public string[] WorkDirs
		{
			get { return this._workDirs; }
			set { this._workDirs = value; }
		}
		public string Destination
		{
			get { return this._destination; }
			set { this._destination = value; }
		}
		public string ReplaceString
		{
			get { return this._replaceString; }
			set { this._replaceString = value; }
		}
		public int Mode
		{
			get { return this._mode; }
			set { this._mode = value; }
		}
		public int Tool
		{
			get { return this._tool; }
			set { this._tool = value; }
		}
		public int ErrorCounter
		{
			get { return this._errorCounter; }
			set { this._errorCounter = value; }
		}
		public bool Recursive
		{
			get { return this._recursive; }
			set { this._recursive = value; }
		}
		public bool DelNfo
		{
			get { return this._delNfo; }
			set { this._delNfo = value; }
		}
		public bool DelUrl
		{
			get { return this._delUrl; }
			set { this._delUrl = value; }
		}
		public bool ExtendedOutput
		{
			get { return this._extendedOutput; }
			set { this._extendedOutput = value; }
		}
		public bool Simulation
		{
			get { return this._simulation; }
			set { this._simulation = value; }
		}
		public bool Executed
		{
			get { return this._executed; }
			set { this._executed = value; }
		}
		public IList SearchList
		{
			get { return this._searchList; }
			set { this._searchList = value; }
		}
		public IList CutAtList
		{
			get { return this._cutAtList; }
			set { this._cutAtList = value; }
		}
		public IList DelExtList
		{
			get { return this._delExtList; }
			set { this._delExtList = value; }
		}
		public List<ListElement> ItemList
		{
			get { return this._itemList; }
			set { this._itemList = value; }
		}
		public List<ListElement> FileItems
		{
			get { return this._fileItems; }
			set { this._fileItems = value; }
		}
		public List<ListElement> FolderItems
		{
			get { return this._folderItems; }
			set { this._folderItems = value; }
		}
		public List<ListElement> DelItems
		{
			get { return this._delItems; }
			set { this._delItems = value; }
		}
		public List<ListElement> FilesItems
		{
			get { return this._filesItems; }
			set { this._filesItems = value; }
		}
		public List<ListElement> FailedItems
		{
			get { return this._failedItems; }
			set { this._failedItems = value; }
		}
		#endregion


		/// <summary>
		/// Starts the other lists empty, copies the selected tool's options from the main form's
		/// controls, and finally drops work folders that don't exist. For the Folderer tools it may
		/// already create the destination folder on disk unless Simulation is set, so a simulated
		/// run must pass true here. A tool value matching no branch leaves WorkDirs empty, and the
		/// later scan does nothing.
		/// </summary>
		public Renaming(int _tool, bool _simulation = false)
		{
			Tool = _tool;
			Simulation = _simulation;
			Executed = false;
			ExtendedOutput = false;
			ItemList = new List<ListElement>();
			FileItems = new List<ListElement>();
			FolderItems = new List<ListElement>();
			DelItems = new List<ListElement>();
			FailedItems = new List<ListElement>();
			CutAtList = new List<string>();
			SearchList = new List<string>();
			DelExtList = new List<string>();
			WorkDirs = new string[] { };

			renamer.Tool = Tool;

			#region Set global vars based on GUI
			// RemoveString
			if (Tool == (int)cfg.ToolNames.RemoverTool)
			{
				// Several folders can be given, separated by ';': "C:\a;D:\b" yields two entries.
				// An empty box yields one empty entry, which fails the existence check below.
				WorkDirs = renamer.mf.tbRemoverWorkDir.Text.Split(';');
				Recursive = renamer.mf.cbRecRemover.Checked;

				// The three tests run in sequence, so a later checked button would override an
				// earlier one. With none checked, Mode keeps the int default 0.
				if (renamer.mf.rbRemoverDirs.Checked)
				{
					Mode = (int)cfg.RemoveModes.FOLDER;
				}
				if (renamer.mf.rbRemoverFiles.Checked)
				{
					Mode = (int)cfg.RemoveModes.FILES;
				}
				if (renamer.mf.rbRemoverBoth.Checked)
				{
					Mode = (int)cfg.RemoveModes.BOTH;
				}
				if (renamer.mf.lbData.Items != null)
				{
					// SearchList then refers to the list box's own item collection, not a copy, so
					// later changes in the list box also change this search list.
					SearchList = renamer.mf.lbData.Items;
				}
				// An empty replacement cuts every match out of the name: "a.sample.mkv" with
				// search ".sample" becomes "a.mkv".
				ReplaceString = "";

				DelNfo = renamer.mf.cbDelNfo.Checked;
				if (DelNfo)
				{
					// Extensions keep their leading dot because Scanner compares them with
					// FileInfo.Extension, ignoring case, so "A.NFO" is caught too.
					DelExtList.Add(".nfo");
				}

				DelUrl = renamer.mf.cbDelUrl.Checked;
				if (DelUrl)
				{
					DelExtList.Add(".url");
				}

				ExtendedOutput = renamer.mf.cbLogRemover.Checked;
			}

			// StringChanger
			if (Tool == (int)cfg.ToolNames.ChangerTool)
			{
				WorkDirs = renamer.mf.tbChangerWorkDir.Text.Split(';');
				Recursive = renamer.mf.cbRecChanger.Checked;

				if (renamer.mf.rbChangerDirs.Checked)
				{
					Mode = (int)cfg.RemoveModes.FOLDER;
				}
				if (renamer.mf.rbChangerFiles.Checked)
				{
					Mode = (int)cfg.RemoveModes.FILES;
				}
				if (renamer.mf.rbChangerBoth.Checked)
				{
					Mode = (int)cfg.RemoveModes.BOTH;
				}
				// The changer uses exactly one search string, taken from the old-text box. An empty
				// one is left out, so Wrapper's check for search strings answers.
				if (!string.IsNullOrEmpty(renamer.mf.tbAlt.Text))
				{
					SearchList.Add(renamer.mf.tbAlt.Text);
				}
				// The replacement may be empty, in which case the changer removes the old text
				// just as the remover does.
				ReplaceString = renamer.mf.tbNeu.Text;

				// DelExtList stays empty for the changer, so Scanner never plans deletions for it.
				DelNfo = false;
				DelUrl = false;

				ExtendedOutput = renamer.mf.cbLogChanger.Checked;
			}

			// Unpacker
			if (Tool == (int)cfg.ToolNames.Unpacker)
			{
				WorkDirs = renamer.mf.tbUnpackerWorkDir.Text.Split(';');
				Recursive = renamer.mf.cbRecUnpacker.Checked;
				// The extension is compared exactly, dot and case included: ".zip" matches "a.zip"
				// but not "a.ZIP". Mode is not set here, because Scanner reads files for the
				// unpacker regardless of Mode.
				SearchList.Add(renamer.mf.cBoxUnpackerEnding.Text);

				ExtendedOutput = renamer.mf.cbLogUnpacker.Checked;
			}

			// Folderer, SimpleFolderer
			if (Tool == (int)cfg.ToolNames.Folderer || Tool == (int)cfg.ToolNames.SimpleFolderer)
			{
				WorkDirs = renamer.mf.tbFoldererWorkDir.Text.Split(';');
				ExtendedOutput = renamer.mf.cbLogFolderer.Checked;
				Recursive = renamer.mf.cbFoldererRec.Checked;
				Destination = renamer.mf.tbFoldererDest.Text;
				try
				{
					// Outside a simulation, a missing destination is created now. A trailing
					// separator is then added so Scanner can build targets by concatenation: with
					// a backslash separator, "D:\out" becomes "D:\out\" and file "a.txt" maps to
					// "D:\out\a.txt".
					if (!string.IsNullOrEmpty(Destination))
					{
						if (!Directory.Exists(Destination) && !Simulation)
						{
							Directory.CreateDirectory(Destination);
						}
						if (!Destination.EndsWith(renamer.cfg.Slash.ToString()))
						{
							Destination = Destination + renamer.cfg.Slash;
						}
					}
				}
				catch
				{
					if (!string.IsNullOrEmpty(Destination))
					{
						// As the message says, the files then go where they would without a
						// destination.
						renamer.refreshStatus1("ERROR: Destination failed (" + Destination + ")! \n  Check your input, Destination get ignored!\n");
						Destination = "";
					}
				}

				#region Suchen & Ausschneiden
				string tbFoldererContains = renamer.mf.tbFoldererContains.Text,
					   tbFoldererCutat = renamer.mf.tbFoldererCutat.Text;

				// Empty pieces, such as the one after a trailing ';', are skipped, because an
				// empty string is found in every name and would match all files.
				foreach (string arg in tbFoldererContains.Split(';'))
				{
					if (!string.IsNullOrEmpty(arg))
					{
						SearchList.Add(arg);
					}
				}

				foreach (string arg in tbFoldererCutat.Split(';'))
				{
					if (!string.IsNullOrEmpty(arg))
					{
						// Stored lowercase because Scanner lowercases the folder name it tests
						// these against, which makes the match case-insensitive.
						CutAtList.Add(arg.ToLower());
					}
				}
				#endregion
			}

			#region Filter workdirs by folder that really exist
			// Joins the existing folders back into one ';' string and splits it again. If none
			// exist, the result is a single empty entry, which Scanner skips.
			string existingDirs = "";
			foreach (string arg in WorkDirs)
			{
				if (Directory.Exists(arg))
				{
					existingDirs += (!string.IsNullOrEmpty(existingDirs) ? ";" : "") + arg;
				}
			}
			WorkDirs = existingDirs.Split(';');
			#endregion
			#endregion
		}


		/// <summary>
		/// Must run after Scanner and before Execute, because it derives the per-kind lists from
		/// ItemList and Execute's file and folder passes read only those lists. Calling it again
		/// rebuilds them all from ItemList.
		/// </summary>
		public void GenLists()
		{
			// ItemList itself is reordered by Type, highest first. LINQ ordering is stable, so
			// entries of equal Type keep their discovery order; Simulate prints in this order.
			ItemList  = ItemList.OrderByDescending(i => i.Type).ToList();
			FileItems = ItemList.Where(i => i.Type == (int)cfg.Types.files).OrderByDescending(i => i.Old).ToList();
			// Entries above cfg.Types.files are folder renames whose Type is Scanner's depth
			// counter, so descending order puts deeper folders first. Execute then renames each
			// child while its recorded parent path still exists, before the parent itself is
			// renamed.
			FolderItems = ItemList.Where(i => i.Type > (int)cfg.Types.files).OrderByDescending(i => i.Type).ToList();
			DelItems = ItemList.Where(i => i.Type == (int)cfg.Types.toDel).OrderByDescending(i => i.Old).ToList();
			// Every Type up to and including cfg.Types.files, meaning deletions and file moves
			// together, sorted by old path ascending. Execute's first pass walks this list.
			FilesItems = ItemList.Where(i => i.Type < (int)cfg.Types.files + 1).OrderBy(i => i.Old).ToList();

			if (ItemList == null)
			{
				ItemList = new List<ListElement>();
			}
			if (FileItems == null)
			{
				FileItems = new List<ListElement>();
			}
			if (FolderItems == null)
			{
				FolderItems = new List<ListElement>();
			}
			if (DelItems == null)
			{
				DelItems = new List<ListElement>();
			}
			if (FilesItems == null)
			{
				FilesItems = new List<ListElement>();
			}
		}


        /// <summary>
        /// Prints each planned entry without touching the disk and advances the progress bar once
        /// per entry. It needs only Scanner, not GenLists, and prints ItemList in its current
        /// order.
        /// </summary>
        public void Simulate() {
            foreach (ListElement le in ItemList) {
                if (Tool != (int)cfg.ToolNames.Unpacker) {
                    renamer.refreshStatus1(" Old  : " + le.Old + "\r\n");
                    renamer.refreshStatus1(" New  : " + le.New + "\r\n");
                    // Only the remover and changer, whose Tool is below Unpacker, show the Type;
                    // for folder entries this is their depth.
                    if (Tool < (int)cfg.ToolNames.Unpacker) {
                        renamer.refreshStatus1(" Type : " + le.Type + "\r\n\r\n");
                    }
                }
                else if (Tool == (int)cfg.ToolNames.Unpacker) {
                    renamer.refreshStatus1(" PackedFile  : " + le.Old + "\r\n");
                    renamer.refreshStatus1(" Destination : " + le.New + "\r\n\r\n");
                }
                renamer.mf.progressBar1.PerformStep();
            }
            // Set here as well, although nothing on disk has changed.
            Executed = true;
        }

        /// <summary>
        /// Files must be handled before folders because their recorded paths still contain the old
        /// folder names; renaming a folder first would leave those paths pointing nowhere. A
        /// failure is logged, the entry goes to FailedItems, and the loop continues with the next
        /// entry.
        /// </summary>
        public void Execute() {
            #region Move files
            if (Tool != (int)cfg.ToolNames.Unpacker) {
                foreach (ListElement le in FilesItems) {
                    // Types other than toDel and files fall through the switch untouched but still
                    // advance the progress bar.
                    switch (le.Type) {
                    case (int)cfg.Types.toDel:
                        // DELETE THE FILE!
                        try {
                            // File.Delete raises no error when the file is already gone, so such
                            // an entry counts as deleted.
                            File.Delete(le.Old);

                            if (ExtendedOutput) {
                                renamer.refreshStatus1("Deleted File:\r\n  " + le.Old + "\r\n");
                            }
                        }
                        catch (System.SystemException ex) {
                            renamer.refreshStatus1("ERROR: Can't delete File \r\n       " + le.Old + "\r\n");
                            renamer.refreshStatus1("       " + ex.Message + "\r\n");
                            if (renamer.cfg.LogExtended) {
                                renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                            }
                            renamer.refreshStatus1("\r\n");
                            FailedItems.Add(le);
                        }

                        break;
                    case (int)cfg.Types.files:
                        // RENAME THE FILE!
                        try {
                            // File.Move fails when the target name already exists, so a rename
                            // onto an existing file is logged below and the file stays as it was.
                            File.Move(le.Old, le.New);

                            if (ExtendedOutput) {
                                renamer.refreshStatus1("Moved File\r\n" +
                                                 "  Old: " + le.Old + "\r\n" +
                                                 "  New: " + le.New + "\r\n");
                            }
                        }
                        catch (System.SystemException ex) {
                            renamer.refreshStatus1("ERROR: Can't rename File \r\n       " + le.Old + "\r\n");
                            renamer.refreshStatus1("       " + ex.Message + "\r\n");
                            if (ExtendedOutput) {
                                renamer.refreshStatus1("  Old: " + le.Old + "\r\n" +
                                                 "  New: " + le.New + "\r\n" +
                                                 "  Type: " + le.Type + "\r\n");
                            }
                            if (renamer.cfg.LogExtended) {
                                renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                            }
                            renamer.refreshStatus1("\r\n");
                            FailedItems.Add(le);
                        }
                        break;
                    }
                    renamer.mf.progressBar1.PerformStep();
                }
            }
            #endregion

            #region Unpack Files
            if (Tool == (int)cfg.ToolNames.Unpacker) {
                foreach (ListElement le in ItemList) {
                    // Logs the command before running it. For example, archive "C:\x\a.zip" with
                    // target "C:\x" shows: 7za x "-oC:\x" -y "C:\x\a.zip".
                    renamer.refreshStatus1("7za x \"" + "-o" + le.New + "\"" + " -y " + "\"" + le.Old + "\"" + "\r\n");
                    try {
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                        startInfo.CreateNoWindow = true;
                        startInfo.ErrorDialog = true;
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.FileName = "7za";
                        // Same arguments as logged: x extracts with full paths into the -o folder,
                        // and -y answers yes to every prompt, so existing files are overwritten
                        // without asking.
                        startInfo.Arguments = "x \"" + "-o" + le.New + "\"" + " -y " + "\"" + le.Old + "\"";

                        System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);

                        // Each archive finishes before the next one starts, so extractions run one
                        // at a time and Execute blocks until all are done.
                        process.WaitForExit();

                        // Only exit code 0 counts as success. Other codes are logged and add the
                        // entry to FailedItems.
                        if (process.ExitCode == 0) {
                            if (ExtendedOutput) {
                                renamer.refreshStatus1("Successfully extracted: " + le.Old + "\r\n" + "  into: " + le.New + "\r\n");
                            }
                        }
                        else {
                            renamer.refreshStatus1("An Error occured!\r\n  7za exited with Code: " + process.ExitCode + "\r\n");
                            FailedItems.Add(le);
                        }
                        process.Close();
                    }
                    catch (System.SystemException ex) {
                        // Reached when the program can't be started, for example when 7za is not
                        // found. The entry then counts as failed, just like one with a nonzero
                        // exit code.
                        renamer.refreshStatus1("ERROR: Can't start 7za for " + le.Old + "\r\n       " + ex.Message + "\r\n");
                        FailedItems.Add(le);
                    }
                    renamer.mf.progressBar1.PerformStep();
                }
            }
            #endregion


            #region Move Directories
            // Runs for every tool. For the unpacker, FolderItems has no entries, since all of its
            // entries carry Type files.
            foreach (ListElement le in FolderItems) {
                // RENAME/MOVE THE DIRECTORY!
                try {
                    // Directory.Move fails when the target already exists or lies on another
                    // volume. The folder then keeps its name, and deeper renames already done stay
                    // done.
                    Directory.Move(le.Old, le.New);

                    if (ExtendedOutput) {
                        renamer.refreshStatus1("Moved Directory\r\n" +
                                         "  Old: " + le.Old + "\r\n" +
                                         "  New: " + le.New + "\r\n");
                    }
                }
                catch (System.SystemException ex) {
                    renamer.refreshStatus1("ERROR: Can't rename directory \r\n       " + le.Old + "\r\n");
                    renamer.refreshStatus1("       " + ex.Message + "\r\n");
                    if (ExtendedOutput) {
                        renamer.refreshStatus1("  Old: " + le.Old + "\r\n" +
                             "  New: " + le.New + "\r\n" +
                             "  Type: " + le.Type + "\r\n");
                    }
                    if (renamer.cfg.LogExtended) {
                        renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                    }
                    renamer.refreshStatus1("\r\n");
                    FailedItems.Add(le);
                }
                renamer.mf.progressBar1.PerformStep();
            }
            #endregion

            Executed = true;
        }


        /// <summary>
        /// Walks the work folders and appends planned actions to ItemList. Called without
        /// arguments, it starts once per work folder; each call then handles one folder and
        /// recurses into its subfolders when Recursive is set. subCounter is the depth: a work
        /// folder's direct subfolders get 1, theirs get 2, and folder entries store this value as
        /// Type. Nothing is renamed here, but the Folderer may create target folders unless
        /// Simulation is set.
        /// </summary>
        public void Scanner(string root = "", int subCounter = 0) {
            string[] files = { },
                     dirs = { };

            if (root == "") {
                foreach (string rootDir in WorkDirs) {
                    if (!string.IsNullOrEmpty(rootDir)) {
                        Scanner(rootDir);
                    }
                }
            }
            else {
                #region Get all files and dirs (depending on Mode!)
                // && binds tighter than ||, so files are read for any tool from Unpacker up, and
                // for the remover or changer only when Mode is at least FILES.
                if (Tool < (int)cfg.ToolNames.Unpacker && Mode >= (int)cfg.RemoveModes.FILES || Tool >= (int)cfg.ToolNames.Unpacker) {
                    try {
                        files = Directory.GetFiles(root, "*");
                    }
                    catch (System.SystemException ex) {
                        // A folder whose files can't be listed is logged and skipped; files stays
                        // empty and the scan goes on.
                        renamer.refreshStatus1("ERROR: Can't get files from directory " + root + "\r\n");
                        renamer.refreshStatus1("       " + ex.Message + "\r\n");
                        if (renamer.cfg.LogExtended) {
                            renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                        }
                        renamer.refreshStatus1("\r\n");
                    }
                }


                // Read as (remover or changer and Mode not FILES) or Recursive. Subfolders are
                // needed either to be renamed or to recurse into, so a files-only recursive run
                // still lists them.
                if (Tool < (int)cfg.ToolNames.Unpacker && Mode != (int)cfg.RemoveModes.FILES || Recursive) {
                    // This is the depth of the folder entries found here, and the same value is
                    // passed on to the recursive calls below.
                    subCounter += 1;
                    try {
                        dirs = Directory.GetDirectories(root);
                    }
                    catch (System.SystemException ex) {
                        renamer.refreshStatus1("ERROR: Can't get Directories in '" + root + "'\r\n");
                        renamer.refreshStatus1("       " + ex.Message + "\r\n");
                        if (renamer.cfg.LogExtended) {
                            renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                        }
                        renamer.refreshStatus1("\r\n");
                    }
                }
                #endregion

                #region Perform actions
                #region RemoverTool & Changer
                if (Tool < (int)cfg.ToolNames.Unpacker) {
                    // FILES
                    if (Mode >= (int)cfg.RemoveModes.FILES) {
                        #region Set vars
                        bool delIt;
                        #endregion

                        foreach (string file in files) {
                            FileInfo fi = new FileInfo(file);
                            string fileName = fi.Name,
                                   fileDir = fi.DirectoryName;

                            #region Check if NFO or URL
                            // Reset for each file; a file planned for deletion gets no rename
                            // entry.
                            delIt = false;
                            foreach (string ext in DelExtList) {
                                // Compared ignoring case, so ".NFO" matches ".nfo". The first
                                // matching extension wins.
                                if (fi.Extension.ToLower() == ext.ToLower()) {
                                    if (renamer.cfg.Debug) {
                                        renamer.refreshStatus1("Debug: add to del '" + fi.FullName + "'\r\n");
                                    }

                                    // Deletion entries have an empty new path, and Execute only
                                    // deletes Old for them.
                                    ItemList.Add(new ListElement(fi.FullName, "", (int)cfg.Types.toDel));
                                    delIt = true;
                                    break;
                                }
                            }
                            #endregion
                            if (!delIt) {
                                // Only the first search string found in the name is applied; the
                                // remaining ones are not tried for this file.
                                foreach (string arg in SearchList) {
                                    if (fileName.Contains(arg)) {
                                        // Replace changes every occurrence in the name:
                                        // "a.x.b.x.txt" with ".x" and an empty replacement becomes
                                        // "a.b.txt".
                                        string fileNew = fileName.Replace(arg, ReplaceString);
                                        // Only the name at the end of the path changes, not the
                                        // same text in a parent folder name.
                                        string newFile = fi.FullName.Substring(0, fi.FullName.Length - fileName.Length) + fileNew;

                                        if (renamer.cfg.Debug) {
                                            renamer.refreshStatus1("Debug: fi.FullName '" + fi.FullName + "', newFile '" + newFile + "'\r\n");
                                        }

                                        ItemList.Add(new ListElement(fi.FullName, newFile, (int)cfg.Types.files));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // DIRS
                    if (Mode != (int)cfg.RemoveModes.FILES) {
                        foreach (string oldDir in dirs) {
                            // Splits the full path on the separator to get the folder's own name
                            // and its parent path. For example, "C:\a\old" gives the name "old"
                            // and the parent "C:\a\", with the separator kept.
                            string[] olds = oldDir.Split(renamer.cfg.Slash);
                            string oldDirName = olds[olds.Length - 1],
                                   delDir = string.Empty;
                            for (int i = 0; i < olds.Length - 1; i++) {
                                delDir += olds[i] + renamer.cfg.Slash;
                            }
                            // As with files, the first matching search string is applied to all of
                            // its occurrences in the name.
                            foreach (string arg in SearchList) {
                                if (oldDirName.Contains(arg)) {
                                    string newDirName = oldDirName.Replace(arg, ReplaceString);
                                    string newDir = delDir + renamer.cfg.Slash + newDirName;

                                    if (renamer.cfg.Debug) {
                                        renamer.refreshStatus1("Debug: folder '" + oldDir + "', newDir '" + newDir + "', subCounter '" + subCounter + "'\r\n");
                                    }

                                    // Folder entries store the depth subCounter as Type, and
                                    // GenLists relies on this to order deeper folders first.
                                    ItemList.Add(new ListElement(oldDir, newDir, subCounter));
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Unpacker
                else if (Tool == (int)cfg.ToolNames.Unpacker) {
                    foreach (string file in files) {
                        FileInfo fi = new FileInfo(file);
                        string fileName = fi.Name,
                               fileDir = fi.DirectoryName;

                        foreach (string arg in SearchList) {
                            // Exact, case-sensitive comparison with the extension, dot included.
                            if (fi.Extension == arg) {
                                if (renamer.cfg.Debug) {
                                    renamer.refreshStatus1("Debug: fi.FullName '" + fi.FullName + "', fileDir '" + fileDir + "'\r\n");
                                }

                                // The target is the archive's own folder, so "C:\x\a.zip" extracts
                                // into "C:\x".
                                ItemList.Add(new ListElement(fi.FullName, fileDir, (int)cfg.Types.files));
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region Folderer
                if (Tool == (int)cfg.ToolNames.Folderer || Tool == (int)cfg.ToolNames.SimpleFolderer) {
                    // For each file in current directory
                    if (Tool == (int)cfg.ToolNames.Folderer) {
                        foreach (string file in files) {
                            FileInfo fi = new FileInfo(file);
                            string fileName = fi.Name,
                                   fileDir = fi.DirectoryName,
                                   newName = "";

                            // With search strings, only files whose name contains one of them are
                            // moved, and the first match decides.
                            if (SearchList.Count > 0) // Folderer
                            {
                                // Search word in SearchList
                                foreach (string searchArg in SearchList) {
                                    // IndexOf > -1 means the name contains the string; the test is
                                    // case-sensitive.
                                    if (fileName.IndexOf(searchArg) > -1) {
                                        // A destination takes precedence: the file goes straight
                                        // into it under its own name.
                                        if (!string.IsNullOrEmpty(Destination)) {
                                            newName = Destination + fileName;
                                            break;
                                        }
                                        else {
                                            try {
                                                // Otherwise the file goes into a subfolder beside it
                                                // named after the search string: "C:\x\show.ep1.mkv"
                                                // with "show" maps to "C:\x\show\show.ep1.mkv".
                                                // Outside a simulation, that subfolder is created
                                                // during the scan.
                                                if (!Directory.Exists(fileDir + renamer.cfg.Slash + searchArg) && !Simulation) {
                                                    Directory.CreateDirectory(fileDir + renamer.cfg.Slash + searchArg);
                                                }

                                                if (Simulation) {
                                                    renamer.refreshStatus1("Directory will be get created: " + fileDir + renamer.cfg.Slash + searchArg + "'\r\n");
                                                }

                                                newName = fileDir + renamer.cfg.Slash + searchArg + renamer.cfg.Slash + fileName;
                                                break;
                                            }
                                            catch (System.SystemException ex) {
                                                renamer.refreshStatus1("ERROR: Can't create directory " + fileDir + renamer.cfg.Slash + searchArg + "\r\n       " + ex.Message + "\r\n");
                                            }
                                            // If creating the subfolder failed, newName stays
                                            // empty, the search ends, and the file gets no entry.
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(Destination)) // Folderer
                            {
                                // Without search strings but with a destination, every file in the
                                // folder is moved there.
                                newName = Destination + fileName;
                            }
                            else {
                                // Each file goes into a folder named after itself without its
                                // extension: "C:\x\a.txt" becomes "C:\x\a\a.txt". As above, the
                                // folder is created during the scan outside a simulation.
                                string fileFolder = fileDir + renamer.cfg.Slash + (fi.Extension.Length > 0 ? fileName.Substring(0, fileName.Length - fi.Extension.Length) : fileName);
                                // A failure to create the folder is ignored and the entry is still
                                // added; Execute's move then reports any error.
                                try {
                                    if (!Directory.Exists(fileFolder) && !Simulation) {
                                        Directory.CreateDirectory(fileFolder);
                                    }
                                }
                                catch { }
                                newName = fileFolder + renamer.cfg.Slash + fileName;
                            }

                            // Files that got no target are left out of the plan.
                            if (!string.IsNullOrEmpty(newName)) {
                                if (renamer.cfg.Debug) {
                                    renamer.refreshStatus1("Debug: fi.FullName '" + fi.FullName + "'\n" +
                                                           "     newName '" + newName + "'\r\n");
                                }

                                ItemList.Add(new ListElement(fi.FullName, newName, (int)cfg.Types.files));
                            }
                        }
                    }
                    else // SimpleFolderer
                    {
                        // Check CutAtList
                        bool rightFolder = renamer.rn.CutAtList.Count == 0;
                        // With no CutAt entries, every folder qualifies; otherwise the scanned
                        // folder's own name must contain one of them.
                        string catchedAt = "";
                        // If the folder to scan (byc user var WorkDir) does contain a CutAt element
                        foreach (string arg in renamer.rn.CutAtList) {
                            // Takes the last path segment, skipping the empty one after a trailing
                            // separator, and lowercases it. For example, "C:\m\Show.S01\" yields
                            // "show.s01", which contains the entry ".s01".
                            if (root.Split(renamer.cfg.Slash)[root.Split(renamer.cfg.Slash).Length + (root.EndsWith(renamer.cfg.Slash.ToString()) ? -2 : -1)].ToLower().IndexOf(arg) > -1) {
                                rightFolder = true;
                                catchedAt = arg;
                                break;
                            }
                        }

                        // Files are planned only in qualifying folders. Other folders yield no
                        // entries, though recursion still visits their subfolders.
                        if (rightFolder) {
                            // For each file...
                            foreach (string file in files) {
                                FileInfo fi = new FileInfo(file);
                                string fileName = fi.Name,
                                       fileDir = fi.DirectoryName,
                                       fileExt = fi.Extension,
                                       newName = "";

                                if (SearchList.Count > 0) // SimpleFolderer
                                {
                                    // Search word in SearchList
                                    foreach (string searchArg in SearchList) {
                                        if (fileName.IndexOf(searchArg) > -1) {
                                            if (!string.IsNullOrEmpty(Destination)) {
                                                newName = Destination + fileName;
                                                break;
                                            }
                                            else {
                                                try {
                                                    // With a matched CutAt entry, the file is renamed to
                                                    // the folder path cut before that entry's last
                                                    // occurrence, plus the file's extension: root
                                                    // "C:\m\Show.S01", entry ".s01" and file "e1.mkv"
                                                    // give "C:\m\Show.mkv". Without a matched entry, the
                                                    // file moves up beside root under its own name.
                                                    newName = (!string.IsNullOrEmpty(catchedAt) ?
                                                        root.Substring(0, root.ToLower().LastIndexOf(catchedAt)) + fileExt :
                                                        Directory.GetParent(root).FullName + renamer.cfg.Slash + fileName);
                                                    break;
                                                }
                                                catch { }
                                                // A failure, such as a root without a parent folder,
                                                // leaves newName empty, and the file is skipped.
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (!string.IsNullOrEmpty(Destination))   // SimpleFolderer
                                {
                                    // Without search strings, a destination takes every file of a
                                    // qualifying folder.
                                    newName = Destination + fileName;
                                }
                                else // SimpleFolderer
                                {
                                    try {
                                        // Same target rule as with search strings, applied to
                                        // every file of a qualifying folder.
                                        newName = (!string.IsNullOrEmpty(catchedAt) ?
                                            root.Substring(0, root.ToLower().LastIndexOf(catchedAt)) + fileExt :
                                            Directory.GetParent(root).FullName + renamer.cfg.Slash + fileName);
                                    }
                                    catch { }
                                }

                                if (!string.IsNullOrEmpty(newName)) {
                                    if (renamer.cfg.Debug) {
                                        renamer.refreshStatus1("Debug: fi.FullName '" + fi.FullName + "'\n" +
                                                               "     newName '" + newName + "'\r\n");
                                    }

                                    ItemList.Add(new ListElement(fi.FullName, newName, (int)cfg.Types.files));
                                }
                            }
                        }
                    }
                }
                #endregion
                #endregion

                // Iterate through all dirs of current dir signed as root...
                if (Recursive) {
                    // Subfolders are scanned under their current names, even if they were just
                    // planned for renaming. The planned entries keep these old paths, which is why
                    // Execute renames deeper folders first.
                    foreach (string dir in dirs) {
                        Scanner(dir, subCounter);
                    }
                }
            }
        }
	}
}
