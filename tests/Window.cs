using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using renamerV2.Objects;

namespace renamerV2.Tests
{
	/// <summary>
	/// Starts the main window as renamer.Main does, with an rV2-default.cfg in the startup folder,
	/// and gives each test a folder of its own. The startup folder is the test host's, so the
	/// config points the list of strings and the backups into the test's folder.
	/// </summary>
	public abstract class Window : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "rV2test-" + Guid.NewGuid().ToString("N"));
		protected static readonly string cfgFile = Path.Combine(Application.StartupPath, "rV2-default.cfg");

		protected Window()
		{
			// The culture of this machine: dates are not written as "dd.MM.yyyy".
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Directory.CreateDirectory(dir);
		}

		internal MainForm Start(params string[] cfgLines)
		{
			File.WriteAllLines(cfgFile, cfgLines);
			File.AppendAllLines(cfgFile, new[] { "Los_File=" + Path.Combine(dir, "los.txt"), "Config_BackupDir=" + Path.Combine(dir, "Backups") });
			renamer.mf = new MainForm();
			renamer.cfg = new Config();
			renamer.webCli.Proxy = renamer.cfg.proxy;
			return renamer.mf;
		}

		protected string Status
		{
			get { return renamer.mf.tbStatus1.Text; }
		}

		/// <summary>
		/// Makes the files and folders (a trailing '/') below the test's folder.
		/// </summary>
		protected void Make(params string[] paths)
		{
			foreach (string path in paths) {
				if (path.EndsWith("/")) {
					Directory.CreateDirectory(Path.Combine(dir, path));
				} else {
					Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, path)));
					File.WriteAllText(Path.Combine(dir, path), path);
				}
			}
		}

		protected bool Exists(string path)
		{
			return File.Exists(Path.Combine(dir, path)) || Directory.Exists(Path.Combine(dir, path));
		}

		public virtual void Dispose()
		{
			if (renamer.mf != null) {   // the updater's tests start no window
				renamer.mf.Dispose();
			}
			File.Delete(cfgFile);
			Directory.Delete(dir, true);
		}
	}
}
