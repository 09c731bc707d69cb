/*
 * Builds the program's settings in one object. The constructor sets defaults first, then overrides
 * them from a key=value configuration file, then copies them into the main form's controls, and
 * finally builds the web proxy. It writes directly into the static renamerV2.renamer.mf form and
 * reports problems through renamer.refreshStatus1, so the form and its status box must exist
 * before a Config is created. Radio-button choices are pushed to the form as each file line is
 * read, while checkboxes and text fields are copied once after the file is done. The second class
 * runs a background animation that types a long string of binary digits into the status box, one
 * character at a time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net;


namespace renamerV2.Objects
{
	/// <summary>
	/// A settings holder whose only logic is its constructor and the IsLinux property. Every other
	/// member is an auto-property, so code elsewhere can read it and overwrite it after
	/// construction.
	/// </summary>
	public class Config
	{	
		/// <summary>
		/// The order matters. Defaults come first so that a missing or partial file still leaves
		/// every property usable. The file then overrides them line by line, the form is synced,
		/// and the proxy comes last because it needs the final Proxy_Addy and Proxy_Port. A value
		/// that fails validation is reported and the default is kept.
		/// </summary>
		public Config ()
		{			
			Debug = false;
			
			// Slash is chosen before the work directories because each path built below appends
			// it; on Windows a startup folder such as C:\app becomes C:\app\ for every WorkDir.
			Slash = IsLinux ? '/' : '\\';

			// If reading Application.StartupPath throws, all four WorkDirs fall back together in
			// the catch block, so none is left null.
			try
			{
				//get exe path
				Remover_WorkDir = Application.StartupPath + Slash;
				// Each tool keeps its own WorkDir so the file can point the tools at different
				// folders. All four start at the same startup path with a trailing separator.
				Changer_WorkDir = Application.StartupPath + Slash;
				Folderer_WorkDir  = Application.StartupPath + Slash;
				Unpacker_WorkDir = Application.StartupPath + Slash;
			}
			catch (System.SystemException ex)
			{
				// Empty strings, not null, so the text box assignments after the file is read
				// still get a usable value.
				Remover_WorkDir = "";
				Changer_WorkDir = "";
				Folderer_WorkDir = "";
                Unpacker_WorkDir = "";
				
				//update RichTextBox1
				renamerV2.renamer.refreshStatus1("NFO: Can't set CurrentDirectory as default WorkDirs\r\n");
				// The exception message is indented under the NFO line so the two read as one
				// entry in the status box.
				renamerV2.renamer.refreshStatus1("       " + ex.Message + "\r\n\r\n");
			}
			
			// defaults Remover			
			Remover_cbRecursive = true;			
			// Exactly one of the three Remover scope flags starts true, and rbBoth is that one,
			// matching the radio button checked just below.
			Remover_rbDirectories = false;
			Remover_rbFiles = false;			
			Remover_rbBoth = true;
			// Case sensitivity starts off. In the parser only "1" turns it on; "0" or an empty
			// value leave it off.
			Remover_cbCaseSens = false;
			
			// Select an Remover_radiobutton
			renamerV2.renamer.mf.rbRemoverBoth.Checked = true;
			
			// Both Del flags start off. In the parser only the value "1" switches them on, so a
			// "0" line is accepted but changes nothing.
			Remover_cbDelUrl = false;
			Remover_cbDelNfo = false;
			// Logging starts on, so the parser's test for this key is inverted: only "0" turns
			// Remover_cbLog off.
			Remover_cbLog = true;
			
			// defaults Changer				
			Changer_cbRecursive = true;			
			// Same pattern as Remover: rbBoth is the starting choice and rbChangerBoth is its button.
			Changer_rbDirectories = false;			
			Changer_rbFiles = false;			
			Changer_rbBoth = true;	
			// Changer_cbCaseSens follows the same rule as the Remover flag: it is off by default
			// and only "1" turns it on.
			Changer_cbCaseSens = false;

			// Select an Changer_radiobutton
			renamerV2.renamer.mf.rbChangerBoth.Checked = true;

			// The old and new strings start empty. The file may set them to any text, including
			// text that holds "=" or spaces.
			Changer_tbOldStr = "";
			Changer_tbNewStr = "";
			Changer_cbLog = true;
			
			//defaults Folderer			
			Folderer_cbLog = true;
			// Unlike the Remover and Changer, the Folderer starts non-recursive.
			Folderer_cbRecursive = false;
			Folderer_cbCaseSens = false;
			
			// The Folderer is the starting choice: the Unfolderer stays hidden unless
			// Show_Experimental is set.
			Folderer_rbFolderer = true;
			// Select an Folderer_radiobutton
			renamerV2.renamer.mf.rbFolderer.Checked = true;

			// The Unfolderer button is explicitly unchecked here and also hidden further down, so
			// the Folderer button remains the selected choice.
			Folderer_rbUnfolderer = false;
			// Select an Folderer_radiobutton
			renamerV2.renamer.mf.rbUnfolderer.Checked = false;

			// These three Folderer strings start empty and are shown in their text boxes once the
			// file has been read.
			Folderer_CutAt = "";
			Folderer_Contains = "";
			Folderer_Destination = "";

            // defaults Unpacker
			Unpacker_cbLog = true;
            // Unpacker_Ending starts empty. The parser replaces it only with a non-empty value, so
            // a file line can never clear it.
            Unpacker_cbRecursive = false;
            Unpacker_Ending = "";
            
            // defaults Proxy
            Proxy_Addy = "";
			// Proxy settings are kept as raw strings. Of these, only Proxy_Addy and Proxy_Port are
			// used in this constructor, to build the proxy at its end.
			Proxy_Port = "";
			Proxy_Type = "";
			Proxy_User = "";
			Proxy_Pass = "";
			
			// defaults Config
			LosFile = IsLinux ? Application.StartupPath + Slash + "list_of_strings.txt" : "list_of_strings.txt";
			BakDir = IsLinux ? Application.StartupPath + Slash + "Backups" : "Backups";
			// Portable mode starts on everywhere except Linux-like platforms. The parser can only
			// switch it off with "0", never on.
			Portable_Mode = !IsLinux;
			Show_Experimental = false;
			// The Unpacker tab is removed, and the Unfolderer and CutAt controls are hidden or
			// disabled, before the file is read. They come back only in the Show_Experimental
			// block after the loop. RemoveByKey leaves the tabUnpacker page object alive, so it
			// can be added again later.
			renamerV2.renamer.mf.tabControl1.TabPages.RemoveByKey("tabUnpacker");
			renamerV2.renamer.mf.rbUnfolderer.Visible = false;
			renamerV2.renamer.mf.tbFoldererCutat.Enabled = false;

            // defaults Config.update
			Update_OnStart = false;
			Update_Auto = false;
			Update_PreserveUpdated = false;
			// Starts at 10 and is replaced only by a value that Convert.ToInt32 can parse.
			Update_AutoWaitBeforeClose = 10;
			
			//default Config.Log.Settings
			LogEnabled = false; //userselectable: log yes or no
			LogExtended = false; //userselectable: debug
			// Example: on Windows LogPath is the relative "Logs\" and LogFullPath becomes
			// "Logs\renamer.log". On Linux it is the startup folder followed by
			// "/Logs/renamer.log".
			LogPath = IsLinux ? Application.StartupPath+ Slash + "Logs" + Slash : "Logs" + Slash; //userselectable
			LogFile = "renamer.log"; //userselectable
			// The parser has no keys for log paths or names, so LogFullPath and LogErrorsFullPath
			// are composed only here from the defaults.
			LogFullPath = LogPath + LogFile; // set (and update) from LogPath + LogFile
			
			//default Config.Log.Errors Settings
			LogFileErrors = "error.log"; //userselectable
			// By default the error log sits in the same folder as the main log, e.g.
			// "Logs\error.log" on Windows.
			LogErrorsPath = LogPath; //userselectable
			LogErrorsFullPath = LogErrorsPath + LogFileErrors; // set (and update) from LogErrorsPath + LogFileErrors
			
			
			// The config file name follows the same platform rule: absolute under the startup
			// folder on Linux, relative elsewhere.
			CfgFile = IsLinux ? Application.StartupPath + Slash + "rV2-default.cfg" : "rV2-default.cfg";
			
			// load the configurationfile
			bool cfgFileExist = false;
			
			// Only the existence check is guarded. If it throws, cfgFileExist stays false and the
			// code falls through to the not-found message, keeping the defaults.
			try
			{
				cfgFileExist = File.Exists(CfgFile);
			}
			catch (System.SystemException ex)
			{
				//update RichTextBox1
				renamerV2.renamer.refreshStatus1("ERROR: Loading Configuration from " + CfgFile + "\r\n");
				renamerV2.renamer.refreshStatus1("       " + ex.Message + "\r\n");
				//update RichTextBox1 if debugging
				if (LogExtended)
				{
					//update RichTextBox1
					renamerV2.renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
				}
				//update RichTextBox1
				renamerV2.renamer.refreshStatus1("\r\n");
			}
			
			
			// Both a missing file and a failed existence check end in this branch, with every
			// default left in place.
			if (!cfgFileExist)
			{
				//update RichTextBox1
				renamerV2.renamer.refreshStatus1("NFO CFG: Configfile (" + CfgFile + ") not found - using defaults\r\n\r\n");
			}
			else
			{
				//update RichTextBox1
				renamerV2.renamer.refreshStatus1("Loading Configuration from " + CfgFile + " ... ");
				
				//open file
				FileStream fs = new FileStream(CfgFile, FileMode.Open, FileAccess.Read);
				// The StreamReader uses its default encoding, UTF-8, and detects a byte-order mark
				// if the file has one.
				StreamReader sr = new StreamReader(fs);
				
				string zeile;
				// Lines are read one at a time until ReadLine returns null at end of file. Each
				// line is handled on its own, so a later line for the same key overrides an
				// earlier one.
				while ((zeile = sr.ReadLine()) != null)
				{
					//Ignore Configuration - Lines that start with "#" as commented Lines
					if (!zeile.StartsWith("#", StringComparison.CurrentCulture)) //jump over comment lines
					{
						// Only a "#" in the very first column marks a comment, so " #x=1" is
						// treated as a setting with key " #x". Lines with no "=", such as blank
						// lines, are skipped silently. A line with "=" but an unknown key reaches
						// the default case and is reported.
						if (zeile.Contains("=")) //only Configuration - Lines that contain "=" are valid configuration lines
						{
							//split the line into config(field) and value arguments at the "=" marks
							string[] pair = zeile.Split(new[] { '=' }, 2);
							
							// Keys are neither trimmed nor case-folded. "Remover_cbLog = 1" gives
							// the key "Remover_cbLog " with a trailing space, misses every case
							// and is reported as unhandled.
							string field = pair[0];
							// Only the first "=" splits, so "Changer_tbNewStr=a=b" gives "a=b".
							// The value is never null.
							string value = pair[1];
							
							//adopt the configuration data (field/value)
							switch (field)
							{
								//adopt the configuration Remover
								case "Remover_WorkDir":
								    // An empty value falls back to the startup folder without the
								    // trailing Slash that the constructor's default had. Any
								    // non-empty text is taken as it stands.
								    Remover_WorkDir = string.IsNullOrEmpty(value) ? Application.StartupPath : value;
								    break;
								
								case "Remover_cbRecursive":							
									// Every 0/1 key uses this three-way check. "0" and "1" are
									// accepted, an empty value is accepted but changes nothing
									// here, and anything else, such as "true" or " 1", is reported
									// while the current value is kept.
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										// Because the default is true, only "0" needs handling;
										// "1" simply leaves it true.
										if (value == "0") { Remover_cbRecursive = false; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_cbRecursive not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
									
								case "Remover_rbDirectories":									
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										// Checking the button changes the visible choice. If
										// several rb keys say "1", the last one in the file
										// decides what is selected.
										if (value == "1")
										{
											Remover_rbDirectories = true;
											// Clearing rbBoth keeps the property in line with the
											// button choice. With Directories picked, Both is no
											// longer the selection.
											Remover_rbBoth = false;
											// Select an Remover_radiobutton
											renamerV2.renamer.mf.rbRemoverDirs.Checked = true;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_rbDirectories not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Remover_rbFiles":									
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "1")
										{
											// Example: the line "Remover_rbFiles=1" leaves
											// Remover_rbFiles true, Remover_rbBoth false and
											// rbRemoverFiles checked.
											Remover_rbFiles = true;
											Remover_rbBoth = false;
											// Select an Remover_radiobutton
											renamerV2.renamer.mf.rbRemoverFiles.Checked = true;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_rbFiles not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Remover_rbBoth":									
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										// rbBoth defaults to true. Setting rbFiles or
										// rbDirectories to "1" clears it.
										if (value == "1")
										{
											Remover_rbBoth = true;
											// Select an Remover_radiobutton
											renamerV2.renamer.mf.rbRemoverBoth.Checked = true;
										}
										else if (value == "0")
										{
											// "0" only clears the property; no radio button is
											// checked or unchecked for it.
											Remover_rbBoth = false;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_rbBoth not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Remover_cbDelUrl":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "1") { Remover_cbDelUrl = true; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_cbDelUrl not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;

								case "Remover_cbDelNfo":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "1") { Remover_cbDelNfo = true; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_cbDelNfo not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
									
								case "Remover_cbLog":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "0") { Remover_cbLog = false; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_cbLog not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
									
								case "Remover_cbCaseSens":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "1") { Remover_cbCaseSens = true; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Remover_cbCaseSens not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								
								//adopt the configuration Changer
								case "Changer_WorkDir":
								    // Same fallback as Remover_WorkDir: an empty value gives the
								    // bare startup folder.
								    Changer_WorkDir = string.IsNullOrEmpty(value) ? Application.StartupPath : value;
								    break;
								
								
								case "Changer_cbRecursive":							
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										// As with the Remover, only "0" matters because recursion
										// starts on.
										if (value == "0") { Changer_cbRecursive = false; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Changer_cbRecursive not usable (" + value + ") - set it to 1 or 0\r\n");
									}									
									break;
								
								case "Changer_rbDirectories":
									
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "1")
										{
											Changer_rbDirectories = true;
											// Mirrors the Remover case: picking Directories clears
											// Changer_rbBoth and checks rbChangerDirs.
											Changer_rbBoth = false;
											// Select an Changer_radiobutton
											renamerV2.renamer.mf.rbChangerDirs.Checked = true;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Changer_rbDirectories not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Changer_rbFiles":
									
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "1")
										{
											Changer_rbFiles = true;
											// Example: "Changer_rbFiles=1" sets Changer_rbFiles
											// true, Changer_rbBoth false and checks
											// rbChangerFiles.
											Changer_rbBoth = false;
											// Select an Changer_radiobutton
											renamerV2.renamer.mf.rbChangerFiles.Checked = true;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Changer_rbFiles not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Changer_rbBoth":
									
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{										
										// Like Remover_rbBoth, it stays true unless the file sets
										// it to "0" or picks files or directories.
										if (value == "1")
										{
											Changer_rbBoth = true;
											// Select an Changer_radiobutton
											renamerV2.renamer.mf.rbChangerBoth.Checked = true;
										}
										else if (value == "0")
										{
											Changer_rbBoth = false;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Changer_rbBoth not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
									
									
								case "Changer_tbOldStr":
									// The Changer strings take the value verbatim. An empty value
									// empties the string, and surrounding spaces are kept:
									// "Changer_tbOldStr= x" stores " x".
									Changer_tbOldStr = value;
									break;
									
								case "Changer_tbNewStr":
									Changer_tbNewStr = value;
									break;
								
								case "Changer_cbLog":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "0") { Changer_cbLog = false; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Changer_cbLog not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
									
								case "Changer_cbCaseSens":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "1") { Changer_cbCaseSens = true; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Changer_cbCaseSens not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;								
								
								
								//adopt the configuration Folderer
								case "Folderer_WorkDir":
								    Folderer_WorkDir = string.IsNullOrEmpty(value) ? Application.StartupPath : value;
								    break;
								
								case "Folderer_cbLog":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										// The Folderer and Unpacker flags are assigned straight
										// from the comparison, so an empty value counts as "0".
										// For example, "Folderer_cbLog=" turns logging off even
										// though its default is true, whereas "Remover_cbLog="
										// leaves that flag on.
										Folderer_cbLog = value == "1";
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Folderer_cbLog not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Folderer_cbRecursive":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										Folderer_cbRecursive = value == "1";
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Folderer_cbRecursive not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Folderer_cbCaseSens":
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										Folderer_cbCaseSens = value == "1";
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Folderer_cbCaseSens not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Folderer_rbFolderer":
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{										
										if (value == "1")
										{
											Folderer_rbFolderer = true;
											// Choosing Folderer clears Unfolderer, and the next
											// case does the reverse. Since the pair starts as
											// Folderer only, exactly one stays true whatever order
											// the lines come in.
											Folderer_rbUnfolderer = false;
											// Select an Folderer_radiobutton
											renamerV2.renamer.mf.rbFolderer.Checked = true;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Folderer_rbFolderer not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Folderer_rbUnfolderer":
									if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{										
										if (value == "1")
										{
											// The Unfolderer button is checked here even while it
											// is hidden. It only becomes visible when
											// Show_Experimental is set.
											Folderer_rbUnfolderer = true;
											Folderer_rbFolderer = false;
											// Select an Folderer_radiobutton
											renamerV2.renamer.mf.rbUnfolderer.Checked = true;
										}
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Folderer_rbUnfolderer not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Folderer_CutAt":
								    // The IsNullOrEmpty test only maps an empty value to an empty
								    // string, so these three keys store whatever follows the "=".
								    Folderer_CutAt = string.IsNullOrEmpty(value) ? "" : value;
								    break;

								case "Folderer_Contains":
								    Folderer_Contains = string.IsNullOrEmpty(value) ? "" : value;
								    break;

								case "Folderer_Destination":
								    Folderer_Destination = string.IsNullOrEmpty(value) ? "" : value;
								    break;
								
									
								//adopt the configuration Unpacker
								case "Unpacker_WorkDir":
								    // Same fallback as the other WorkDirs: an empty value gives
								    // the startup folder.
								    Unpacker_WorkDir = string.IsNullOrEmpty(value) ? Application.StartupPath : value;
								    break;
								
								case "Unpacker_cbLog":
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										Unpacker_cbLog = value == "1";
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Unpacker_cbLog not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;									
									
								case "Unpacker_cbRecursive":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										Unpacker_cbRecursive = value == "1";
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Unpacker_cbRecursive not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
                                case "Unpacker_Ending":
                                    // An empty Unpacker_Ending line leaves the current value,
                                    // unlike the Changer strings, which an empty line clears.
                                    if (!string.IsNullOrEmpty(value)) { Unpacker_Ending = value; }
                                    break;
                                
                                
								//adopt the Proxy Configuration
								case "Proxy_Addy":
								    // Proxy values are stored verbatim. An empty Proxy_Addy keeps
								    // the system default proxy when the proxy is built at the end.
								    Proxy_Addy = value;
								    break;
								
								case "Proxy_Port":
								    Proxy_Port = value;
								    break;
								
								case "Proxy_Type":
								    Proxy_Type = value;
								    break;
								
								case "Proxy_User":
								    Proxy_User = value;
								    break;
								
								case "Proxy_Pass":
								    Proxy_Pass = value;
								    break;
								
								
								//adopt the configuration Config
								case "Los_File":
								    // LosFile and BakDir ignore empty values, so their platform
								    // defaults survive a line such as "Los_File=".
								    if (!string.IsNullOrEmpty(value)) { LosFile = value; }
								    break;

								case "Config_BackupDir":
								    if (!string.IsNullOrEmpty(value)) { BakDir = value; }
								    break;
								
								case "Portable_Mode":
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{
										if (value == "0") { Portable_Mode = false; }
									}
									else
									{
										//update RichTextBox1
										renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Portable_Mode not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
                                case "Update_OnStart":
                                    if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)))
                                    {
                                        // The three Update flags start off, so only "1" changes
                                        // them.
                                        if (value == "1") { Update_OnStart = true; }
                                    }
                                    else
                                    {
                                        //update RichTextBox1
                                        renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Update_OnStart not usable (" + value + ") - set it to 1 or 0\r\n");
                                    }
                                    break;
                                
                                case "Update_Auto":
                                    if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)))
                                    {
                                        if (value == "1") { Update_Auto = true; }
                                    }
                                    else
                                    {
                                        //update RichTextBox1
                                        renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Update_Auto not usable (" + value + ") - set it to 1 or 0\r\n");
                                    }
                                    break;

                                case "Update_PreserveUpdated":
                                    if ((value == "0") || (value == "1") || (string.IsNullOrEmpty(value)))
									{										
                                        if (value == "1") { Update_PreserveUpdated = true; }
									}
									else
									{
										//update RichTextBox1
                                        renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Update_PreserveUpdated not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;

                                case "Update_AutoWaitBeforeClose":
                                    try
                                    {
                                        // Convert.ToInt32 throws for empty, non-numeric or
                                        // out-of-range text such as "", "ten" or "99999999999".
                                        // The catch reports it and the value stays 10. Negative
                                        // text such as "-5" parses and is stored as it is.
                                        Update_AutoWaitBeforeClose = Convert.ToInt32(value);
                                    }
                                    catch
                                    {
                                        //update RichTextBox1
                                        renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Update_AutoWaitBeforeClose not usable (" + value + ") - set it to an number\r\n");
                                    }
									break;
								
                                case "Log_Extended":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{										
                                        // A Log_Extended read here takes effect for the details
                                        // printout if closing the file fails after the loop.
                                        if (value == "1") { LogExtended = true; }
									}
									else
									{
										//update RichTextBox1
                                        renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Log_Extended not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								case "Show_Experimental":									
									if ( (value == "0") || (value == "1") || (string.IsNullOrEmpty(value)) )
									{										
										// Show_Experimental only has an effect after the loop,
										// where the hidden controls are restored.
										if (value == "1") { Show_Experimental = true; }
									}
									else
									{
										//update RichTextBox1
                                        renamerV2.renamer.refreshStatus1("NFO CFG: Configuration for Show_Experimental not usable (" + value + ") - set it to 1 or 0\r\n");
									}
									break;
								
								// Any key not listed above, including misspelled or differently
								// cased keys, is reported together with its whole line and
								// otherwise ignored.
								default:
									//update RichTextBox1
									renamerV2.renamer.refreshStatus1("NFO CFG: Can't handle the following configuration line: " + zeile + "\r\n");
									break;
								
							} // end of switch statement
						} // end of if "="
					} // end of if comment line
				} // end of while
				
				// The reader and stream are closed only after the whole file has been read. If
				// closing fails, it is reported, but the settings already read are kept.
				try
				{
					sr.Close();
					fs.Close();
					
					//update RichTextBox1
					renamerV2.renamer.refreshStatus1("Configuration loaded\r\n\r\n");
				}
				catch (System.SystemException ex)
				{
					//update RichTextBox1
					renamerV2.renamer.refreshStatus1("NFO: Closing ConfigurationFile failed\r\n");
					renamerV2.renamer.refreshStatus1("       " + ex.Message + "\r\n");
					//update RichTextBox1 if debugging
					if (LogExtended)
					{
						//update RichTextBox1
						renamerV2.renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
					}
					//update RichTextBox1
					renamerV2.renamer.refreshStatus1("\r\n");
				}
			}

			// update the Textfields
			renamerV2.renamer.mf.tbChangerWorkDir.Text = Changer_WorkDir;
			// Only checkboxes and text fields are copied here. Radio buttons were already
			// checked while reading.
			renamerV2.renamer.mf.cbRecChanger.Checked = Changer_cbRecursive;
			// tbAlt and tbNeu show the Changer's old and new strings.
			renamerV2.renamer.mf.tbAlt.Text = Changer_tbOldStr;
			renamerV2.renamer.mf.tbNeu.Text = Changer_tbNewStr;
			renamerV2.renamer.mf.cbLogChanger.Checked = Changer_cbLog;
			renamerV2.renamer.mf.cbCsChanger.Checked = Changer_cbCaseSens;
			
			// The Remover fields are copied the same way; its scope radio buttons were already set
			// during parsing.
			renamerV2.renamer.mf.tbRemoverWorkDir.Text = Remover_WorkDir;
			renamerV2.renamer.mf.cbRecRemover.Checked = Remover_cbRecursive;
			renamerV2.renamer.mf.cbLogRemover.Checked = Remover_cbLog;
			renamerV2.renamer.mf.cbDelNfo.Checked = Remover_cbDelNfo;
			renamerV2.renamer.mf.cbDelUrl.Checked = Remover_cbDelUrl;
			renamerV2.renamer.mf.cbCsRemover.Checked = Remover_cbCaseSens;
			
			// The Folderer text boxes receive the strings exactly as parsed, which may be empty.
			renamerV2.renamer.mf.tbFoldererWorkDir.Text = Folderer_WorkDir;
			renamerV2.renamer.mf.cbLogFolderer.Checked = Folderer_cbLog;
			renamerV2.renamer.mf.cbCsFolderer.Checked = Folderer_cbCaseSens;
			renamerV2.renamer.mf.cbFoldererRec.Checked = Folderer_cbRecursive;
			renamerV2.renamer.mf.tbFoldererCutat.Text = Folderer_CutAt;
			renamerV2.renamer.mf.tbFoldererContains.Text = Folderer_Contains;
			renamerV2.renamer.mf.tbFoldererDest.Text = Folderer_Destination;
			
			renamerV2.renamer.mf.tbUnpackerWorkDir.Text = Unpacker_WorkDir;
			renamerV2.renamer.mf.cbRecUnpacker.Checked = Unpacker_cbRecursive;
			// The Unpacker ending combo box gets Unpacker_Ending as its text.
			renamerV2.renamer.mf.cBoxUnpackerEnding.Text = Unpacker_Ending;
			
			// show the experimental features
			if (Show_Experimental)
			{
				// TabPages.Add appends, so the restored Unpacker tab appears after the other pages
				// rather than at its designed position.
				renamerV2.renamer.mf.tabControl1.TabPages.Add(renamerV2.renamer.mf.tabUnpacker);
				renamerV2.renamer.mf.rbUnfolderer.Visible = true;
				renamerV2.renamer.mf.tbFoldererCutat.Enabled = true;
			}
			
			//landung - setting proxy params
			proxy = WebRequest.DefaultWebProxy;
			// The system default proxy is taken first and given the current user's default network
			// credentials. It stays in use when Proxy_Addy is empty.
			proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
			
			if (!string.IsNullOrEmpty(Proxy_Addy))
			{
				//just copy it to Config.proxy
				string proxyString = Proxy_Addy;				
				// Example: Proxy_Addy "proxyhost" with Proxy_Port "8080" gives "proxyhost:8080".
				// Without a port, only the address text is passed on.
				if (!string.IsNullOrEmpty(Proxy_Port))
				{
					//set the port
					proxyString += ":" + Proxy_Port;
				}
				
				// The second argument true makes the new proxy bypass local addresses. The new
				// WebProxy is created without credentials, so the credentials set above stay with
				// the discarded system proxy.
				proxy = new WebProxy(proxyString, true);
			}
		}


		/// <summary>
		/// Holds the path the constructor tried to load: absolute on Linux-like platforms, relative
		/// elsewhere.
		/// </summary>
		public string CfgFile { get; set; }


		//--- Config - Settings (portable vs not portable) ---		
		public string BakDir { get; set; }
		/// <summary>
		/// Either '/' or '\\', chosen from IsLinux in the constructor and used to build every
		/// default path.
		/// </summary>
		public char Slash { get; set; }
		public bool Portable_Mode { get; set; }
		public bool Show_Experimental { get; set; }

		//--- Configruation (program) - Settings ---
		public bool IsLinux
		{
			// Unix, MacOSX and 128 (the older Mono Unix value, which PlatformID has no name for) all
			// count as Linux here.
			get { PlatformID p = Environment.OSVersion.Platform; return (p == PlatformID.Unix) || (p == PlatformID.MacOSX) || ((int) p == 128); }
		}

		// Remover-Settings
		public string Remover_WorkDir { get; set; }
        /// <summary>
        /// Each Remover property mirrors one control or key of the same name. The three rb flags
        /// describe one radio group.
        /// </summary>
        public bool Remover_cbRecursive { get; set; }
		public bool Remover_rbDirectories { get; set; }
		public bool Remover_rbFiles { get; set; }
		public bool Remover_rbBoth { get; set; }
		public bool Remover_cbDelUrl { get; set; }
		public bool Remover_cbDelNfo { get; set; }
		public bool Remover_cbLog { get; set; }
		public bool Remover_cbCaseSens { get; set; }
		
		// Changer - Settings
		public string Changer_WorkDir { get; set; }
		public string Changer_tbOldStr { get; set; }
		public string Changer_tbNewStr { get; set; }
		public bool Changer_cbRecursive { get; set; }
		public bool Changer_rbDirectories { get; set; }
		public bool Changer_rbFiles { get; set; }
		public bool Changer_rbBoth { get; set; }
		public bool Changer_cbLog { get; set; }
		public bool Changer_cbCaseSens { get; set; }
		
		// Folderer/Unfolderer - Settings
		public string Folderer_WorkDir { get; set; }
		public string Folderer_CutAt { get; set; }
		public string Folderer_Contains { get; set; }
		public string Folderer_Destination { get; set; }
		public bool Folderer_cbRecursive { get; set; }
		public bool Folderer_cbLog { get; set; }
		public bool Folderer_cbCaseSens { get; set; }
		public bool Folderer_rbFolderer { get; set; }
		public bool Folderer_rbUnfolderer { get; set; }
		
		// Unpacker - Settings
		public string Unpacker_WorkDir { get; set; }
		public string Unpacker_Ending { get; set; }
		public string[] Unpacker_Endings { get; set; }
		public bool Unpacker_cbRecursive { get; set; }
		public bool Unpacker_cbLog { get; set; }
		
		// Proxy - Settings
		public IWebProxy proxy { get; set; }
		public string Proxy_Addy { get; set; }
		public string Proxy_Port { get; set; }
		public string Proxy_Type { get; set; }
		public string Proxy_User { get; set; }
		public string Proxy_Pass { get; set; }
		
		// Other Settings
		public bool Update_OnStart { get; set; }
		public bool Update_Auto { get; set; }
		public bool Update_PreserveUpdated { get; set; }
		/// <summary>
		/// Holds the parsed integer exactly as given; no range is enforced.
		/// </summary>
		public int Update_AutoWaitBeforeClose { get; set; }
		public string LosFile { get; set; }
		
		// Debug
		public bool Debug { get; set; }
		
		//--- Logging - Settings ---
		public bool LogEnabled { get; set; }
		public bool LogExtended { get; set; }
		public string LogPath { get; set; }
		public string LogFile { get; set; }
		public string LogFullPath { get; set; }
		public string LogFileErrors { get; set; }
		public string LogErrorsPath { get; set; }
		public string LogErrorsFullPath { get; set; }
		
	} // end of class Config
	
	
	

	// some Easter Eggs for who is looking for them ;)
	public class EasterEggys
	{
		
		/// <summary>
		/// Runs as the DoWork handler of the form's bgwEeGiveHugs BackgroundWorker, so it executes
		/// off the UI thread. Every control access goes through Control.Invoke, which runs the
		/// action on the UI thread and waits for it. This keeps the characters in order. At the end
		/// the method removes itself from DoWork, so running the worker again does nothing unless
		/// other code attaches the handler again.
		/// </summary>
		public void GiveHugs(Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// create a binary string like "010101000110100001101001011011100..."
			// that will be displayed at the frontend
			// to decode the string to something more useful use http://www.binaryconvert.com/
			// found a better place to decode it to text: http://www.asciicodes.ucoz.com/
            string actStr = "010101000110100001101001011011100110101100100000011000010110001001101111011101010111010000100000011010000110111101110111001000000111010001101111001000000110110001101001011101100110010100100000011010010110111000100000011000010010000001010111011011110111001001101100011001000010000001110111011010010111010001101000011011110111010101110100001000000110110101101111011011100110010101111001001011100000110100001010010101110110100001100101011100100110010100100000011100100110010101110011011011110111010101110010011000110110010101110011001000000110011101100101011101000010000001110011011010000110000101110010011001010110010000100000011101110110100101110011011001010110110001111001001000000110000101101110011001000010000001100110011000010110100101110010001011100000110100001010010101110110100001100101011100100110010100100000011000010010000001101000011101010110110101100001011011100010000001101001011100110010000001100001001000000110100001110101011011010110000101101110001000000110000101101110011001000010000001101110011011110111010000100000011000010010000001101101011000010110001101101000011010010110111001100101001000000110111101110010001000000111001101101100011000010111011001100101001011100000110100001010010101110110010100100000011000010111001001100101001000000111010001101000011001010010000000111001001110010010010100100000011000010110111001100100001000000111011101100101001000000110100001100001011101100110010100100000011101000110100001100101001000000111000001101111011101110110010101110010001000000111010001101111001000000110001101101000011000010110111001100111011001010010000001110100011010000110010100100000011101110110111101110010011011000110010000101110001000000101001101110100011000010110111001100100001000000111010001101111011001110110010101110100011010000110010101110010001000000110000101101110011001000010000001101100011001010111010000100111011100110010000001110011011101000110000101110010011101000010000001100001001000000111001001000101010101100100111101001100011101010111010001101001011011110110111000100000011000010110011101100001011010010110111001110011011101000010000001110100011010000110010100100000011011010110111101101110011001010111100100100000011000010110111001100100001000000111010001101000011001010010000001100111011011110111011001100101011100100110111001101101011001010110111001110100011100110010000001100001011011000110110000100000011011110111011001100101011100100010000001110100011010000110010100100000011101110110111101110010011011000110010000100001000011010000101000101010011010000111010101100111011100110010101000001101000010100000110100001010";
                        

			// update Status Window
			renamerV2.renamer.mf.tbStatus1.Invoke(new Action(() => renamerV2.renamer.refreshStatus1("\r\nIncoming transmission for our Future ...\r\n\r\n") ));

			// convert actStr into an character array so it can be worked on
            char[] actStrArray = actStr.ToCharArray();

			// empty the main window
			renamerV2.renamer.mf.panelAbout.Invoke(new Action(() => renamerV2.renamer.mf.panelAbout.Hide() ));

			// create an random number object
			System.Random randObj = new System.Random();

			// ... and print one int after another to the status window
            foreach (char chr in actStrArray)
			{
				// Each character is appended separately, followed by a pause. Random.Next(30, 75)
				// returns 30 to 74 milliseconds, so the speed varies per character. Since C# 5
				// each foreach iteration has its own chr, and Invoke waits, so the lambda appends
				// the current character.
				renamerV2.renamer.mf.tbStatus1.Invoke(new Action(() => renamerV2.renamer.mf.tbStatus1.AppendText("" + chr + "") ));
				// give it a short pause - so it's kind of animated
				Thread.Sleep( randObj.Next(30, 75) );
			}
			
			// the easing of the morale with some motivating words
			renamerV2.renamer.mf.tbStatus1.Invoke(new Action(() => renamerV2.renamer.refreshStatus1("\r\n[end transmission]\r\n\r\n") ));
			
			// remove the EventHandler
			renamerV2.renamer.mf.bgwEeGiveHugs.DoWork -= new System.ComponentModel.DoWorkEventHandler(renamerV2.renamer.ee.GiveHugs);
		}
		
        
	} // end of class EasterEggys
}
