/*
 * Helpers for the update run. VersionsCheck compares dotted version strings to decide whether an
 * update is offered. GetFileFromSF replaces one local file with a download whose SHA-1 must match
 * an expected hex string, using GetSHA1Hash for the check and BakNameGen for timestamped backup
 * copies. BakNameGen and GetFileFromSF read the shared static Updater.cfg for the path separator,
 * update folder, URL markers and backup settings. Most errors are caught and written to the
 * console instead of being thrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography;

namespace Updater.Objects
{
    /// <summary>
    /// Class for Specific Helper Tools
    /// </summary>
    public class Tools
    {
        public Tools() { }

        // # public Functions #
        /// <summary>
        /// Method to Generate Names for Backups
        /// </summary>
        /// <param name="origFile">original File-Name with path</param>
        /// <param name="bakPath">backup path</param>
        /// <param name="chkExistence">Set if already generated filenames should be checked</param>
        /// <returns>generated File-Name with path</returns>
        public string BakNameGen(
            string origFile, string bakPath, bool chkExistence)
        {
            // Starts empty and collects the directory part of origFile, which is used only when no
            // bakPath is given.
            string bakPathFile = "";
            string genNamePart;

            // Fourteen digits from year down to second, formatted in the invariant culture so the
            // name does not change with the machine's locale.
            string stamp = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            // Splits on the configured separator, so the last element is the bare file name. With
            // '\\', "dir\\a.dll" gives ["dir", "a.dll"] and a name part of stamp + "_a.dll".
            string[] foSplit = origFile.Split(Updater.cfg.Slash);
            int foSplitLen = foSplit.GetLength(0);
            string fileName = foSplit[foSplitLen - 1];
            genNamePart = stamp + "_" + fileName;

            if (foSplitLen > 1)
            {
                // Rebuilds the original directory with a trailing separator, e.g. "dir\\".
                for (int i = 0; i < foSplitLen - 1; i++)
                {
                    bakPathFile += foSplit[i] + Updater.cfg.Slash;
                }
            }

            // A given bakPath replaces the original directory entirely, so the backup name lands
            // directly in bakPath.
            if (!String.IsNullOrEmpty(bakPath))
            {
                // Appends the separator when bakPath does not already end with it, e.g. "Backups"
                // becomes "Backups\\". A path with no separator at all gets -1 from LastIndexOf,
                // which is also below Length - 1.
                if (bakPath.LastIndexOf(Updater.cfg.Slash) < bakPath.Length - 1) { bakPath += Updater.cfg.Slash; }
                
                bakPathFile = bakPath + genNamePart;
            }
            else
            {
                bakPathFile += genNamePart;
            }

            try
            {
                // An existing file with the same name is retried rather than overwritten. This
                // check runs only when chkExistence is set.
                if (chkExistence && File.Exists(bakPathFile))
                {
                    // the stamp counts seconds: the next second gives a new name in the same folder
                    System.Threading.Thread.Sleep(1000);
                    // Recurses until a free name is found. bakPath already ends with the separator
                    // here, so it is not appended a second time.
                    bakPathFile = BakNameGen(origFile, bakPath, chkExistence);
                }
            }
            catch (SystemException e)
            {
                // If the existence check throws, the generated name is still returned, just
                // unchecked.
                Console.WriteLine("ERROR: Cant check for file ({0})", bakPathFile);
                Console.WriteLine("       {0}", e.Message);
                if (Updater.cfg.LogExtended)
                {
                    Console.WriteLine("ERROR Details:\n{0}", e.ToString());
                }
                Console.WriteLine("");
            }
            return bakPathFile;
        } // @method BakNameGen

        // # internal Functions #
        /// <summary>
        /// Method to make a quick check if a new version of Main-App or it's updates seem to be available
        /// </summary>
        /// <param name="appVer">current local version</param>
        /// <param name="WebVer">current web version</param>
        /// <returns>bool if check was successfull</returns>
        internal bool VersionsCheck(string appVer, string WebVer)
        {
            // Turns false once a lower web part is seen in the first three positions. After that,
            // a higher later part can no longer return true.
            bool versionOK = true;
            string[] appVerSplit = appVer.Split('.');
            string[] WebVerSplit = WebVer.Split('.');
            int appVerLen = appVerSplit.GetLength(0);
            int WebVerLen = WebVerSplit.GetLength(0);
            
            // Versions with different part counts are not compared at all. For example, "1.2"
            // against "1.2.0" returns false with a message.
            if (appVerLen == WebVerLen)
            {
                int i = 0;
                foreach (string str in appVerSplit)
                {
                    // current value
                    var webPart = Convert.ToInt32(WebVerSplit.GetValue(i), CultureInfo.CurrentCulture);

                    // a lower web value in one of the first three parts blocks the update
                    if (webPart < Convert.ToInt32(str, CultureInfo.CurrentCulture) && i < 3)
                    {
                        versionOK = false;
                    }

                    // web available Version is higher
                    if (webPart > Convert.ToInt32(str, CultureInfo.CurrentCulture) && versionOK)
                    {
                        return true;
                    }

                    // check next value
                    i++;
                }
            }
            else
            {
                Console.WriteLine("SORRY: Versioncheck failed! Perhaps you have to check manually for a new Version.");
            }

            // Reached for equal versions, blocked versions and mismatched part counts.
            return false;
        } // @method VersionsCheck

        /// <summary>
        /// Method to generate a SHA1 hash for given file
        /// </summary>
        /// <param name="strFileToHash">Filename including path</param>
        /// <returns>String containing calculated hash</returns>
        internal string GetSHA1Hash(string strFileToHash)
        {
            var sha1 = new SHA1CryptoServiceProvider();
            string retVal = string.Empty,
                   hexByte = string.Empty;

            try
            {
                // FileShare.Read lets other readers keep the file open while it is hashed. The
                // stream is read in 8192-byte blocks.
                using (var fs = new FileStream(strFileToHash, FileMode.Open, FileAccess.Read, FileShare.Read, 8192))
                {
                    sha1.ComputeHash(fs);
                }

                // sha1.Hash is filled by ComputeHash. Each byte becomes lowercase hex padded to
                // two digits (0x0a gives "0a"), so a full result is 40 characters.
                foreach (byte b in sha1.Hash)
                {
                    hexByte = Convert.ToString(b, 16);
                    if (hexByte.Length == 1) { hexByte = "0" + hexByte; }
                    retVal += hexByte;
                }
            }
            catch (SystemException ex)
            {
                // On any read or hash failure the method returns the empty string instead of
                // throwing.
                Console.WriteLine("   Error: can't hash '{0}' \n   Error Details: {1}\n", strFileToHash, ex.ToString());
            }

            return retVal;
        } // @method GetSHA1Hash

        /// <summary>
        /// Method to Download File from a site(URL) provided as paramters ...
        /// </summary>
        /// <returns>true when the file was downloaded and its hash is right</returns>
        internal bool GetFileFromSF(string FileUrl, string FileHash)
        {
            // The local file path is the part of FileUrl between the last strBeforeFileName and
            // the last strAfterFileName. If FileUrl is B + "sub/x.dll" + A for those markers, this
            // yields "sub/x.dll". Both markers must occur in that order, or Substring throws.
            int startIndex = FileUrl.LastIndexOf(Updater.cfg.strBeforeFileName) +
                    Updater.cfg.strBeforeFileName.Length;
            int filePathLength = FileUrl.LastIndexOf(Updater.cfg.strAfterFileName) -
                    startIndex;
            string filePathInUrl = FileUrl.Substring(startIndex, filePathLength);
            string[] sfUrlSplit = filePathInUrl.Split('/');
            // Only the last URL segment is kept, so "sub/x.dll" is saved as "x.dll" directly in
            // the target folder.
            string fileNameToDownload = sfUrlSplit[sfUrlSplit.Length - 1];
            // On Linux the paths are absolute under UpdatePath. Otherwise they are relative to the
            // current working directory.
            string filePathToDownload = (Updater.cfg.IsLinux ? Updater.cfg.UpdatePath : "") + fileNameToDownload;
            string fileBakPath = (Updater.cfg.IsLinux ? Updater.cfg.UpdatePath : "") + fileNameToDownload + ".bak";
            // Expected hashes come from lines split on '\n', so a trailing '\r' is removed before
            // the comparison.
            FileHash = FileHash.Replace("\r", "");
            string fileBakPathFile;

            // Rename old Files
            try
            {
                // Make sure rename will success
                if (File.Exists(fileBakPath)) { File.Delete(fileBakPath); }

                // The current file is moved to ".bak" so the download writes a fresh file and a
                // failed download can be rolled back.
                if (File.Exists(filePathToDownload))
                {
                    // Update_PreserveUpdated adds a second, permanent copy in BakDir, alongside
                    // the temporary .bak file.
                    if (Updater.cfg.Update_PreserveUpdated)
                    {
                        try
                        {
                            // Failures to create BakDir are ignored here. The following File.Copy
                            // then throws into the outer handler, which skips the move to .bak.
                            if (!Directory.Exists(Updater.cfg.BakDir))
                            {
                                Directory.CreateDirectory(Updater.cfg.BakDir);
                            }
                        }
                        catch { }

                        fileBakPathFile = BakNameGen(
                            FileVersionInfo.GetVersionInfo(filePathToDownload).FileVersion +
                            "_" + fileNameToDownload, Updater.cfg.BakDir, true);

                        File.Copy(filePathToDownload, fileBakPathFile);
                        Console.WriteLine("   Backup: successfully created '{0}", fileBakPathFile);
                    }

                    // it seems we have the latest File
                    File.Move(filePathToDownload, fileBakPath);
                    Console.WriteLine("   successfully moved '{0}' ({1})", fileNameToDownload, fileBakPath);
                }
            }
            catch (SystemException e)
            {
                // A failed backup or move is only reported, and the download still proceeds.
                Console.WriteLine("   Error: creating backup of existing '{0}' failed", fileNameToDownload);
                Console.WriteLine("   ERROR Details: {0}", e.ToString());
            }

            // Now we are dowonloading needed Files ...
            try
            {
                Updater.webCli.DownloadFile(FileUrl, filePathToDownload);
                // The comparison is exact and case-sensitive. Because GetSHA1Hash produces
                // lowercase hex, the expected hash must also be lowercase.
                if (GetSHA1Hash(filePathToDownload) == FileHash)
                {
                    Console.WriteLine("   successfully downloaded and updated '{0}'", fileNameToDownload);
                    // Try to remove the backuped Files
                    try
                    {
                        // The .bak file is deleted only after the hash matched, and this is the
                        // only path that returns true.
                        if (File.Exists(fileBakPath)) { File.Delete(fileBakPath); }
                    }
                    catch (SystemException e)
                    {
                        Console.WriteLine("   Error: can't delete '{0}'", fileBakPath);
                        Console.WriteLine("   ERROR Details: {0}", e.ToString());
                    }
                    return true;
                }
                else
                {
                    Console.WriteLine("   Error: Hash not correct for downloaded '{0}'", fileNameToDownload);
                    Console.WriteLine("          '{0}' got not updated", fileNameToDownload);
                    Console.WriteLine("          hash '{0}' was expected", FileHash);
                    // The hash is recomputed just for the message.
                    Console.WriteLine("          hash '{0}' we get", GetSHA1Hash(filePathToDownload));
                    try
                    {
                        // The rejected download is removed and the previous file is restored from
                        // .bak, if one was made.
                        if (File.Exists(filePathToDownload))
                        {
                            File.Delete(filePathToDownload);
                        }
                        if (File.Exists(fileBakPath))
                        {
                            File.Move(fileBakPath, filePathToDownload);
                            Console.WriteLine(
                                "   successfully restored '{0}' from '{1}'",
                                fileNameToDownload, fileBakPath);
                        }
                    }
                    catch (SystemException e)
                    {
                        Console.WriteLine("   Error: restore of backed up '{0}' failed", fileNameToDownload);
                        Console.WriteLine("   ERROR Details: {0}", e.ToString());
                    }
                    // With Update_OnStart set, a hash mismatch raises AbortStart. Main then offers
                    // to start the old version instead of the new one.
                    if (Updater.cfg.Update_OnStart == true) { Updater.cfg.AbortStart = true; }
                }
            }
            catch (WebException exWeb)
            {
                Console.WriteLine("   Error while downloading '{0}' from {1}", fileNameToDownload, FileUrl);
                Console.WriteLine("   ERROR Details: {0}", exWeb.ToString());
                // These restore steps sit outside any try, so their exceptions reach the caller.
                // Main catches them per file.
                if (File.Exists(fileBakPath))
                {
                    File.Delete(filePathToDownload);
                    File.Move(fileBakPath, filePathToDownload);
                    Console.WriteLine("   successfully restored '{0}' from '{1}'", fileNameToDownload, fileBakPath);
                }
            }
            // Returned after a hash mismatch or a download error. Only a hash mismatch sets
            // AbortStart.
            return false;
        } // @method GetFileFromSF
    } // @class Tools
} // @namespace Updater.Objects
