/*
 * Each test writes config lines and files through Start and Make, runs one tool, then checks which
 * files exist, FailedItems and the status text. Run leaves out Wrapper's checks, so the two abort
 * tests call Wrapper themselves to see its refusals. The Unpacker tests start 7za from PATH
 * directly, so they need it installed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using renamerV2.Objects;
using Xunit;

namespace renamerV2.Tests
{
	/// <summary>
	/// Each tool as the Start and Simulate buttons run it: the tab picks the tool, Renaming reads
	/// the window, and Wrapper's scan, lists and execution follow (Wrapper itself asks first).
	/// </summary>
	public class ToolTests : Window
	{
		/// <summary>
		/// Runs Scanner, GenLists and then Simulate or Execute, in that order, on one Renaming. It
		/// is stored in renamer.rn and returned so that a test can read FailedItems.
		/// </summary>
		private Renaming Run(TabPage tab, bool simulate = false)
		{
			renamer.mf.tabControl1.SelectedTab = tab;
			renamer.rn = new Renaming(renamer.mf.SelectedTool(), simulate);
			renamer.rn.Scanner("", 0);
			renamer.rn.GenLists();
			renamer.PrepareProgressBar(renamer.rn.ItemList.Count);
			if (simulate) {
				renamer.rn.Simulate();
			} else {
				renamer.rn.Execute();
			}
			return renamer.rn;
		}

		[Fact]
		public void RemoverTakesTheListOutOfNamesAndDeletesNfoAndUrl()
		{
			MainForm mf = Start("Remover_WorkDir=" + dir + "/w", "Remover_cbDelNfo=1", "Remover_cbDelUrl=1");
			// The string -foo is cut from file and folder names alike, so sub-foo becomes sub and
			// b-foo.txt inside it becomes b.txt. The upper-case NFO still goes, and keep.txt stays
			// because it has no match.
			Make("w/a-foo.txt", "w/sub-foo/b-foo.txt", "w/sub-foo/c.NFO", "w/x.url", "w/keep.txt");
			mf.lbData.Items.Add("-foo");

			Renaming rn = Run(mf.tabRemover);

			Assert.Empty(rn.FailedItems);
			Assert.True(Exists("w/a.txt") && Exists("w/sub/b.txt") && Exists("w/keep.txt"));
			Assert.False(Exists("w/sub/c.NFO") || Exists("w/x.url") || Exists("w/sub-foo"));
		}

		[Fact]
		public void ChangerReplacesInFileNamesOnly()
		{
			MainForm mf = Start("Changer_WorkDir=" + dir + "/w", "Changer_tbOldStr=old", "Changer_tbNewStr=new");
			Make("w/old.txt", "w/old-dir/old2.txt");
			// Files only: old-dir keeps its name, but old2.txt inside it becomes new2.txt.
			mf.rbChangerFiles.Checked = true;

			Run(mf.tabChanger);

			Assert.True(Exists("w/new.txt") && Exists("w/old-dir/new2.txt"));
			Assert.False(Exists("w/old.txt"));
		}

		[Fact]
		public void WrapperAbortsWithoutFolderOrStrings()
		{
			// This first Wrapper call meets a missing work folder. The second call has an existing
			// folder and an empty lbData, so it fails on the missing strings.
			MainForm mf = Start("Remover_WorkDir=" + dir + "/missing");
			renamer.rn = new Renaming(mf.SelectedTool());
			renamer.Wrapper();
			Assert.Contains("Selected Path not found! Action aborted!", Status);

			mf.tbRemoverWorkDir.Text = dir;
			renamer.rn = new Renaming(mf.SelectedTool());
			renamer.Wrapper();
			Assert.Contains("No String given to remove or change! Renaming aborted!", Status);
		}

		[Fact]
		public void ChangerWithAnEmptyOldStringAborts()
		{
			// The folder exists and holds a file, so only the empty tbAlt is left to cause the
			// abort.
			MainForm mf = Start("Changer_WorkDir=" + dir);
			Make("a.txt");
			mf.tabControl1.SelectedTab = mf.tabChanger;

			renamer.rn = new Renaming(mf.SelectedTool());
			renamer.Wrapper();

			Assert.Contains("No String given to remove or change! Renaming aborted!", Status);
		}

		[Fact]
		public void FoldererMovesFilesIntoTheFolderOfTheirSearchWord()
		{
			MainForm mf = Start("Folderer_WorkDir=" + dir + "/w", "Folderer_Contains=show");
			Make("w/show1.txt", "w/other.txt");

			// The simulated pass only reports the folder it would create. The real pass then moves
			// show1.txt into w/show and leaves other.txt, which lacks the search word.
			Run(mf.tabFolderer, true);
			Assert.Contains("Directory will be get created: " + dir + "/w/show", Status);
			Assert.False(Exists("w/show"));

			Run(mf.tabFolderer);
			Assert.True(Exists("w/show/show1.txt") && Exists("w/other.txt"));
		}

		[Fact]
		public void FoldererIgnoresADestinationItCantCreate()
		{
			// The destination lies under afile, which Make creates as a file, so it can't be made;
			// the run is expected to use the work folder and fail no item.
			MainForm mf = Start("Folderer_WorkDir=" + dir + "/w", "Folderer_Contains=show", "Folderer_Destination=" + dir + "/afile/dest");
			Make("afile", "w/show1.txt");

			Renaming rn = Run(mf.tabFolderer);

			Assert.Contains("Destination get ignored!", Status);
			Assert.Empty(rn.FailedItems);
			Assert.True(Exists("w/show/show1.txt"));
		}

		[Fact]
		public void FoldererMovesEachFileIntoAFolderNamedAfterIt()
		{
			// Without Folderer_Contains, each file gets a folder named after it without its
			// ending, so a.txt goes to a/a.txt.
			MainForm mf = Start("Folderer_WorkDir=" + dir);
			Make("a.txt");

			Renaming rn = Run(mf.tabFolderer);

			Assert.Empty(rn.FailedItems);
			Assert.True(Exists("a/a.txt"));
		}

		[Fact]
		public void UnfoldererMovesFilesOutCuttingTheFolderName()
		{
			// The folder name is cut at 720p: Movie 720p/movie.mkv becomes Movie .mkv in the work
			// folder, keeping the space and the file's ending. The folder other has no 720p, so
			// x.mkv stays.
			MainForm mf = Start("Show_Experimental=1", "Folderer_WorkDir=" + dir, "Folderer_cbRecursive=1", "Folderer_CutAt=720p");
			Make("Movie 720p/movie.mkv", "other/x.mkv");
			mf.rbUnfolderer.Checked = true;

			Run(mf.tabFolderer);

			Assert.True(Exists("Movie .mkv") && Exists("other/x.mkv"));
			Assert.False(Exists("Movie 720p/movie.mkv"));
		}

		[Fact]
		public void UnpackerExtractsArchivesWithTheEndingThrough7za()
		{
			MainForm mf = Start("Show_Experimental=1", "Unpacker_WorkDir=" + dir + "/w", "Unpacker_Ending=.7z");
			Make("src/inside.txt", "w/");
			// Packs src/inside.txt, whose content is its own path as Make writes it, into
			// w/pack.7z.
			Process.Start(new ProcessStartInfo("7za", "a ../w/pack.7z inside.txt") { WorkingDirectory = dir + "/src", UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();

			Run(mf.tabUnpacker);

			// The content is the source file's path, which shows that the file came out of the
			// archive.
			Assert.Equal("src/inside.txt", File.ReadAllText(dir + "/w/inside.txt"));
		}

		[Fact]
		public void UnpackerCountsArchivesThat7zaCantExtractOrStart()
		{
			MainForm mf = Start("Show_Experimental=1", "Unpacker_WorkDir=" + dir, "Unpacker_Ending=.7z");
			// broken.7z holds only its own path as text, not an archive, so 7za fails on it.
			Make("broken.7z");
			Assert.Single(Run(mf.tabUnpacker).FailedItems);

			string path = Environment.GetEnvironmentVariable("PATH");
			// The test's folder holds no 7za, so starting it fails. The finally puts PATH back for
			// the tests that follow in the same process.
			Environment.SetEnvironmentVariable("PATH", dir);
			try {
				Assert.Single(Run(mf.tabUnpacker).FailedItems);
				Assert.Contains("ERROR: Can't start 7za", Status);
			} finally {
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}
	}
}
