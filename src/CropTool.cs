using System.Windows.Forms;

namespace R
{
	/// <summary>
	/// It's a class used to process "crop" modification of image 
	/// </summary>
	public class CropTool: EditTool
	{
		public CropTool(CurveEditor editor):
				base(editor){}
		// called when mouse is down
		public override bool mouseDown(){
			return false;
		}
		// called when mouse moves 
		public override bool mouseMove(){
			curveEditor.DrawRectangle();
			return true;
		}
		// called when mouse button is up
		public override bool mouseUp()
		{
			// Only a drag that runs right and down with non-zero size crops; anything else leaves
			// the image unchanged.
			if(curveEditor.XStart>=curveEditor.XEnd||curveEditor.YStart>=curveEditor.YEnd) return false;
			curveEditor.crop();
			return true;
		}	
		public override Cursor getCursor()
		{
			return Cursors.Cross;
		}
	}
}
