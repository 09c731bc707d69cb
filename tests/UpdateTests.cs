/*
 * Runs both update paths against a local UpdateServer serving dir/www: UpdateApp and GetFileFromSF
 * in this process, and the updater as a separate mono process with its own config. Serve must come
 * before Start, because its proxy lines go into the config that Start writes. Serve also redirects
 * Console, so the request line of every request is collected in requests. Dispose stops the
 * server, restores Console and deletes the file dropped in the startup folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace renamerV2.Tests
{
	/// <summary>
	/// The update jobs against the stand-in update server, reached as the proxy that
	/// rV2-default.cfg names.
	/// </summary>
	public class UpdateTests : Window
	{
		/// <summary>
		/// Null in tests that never call Serve, which Dispose checks for.
		/// </summary>
		private UpdateServer.UpdateServer server;
		// the request lines that the server prints
		private readonly StringWriter requests = new StringWriter();
		/// <summary>
		/// The console from before Serve redirected it; Dispose puts it back.
		/// </summary>
		private readonly TextWriter console = Console.Out;
		// renamerV2 downloads the updater's files into its startup folder: the test host's
		private readonly string fileName = "rV2test-" + Guid.NewGuid().ToString("N") + ".txt";

		private string[] Serve(params string[] pathsAndTexts)
		{
			for (int i = 0; i < pathsAndTexts.Length; i += 2) {
				string file = Path.Combine(dir, "www", pathsAndTexts[i]);
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, pathsAndTexts[i + 1]);
			}
			Console.SetOut(requests);
			server = new UpdateServer.UpdateServer(0, Path.Combine(dir, "www"));
			server.Start();
			return new[] { "Proxy_Addy=127.0.0.1", "Proxy_Port=" + server.Port };
		}

		/// <summary>
		/// Builds an update list: a comment line, DlUrl with %FILEPATH% where the file path goes,
		/// the text before and after the file name in that URL, then one name|hash line for each
		/// file and text pair.
		/// </summary>
		private static string List(string host, params string[] filesAndTexts)
		{
			StringBuilder list = new StringBuilder("# files\nDlUrl=http://" + host + "/files/%FILEPATH%?download=1\nstrBeforeFileName=files/\nstrAfterFileName=?download=1\n");
			for (int i = 0; i < filesAndTexts.Length; i += 2) {
				list.Append(filesAndTexts[i] + "|" + Sha1(filesAndTexts[i + 1]) + "\n");
			}
			return list.ToString();
		}

		/// <summary>
		/// Lower-case hex SHA-1 of the UTF-8 bytes, 40 characters, as the list lines carry it.
		/// </summary>
		private static string Sha1(string text)
		{
			return string.Concat(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
		}

		[Fact]
		public void UpdateCheckFindsNewVersionsAndDownloadsTheUpdater()
		{
			Start(Serve("versions", "rV2|2.0.1.0\nupd|9.0.0.0\n",
			            "updater", List("renamer-updates.example", fileName, "new updater"),
			            "files/" + fileName, "new updater"));

			renamer.UpdateApp();

			Assert.Contains("INFO: New renamerV2 available!  -> 2.0.1.0", Status);
			Assert.Contains("successfully downloaded and updated '" + fileName + "'", Status);
			Assert.Equal("new updater", File.ReadAllText(Path.Combine(Application.StartupPath, fileName)));
			// The trailing space marks where the URL ends in the request line, so the query must
			// be exactly download=1.
			Assert.Contains("GET http://renamer-updates.example/files/" + fileName + "?download=1 ", requests.ToString());
		}

		[Fact]
		public void UpdateOnStartChecksWhenTheWindowLoads()
		{
			MainForm mf = Start(Serve("versions", "rV2|2.0.0.0\n").Concat(new[] { "Update_OnStart=1" }).ToArray());

			mf.Show();

			Assert.Contains("INFO: You have the freshest Version", Status);
		}

		[Fact]
		public void UpdateCheckWithoutServerCantConnect()
		{
			// No server is started; the proxy points at port 1 on the loopback.
			Start("Proxy_Addy=127.0.0.1", "Proxy_Port=1");

			renamer.UpdateApp();

			Assert.Contains("ERROR: Can't connect to the Internet", Status);
		}

		[Fact]
		public void WrongOrFailedDownloadsLeaveTheOldFileAndNoNewOne()
		{
			// Update_PreserveUpdated is on for this first download, which is expected to leave one
			// backup of the old file.
			Start(Serve("files/" + fileName, "broken").Concat(new[] { "Update_PreserveUpdated=1" }).ToArray());
			string file = Path.Combine(Application.StartupPath, fileName);
			File.WriteAllText(file, "old");

			// The server has broken but the hash is of new, so the hash check fails and the old
			// content must remain.
			renamer.GetFileFromSF("http://renamer-updates.example/files/" + fileName + "?download", "files/", "?download", Sha1("new"));

			Assert.Contains("Error: Hash not correct for downloaded '" + fileName + "'!", Status);
			Assert.Equal("old", File.ReadAllText(file));
			Assert.Single(Directory.GetFiles(Path.Combine(dir, "Backups"), "*_" + fileName));

			// the server lacks the file
			renamer.cfg.Update_PreserveUpdated = false;
			// www has nothing under gone/, so the server answers 404.
			renamer.GetFileFromSF("http://renamer-updates.example/gone/" + fileName + "?download", "gone/", "?download", Sha1("new"));
			Assert.Equal("old", File.ReadAllText(file));

			// a new file with a wrong hash
			File.Delete(file);
			// With no old file present, a download with a wrong hash must not leave a file behind.
			renamer.GetFileFromSF("http://renamer-updates.example/files/" + fileName + "?download", "files/", "?download", Sha1("new"));
			Assert.False(File.Exists(file));
		}

		[Theory]
		[InlineData("2.0.0.0", "2.0.1.0", true)]
		[InlineData("2.0.1.0", "2.0.0.0", false)]
		[InlineData("2.0.0.0", "2.0.0.0", false)]
		[InlineData("2.1.0.0", "2.0.5.0", false)]   // a lower part before a higher one
		[InlineData("2.0.0.0", "2.0.0.1", true)]
		[InlineData("2.0.0.0", "2.1", false)]       // different part counts
		public void VersionsCheckOfBothPrograms(string local, string web, bool newer)
		{
			Start();
			Assert.Equal(newer, renamer.VersionsCheck(local, web));
			Assert.Equal(newer, new Updater.Objects.Tools().VersionsCheck(local, web));
		}

		/// <summary>
		/// Runs a copy of the built updater in the test's folder app, with these config lines;
		/// the input, when given, answers its prompts.
		/// </summary>
		private string Updater(string[] cfgLines, string input = null)
		{
			// File.Copy needs the app folder to exist; the callers create it by making app/ files
			// first.
			string app = Path.Combine(dir, "app");
			string built = Path.GetDirectoryName(typeof(UpdateTests).Assembly.Location);
			File.Copy(Path.Combine(built, "renamerV2updater.exe"), Path.Combine(app, "renamerV2updater.exe"));
			File.Copy(Path.Combine(built, "renamerV2.exe"), Path.Combine(app, "renamerV2.exe"));
			File.WriteAllLines(Path.Combine(app, "rV2-default.cfg"), cfgLines);

			// The path is quoted so that a temp path with spaces stays one argument to mono.
			Process updater = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(app, "renamerV2updater.exe") + "\"") {
				UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
			// Closing stdin after the answers means any later prompt reads end of input rather
			// than waiting.
			if (input != null) {
				updater.StandardInput.Write(input);
				updater.StandardInput.Close();
			}
			// All output is read before WaitForExit, so a full pipe can't stall the updater.
			string output = updater.StandardOutput.ReadToEnd();
			updater.WaitForExit();
			return output;
		}

		[Fact]
		public void UpdaterDownloadsKeepsABackupAndRestoresOnAWrongHash()
		{
			Make("app/good.txt", "app/bad.txt", "app/gone.txt");
			// good.txt's hash matches what is served. bad.txt and new.txt carry the hash of
			// "other", which nothing served matches. gone.txt isn't on the server, and nohash.txt
			// has no hash part.
			string list = List("updates.example", "good.txt", "new good") + "bad.txt|" + Sha1("other") + "\nnew.txt|" + Sha1("other") +
				"\ngone.txt|" + Sha1("x") + "\nnohash.txt\n";
			string output = Updater(Serve("versions", "rV2|9.0.0.0\n", "update", list, "files/good.txt", "new good",
				"files/bad.txt", "new bad", "files/new.txt", "new new")
				.Concat(new[] { "Update_Auto=1", "Update_AutoWaitBeforeClose=0", "Update_PreserveUpdated=1", "Config_BackupDir=" + dir + "/bak" }).ToArray());

			Assert.Contains("successfully downloaded and updated 'good.txt'", output);
			Assert.Equal("new good", File.ReadAllText(Path.Combine(dir, "app/good.txt")));
			Assert.Contains("GET http://updates.example/files/good.txt?download=1 ", requests.ToString());
			Assert.Contains("successfully restored 'bad.txt'", output);
			// Make wrote each file's path as its content, so app/bad.txt shows that the old file
			// came back.
			Assert.Equal("app/bad.txt", File.ReadAllText(Path.Combine(dir, "app/bad.txt")));
			// a new file with a wrong hash goes, a file the server lacks stays
			Assert.False(Exists("app/new.txt"));
			Assert.Equal("app/gone.txt", File.ReadAllText(Path.Combine(dir, "app/gone.txt")));
			Assert.Contains("Error: can't update 'nohash.txt'", output);
			// Three backups, one for each file that already existed in app: good, bad and gone.
			Assert.Equal(3, Directory.GetFiles(Path.Combine(dir, "bak")).Length);
			Assert.Contains("Files Updated: 1", output);
			Assert.EndsWith("Bye!", output.Trim());
		}

		[Fact]
		public void UpdaterTakesEnterAtItsPromptAsNo()
		{
			Make("app/good.txt");
			// Enter alone at the first prompt is expected to count as no; the remaining lines go
			// to any later questions.
			string output = Updater(Serve("versions", "rV2|9.0.0.0\n", "update", List("updates.example", "good.txt", "new good"),
				"files/good.txt", "new good"), "\n\nx\n");

			Assert.Contains("Proceed with Update? (y/n) [n]", output);
			Assert.Equal("app/good.txt", File.ReadAllText(Path.Combine(dir, "app/good.txt")));
			Assert.Contains("Files Updated: 0", output);
		}

		public override void Dispose()
		{
			if (server != null) {
				server.Stop();
			}
			Console.SetOut(console);
			// File.Delete doesn't throw when the file is missing, so this also works for tests
			// that downloaded nothing.
			File.Delete(Path.Combine(Application.StartupPath, fileName));
			base.Dispose();
		}
	}
}
