/*
 * Checks the skeleton editor's result button. Result presses it inside WhenShown, so the window it
 * opens, found by title, is used while it is modal. Nested WhenShown calls reach the Save As
 * dialog and the message boxes opened from that window. A reference fringe is set by clicking a
 * line with the reference tool before the result.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace R.Tests
{
	/// <summary>
	/// The result button of the skeleton editor: CurveEditor.generateVisualization, VisualEngine
	/// and the Visualization window with its cuts.
	/// </summary>
	public class VisualizationTests
	{
		static void Result(UserEdit edit, string title, System.Action<Form> use)
		{
			Desk.WhenShown(title, use, delegate { ((Button)Desk.Find(edit, "resultButton")).PerformClick(); });
		}

		[Fact]
		public void WithoutReferenceTheUserIsAskedForOne()
		{
			UserEdit edit = EditorTests.Opened(new ProjectInfo());
			// With no curves and reference index -1, the engine refuses to build a map.
			Assert.False(new VisualEngine(new ProjectInfo()).generateMatrix(new System.Collections.ArrayList(), -1, 10, 10));

			bool asked = false;
			// The message box has an empty title, which is what WhenShown matches.
			Result(edit, "", delegate(Form message)
			{
				asked = true;
				message.Close();
			});
			Assert.True(asked);
		}

		[Fact]
		public void CutsArePlottedAndSavedAsText()
		{
			Desk.NewWorkFolder();
			ProjectInfo project = new ProjectInfo();
			UserEdit edit = EditorTests.Opened(project);
			((RadioButton)Desk.Find(edit, "referenceFringeRadio")).Checked = true;
			EditorTests.Drag(edit, 25, 20, 25, 20);
			string saved = Path.Combine(Directory.GetCurrentDirectory(), "cut.txt");

			Result(edit, "Visualization", delegate(Form view)
			{
				Assert.Equal(new System.Drawing.Size(EditorTests.W, EditorTests.H), ((PictureBox)Desk.Find(view, "picArea")).Image.Size);
				((TrackBar)Desk.Find(view, "verBar")).Value = 32;
				((TrackBar)Desk.Find(view, "horBar")).Value = 8;
				foreach (string plot in new[] { "verPlotArea", "horPlotArea" })
					Assert.NotNull(((PictureBox)Desk.Find(view, plot)).Image);
				string angle = Desk.Find(view, "verAngleLabel").Text;
				Assert.EndsWith("''", angle);
				Assert.EndsWith("''", Desk.Find(view, "horAngleLabel").Text);

				// The vertical angle is the slope between the pattern's first and last rows, 3 and 36.
				VisualEngine engine = Desk.Field<VisualEngine>(view, "engine");
				double[,] field = Desk.Field<double[,]>(engine, "field");
				// Rows 3 and 36 are 33 pixels apart, scaled to sample units by the project's
				// factors.
				double span = 33 * project.MPP * project.YMultiplier * project.image2sample_coeff();
				Assert.Equal(System.Math.Atan(System.Math.Abs(field[32, 3] - field[32, 36]) / span), engine.ver_angle(32), 12);

				// The horizontal cut's row is marked on the thumbnail counted from the top, as the
				// map's rows are.
				System.Drawing.Bitmap thumb = (System.Drawing.Bitmap)((PictureBox)Desk.Find(view, "horThumbArea")).Image;
				// Row 8 of the 40-row image, scaled to the thumbnail's height, should be drawn
				// mostly red.
				System.Drawing.Color marked = thumb.GetPixel(thumb.Width / 2, thumb.Height * 8 / EditorTests.H);
				Assert.True(marked.R > marked.G + 50);

				System.Action<string> saveCut = delegate(string path)
				{
					Desk.WhenShown("Save As", delegate(Form dialog) { Desk.Answer(dialog, path, "Save"); }, delegate
					{
						LinkLabel link = (LinkLabel)Desk.Find(view, "vercut_savelabel");
						Desk.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
					});
				};
				saveCut(saved);
				// A file that can't be created is reported to the user.
				bool told = false;
				Desk.WhenShown("", delegate(Form message)
				{
					told = true;
					message.Close();
				}, delegate { saveCut(Path.Combine(saved + ".missing", "cut.txt")); });
				Assert.True(told);
				view.Close();

				string[] lines = File.ReadAllLines(saved, Encoding.Default);
				Assert.Equal("Vertical cut x-coordinate: 32px", lines[0]);
				// The file holds the cut's x, then eight lines of project settings, then the
				// average angle as labelled, then one line per row starting with its index and a
				// tab.
				Assert.Equal(project.ToString().Split('\n'), new System.ArraySegment<string>(lines, 1, 8));
				Assert.Equal("Average angle: " + angle, lines[9]);
				Assert.Equal("0\t", lines[10].Substring(0, 2));
				Assert.Equal("1\t", lines[11].Substring(0, 2));
			});
		}

		[Fact]
		public void AMovedCurveIsMappedWhereItNowStands()
		{
			UserEdit edit = EditorTests.Opened(new ProjectInfo());
			((RadioButton)Desk.Find(edit, "handRadio")).PerformClick();
			// The hand moves the middle line from x = 25 to 28; the reference click then lands on
			// it where it now stands.
			EditorTests.Drag(edit, 25, 20, 28, 22);
			((RadioButton)Desk.Find(edit, "referenceFringeRadio")).Checked = true;
			EditorTests.Drag(edit, 28, 22, 28, 22);

			Result(edit, "Visualization", delegate(Form view)
			{
				VisualEngine engine = Desk.Field<VisualEngine>(view, "engine");
				view.Close();
				// The optical path difference is zero on the reference curve at x = 28 and not at
				// its old place, 25.
				Assert.Equal(0, engine.optlengthdiffNM(28, 30));
				Assert.NotEqual(0, engine.optlengthdiffNM(25, 30));
			});
		}
	}
}
