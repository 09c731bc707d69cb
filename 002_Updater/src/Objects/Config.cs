using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace Updater.Objects
{
    /// <summary>
    /// Class for Config
    /// </summary>
    internal class Config
    {
        /// <summary>
        /// Constructor for Class Config - all temporary global Vars will be loaded in here
        /// </summary>
        internal Config()
        {
            // Set slash (depending on OS)
            Slash = IsLinux ? '/' : '\\';
            // UpdatePath is the updater's own folder and always ends with Slash, so file names can
            // be appended without a separator. Updater.nfo must already exist when this line runs.
            UpdatePath = Path.GetDirectoryName(Updater.nfo.UpdaterFullPath) + Slash;

            // The main App
            MainAppName = "renamerV2";
            // The ".exe" suffix is used on every platform.
            MainExe = MainAppName + ".exe";
            MainExeFullPath = UpdatePath + MainExe;
            // This is the placeholder in DlUrl that Main replaces with the path field of each
            // update line.
            ReplaceDummy = "%FILEPATH%";

            // For Version-Check
            CheckUrl = "http://updates.example/versions";
            MainExeLocalVer = "0.0.0.0";
            // The web version starts equal to the local placeholder, so a failed check still shows
            // a defined value.
            MainExeWebVer = MainExeLocalVer;
            UpdateCfgUrl = "http://updates.example/update";

            // Some defaults
            CfgFile = IsLinux ? UpdatePath + "rV2-default.cfg" : "rV2-default.cfg";
            Proxy_Addy = "";
            Proxy_Port = "";
            Proxy_Type = "";
            Proxy_User = "";
            Proxy_Pass = "";
            // Same rule as CfgFile: relative on Windows, under UpdatePath elsewhere.
            BakDir = IsLinux ? UpdatePath + "Backups" : "Backups";
            // The settings below move each flag one way only: Portable_Mode can only be switched
            // off, and the Update_ flags can only be switched on.
            Portable_Mode = !IsLinux;
            Update_OnStart = false;
            Update_Auto = false;
            Update_PreserveUpdated = false;
            Update_AutoWaitBeforeClose = 10;
            AbortStart = false;

            // Set Title
            Console.Title = MainAppName + " - Updater v" +
                Updater.nfo.UpdaterExe.FileVersion + " - by milaNix";
            // All later console output keeps this colour.
            Console.ForegroundColor = ConsoleColor.Blue;

            // Just some Info :P
            Console.WriteLine("");
            Console.WriteLine("********** Simple Updater for " + MainAppName + " *********");
            Console.WriteLine("");

            // Config Settings
            // Loading Local Config
            bool readCfg = false;
            try
            {
                readCfg = File.Exists(CfgFile);
            }
            catch (SystemException exCfgReadingLocal)
            {
                Console.WriteLine("ERROR: Loading local Configuration from {0}\nERROR Details: {1}\n",
                    CfgFile, exCfgReadingLocal.ToString());
            }

            if (!readCfg) { Console.WriteLine("No local Configfile ({0}) found - using defaults\n", CfgFile); }
            else
            {
                var fsCfg = new FileStream(CfgFile, FileMode.Open, FileAccess.Read);
                var srCfg = new StreamReader(fsCfg);
                string cfgLine;
                while ((cfgLine = srCfg.ReadLine()) != null)
                {
                    // Only a '#' in the first column marks a comment. Lines without '=' are
                    // ignored as well.
                    if (cfgLine.StartsWith("#", StringComparison.CurrentCulture) || !cfgLine.Contains("=")) { continue; }

                    // Splitting into at most two parts keeps any later '=' in the value. For
                    // example, "Proxy_Pass=a=b" gives the name "Proxy_Pass" and the value "a=b".
                    // Names are matched exactly, including case and spaces.
                    string[] cfgLineSplit = cfgLine.Split(new[] { '=' }, 2);
                    var settingName = cfgLineSplit[0];
                    var settingValue = cfgLineSplit[1];

                    switch (settingName)
                    {
                        case "Proxy_Addy":
                            Proxy_Addy = settingValue;
                            break;

                        case "Proxy_Port":
                            Proxy_Port = settingValue;
                            break;

                        case "Proxy_Type":
                            Proxy_Type = settingValue;
                            break;

                        case "Proxy_User":
                            Proxy_User = settingValue;
                            break;

                        case "Proxy_Pass":
                            Proxy_Pass = settingValue;
                            break;

                        case "Config_BackupDir":
                            // An empty value keeps the default backup folder.
                            if (!string.IsNullOrEmpty(settingValue)) { BakDir = settingValue; }
                            break;

                        case "Portable_Mode":
                            // Any value other than "0" leaves the default in place.
                            if (settingValue == "0") { Portable_Mode = false; }
                            break;

                        case "Update_Auto":
                            if (settingValue == "1") { Update_Auto = true; }
                            break;

                        case "Update_OnStart":
                            if (settingValue == "1") { Update_OnStart = true; }
                            break;

                        case "Update_PreserveUpdated":
                            if (settingValue == "1") { Update_PreserveUpdated = true; }
                            break;

                        case "Update_AutoWaitBeforeClose":
                            try
                            {
                                // A value that is not a whole number keeps the previous wait. A
                                // negative value makes Main skip the countdown and wait for Esc.
                                Update_AutoWaitBeforeClose = Convert.ToInt32(settingValue);
                            }
                            catch { }
                            break;
                    }
                }

                try
                {
                    srCfg.Close();
                    fsCfg.Close();
                    Console.WriteLine("Loading of Configuration from '{0}' finished\n", CfgFile);
                }
                catch (SystemException exCfgClose)
                {
                    Console.WriteLine("NFO: Closing ConfigurationFile failed");
                    Console.WriteLine("ERROR Details: {0}\n", exCfgClose.ToString());
                }
            }

            // Proxy settings
            // try to use the Default Proxy
            proxy = WebRequest.DefaultWebProxy;

            // use default credentials
            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;

            if (!String.IsNullOrEmpty(Proxy_Addy))
            {
                var proxyAddress = Proxy_Addy;
                if (!String.IsNullOrEmpty(Proxy_Port))
                {
                    // For example, "proxyhost" and "3128" give "proxyhost:3128".
                    proxyAddress += ":" + Proxy_Port;
                }
                // The second argument makes local addresses bypass the proxy. The new WebProxy
                // replaces the default one, so the credentials assigned above do not carry over.
                proxy = new WebProxy(proxyAddress, true);
            }
            // The proxy has to be on the shared WebClient before the downloads below.
            Updater.webCli.Proxy = proxy;

            Console.WriteLine("grab some Informations from Web ...");

            // Without the main executable no version is compared, DoUpdate stays false, and
            // nothing is offered for download.
            if (File.Exists(MainExeFullPath))
            {
                // Get local Version
                MainExeLocalVer = FileVersionInfo.GetVersionInfo(MainExeFullPath).FileVersion;
                // Get web availeable Version - Check URL
                Console.Write("   connecting '{0}' ...", CheckUrl);
                try
                {
                    var verInf = Updater.webCli.DownloadString(CheckUrl);
                    // Each line has the form "key|value", and only the "rV2" key is read. If there
                    // are several such lines, the last one decides DoUpdate.
                    string[] verInfSplit = verInf.Split('\n');
                    Console.WriteLine("Ok");
                    foreach (string verInfoLine in verInfSplit)
                    {
                        string[] verInfLineSplit = verInfoLine.Split('|');
                        switch (verInfLineSplit[0])
                        {
                            case "rV2":
                                MainExeWebVer = verInfLineSplit[1];
                                // DoUpdate becomes true only when VersionsCheck finds the web
                                // version newer.
                                DoUpdate = Updater.tools.VersionsCheck(MainExeLocalVer, MainExeWebVer);
                                break;
                        }
                    }
                }
                catch (WebException exCheckUpdate)
                {
                    Console.WriteLine(
                        " Failed!\n   ERROR Details: {0}\n",
                        exCheckUpdate.ToString());
                }

                if (!DoUpdate)
                {
                    var keyNo = "n";
                    Console.WriteLine("   Local Version    : {0}", MainExeLocalVer);
                    Console.WriteLine("   Available Version: {0}", MainExeWebVer);
                    Console.WriteLine(
                        "Your local copy of '{0}' don't need to get updated", MainExe);

                    // You can choose to update even if Updater thinks it's no need
                    if (!(Update_Auto))
                    {
                        Console.Write(
                            "Would you update anyway? (y/n) [{0}]: ", keyNo);
                        string answer = Console.ReadLine();
                        if (String.IsNullOrEmpty(answer)) { answer = keyNo; }
                        
                        // Only "y", in either case, counts as yes. An empty answer counts as no.
                        if (answer.ToLower() == "y") { DoUpdate = true; }
                    }
                }
            }

            {
                // Prepare or perform Update
                if (DoUpdate)
                {
                    // Load Update-Config from Web
                    Console.Write("   connecting '{0}' ...", UpdateCfgUrl);
                    try
                    {
                        var updCfg = Updater.webCli.DownloadString(UpdateCfgUrl);
                        // If the download fails, UpdateCfg stays null and the loop below sees no
                        // lines.
                        UpdateCfg = updCfg.Split('\n');
                        Console.WriteLine(" Ok");
                    }
                    catch (WebException exUpdateCfg)
                    {
                        Console.WriteLine(
                            " Failed!\n   ERROR Details: {0}\n",
                            exUpdateCfg.ToString());
                    }

                    var updateFilesLine = "";
                    foreach (string updCfgLine in UpdateCfg ?? new string[0])
                    {
                        if (updCfgLine.StartsWith("#", StringComparison.CurrentCulture)) { continue; }

                        // Any line containing '=' is taken as a setting, so file entries must not
                        // contain '='.
                        if (updCfgLine.Contains("="))
                        {
                            // The value keeps any later '=', so a URL with a query string survives
                            // intact.
                            string[] updCfgLineSplit = updCfgLine.Split(new[] { '=' }, 2);
                            switch (updCfgLineSplit[0])
                            {
                                case "DlUrl":
                                    DlUrl = updCfgLineSplit[1];
                                    break;
                                case "strBeforeFileName":
                                    strBeforeFileName = updCfgLineSplit[1];
                                    break;
                                case "strAfterFileName":
                                    strAfterFileName = updCfgLineSplit[1];
                                    break;
                            }
                            continue;
                        }

                        // Entries are joined with '@' and split again below, so no entry may
                        // contain '@'. Empty lines are skipped.
                        if (!string.IsNullOrEmpty(updateFilesLine) && !string.IsNullOrEmpty(updCfgLine)) { updateFilesLine += "@"; }
                        if (!string.IsNullOrEmpty(updCfgLine)) { updateFilesLine += updCfgLine; }
                    }
                    // For example, the lines "a|h1" and "b|h2" give "a|h1@b|h2" and then two
                    // entries. With no entries the result is one empty string, which Main reports
                    // as a failed update line.
                    UpdateFiles = updateFilesLine.Split('@');
                }

                LogEnabled = false;
                LogExtended = false;
                // These log paths use UpdatePath as it is now. A folder passed to Main later does
                // not change them.
                LogPath = UpdatePath;
                LogFile = "updater.log";
                LogFullPath = LogPath + LogFile;
                LogFileErrors = "error.log";
                LogErrorsPath = LogPath;
                LogErrorsFullPath = LogErrorsPath + LogFileErrors;
            }
        }

        public bool IsLinux
        {
            get
            {
                PlatformID pn = Environment.OSVersion.Platform;
                // Any platform matched here gets '/' and absolute paths under UpdatePath, and
                // everything else is handled as Windows. The check is evaluated again on every
                // read.
                return (pn == PlatformID.Unix) || (pn == PlatformID.MacOSX) || ((int)pn == 128);
            }
        }
        
        /// <summary>
        /// Property for main App's name.
        /// </summary>
        internal string MainAppName
        {
            get; set;
        }

        /// <summary>
        /// Property for main App's exe name.
        /// </summary>
        internal string MainExe
        {
            get; set;
        }

        /// <summary>
        /// Property for main App's exe path incl name.
        /// </summary>
        internal string MainExeFullPath
        {
            get; set;
        }

        /// <summary>
        /// Property which holds the base URL for download certain Files.
        /// </summary>
        internal string DlUrl
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the string to search in DlUrl and replace it with a Filepath.
        /// </summary>
        internal string ReplaceDummy
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the part of the URL which comes before the part where the new filepath should be filled in.
        /// </summary>
        internal string strBeforeFileName
        {
            // Must be set by the update config before GetFileFromSF runs, because that method
            // reads its Length.
            get; set;
        }
        /// <summary>
        /// Property which holds the part of the URL which comes behind the part where the new filepath should be filled in.
        /// </summary>
        internal string strAfterFileName
        {
            // Must be set by the update config before GetFileFromSF runs, because that method
            // reads its Length.
            get; set;
        }
        /// <summary>
        /// Property which holds the URL where the versions-infos are stored.
        /// </summary>
        internal string CheckUrl
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the local Main-Application's version.
        /// </summary>
        internal string MainExeLocalVer
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the web available Main-Application's version.
        /// </summary>
        internal string MainExeWebVer
        {
            get; set;
        }

        /// <summary>
        /// Property which holds the Directory-Seperator-Character (depends on used OS).
        /// </summary>
        internal char Slash
        {
            get; set;
        }

        /// <summary>
        /// Property wich holds if Main-Application will be used in portlable mode.
        /// </summary>
        internal bool Portable_Mode
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds if Main-Application should be closed in case that something went wrong.
        /// </summary>
        internal bool AbortStart
        {
            // Set by GetFileFromSF on a hash mismatch while Update_OnStart is on.
            get; set;
        }
        /// <summary>
        /// Property which holds the state if the updater will be performed.
        /// </summary>
        internal bool DoUpdate
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the filepath of the updaters config-file.
        /// </summary>
        internal string CfgFile
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the path where the backups will be stored.
        /// </summary>
        internal string BakDir
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the absolute path of the main application.
        /// </summary>
        internal string UpdatePath
        {
            // Always ends with Slash. Main may replace it from a command-line argument after the
            // constructor has already used it.
            get; set;
        }
        /// <summary>
        /// Property which holds the URL where the updater-config is stored.
        /// </summary>
        internal string UpdateCfgUrl
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the lines of the updaters config.
        /// </summary>
        internal string[] UpdateCfg
        {
            get; set;
        }
        /// <summary>
        /// Property which holds the updaters files.
        /// </summary>
        internal string[] UpdateFiles
        {
            // Null unless DoUpdate was true while the constructor ran.
            get; set;
        }

        /// <summary>
        /// Property wich holds if Main-Application should be updated in "auto"-mode.
        /// </summary>
        internal bool Update_Auto
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds if the Updater should try to update the Main-Application on it's startup.
        /// </summary>
        internal bool Update_OnStart
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds if the Updater should backup downloaded Files.
        /// </summary>
        internal bool Update_PreserveUpdated
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds how long the Updater should wait before closing itself.
        /// </summary>
        internal int Update_AutoWaitBeforeClose
        {
            // The value is in seconds. A negative value means waiting for Esc.
            get; set;
        }

        /// <summary>
        /// Property which holds the webproxy for downloading.
        /// </summary>
        internal IWebProxy proxy
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds proxy url/ip to use.
        /// </summary>
        internal string Proxy_Addy
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds proxy port to use.
        /// </summary>
        internal string Proxy_Port
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds proxy type to use.
        /// </summary>
        internal string Proxy_Type
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds proxy username to use.
        /// </summary>
        internal string Proxy_User
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds proxy password to use.
        /// </summary>
        internal string Proxy_Pass
        {
            get; set;
        }

        /// <summary>
        /// Property wich holds if logging is enabled or not.
        /// </summary>
        internal bool LogEnabled
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds if logging is extended.
        /// </summary>
        internal bool LogExtended
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds where logs are written.
        /// </summary>
        internal string LogPath
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds the name of the updater-log.
        /// </summary>
        internal string LogFile
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds the name of error-log.
        /// </summary>
        internal string LogFileErrors
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds full path of the updater-log.
        /// </summary>
        internal string LogFullPath
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds where error-logs are written.
        /// </summary>
        internal string LogErrorsPath
        {
            get; set;
        }
        /// <summary>
        /// Property wich holds the absolute path of the error-log.
        /// </summary>
        internal string LogErrorsFullPath
        {
            get; set;
        }
    } // @class Config
} // @namespace Updater.Objects
