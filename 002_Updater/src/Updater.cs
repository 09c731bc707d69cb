/*
 * Runs the updater as a console program. The static fields are initialized in declaration order,
 * and Config's constructor already reads the local config, checks the web version, asks the user
 * and loads the list of files to update, using webCli, nfo and tools declared above it. Main then
 * confirms the update, ends running instances of the main application, and downloads each listed
 * file through Tools.GetFileFromSF. It then offers to start the main executable and prints a
 * summary. Finally it waits for a key, or in auto mode counts down before closing.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using Updater.Objects;

namespace Updater
{
    /// <summary>
    /// Class for "Main()"
    /// </summary>
    internal class Updater
    {
        /* # Set new global Variables */
        internal static WebClient webCli = new WebClient();
        /// <summary>
        /// Times the run from the start of Main. It is paused while waiting for the "Proceed"
        /// answer and stopped before the start prompt.
        /// </summary>
        internal static Stopwatch sw = new Stopwatch();
        internal static Info nfo = new Info();
        internal static Tools tools = new Tools();
        /// <summary>
        /// Must stay after webCli, nfo and tools, because Config's constructor uses all three.
        /// </summary>
        internal static Config cfg = new Config();

        /// <summary>
        /// Method Main - from wich application is started bz default
        /// </summary>
        internal static void Main(string[] args)
        {
            // Begin counter
            sw.Start();
            // Keydefaults
            string keyNo = "n";
            string keyYes = "y";
            string sInput = string.Empty;
            // Empty means the main application is not started unless a prompt or auto mode sets it
            // to "y".
            string keyStart = string.Empty;
            string timeTaken = string.Empty;
            var updatedFiles = new System.Collections.Generic.List<string>();

            // Auto mode pre-answers both the proceed prompt and the start prompt with "y".
            if (cfg.Update_Auto == true)
            {
                sInput = "y";
                keyStart = "y";
            }

            // Check if updater was Updated and get right path
            foreach (string arg in args)
            {
                // An argument containing the main exe name moves UpdatePath to that argument's
                // folder, e.g. "dir\\renamerV2.exe" gives "dir\\". MainExeFullPath keeps the value
                // Config built earlier.
                if (arg.IndexOf(cfg.MainExe, StringComparison.CurrentCulture) > -1)
                {
                    cfg.UpdatePath = arg.Substring(0, arg.LastIndexOf(cfg.Slash) + 1);
                }
            }

            // Do update ...
            if (cfg.DoUpdate)
            {
                Console.WriteLine("Update will be perfomed in the following Directory: ");
                Console.WriteLine("   " + cfg.UpdatePath);

                if (!(cfg.Update_Auto))
                {
                    // The stopwatch is stopped so waiting for the answer does not count toward
                    // "Time taken".
                    sw.Stop();
                    Console.WriteLine("");
                    Console.Write("Proceed with Update? (y/n) [{0}]: ", keyNo);
                    sInput = Console.ReadLine();
                    sw.Start();

                    // An empty answer defaults to "n".
                    if (string.IsNullOrEmpty(sInput)) { sInput = keyNo; }
                }

                Console.WriteLine("");

                // Any answer other than y or Y skips the downloads, but the start prompt and
                // summary still follow.
                if (sInput.ToLower() == "y") // yes, do it
                {
                    // Update portable should prevent replacing a runnung instance :)
                    // Try this to kill running Instances ...
                    try
                    {
                        // Process names are matched without the ".exe" extension.
                        var prRenamerV2 = Process.GetProcessesByName(cfg.MainAppName);
                        if (prRenamerV2.Length > 0)
                        {
                            Console.Write("Found running Instances of " + cfg.MainAppName + ", start killing ... ");
                        }

                        foreach (var p in prRenamerV2)
                        {
                            // Each kill is followed by a one-second pause. An exception in any
                            // kill ends the loop and goes to the catch below.
                            p.Kill();
                            Thread.Sleep(1000);
                        }

                        if (prRenamerV2.Length > 0) { Console.WriteLine("finished\n"); }
                    }
                    catch
                    {
                        Console.WriteLine("something went wrong while killing running renamerV2 Instances\n");
                    }

                    // Fetch Files from Internet to fellow which needed to be updated ...
                    Console.WriteLine("Download new Files ...");

                    // Each entry has the form "path|hash". The path replaces ReplaceDummy in
                    // DlUrl, and the hash is the expected SHA-1. An entry without '|' throws
                    // IndexOutOfRangeException, which is caught per file.
                    foreach (string UpdateLine in cfg.UpdateFiles)
                    {
                        try
                        {
                            string[] updateLineParts = UpdateLine.Split('|');
                            // Only files whose download and hash check succeeded go into the
                            // summary list.
                            if (tools.GetFileFromSF(
                                cfg.DlUrl.Replace(cfg.ReplaceDummy, updateLineParts[0]), updateLineParts[1])) { updatedFiles.Add(UpdateLine); }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("   Error: can't update '{0}'\n   ERROR Details: {1}", UpdateLine, e.Message);
                        }
                    }
                }
                // end timer
                sw.Stop();
                // Milliseconds are converted to fractional seconds, e.g. 2500 ms gives "2.5
                // Seconds", formatted in the current culture.
                timeTaken = String.Format("{0} Seconds", (sw.Elapsed.TotalMilliseconds) / 1000);

                // The start prompt appears when not in auto mode, or after a hash failure set
                // AbortStart. Otherwise auto mode keeps keyStart at "y".
                if (!cfg.Update_Auto || cfg.AbortStart)
                {
                    if (cfg.DoUpdate)
                    {
                        var stMsg = "Start ";
                        // After a hash failure, the prompt offers the old version and tells the
                        // user to turn off Update_OnStart.
                        if (cfg.AbortStart)
                        {
                            stMsg += "old " + cfg.MainAppName +
                                "\n(before you should disable the 'Update_OnStart' in the config\nfile manually)";
                        }
                        else { stMsg += "new " + cfg.MainAppName; }
                        Console.Write(stMsg + "? (y/n) [{0}]: ", keyYes);
                        keyStart = Console.ReadLine();
                        // An empty answer defaults to "y".
                        if (String.IsNullOrEmpty(keyStart)) { keyStart = keyYes; }
                    }
                }
                // Start new app
                try
                {
                    // The application is started only if the executable exists at MainExeFullPath.
                    if (keyStart.ToLower() == "y" && System.IO.File.Exists(cfg.MainExeFullPath))
                    {
                        // On Unix or Mac only a message is printed, and nothing is started.
                        if (cfg.IsLinux)
                        {
                            Console.WriteLine("On a Unix/Mac you have to start the new 'renamerV2.exe' manually - sorry");
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(cfg.MainExeFullPath);
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("Start aborted or failed!\n");
                }

                // Output some informations ... and thats it ...
                // Done!
                Console.WriteLine("\n~~~~~~~~~~~~~~~~~~~ Summary ~~~~~~~~~~~~~~~~~~~~~");
                Console.WriteLine("Installed Update into: ");
                Console.WriteLine("   " + cfg.UpdatePath);

                Console.WriteLine("");
                Console.WriteLine("Files Updated: " + updatedFiles.Count.ToString());
                foreach (string UpdateLine in updatedFiles)
                {
                    // The name is the last '/' segment cut before '|', so "sub/x.dll|abc" prints
                    // "x.dll".
                    string[] urlParts = UpdateLine.Split('/');
                    string[] fileNameAndHash = urlParts[urlParts.Length - 1].Split('|');
                    Console.WriteLine("   " + fileNameAndHash[0]);
                }

                Console.WriteLine("");
                Console.WriteLine("Time taken: " + timeTaken);
                Console.WriteLine("");
                Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~\n");
            }
            else
            {
                // Reached when Config found no update needed and the user declined to update
                // anyway, or when Config never set DoUpdate.
                Console.WriteLine("\nUpdate cancled! No actions performed!\n");
            }
            // Press for key to exit the Updater
            if (!cfg.Update_Auto)
            {
                Console.WriteLine("Press any key to exit Updater ... ");
                Console.ReadKey(true);
            }
            else
            {
                // The countdown starts at Update_AutoWaitBeforeClose. With 2, it shows 2, 1 and 0
                // with two one-second sleeps and then closes. A negative value skips the countdown
                // and waits for Esc.
                int i = cfg.Update_AutoWaitBeforeClose;
                bool closedByTimer = false;
                
                Console.WriteLine("\nYou can cancel the automatic Closing with the 'Esc'-Key :)\n");
                ConsoleKeyInfo ki;
                do
                {
                    // A key press stops the countdown. ReadKey below consumes the key, and any key
                    // other than Esc resumes counting from the current value.
                    while (!Console.KeyAvailable && i > -1)
                    {
                        Console.Write("\rUpdater will close in ... {0} seconds    ", i);
                        if (i != 0) { Thread.Sleep(1000); }
                        i--;
                        // Falling below zero marks a timed close, which leaves both loops without
                        // reading a key.
                        if (i < 0) { closedByTimer = true; break; }
                    }
                    if (closedByTimer) { break; }
                    ki = Console.ReadKey(true);
                } while (ki.Key != ConsoleKey.Escape);

                // Esc cancels the automatic close, and one more key press is needed to exit.
                if (!closedByTimer)
                {
                    Console.WriteLine("\nAutoclose aborted\n\nPress any key to exit Updater ... ");
                    Console.ReadKey(true);
                }
                Console.WriteLine("\nBye!");
            }
        } // @Main
    } // @class Updater
} // @namespace Updater
