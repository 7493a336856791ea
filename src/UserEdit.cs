/*
 * Hosts a form for hand-editing curves found in an image and keeps some project settings in sync
 * with it. The constructor copies four numbers from the ProjectInfo into text boxes, and each box
 * writes valid input back into that same object. setImage builds the CurveEditor; every mouse,
 * button and tool handler uses it, so setImage must first be given a non-null image. Mouse events
 * on the picture box are clamped and passed to the editor's current EditInstrument, which the tool
 * buttons swap out. When the editor reports a change, the picture box is pointed at ResultBmp
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace R
{
    public partial class UserEdit : Form
    {
        /// <summary>
        /// Set on mouse down and cleared on mouse up; move and up events only act while it is set.
        /// </summary>
        bool mouseGrabbing = false;
        /// <summary>
        /// Drag ends in picture-box pixels, stored after clamping by adjustCoords.
        /// </summary>
        int xStart = 0, yStart = 0, xEnd = 0, yEnd = 0;
        /// <summary>
        /// Stays null until setImage receives a non-null image.
        /// </summary>
        CurveEditor curveEditor = null;
        /// <summary>
        /// Shared with the text-field handlers, which change it in place, and with
        /// generateVisualization.
        /// </summary>
        ProjectInfo project = null;

        public UserEdit( ProjectInfo project )
        {
            InitializeComponent();
            this.project = project;
            // Setting each Text raises that box's TextChanged handler, which reads project and
            // recomputes the fringe step, so project has to be stored first.
            aField.Text = project.A.ToString();
            lscreenField.Text = project.LScreen.ToString();
            xmultiplierField.Text = project.XMultiplier.ToString();
            pixelSizeField.Text = project.MPP.ToString();
        }

        /// <summary>
        /// A null image leaves the form as it was. The starting tool is MeasurementTool, which
        /// matches measurementRadio being checked in the designer.
        /// </summary>
        public void setImage(FImage image )
        {
            if ( image != null )
            {
                curveEditor = new CurveEditor( image );
                pictureArea.Image = curveEditor.ResultBmp;
                curveEditor.EditInstrument = new MeasurementTool(curveEditor);
                refreshCurveCount(curveEditor.Count);
                deviationLabel.Text = curveEditor.max_deviation().ToString() + "px";
            }
        }

        /// <summary>
        /// The status strip has no items at first, so the first call adds one. A count of 1 gives
        /// "1 curve loaded" and 3 gives "3 curves loaded". The spinner's range becomes 1..count,
        /// and a count of zero hides it.
        /// </summary>
        private void refreshCurveCount( int count )
        {
            if ( status.Items.Count < 1 )
                status.Items.Add("first");
            status.Items[0].Text = count == 1 ? count.ToString() + " curve loaded" : count.ToString() + " curves loaded";
            if(count > 0)
            {
                curveIndexSpin.Minimum = 1;
                curveIndexSpin.Maximum = count;
                curveIndexSpin.Visible = true;
            }else
                curveIndexSpin.Visible = false;
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void UserEdit_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clamps a point to 1..Width-1 and 1..Height-1. With Width 671, x = -5 becomes 1, x = 0
        /// becomes 1 and x = 700 becomes 670.
        /// </summary>
        private void adjustCoords(ref int x, ref int y)
        {
            x = x > 0 ? x : 1;
            x = x < pictureArea.Width ? x : pictureArea.Width - 1;
            y = y > 0 ? y : 1;
            y = y < pictureArea.Height ? y : pictureArea.Height - 1;
        }

        /// <summary>
        /// Both ends start at the press point, so a click with no movement has zero length. The
        /// control size goes to the editor along with the point because the image is stretched to
        /// fill the box.
        /// </summary>
        private void pictureArea_MouseDown(object sender, MouseEventArgs e)
        {
            mouseGrabbing = true;
            xStart = e.X;
            yStart = e.Y;
            xEnd = xStart;
            yEnd = yStart;
            adjustCoords(ref xEnd, ref yEnd);
            adjustCoords(ref xStart, ref yStart);
            if (curveEditor.mouseDown(xStart, yStart, pictureArea.Width, pictureArea.Height))
                pictureArea.Image = curveEditor.ResultBmp;
        }

        /// <summary>
        /// The dx/dy/dr label is refreshed on every move during a drag.
        /// </summary>
        private void pictureArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseGrabbing)
            {
                xEnd = e.X;
                yEnd = e.Y;
                adjustCoords(ref xEnd, ref yEnd);
                if (curveEditor.mouseMove(xEnd, yEnd, pictureArea.Width, pictureArea.Height))
                    pictureArea.Image = curveEditor.ResultBmp;
                refresh_measuredDistance();
            }
        }

        /// <summary>
        /// The curve count is refreshed here because the active tool may have added or removed
        /// curves.
        /// </summary>
        private void pictureArea_MouseUp(object sender, MouseEventArgs e)
        {
            if (mouseGrabbing)
            {
                mouseGrabbing = false;
                xEnd = e.X;
                yEnd = e.Y;
                adjustCoords(ref xEnd, ref yEnd);
                if (curveEditor.mouseUp(xEnd, yEnd, pictureArea.Width, pictureArea.Height))
                    pictureArea.Image = curveEditor.ResultBmp;
                refreshCurveCount(curveEditor.Count);
                refresh_measuredDistance();
            }
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {
            curveEditor.Restore();
            pictureArea.Image = curveEditor.ResultBmp;
        }

        /// <summary>
        /// The spinner counts from 1 and the editor from 0, so a value of 3 marks curve index 2.
        /// </summary>
        private void curveIndexSpin_ValueChanged(object sender, EventArgs e)
        {
            if ((curveIndexSpin.Value > 0) && (curveIndexSpin.Value <= curveEditor.Count)
                && curveEditor.markOutCurve((int)curveIndexSpin.Value - 1,true))
                pictureArea.Image = curveEditor.ResultBmp;
        }

        private void toolsLayout_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Each tool button builds a new tool bound to the current editor and shows that tool's
        /// cursor.
        /// </summary>
        private void handRadio_Click(object sender, EventArgs e)
        {
            EditTool hand_tool = new HandTool(curveEditor);
            curveEditor.EditInstrument = hand_tool;
            pictureArea.Cursor = hand_tool.getCursor();
        }

        private void cropRadio_Click(object sender, EventArgs e)
        {
            EditTool crop_tool = new CropTool(curveEditor);
            curveEditor.EditInstrument = crop_tool;
            pictureArea.Cursor = crop_tool.getCursor();
        }

        private void delRadio_CheckedChanged(object sender, EventArgs e)
        {
            EditTool cut_tool = new CutTool(curveEditor);
            curveEditor.EditInstrument = cut_tool;
            pictureArea.Cursor = cut_tool.getCursor();
        }

        /// <summary>
        /// CheckedChanged fires both when this button gains the check and when it loses it. On
        /// gain, preAction may redraw the image. On loss, postAction runs on whatever instrument is
        /// current, and the count is refreshed.
        /// </summary>
        private void connectorToolRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                EditTool connector_tool = new ConnectorTool(curveEditor);
                curveEditor.EditInstrument = connector_tool;
                pictureArea.Cursor = connector_tool.getCursor();
                if(connector_tool.preAction())
                    pictureArea.Image = curveEditor.ResultBmp;
            }else
            {
                if (curveEditor.EditInstrument.postAction())
                    pictureArea.Image = curveEditor.ResultBmp;
                refreshCurveCount(curveEditor.Count);
            }
        }

        private void referenceFringeRadio_CheckedChanged(object sender, EventArgs e)
        {
            EditTool reference_tool = new ReferenceFringeTool(curveEditor);
            curveEditor.EditInstrument = reference_tool;
            pictureArea.Cursor = reference_tool.getCursor();
        }

        private void measurementRadio_CheckedChanged(object sender, EventArgs e)
        {
            EditTool measurement_tool = new MeasurementTool(curveEditor);
            curveEditor.EditInstrument = measurement_tool;
            pictureArea.Cursor = measurement_tool.getCursor();
        }

        /// <summary>
        /// The count is refreshed even when nothing was discarded.
        /// </summary>
        private void reinitButton_Click(object sender, EventArgs e)
        {
            if (curveEditor.DiscardAllChanges())
                pictureArea.Image = curveEditor.ResultBmp;
            refreshCurveCount(curveEditor.Count);
        }

        /// <summary>
        /// Gets the project with whatever values the four setup fields last stored.
        /// </summary>
        private void resultButton_Click(object sender, EventArgs e)
        {
            curveEditor.generateVisualization(project);
        }

        private void schemeLayout_Paint(object sender, PaintEventArgs e)
        {

        }

        private void aField_TextChanged(object sender, EventArgs e)
        {
            // All four setup fields share this rule. Only a positive number is stored. Text that
            // doesn't parse or a negative value puts the stored value back, which raises
            // TextChanged once more with valid text. Zero is kept in the field but not stored, as
            // it begins a value below one such as 0.5.
            try
            {
                double val = double.Parse(((TextBox)sender).Text);
                if (val > 0)
                    project.A = val;
                else if (val < 0)
                    ((TextBox)sender).Text = project.A.ToString();
            }
            catch(Exception)
            {
                ((TextBox)sender).Text = project.A.ToString();
            }
            refresh_fringestep();
        }

        /// <summary>
        /// Follows the rule described for the A field, storing into LScreen.
        /// </summary>
        private void lscreenField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double val = double.Parse(((TextBox)sender).Text);
                if (val > 0)
                    project.LScreen = val;
                else if (val < 0)
                    ((TextBox)sender).Text = project.LScreen.ToString();
            }
            catch (Exception)
            {
                ((TextBox)sender).Text = project.LScreen.ToString();
            }
            refresh_fringestep();
        }

        /// <summary>
        /// Follows the same rule, storing into XMultiplier.
        /// </summary>
        private void xmultiplierField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double val = double.Parse(((TextBox)sender).Text);
                if (val > 0)
                    project.XMultiplier = val;
                else if (val < 0)
                    ((TextBox)sender).Text = project.XMultiplier.ToString();
            }
            catch (Exception)
            {
                ((TextBox)sender).Text = project.XMultiplier.ToString();
            }
            refresh_fringestep();
        }

        /// <summary>
        /// Follows the same rule, storing into MPP.
        /// </summary>
        private void pixelSizeField_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double val = double.Parse(((TextBox)sender).Text);
                if (val > 0)
                    project.MPP = val;
                else if (val < 0)
                    ((TextBox)sender).Text = project.MPP.ToString();
            }
            catch (Exception)
            {
                ((TextBox)sender).Text = project.MPP.ToString();
            }
            refresh_fringestep();
        }

        /// <summary>
        /// Builds a new VisualEngine from the current project each time, so the label shows the
        /// latest stored values.
        /// </summary>
        private void refresh_fringestep()
        {
            VisualEngine engine = new VisualEngine(project);
            fringeStepLabel.Text = engine.fringeStep()+"px";
        }
        /// <summary>
        /// Reads the drag ends from the editor, not the form's fields. dr is cut down to a whole
        /// number: dx 3 and dy 4 give 5, while dx 1 and dy 1 give 1.
        /// </summary>
        private void refresh_measuredDistance()
        {
            int dx = Math.Abs(curveEditor.XEnd - curveEditor.XStart), dy = Math.Abs(curveEditor.YEnd - curveEditor.YStart);
            measuredDistanceLabel.Text = "dx: " + dx + ", dy: " + dy + ", dr: " + (int)Math.Sqrt((double)(dx * dx + dy * dy));
        }
    }
}
