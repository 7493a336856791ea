/*
 * Opens UserEdit on a 60x40 image of three lines and drives it through reflection. Mouse turns
 * image coordinates into picture coordinates and raises the picture's mouse handlers. White reads
 * the editor's curve bitmap, and Shown reads the displayed image with its marks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace R.Tests
{
	/// <summary>
	/// The skeleton editor as a person uses it: UserEdit's buttons, fields and mouse on the
	/// picture, over an image of three white fringe lines on black.
	/// </summary>
	public class EditorTests
	{
		public const int W = 60, H = 40;

		// Lines at x = 10 and 25, and one at x = 40 that leans three pixels right from top to bottom.
		public static Bitmap Lines()
		{
			// With integer division the third line stands at x = 40 for rows 3 to 11 and at 41 for
			// rows 12 to 20, so it is at x = 41 on row 20; it reaches 43 on the last white row,
			// 36.
			return Desk.Gray(W, H, (x, y) => y > 2 && y < H - 3 && (x == 10 || x == 25 || x == 40 + (y - 3) / 9) ? 255 : 0);
		}

		public static UserEdit Opened(ProjectInfo project)
		{
			UserEdit edit = new UserEdit(project);
			edit.setImage(new FImage(Lines()));
			edit.Show();
			return edit;
		}

		static void Mouse(UserEdit edit, string onEvent, int x, int y)
		{
			// Image pixels to picture pixels; the picture stretches the image.
			PictureBox picture = (PictureBox)Desk.Find(edit, "pictureArea");
			CurveEditor editor = Desk.Field<CurveEditor>(edit, "curveEditor");
			// Ceiling rounds up; with a picture 150 wide over the 60-pixel image, x = 25 gives
			// 62.5 and so 63.
			int px = (int)Math.Ceiling((double)x * picture.Width / editor.ResultBmp.Width);
			int py = (int)Math.Ceiling((double)y * picture.Height / editor.ResultBmp.Height);
			Desk.Raise(picture, onEvent, new MouseEventArgs(MouseButtons.Left, 1, px, py, 0));
		}

		internal static void Drag(UserEdit edit, int x0, int y0, int x1, int y1)
		{
			Mouse(edit, "OnMouseDown", x0, y0);
			Mouse(edit, "OnMouseMove", x1, y1);
			Mouse(edit, "OnMouseUp", x1, y1);
		}

		static Color Shown(UserEdit edit, int x, int y)
		{
			return ((Bitmap)((PictureBox)Desk.Find(edit, "pictureArea")).Image).GetPixel(x, y);
		}

		static bool White(UserEdit edit, int x, int y)
		{
			return Desk.Field<CurveEditor>(edit, "curveEditor").GrayBmp.GetPixel(x, y).R == 255;
		}

		static string Status(UserEdit edit)
		{
			return ((StatusStrip)Desk.Find(edit, "status")).Items[0].Text;
		}

		[Fact]
		public void EditSkeletonFindsTheCurvesOfTheRightImage()
		{
			Desk.NewWorkFolder();
			Form1 form = new Form1();
			Desk.Open(form, Desk.Save(Lines(), "fringes.bmp"));
			// The editor opened next works on the thresholded image on the right, with one curve
			// per white line.
			Desk.Click(form, "Processing", "BlackWhite");

			Desk.WhenShown("Manual skeleton edit", delegate(Form dialog)
			{
				Assert.Equal("3 curves loaded", Status((UserEdit)dialog));
				Assert.Equal("3px", Desk.Find(dialog, "deviationLabel").Text);
				dialog.Close();
			}, delegate { Desk.Click(form, "File", "Edit skeleton"); });
		}

		[Fact]
		public void CropKeepsADragRightAndDownOnly()
		{
			UserEdit edit = Opened(new ProjectInfo());
			((RadioButton)Desk.Find(edit, "cropRadio")).PerformClick();

			// A drag up and to the left is ignored, and the image keeps its 60x40 size.
			Drag(edit, 30, 20, 20, 10);
			Assert.Equal(new Size(W, H), ((PictureBox)Desk.Find(edit, "pictureArea")).Image.Size);

			// A drag from (5, 5) to (30, 35) leaves 25x30 pixels, columns 5 to 29. That keeps the
			// lines at 10 and 25 and drops the one near 40.
			Drag(edit, 5, 5, 30, 35);
			Assert.Equal(new Size(25, 30), ((PictureBox)Desk.Find(edit, "pictureArea")).Image.Size);
			Assert.Equal("2 curves loaded", Status(edit));
		}

		[Fact]
		public void ConnectorJoinsTwoCurvesAndDropsAPreviewReleasedAway()
		{
			UserEdit edit = Opened(new ProjectInfo());
			((RadioButton)Desk.Find(edit, "connectorToolRadio")).Checked = true;

			// Released at x = 18, away from every curve, the connector adds nothing, and its
			// preview is gone from the shown image.
			Drag(edit, 10, 20, 18, 20);
			Assert.False(White(edit, 14, 20));
			Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Shown(edit, 14, 20).ToArgb());

			Drag(edit, 10, 20, 25, 20);
			for (int x = 10; x <= 25; x++)
				Assert.True(White(edit, x, 20));
		}

		[Fact]
		public void ReferenceFringeIsTheClickedCurve()
		{
			UserEdit edit = Opened(new ProjectInfo());
			CurveEditor editor = Desk.Field<CurveEditor>(edit, "curveEditor");
			((RadioButton)Desk.Find(edit, "referenceFringeRadio")).Checked = true;

			// Clicking the middle line makes it the reference, index 1, drawn in magenta; a click
			// between lines clears the selection.
			Drag(edit, 25, 20, 25, 20);
			Assert.Equal(1, editor.getReferenceCurveIndex());
			Assert.Equal(Color.Magenta.ToArgb(), Shown(edit, 25, 20).ToArgb());

			Drag(edit, 18, 20, 18, 20);
			Assert.False(editor.CurveSelected);
			Assert.Equal(-1, editor.SelectedIndex);
		}

		[Fact]
		public void MeasurementReadsTheDrag()
		{
			UserEdit edit = Opened(new ProjectInfo());
			// With no tool chosen the drag is measured: dr is the hypotenuse, sqrt(3*3 + 4*4) = 5.
			Drag(edit, 12, 10, 15, 14);
			Assert.Equal("dx: 3, dy: 4, dr: 5", Desk.Find(edit, "measuredDistanceLabel").Text);
		}

		[Fact]
		public void UndoBringsBackAMoveAndReinitACut()
		{
			UserEdit edit = Opened(new ProjectInfo());
			((RadioButton)Desk.Find(edit, "handRadio")).PerformClick();
			// The hand moves the line at 10 by 6 pixels; restore undoes it, and reinit rebuilds
			// all three curves after the cut.
			Drag(edit, 10, 20, 16, 20);
			Assert.True(White(edit, 16, 20));

			((Button)Desk.Find(edit, "restoreButton")).PerformClick();
			Assert.True(White(edit, 10, 20));
			Assert.False(White(edit, 16, 20));

			((RadioButton)Desk.Find(edit, "delRadio")).Checked = true;
			Drag(edit, 25, 20, 25, 20);
			Assert.Equal("2 curves loaded", Status(edit));

			((Button)Desk.Find(edit, "reinitButton")).PerformClick();
			Assert.Equal(3, Desk.Field<CurveEditor>(edit, "curveEditor").Count);
			Assert.True(White(edit, 25, 20));
		}

		[Fact]
		public void CurveIndexSpinMarksOutThatCurve()
		{
			UserEdit edit = Opened(new ProjectInfo());
			((NumericUpDown)Desk.Find(edit, "curveIndexSpin")).Value = 2;
			Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), Shown(edit, 25, 20).ToArgb());
			Assert.Equal(Color.White.ToArgb(), Shown(edit, 10, 20).ToArgb());
		}

		[Fact]
		public void GeometryFieldsStorePositiveNumbersOnly()
		{
			ProjectInfo project = new ProjectInfo();
			UserEdit edit = Opened(project);
			Control step = Desk.Find(edit, "fringeStepLabel");
			Assert.Equal("54px", step.Text);

			Desk.Find(edit, "aField").Text = "0.0001";
			Desk.Find(edit, "lscreenField").Text = "0.2";
			Desk.Find(edit, "xmultiplierField").Text = "2";
			Desk.Find(edit, "pixelSizeField").Text = "1E-05";
			Assert.Equal(new[] { 0.0001, 0.2, 2, 1e-5 }, new[] { project.A, project.LScreen, project.XMultiplier, project.MPP });
			Assert.Equal("126px", step.Text);

			// Empty, non-numeric, zero and negative entries are each rejected, and the project
			// keeps its earlier values.
			string[] wrong = { "", "text", "0", "-1" };
			string[] fields = { "aField", "lscreenField", "xmultiplierField", "pixelSizeField" };
			for (int i = 0; i < 4; i++)
				Desk.Find(edit, fields[i]).Text = wrong[i];
			Assert.Equal(new[] { 0.0001, 0.2, 2, 1e-5 }, new[] { project.A, project.LScreen, project.XMultiplier, project.MPP });
			Assert.Equal("0.0001", Desk.Find(edit, "aField").Text);
			Assert.Equal("1E-05", Desk.Find(edit, "pixelSizeField").Text);

			// A value below one is typed a character at a time, from its leading zero on.
			Control lscreen = Desk.Find(edit, "lscreenField");
			// The field must keep "0" and "0." as typed so typing can go on, and the value is
			// stored once the text reads as 0.5.
			lscreen.Text = "0";
			lscreen.Text += ".";
			lscreen.Text += "5";
			Assert.Equal(0.5, project.LScreen);
			Assert.Equal("0.5", lscreen.Text);
		}
	}
}
