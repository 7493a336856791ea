/*
 * Provides a base editing tool for a CurveEditor, and a measurement tool built on it. In the base
 * tool, every hook returns false and the cursor is the default one. Tools read the drag start and
 * end points from the editor rather than from mouse events. The measurement tool records the
 * editor's selection on mouse-down and previews a connector on each move. On mouse-up it redraws
 * the recorded curve in green, but only if one was selected when the drag began.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace R
{
    public class EditTool
    {
        public CurveEditor curveEditor = null;

        public EditTool(CurveEditor curveEditor)
        {
            this.curveEditor = curveEditor;
        }

        public virtual Cursor getCursor()
        {
            return Cursors.Default;
        }

        public virtual bool preAction()
        {
            return false;
        }

        public virtual bool postAction()
        {
            return false;
        }

        public virtual bool mouseDown() {
            return false;
        }

        public virtual bool mouseMove() {
            return false;
        }

        public virtual bool mouseUp()
        {
            return false;
        }

        /// <summary>
        /// Selects and marks out the curve at the mouse-down point; a click away from any curve
        /// clears the selection.
        /// </summary>
        protected bool selectCurveAtStart()
        {
            Point p = curveEditor.getClosest(curveEditor.XStart, curveEditor.YStart);
            curveEditor.SelectedIndex = -1;
            curveEditor.CurveSelected = false;
            // getClosest reports no curve with an X of -1, and the short-circuit then skips the
            // index lookup. The selection is cleared above in either case.
            return p.X != -1 && curveEditor.markOutCurve(curveEditor.getCurveIndex(p.X, p.Y), true);
        }
    }

    public class MeasurementTool : EditTool
    {
        Boolean isSelected = false;
        int selectedIndex = -1;

        public MeasurementTool(CurveEditor curveEditor)
            : base(curveEditor)
        {

        }

        public override Cursor getCursor()
        {
            return Cursors.Default;
        }
        
        public override bool mouseDown()
        {
            // mouseUp uses these copies rather than the editor's live selection, so it acts on
            // whatever was selected at press time.
            isSelected = curveEditor.CurveSelected;
            selectedIndex = curveEditor.SelectedIndex;

            return false;
        }

        public override bool mouseMove()
        {
            return curveEditor.PreDrawConnector(curveEditor.XStart, curveEditor.YStart, curveEditor.XEnd, curveEditor.YEnd);
        }
        

        public override bool mouseUp()
        {
            if (isSelected)
                return curveEditor.DrawCurve(selectedIndex, true, true, Color.FromArgb(0, 255, 0), true);
            else
                return false;
        }
    }
}
