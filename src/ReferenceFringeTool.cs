/*
 * Edit tool that, on a press, takes the curve point closest to the press, selects that curve,
 * makes it the reference curve with that point as its mark and marks it out; move and release do
 * nothing.
 */
using System.Drawing;
using System.Windows.Forms;



namespace R
{
	public class ReferenceFringeTool : EditTool
	{
		#region constructor

		public ReferenceFringeTool(CurveEditor editor) : base(editor)
		{
		}

		#endregion

		public override Cursor getCursor()
		{
			return Cursors.Arrow;
		}

		public override bool mouseDown()
		{
			Point p = curveEditor.getClosest(curveEditor.XStart, curveEditor.YStart);
			// A result of (-1,-1) from getClosest clears the selection.
			if(p.X == -1)
			{
				curveEditor.SelectedIndex = -1;
				curveEditor.CurveSelected = false;
				return false;
			}
			curveEditor.SelectedIndex = curveEditor.getCurveIndex(p.X, p.Y);
			curveEditor.CurveSelected = true;
			curveEditor.setReferenceCurve(curveEditor.SelectedIndex, p);
			return curveEditor.markOutCurve(curveEditor.SelectedIndex, true);
		}

		public override bool mouseMove()
		{
			return false;
		}

		public override bool mouseUp()
		{
			return false;
		}
	}
}
