/*
 * Checks the main window as it first opens from a fresh working folder: its title, its three menus
 * in order, a 1x1 image in both picture panes, and both file name labels saying no image is
 * loaded.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace R.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void OpensWithEmptyGifInBothPanes()
		{
			Desk.NewWorkFolder();
			Form1 form = new Form1();
			Assert.Equal("Restorer", form.Text);
			Assert.Equal("File Processing Scenario", form.Menu.MenuItems[0].Text + " " + form.Menu.MenuItems[1].Text + " " + form.Menu.MenuItems[2].Text);
			foreach (string pane in new[] { "picOriginal", "picProcessed" })
				Assert.Equal(new Size(1, 1), ((PictureBox)Desk.Find(form, pane)).Image.Size);
			Assert.Equal("no image loaded", Desk.Find(form, "originalFilenameLabel").Text);
			Assert.Equal("no image loaded", Desk.Find(form, "processedFilenameLabel").Text);
		}
	}
}
