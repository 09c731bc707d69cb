/*
 * Starts the window with given config lines and checks that the controls show them, and that
 * Show_Experimental decides whether the Unpacker tab is there.
 */
using System.IO;
using Xunit;

namespace renamerV2.Tests
{
	public class StartTests : Window
	{
		[Fact]
		public void WindowShowsTheConfigFile()
		{
			MainForm mf = Start("Remover_WorkDir=" + dir, "Remover_cbRecursive=0", "Remover_cbDelNfo=1",
				"Changer_tbOldStr=old", "Changer_tbNewStr=new", "Folderer_Contains=a;b", "Unpacker_Ending=.7z");

			Assert.Contains("Loading Configuration from " + cfgFile + " ... Configuration loaded", Status);
			Assert.Equal(dir, mf.tbRemoverWorkDir.Text);
			Assert.False(mf.cbRecRemover.Checked);
			Assert.True(mf.cbDelNfo.Checked);
			Assert.Equal("old", mf.tbAlt.Text);
			Assert.Equal("new", mf.tbNeu.Text);
			Assert.Equal("a;b", mf.tbFoldererContains.Text);
			Assert.Equal(".7z", mf.cBoxUnpackerEnding.Text);
			// the designer's radio buttons are Config's defaults
			Assert.True(mf.rbRemoverBoth.Checked && mf.rbChangerBoth.Checked && mf.rbFolderer.Checked);
			// experimental tools stay hidden
			Assert.False(mf.tabControl1.TabPages.Contains(mf.tabUnpacker));
		}

		[Fact]
		public void ShowExperimentalBringsTheUnpackerBack()
		{
			MainForm mf = Start("Show_Experimental=1");

			Assert.True(mf.tabControl1.TabPages.Contains(mf.tabUnpacker));
			// Show_Experimental also enables tbFoldererCutat, which the Unfolderer test in
			// ToolTests turns on the same way before it uses Folderer_CutAt.
			Assert.True(mf.tbFoldererCutat.Enabled);
		}
	}
}
