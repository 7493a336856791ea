using System.Drawing;
using Xunit;

namespace R.Tests
{
	/// <summary>
	/// The hand and cut tools, driven through CurveEditor as UserEdit drives it, with a screen the
	/// size of the image.
	/// </summary>
	public class EditToolTests
	{
		const int W = 50, H = 30;

		// Three white vertical lines on black, at x = 10, 25 and 40.
		static CurveEditor Editor()
		{
			CurveEditor editor = new CurveEditor(new FImage(Desk.Gray(W, H, (x, y) => (x % 15 == 10 && y > 2 && y < H - 3) ? 255 : 0)));
			return editor;
		}

		static void Drag(CurveEditor editor, int x0, int x1)
		{
			editor.mouseDown(x0, 15, W, H);
			editor.mouseMove(x1, 15, W, H);
			editor.mouseUp(x1, 15, W, H);
		}

		static bool White(CurveEditor editor, int x)
		{
			return editor.GrayBmp.GetPixel(x, 15).R == 255;
		}

		[Fact]
		public void HandDragsPickedCurveOnly()
		{
			CurveEditor editor = Editor();
			editor.EditInstrument = new HandTool(editor);
			Assert.Equal(3, editor.Count);

			Drag(editor, 10, 16);
			Assert.True(White(editor, 16));
			Assert.False(White(editor, 10));

			// A drag that starts away from every curve clears the selection and moves nothing.
			Drag(editor, 33, 36);
			Assert.True(White(editor, 16) && White(editor, 25) && White(editor, 40));
			Assert.False(White(editor, 19));
		}

		[Fact]
		public void CutDeletesClickedCurve()
		{
			CurveEditor editor = Editor();
			editor.EditInstrument = new CutTool(editor);

			Drag(editor, 25, 25);

			Assert.Equal(2, editor.Count);
			Assert.False(White(editor, 25));
			Assert.True(White(editor, 10) && White(editor, 40));
		}
	}
}
