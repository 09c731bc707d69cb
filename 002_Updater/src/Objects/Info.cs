using System.Diagnostics;
using System.Reflection;

namespace Updater.Objects
{
    /// <summary>
    /// Class for Updater state
    /// </summary>
    internal class Info
    {
        /// <summary>
        /// Constructor for Info - holds some informations about Updater
        /// </summary>
        internal Info()
        {
            // Get absolute path of updater.exe
            UpdaterFullPath = Assembly.GetExecutingAssembly().Location;
            // Get Updater-Exe Infos
            UpdaterExe = FileVersionInfo.GetVersionInfo(UpdaterFullPath);
        }

        /// <summary>
        /// Property which holds the updater's executable path
        /// </summary>
        internal string UpdaterFullPath
        {
            // Location is the file of the running assembly. Config takes its folder as UpdatePath.
            get; set;
        }
        /// <summary>
        /// Property which holds the updater's executable informations
        /// </summary>
        internal FileVersionInfo UpdaterExe
        {
            // Config reads its FileVersion for the console title.
            get; set;
        }
    } // @class Info
} // @namespace Updater.Objects
