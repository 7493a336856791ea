using System.Windows.Forms;

namespace R
{
	/// <summary>
	/// Moves the curve picked on mouse down by the offset of the drag.
	/// </summary>
	public class HandTool : EditTool
	{
		public HandTool(CurveEditor editor) : base(editor)
		{
		}

		public override Cursor getCursor()
		{
			return Cursors.Hand;
		}

		public override bool mouseDown()
		{
			return selectCurveAtStart();
		}

		public override bool mouseMove()
		{
			return curveEditor.CurveSelected && curveEditor.PreDrawCurve(curveEditor.SelectedIndex, curveEditor.XEnd - curveEditor.XStart, curveEditor.YEnd - curveEditor.YStart);
		}

		public override bool mouseUp()
		{
			return curveEditor.CurveSelected && curveEditor.Move(curveEditor.SelectedIndex, curveEditor.XEnd - curveEditor.XStart, curveEditor.YEnd - curveEditor.YStart, true);
		}
	}
}
