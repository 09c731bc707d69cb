/*
 * Small helpers for the UI: a yes/no message box, a generator for time-stamped backup file names,
 * and a call that hands a link or path to Process.Start. The backup name generator takes the path
 * separator from renamer.cfg and reports errors through renamer.refreshStatus1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace renamerV2.Objects
{
    public class Tools
    {
        public Tools()
        {
        }

        /// <summary>
        /// Shows a Yes/No box and returns true only for Yes; any other result gives false.
        /// </summary>
        public bool showQ(string msg, string title)
        {
            DialogResult result = MessageBox.Show(msg, title, MessageBoxButtons.YesNo);

            switch (result)
            {
                case DialogResult.Yes:
                    return true;
                case DialogResult.No:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds "&lt;folder&gt;&lt;stamp&gt;_&lt;name&gt;", placing the backup in bakPath when
        /// one is given and beside the original otherwise. For example, "C:\d\a.txt" gives
        /// "C:\d\&lt;stamp&gt;_a.txt" with no bakPath, and "D:\bak\&lt;stamp&gt;_a.txt" with
        /// "D:\bak".
        /// </summary>
        public string BakNameGen(string origFile, string bakPath, bool chkExistence)
        {
            string bakPathFile = "",
                   genNamePart = "";

            #region Create new backup name
            // The stamp is year, month, day, hour, minute, second whatever the culture, so that
            // name prefixes sort by time.
            string stamp = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);

            string[] origFileSplit = origFile.Split(renamer.cfg.Slash);
            int origFileSplitLen = origFileSplit.GetLength(0);
            string origFileName = origFileSplit[origFileSplitLen - 1];

            // The backup name is the stamp, then "_", then the original name.
            genNamePart = stamp + "_" + origFileName;

            if (origFileSplitLen > 1)
            {
                for (int i = 0; i < origFileSplitLen - 1; i++)
                {
                    bakPathFile += origFileSplit[i] + renamer.cfg.Slash;
                }
            }
            #endregion

            if (!string.IsNullOrEmpty(bakPath))
            {
                // Adds a separator unless bakPath already ends with one; a bakPath without any
                // separator also gets one.
                if (bakPath.LastIndexOf(renamer.cfg.Slash) < bakPath.Length - 1)
                {
                    bakPath = bakPath + renamer.cfg.Slash;
                }
                bakPathFile = bakPath + genNamePart;
            }
            else
            {
                bakPathFile += genNamePart;
            }

            try
            {
                // When the check is requested and the name is taken, it waits one second and tries
                // again, repeating until a free name comes up.
                if (chkExistence && File.Exists(bakPathFile))
                {
                    // The stamp counts seconds, so the next second gives a new name in the same
                    // folder.
                    System.Threading.Thread.Sleep(1000);
                    bakPathFile = BakNameGen(origFile, bakPath, chkExistence);
                }
            }
            catch (System.SystemException ex)
            {
                // If the existence check throws, the error is logged and the unchecked name is
                // returned anyway.
                renamer.refreshStatus1("ERROR: Cant check for file (" + bakPathFile + ")\r\n\r\n");
                renamer.refreshStatus1("       " + ex.Message + "\r\n");
                if (renamer.cfg.LogExtended)
                {
                    renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                }
                renamer.refreshStatus1("\r\n");
            }

            return bakPathFile;
        }

        /// <summary>
        /// Passes the string to Process.Start and ignores any failure, so a bad link simply does
        /// nothing.
        /// </summary>
        public void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            { }
        }
    }
}
