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

        public bool showQ(string msg, string title)
        {
            // Closing the dialog any other way counts as No.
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

        public string BakNameGen(string origFile, string bakPath, bool chkExistence)
        {
            string newF = "",
                   newN = "";

            #region Create new backup name
            // The time is written as "day.month.year hour:minute:second" whatever the culture.
            string[] tmpDT = System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture).Split(' ');
            string[] tmpD = tmpDT[0].Split('.');
            // The date is rebuilt as year, month, day, so that name prefixes sort by time.
            string outDate = tmpD[2] + tmpD[1] + tmpD[0];
            string[] tmpT = tmpDT[1].Split(':');
            string outTime = tmpT[0] + tmpT[1] + tmpT[2];

            string[] tmpN = origFile.Split(renamer.cfg.Slash);
            int origFileLength = tmpN.GetLength(0);
            string origFileName = tmpN[origFileLength - 1];

            // The backup name is a yyyyMMddHHmmss-style stamp, then "_", then the original name.
            newN = outDate + outTime + "_" + origFileName;

            if (origFileLength > 1)
            {
                for (int i = 0; i < origFileLength - 1; i++)
                {
                    newF += tmpN[i] + renamer.cfg.Slash;
                }
            }
            #endregion

            if (!string.IsNullOrEmpty(bakPath))
            {
                // A separator is added unless bakPath already ends with one.
                if (bakPath.LastIndexOf(renamer.cfg.Slash) < bakPath.Length - 1)
                {
                    bakPath = bakPath + renamer.cfg.Slash;
                }
                newF = bakPath + newN;
            }
            else
            {
                // Without a backup path, the backup sits next to the original file.
                newF += newN;
            }

            try
            {
                if (chkExistence && File.Exists(newF))
                {
                    // The stamp counts seconds, so the next second gives a new name in the same
                    // folder.
                    System.Threading.Thread.Sleep(1000);
                    newF = BakNameGen(origFile, bakPath, chkExistence);
                }
            }
            catch (System.SystemException ex)
            {
                renamer.refreshStatus1("ERROR: Cant check for file (" + newF + ")\r\n\r\n");
                renamer.refreshStatus1("       " + ex.Message + "\r\n");
                if (renamer.cfg.LogExtended)
                {
                    renamer.refreshStatus1("ERROR Details " + ex.ToString() + "\r\n");
                }
                renamer.refreshStatus1("\r\n");
            }

            return newF;
        }

        public void OpenUrl(string url)
        {
            try
            {
                // The URL is opened by the shell, and any failure is ignored.
                Process.Start(url);
            }
            catch
            { }
        }
    }
}
