/*
 * A mouse tool that joins two points the editor snaps to with getClosest. mouseDown snaps the
 * start, mouseMove previews a line to the cursor, and mouseUp snaps the end and draws. A negative
 * X from getClosest means no point was found.
 */
using System.Windows.Forms;
using Point=System.Drawing.Point;

namespace R
{
	public class ConnectorTool:EditTool
	{
		private bool started=false;
		private Point startPoint=new Point(-1,-1);
		private Point endPoint=new Point(-1,-1);

		public ConnectorTool(CurveEditor editor):
				base(editor)
		{	
		}

		public override Cursor getCursor()
		{
			return Cursors.Cross;
		}

		public override bool preAction()
		{
			return curveEditor.showRealImage();
		}

		public override bool postAction()
		{
			curveEditor.graycache2Original();
			return curveEditor.DiscardAllChanges();
		}

		public override bool mouseDown()
		{
			started=false;
			startPoint=curveEditor.getClosest(curveEditor.XStart, curveEditor.YStart);
			if (startPoint.X<0)
				started=false; 
			else
				started=true;
			return true;
		}
		public override bool mouseMove()
		{
			// With no snapped start point the move is ignored and false is returned.
			if(!started) return false;
			return curveEditor.PreDrawConnector(startPoint.X, startPoint.Y, curveEditor.XEnd, curveEditor.YEnd);
		}
		public override bool mouseUp()
		{
			if(!started) return false;
			started=false;
			endPoint=curveEditor.getClosest(curveEditor.XEnd, curveEditor.YEnd);
			// If the release point does not snap to anything, the image is restored from the gray
			// cache and no connector is drawn.
			if(endPoint.X<0) {
				curveEditor.graycache2userImage();
				return true;
			}
			return curveEditor.DrawConnector(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y);
		}
	}
}
