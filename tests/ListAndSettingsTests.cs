/*
 * Checks three things on a freshly started main window: the list of strings in lbData survives a
 * save and reload and leaves backups, the settings manager writes the window's state over the
 * config file and reloads it, and each folder-browse button of the settings form has a Click
 * handler. Every test calls Start first, because the config file, the test's folder and the status
 * text all come from Window.
 */
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace renamerV2.Tests
{
	public class ListAndSettingsTests : Window
	{
		[Fact]
		public void ListOfStringsIsSavedWithBackupsAndLoadedBack()
		{
			MainForm mf = Start();
			string los = Path.Combine(dir, "mine.txt");
			// Two entries, which the reload is expected to give back in this same order.
			mf.lbData.Items.AddRange(new object[] { "-foo", "[bar]" });

			// the second and third saves back up within one second
			renamer.WriteLos(los);
			renamer.WriteLos(los);
			renamer.WriteLos(los);
			File.AppendAllText(los, "\n");   // a blank line is no string
			mf.lbData.Items.Clear();
			renamer.LosLoader(renamer.cfg.LosFile);

			Assert.DoesNotContain("ERROR", Status);
			Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "Backups"), "*_mine.txt").Length);
			Assert.Equal(new object[] { "-foo", "[bar]" }, mf.lbData.Items.Cast<object>().ToArray());
			// btnRem is expected to be enabled once the reload has filled the list.
			Assert.True(mf.btnRem.Enabled);
		}

		[Fact]
		public void SettingsAreSavedOverTheOldFileAndReloaded()
		{
			// Radio buttons are stored as 0 or 1, so these two lines must override the designer's
			// Both defaults that StartTests sees.
			MainForm mf = Start("Changer_tbOldStr=old", "Update_AutoWaitBeforeClose=20", "Remover_rbFiles=1", "Changer_rbDirectories=1");
			// SettingMngrForm works on its own static cfg, so it gets the one the window loaded;
			// after the save it is expected to be that same object.
			SettingMngrForm.cfg = renamer.cfg;
			Assert.True(mf.rbRemoverFiles.Checked && mf.rbChangerDirs.Checked);

			SettingMngrForm.SettingMngrInit();
			// Opening the settings manager disables btnSettings on the main window, and the save
			// is expected to enable it again.
			Assert.False(mf.btnSettings.Enabled);
			SettingMngrForm.ConfigSaver("rV2-default.cfg", true);

			Assert.DoesNotContain("ERROR", Status);
			Assert.Single(Directory.GetFiles(Path.Combine(dir, "Backups"), "*_rV2-default.cfg"));
			string[] saved = File.ReadAllLines(cfgFile);
			// Except keeps every expected line missing from the saved file, so Empty means all
			// were written, including 0 for the unchecked buttons and Folderer_rbFolderer=1, which
			// no config line set.
			Assert.Empty(new[] { "Changer_tbOldStr=old", "Remover_rbFiles=1", "Remover_rbBoth=0", "Changer_rbDirectories=1",
			                     "Changer_rbBoth=0", "Folderer_rbFolderer=1", "Folderer_rbUnfolderer=0" }.Except(saved));
			Assert.Equal(20, renamer.cfg.Update_AutoWaitBeforeClose);
			Assert.Same(renamer.cfg, SettingMngrForm.cfg);
			Assert.True(mf.btnSettings.Enabled);
		}

		[Fact]
		public void EveryWorkDirBrowserOfTheSettingsHasAHandler()
		{
			Start();
			using (SettingMngrForm form = new SettingMngrForm()) {
				// Control keeps the key for its Click handlers in a private static field named
				// ClickEvent or EventClick depending on the runtime, so both names are tried.
				object key = (typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static)
				              ?? typeof(Control).GetField("EventClick", BindingFlags.NonPublic | BindingFlags.Static)).GetValue(null);
				foreach (string button in new[] { "btnSelDir0", "btnSelDir1", "btnSelDir2", "btnUnpackerSelDir" }) {
					Control control = (Control)typeof(SettingMngrForm).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					// Indexing Events with that key gives the handler chain, or null when no
					// handler was added.
					EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
					// The button's name is the failure message, so a failure names the button
					// without a handler.
					Assert.True(events[key] != null, button);
				}
			}
		}
	}
}
