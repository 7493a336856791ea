using System.Windows.Forms;

namespace R
{
	/// <summary>
	/// Deletes the curve clicked on.
	/// </summary>
	public class CutTool : EditTool
	{
		public CutTool(CurveEditor editor) : base(editor)
		{
		}

		public override Cursor getCursor()
		{
			return Cursors.No;
		}

		public override bool mouseDown()
		{
			return selectCurveAtStart();
		}

		public override bool mouseUp()
		{
			// CutCurve refuses when nothing is selected.
			return curveEditor.CutCurve();
		}
	}
}
