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
		private UpdateServer.UpdateServer server;
		// renamerV2 downloads the updater's files into its startup folder: the test host's
		private readonly string fileName = "rV2test-" + Guid.NewGuid().ToString("N") + ".txt";

		private string[] Serve(params string[] pathsAndTexts)
		{
			for (int i = 0; i < pathsAndTexts.Length; i += 2) {
				string file = Path.Combine(dir, "www", pathsAndTexts[i]);
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, pathsAndTexts[i + 1]);
			}
			server = new UpdateServer.UpdateServer(0, Path.Combine(dir, "www"));
			server.Start();
			return new[] { "Proxy_Addy=127.0.0.1", "Proxy_Port=" + server.Port };
		}

		private static string List(string host, params string[] filesAndTexts)
		{
			StringBuilder list = new StringBuilder("# files\nDlUrl=http://" + host + "/files/%FILEPATH%?download\nstrBeforeFileName=files/\nstrAfterFileName=?download\n");
			for (int i = 0; i < filesAndTexts.Length; i += 2) {
				list.Append(filesAndTexts[i] + "|" + Sha1(filesAndTexts[i + 1]) + "\n");
			}
			return list.ToString();
		}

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
			Start("Proxy_Addy=127.0.0.1", "Proxy_Port=1");

			renamer.UpdateApp();

			Assert.Contains("ERROR: Can't connect to the Internet", Status);
		}

		[Fact]
		public void WrongHashRestoresTheOldFileAndKeepsADatedCopy()
		{
			Start(Serve("files/" + fileName, "broken").Concat(new[] { "Update_PreserveUpdated=1" }).ToArray());
			File.WriteAllText(Path.Combine(Application.StartupPath, fileName), "old");

			renamer.GetFileFromSF("http://renamer-updates.example/files/" + fileName + "?download", "files/", "?download", Sha1("new"));

			Assert.Contains("Error: Hash not correct for downloaded '" + fileName + "'!", Status);
			Assert.Equal("old", File.ReadAllText(Path.Combine(Application.StartupPath, fileName)));
			Assert.Single(Directory.GetFiles(Path.Combine(dir, "Backups"), "*_" + fileName));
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

		[Fact]
		public void UpdaterDownloadsKeepsABackupAndRestoresOnAWrongHash()
		{
			string app = Path.Combine(dir, "app");
			string built = Path.GetDirectoryName(typeof(UpdateTests).Assembly.Location);
			Make("app/good.txt", "app/bad.txt");
			File.Copy(Path.Combine(built, "renamerV2updater.exe"), Path.Combine(app, "renamerV2updater.exe"));
			File.Copy(Path.Combine(built, "renamerV2.exe"), Path.Combine(app, "renamerV2.exe"));
			string list = List("updates.example", "good.txt", "new good") + "bad.txt|" + Sha1("other") + "\n";
			File.WriteAllLines(Path.Combine(app, "rV2-default.cfg"), Serve("versions", "rV2|9.0.0.0\n", "update", list,
				"files/good.txt", "new good", "files/bad.txt", "new bad")
				.Concat(new[] { "Update_Auto=1", "Update_AutoWaitBeforeClose=0", "Update_PreserveUpdated=1", "Config_BackupDir=" + dir + "/bak" }));

			Process updater = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(app, "renamerV2updater.exe") + "\"") {
				UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
			string output = updater.StandardOutput.ReadToEnd();
			updater.WaitForExit();

			Assert.Contains("successfully downloaded and updated 'good.txt'", output);
			Assert.Equal("new good", File.ReadAllText(Path.Combine(app, "good.txt")));
			Assert.Contains("successfully restored 'bad.txt'", output);
			Assert.Equal("app/bad.txt", File.ReadAllText(Path.Combine(app, "bad.txt")));
			Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "bak")).Length);
			Assert.Contains("Files Updated: 2", output);
			Assert.EndsWith("Bye!", output.Trim());
		}

		public override void Dispose()
		{
			if (server != null) {
				server.Stop();
			}
			File.Delete(Path.Combine(Application.StartupPath, fileName));
			base.Dispose();
		}
	}
}
