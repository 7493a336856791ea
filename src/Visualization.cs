/*
 * Shows an image built by the engine in three tabs: a 2D view with a live readout under the mouse,
 * a vertical cut and a horizontal cut. Nothing works until init is called with a non-null engine.
 * It builds the image and the scaled thumbnail first, then sets the ranges of the cut sliders and
 * spin boxes. A slider or spin box change stores the cut coordinate and runs a refresh. The
 * refresh syncs the paired control, updates the angle label, draws a red marker on a fresh
 * thumbnail copy and re-plots the cut. The save links gather the same values and write them as
 * tab-separated lines.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace R
{
	/// <summary>
	/// Summary description for Visualization.
	/// </summary>
	public class Visualization : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TableLayoutPanel wholeLayout;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TableLayoutPanel twodimviewLayout;
		private System.Windows.Forms.PictureBox picArea;
		private System.Windows.Forms.TableLayoutPanel params2dviewLayout;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label optlengthdiffLabel;
		private System.Windows.Forms.Label picWidthLabel;
		private System.Windows.Forms.Label picHeightLabel;
		private System.Windows.Forms.Label debugCoords;
		private System.Windows.Forms.TableLayoutPanel vercutLayout;
		private System.Windows.Forms.TableLayoutPanel vercutviewPanelLayout;
		private System.Windows.Forms.PictureBox verThumbArea;
		private System.Windows.Forms.TrackBar verBar;
		private System.Windows.Forms.NumericUpDown verSpin;
		private System.Windows.Forms.TableLayoutPanel horcutviewLayout;
		private System.Windows.Forms.TableLayoutPanel horcutPanelLayout;
		private System.Windows.Forms.TableLayoutPanel horcutThumbLayout;
		private System.Windows.Forms.PictureBox horThumbArea;
		private System.Windows.Forms.TrackBar horBar;
		private System.Windows.Forms.NumericUpDown horSpin;
		private System.Windows.Forms.PictureBox verPlotArea;
		private System.Windows.Forms.PictureBox horPlotArea;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label horAngleLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label verAngleLabel;
		private System.Windows.Forms.LinkLabel vercut_savelabel;
		private System.Windows.Forms.LinkLabel horcut_savelabel;

		// Refs
		private VisualEngine engine = null;

		// System vars
		Bitmap thumbnail = null;
		/// <summary>
		/// Unmarked thumbnail copy shown in both thumb boxes until a cut is drawn; the draw methods
		/// dispose every other image they replace, but never this one.
		/// </summary>
		Bitmap userThumb = null;
		/// <summary>
		/// Cut positions in image pixels: a column for the vertical cut, a row for the horizontal
		/// one.
		/// </summary>
		int verCutCoordPx = 0;
		int horCutCoordPx = 0;
		bool isInited = false;

		public bool IsInited
		{
			get
			{
				return isInited;
			}
		}

		private void tabPage1_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Visualization()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Init methods
		 
		/// <summary>
		/// A null engine leaves the form untouched and uninitialized. init_2dview must run first,
		/// because the two view initializers read picArea.Image sizes and userThumb. Both spin
		/// boxes and sliders already hold 0, so assigning 0 raises no ValueChanged, and the cut
		/// plots stay empty until a cut is moved.
		/// </summary>
		public void init(VisualEngine engine)
		{
			if (engine != null)
			{
				isInited = true;
				this.engine = engine;
		
				init_2dview();
				init_verView();
				init_horView();
			}
		}

		/// <summary>
		/// The upper limit is Height − 1, so every selectable row is a valid pixel row of the
		/// image.
		/// </summary>
		private void init_horView()
		{
			horThumbArea.Image = userThumb;
			horSpin.Minimum = 0;
			horSpin.Maximum = picArea.Image.Height-1;
			horSpin.Value = 0;
			horBar.Minimum = 0;
			horBar.Maximum = picArea.Image.Height-1;
			horBar.Value = 0;
		}
		private void init_verView()
		{
			verThumbArea.Image = userThumb;
			verSpin.Minimum = 0;
			verSpin.Maximum = picArea.Image.Width-1;
			verSpin.Value = 0;
			verBar.Minimum = 0;
			verBar.Maximum = picArea.Image.Width-1;
			verBar.Value = 0;
		}
		private void init_2dview()
		{
			picArea.Image = engine.buildImage().Img;
			picWidthLabel.Text = engine.widthMKM().ToString();
			picHeightLabel.Text = engine.heightMKM().ToString();
			optlengthdiffLabel.Text = "";

			generate_thumbnail();
		}
		/// <summary>
		/// Scales the image so its longer side fits the larger side of verThumbArea; horThumbArea
		/// reuses the same bitmap. Example: a 700×400 image and a 194×194 box give a factor of
		/// 700/194 ≈ 3.608, so the thumbnail is 194×110. thumbnail stays unmarked as the base for
		/// every cut drawing.
		/// </summary>
		private void generate_thumbnail()
		{
			int picMax = Math.Max(picArea.Image.Width, picArea.Image.Height);
			int thumbMax = Math.Max(verThumbArea.Width, verThumbArea.Height);
			double dfactor = (double)picMax / thumbMax;
			int th_h = (int)(picArea.Image.Height / dfactor);
			int th_w = (int)(picArea.Image.Width / dfactor);
			thumbnail = new Bitmap(th_w, th_h);
			Graphics gr = Graphics.FromImage(thumbnail);
			gr.SmoothingMode = SmoothingMode.AntiAlias;
			gr.InterpolationMode = InterpolationMode.High;
			gr.DrawImage(picArea.Image, 0, 0, th_w, th_h);
			gr.Dispose();
			userThumb = new Bitmap(thumbnail);
		}

		#endregion

		#region Vertical cut visualization

		private void draw_verCut()
		{

			// Maps the image column onto the thumbnail, e.g. column 350 of a 700-pixel-wide image
			// on a 194-pixel thumbnail lands at 194·350/700 = 97. Drawing on a new copy keeps old
			// markers from piling up on the base thumbnail.
			int px_cut_value = (int)(((double)thumbnail.Width) * ((double)verCutCoordPx) / picArea.Image.Width);
			Bitmap thumbmap = new Bitmap(thumbnail);
			Graphics canvas = Graphics.FromImage(thumbmap);
			canvas.SmoothingMode = SmoothingMode.AntiAlias;
			canvas.InterpolationMode = InterpolationMode.High;
			using (Pen pen = new Pen(Color.FromArgb(255, 0, 0)))
				canvas.DrawLine(pen, px_cut_value, 0, px_cut_value, thumbmap.Height-1);
			canvas.Dispose();
			// The unmarked copy stays, since the other thumb box may still show it.
			if (verThumbArea.Image != userThumb) verThumbArea.Image.Dispose();
			verThumbArea.Image = thumbmap;
		}

		private void draw_horCut()
		{

			int px_cut_value = (int)(((double)thumbnail.Height) * ((double)horCutCoordPx) / picArea.Image.Height);
			Bitmap thumbmap = new Bitmap(thumbnail);
			Graphics canvas = Graphics.FromImage(thumbmap);
			canvas.SmoothingMode = SmoothingMode.AntiAlias;
			canvas.InterpolationMode = InterpolationMode.High;
			// The cut row counts from the top, as the rows of the map and of the plotted cut do.
			using (Pen pen = new Pen(Color.FromArgb(255, 0, 0)))
				canvas.DrawLine(pen, 0, px_cut_value, thumbmap.Width-1, px_cut_value);
			canvas.Dispose();
			if (horThumbArea.Image != userThumb) horThumbArea.Image.Dispose();
			horThumbArea.Image = thumbmap;
		}

		/// <summary>
		/// Samples the column at verCutCoordPx from row YTop up to YBot − 1, shifting keys so the
		/// first sample is 0. The arrays must hold at least YBot − YTop entries. Callers size them
		/// with engine.Height, and any slots past YBot − YTop keep their zero default.
		/// </summary>
		private void get_vercut_values(ref double[] keys, ref double[] values)
		{
			int valcounter = 0;
			for (int i = engine.YTop; i < engine.YBot; ++i)
			{
				valcounter = i - engine.YTop;
				keys[valcounter] = valcounter;
				values[valcounter] = engine.optlengthdiffNM(verCutCoordPx, i);
			}
		}

		/// <summary>
		/// One sample per column along row horCutCoordPx; the length comes from keys, so values
		/// must be at least as long.
		/// </summary>
		private void get_horcut_values(ref double[] keys, ref double[] values)
		{
			int arr_length = keys.GetLength(0);
			for (int i = 0; i < arr_length; ++i)
			{
				keys[i] = i;
				values[i] = engine.optlengthdiffNM(i, horCutCoordPx);
			}
		}

		private void get_verCut()
		{
			int arr_length = engine.Height;
			double[] xpoints = new double[arr_length];
			double[] ypoints = new double[arr_length];
			get_vercut_values(ref xpoints, ref ypoints);
			verPlotArea.Image = PicPlotter.Plotter.opt_len_plot(xpoints, ypoints, arr_length, arr_length);
		}

		private void get_horCut()
		{
			int arr_length = picArea.Image.Width;
			double[] xpoints = new double[arr_length];
			double[] ypoints = new double[arr_length];
			get_horcut_values(ref xpoints, ref ypoints);
			horPlotArea.Image = PicPlotter.Plotter.opt_len_plot(xpoints, ypoints, picArea.Image.Width, picArea.Image.Width);
		}

		/// <summary>
		/// Setting the paired control raises its ValueChanged handler, which re-enters with the
		/// same coordinate. The nesting stops there because assigning an unchanged value raises no
		/// event. The thumbnail marker and plot are then rebuilt from the stored coordinate.
		/// </summary>
		private void ver_data_changed()
		{
			verSpin.Value = verCutCoordPx;
			verBar.Value = verCutCoordPx;
			double rads = engine.ver_angle(verCutCoordPx);
			verAngleLabel.Text = rad2grad_mins_secs(rads);
			draw_verCut();
			get_verCut();
		}

		private void hor_data_changed()
		{
			horSpin.Value = horCutCoordPx;
			horBar.Value = horCutCoordPx;
			double rads = engine.hor_angle(horCutCoordPx);
			horAngleLabel.Text = rad2grad_mins_secs(rads);
			draw_horCut();
			get_horCut();
		}

		/// <summary>
		/// Each part is truncated on its own from the total. Minutes are total minutes mod 60 and
		/// seconds total seconds mod 60. Example: 0.01 rad gives 0.573° → 0, 34.38' → 34 and
		/// 2062.6'' → 2062 % 60 = 22, so "0° 34' 22''". A negative angle yields negative parts,
		/// since the int cast and % both keep the sign.
		/// </summary>
		private string rad2grad_mins_secs(double rads)
		{
			int grad = (int)(rads / Math.PI * 180.0);
			int mins = (int)(rads / Math.PI * 10800.0) % 60;
			int secs = (int)(rads / Math.PI * 648000.0) % 60;
			return grad.ToString() + "° " + mins.ToString() + "' " + secs.ToString() + "''";
		}

		/// <summary>
		/// Writes the header text, then one "key&lt;TAB&gt;value" line per array entry. Cancelling
		/// the dialog writes nothing. DefaultExt adds .xls only when the typed name has no
		/// extension.
		/// </summary>
		private void save_cut_tofile(double[] keys, double[] values, string text)
		{
			SaveFileDialog sfDialog = new SaveFileDialog();
			sfDialog.RestoreDirectory = true;
			sfDialog.InitialDirectory = @".\";
			sfDialog.DefaultExt = "xls";
			if (sfDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Milanix.WOFile file = new Milanix.WOFile(sfDialog.FileName.ToCharArray(), Encoding.Default);
					file.puts(text + "\n");
					int arr_length = keys.GetLength(0);
					for (int i = 0; i < arr_length; i++) file.puts(keys[i] + "\t" + values[i] + "\n");
					file.close();
				}
				catch (Exception e)
				{
					// A file that can't be created or written is reported to the user.
					MessageBox.Show("Can't save the cut to " + sfDialog.FileName + "\n\n" + e.Message);
				}
			}
		}

		#endregion
		
		#region 2d view methods

		/// <summary>
		/// picArea stretches the image, so a mouse position is clamped into the control and scaled
		/// to an image column. Example: a 560-pixel-wide control showing a 700-pixel image maps x =
		/// 280 to 350. The clamp to Width − 1 keeps the result below the image width (559 → 698).
		/// </summary>
		int translateX(int x)
		{
			x = (x < 0) ? 0 : x;
			x = (x > (picArea.Width-1)) ? (picArea.Width-1) : x;
			return (int)(((double)x) * ((double)picArea.Image.Width) / picArea.Width);
		}

		int translateY(int y)
		{
			y = (y < 0) ? 0 : y;
			y = (y > (picArea.Height-1)) ? (picArea.Height-1) : y;
			return (int)(((double)y) * ((double)picArea.Image.Height) / picArea.Height);
		}

		#endregion

		#region event handlers

		/// <summary>
		/// Relies on init having set engine and picArea.Image; the shown values follow the pixel
		/// under the cursor.
		/// </summary>
		private void picArea_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int x = translateX(e.X);
			int y = translateY(e.Y);

			// Pixel indices are scaled by 100000, the geometry's MPP and the per-axis multiplier.
			debugCoords.Text = "x: " + (x * 100000 * engine.Geometry.MPP * engine.Geometry.XMultiplier).ToString() + "\ny: " + (y * 100000 * engine.Geometry.MPP * engine.Geometry.YMultiplier).ToString();

			optlengthdiffLabel.Text = engine.optlengthdiffNM(x, y).ToString();
		}

		private void horcutPanelLayout_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The slider and spin box both feed the same stored coordinate, so either control can move
		/// the cut.
		/// </summary>
		private void verBar_ValueChanged(object sender, System.EventArgs e)
		{
			verCutCoordPx = ((TrackBar)sender).Value;
			ver_data_changed();
		}

		private void verSpin_ValueChanged(object sender, System.EventArgs e)
		{
			verCutCoordPx = (int)((NumericUpDown)sender).Value;
			ver_data_changed();
		}

		private void horBar_ValueChanged(object sender, System.EventArgs e)
		{
			horCutCoordPx = ((TrackBar)sender).Value;
			hor_data_changed();
		}

		private void horSpin_ValueChanged(object sender, System.EventArgs e)
		{
			horCutCoordPx = (int)((NumericUpDown)sender).Value;
			hor_data_changed();
		}

		/// <summary>
		/// Recomputes the samples with the same array size as get_verCut, so the file matches the
		/// plotted cut. The header records the pixel column, the geometry text and the formatted
		/// angle.
		/// </summary>
		private void vercut_savelabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int arr_length = engine.Height;
			double[] xpoints = new double[arr_length];
			double[] ypoints = new double[arr_length];
			get_vercut_values(ref xpoints, ref ypoints);
			string save_text = "Vertical cut x-coordinate: " + verCutCoordPx + "px\n" + engine.Geometry.ToString() + "\nAverage angle: " + rad2grad_mins_secs(engine.ver_angle(verCutCoordPx));
			save_cut_tofile(xpoints, ypoints, save_text);
		}

		/// <summary>
		/// Same as the vertical save, but the samples run along the current row across the full
		/// image width.
		/// </summary>
		private void horcut_savelabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int arr_length = picArea.Image.Width;
			double[] xpoints = new double[arr_length];
			double[] ypoints = new double[arr_length];
			get_horcut_values(ref xpoints, ref ypoints);
			string save_text = "Horizontal cut y-coordinate: " + horCutCoordPx + "px\n" + engine.Geometry.ToString() + "\nAverage angle: " + rad2grad_mins_secs(engine.hor_angle(horCutCoordPx));
			save_cut_tofile(xpoints, ypoints, save_text);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Visualization));
            this.wholeLayout = new TableLayoutPanel();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.twodimviewLayout = new TableLayoutPanel();
            this.picArea = new PictureBox();
            this.params2dviewLayout = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.optlengthdiffLabel = new Label();
            this.picWidthLabel = new Label();
            this.picHeightLabel = new Label();
            this.debugCoords = new Label();
            this.tabPage2 = new TabPage();
            this.vercutLayout = new TableLayoutPanel();
            this.vercutviewPanelLayout = new TableLayoutPanel();
            this.verThumbArea = new PictureBox();
            this.verBar = new TrackBar();
            this.verSpin = new NumericUpDown();
            this.label5 = new Label();
            this.verAngleLabel = new Label();
            this.verPlotArea = new PictureBox();
            this.tabPage3 = new TabPage();
            this.horcutviewLayout = new TableLayoutPanel();
            this.horcutPanelLayout = new TableLayoutPanel();
            this.horcutThumbLayout = new TableLayoutPanel();
            this.horThumbArea = new PictureBox();
            this.horBar = new TrackBar();
            this.horSpin = new NumericUpDown();
            this.label4 = new Label();
            this.horAngleLabel = new Label();
            this.horPlotArea = new PictureBox();
            this.vercut_savelabel = new LinkLabel();
            this.horcut_savelabel = new LinkLabel();
            this.wholeLayout.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.twodimviewLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picArea)).BeginInit();
            this.params2dviewLayout.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.vercutLayout.SuspendLayout();
            this.vercutviewPanelLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verThumbArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.verPlotArea)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.horcutviewLayout.SuspendLayout();
            this.horcutPanelLayout.SuspendLayout();
            this.horcutThumbLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horThumbArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horPlotArea)).BeginInit();
            this.SuspendLayout();
            // 
            // wholeLayout
            // 
            this.wholeLayout.ColumnCount = 1;
            this.wholeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.wholeLayout.Controls.Add(this.tabControl1, 0, 0);
            this.wholeLayout.Dock = DockStyle.Fill;
            this.wholeLayout.Location = new System.Drawing.Point(0, 0);
            this.wholeLayout.Name = "wholeLayout";
            this.wholeLayout.RowCount = 1;
            this.wholeLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.wholeLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.wholeLayout.Size = new System.Drawing.Size(756, 541);
            this.wholeLayout.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(750, 535);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.twodimviewLayout);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(742, 509);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "2D view";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // twodimviewLayout
            // 
            this.twodimviewLayout.ColumnCount = 2;
            this.twodimviewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.twodimviewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.twodimviewLayout.Controls.Add(this.picArea, 0, 0);
            this.twodimviewLayout.Controls.Add(this.params2dviewLayout, 1, 0);
            this.twodimviewLayout.Dock = DockStyle.Fill;
            this.twodimviewLayout.Location = new System.Drawing.Point(3, 3);
            this.twodimviewLayout.Name = "twodimviewLayout";
            this.twodimviewLayout.RowCount = 1;
            this.twodimviewLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.twodimviewLayout.Size = new System.Drawing.Size(736, 503);
            this.twodimviewLayout.TabIndex = 0;
            // 
            // picArea
            // 
            this.picArea.BorderStyle = BorderStyle.FixedSingle;
            this.picArea.Cursor = Cursors.Cross;
            this.picArea.Dock = DockStyle.Fill;
            this.picArea.Location = new System.Drawing.Point(3, 3);
            this.picArea.Name = "picArea";
            this.picArea.Size = new System.Drawing.Size(560, 497);
            this.picArea.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picArea.TabIndex = 1;
            this.picArea.TabStop = false;
            this.picArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picArea_MouseMove);
            // 
            // params2dviewLayout
            // 
            this.params2dviewLayout.ColumnCount = 1;
            this.params2dviewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.params2dviewLayout.Controls.Add(this.label1, 0, 0);
            this.params2dviewLayout.Controls.Add(this.label2, 0, 2);
            this.params2dviewLayout.Controls.Add(this.label3, 0, 4);
            this.params2dviewLayout.Controls.Add(this.optlengthdiffLabel, 0, 5);
            this.params2dviewLayout.Controls.Add(this.picWidthLabel, 0, 1);
            this.params2dviewLayout.Controls.Add(this.picHeightLabel, 0, 3);
            this.params2dviewLayout.Controls.Add(this.debugCoords, 0, 6);
            this.params2dviewLayout.Dock = DockStyle.Fill;
            this.params2dviewLayout.Location = new System.Drawing.Point(569, 3);
            this.params2dviewLayout.Name = "params2dviewLayout";
            this.params2dviewLayout.RowCount = 7;
            this.params2dviewLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.params2dviewLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.params2dviewLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.params2dviewLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.params2dviewLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.params2dviewLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.params2dviewLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.params2dviewLayout.Size = new System.Drawing.Size(164, 497);
            this.params2dviewLayout.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Width (μm)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "Height (μm)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(3, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "Opt. length diff (nm)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optlengthdiffLabel
            // 
            this.optlengthdiffLabel.AutoSize = true;
            this.optlengthdiffLabel.Dock = DockStyle.Fill;
            this.optlengthdiffLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.optlengthdiffLabel.Location = new System.Drawing.Point(3, 150);
            this.optlengthdiffLabel.Name = "optlengthdiffLabel";
            this.optlengthdiffLabel.Size = new System.Drawing.Size(158, 50);
            this.optlengthdiffLabel.TabIndex = 3;
            this.optlengthdiffLabel.Text = "10";
            this.optlengthdiffLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picWidthLabel
            // 
            this.picWidthLabel.AutoSize = true;
            this.picWidthLabel.Dock = DockStyle.Fill;
            this.picWidthLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.picWidthLabel.Location = new System.Drawing.Point(3, 30);
            this.picWidthLabel.Name = "picWidthLabel";
            this.picWidthLabel.Size = new System.Drawing.Size(158, 30);
            this.picWidthLabel.TabIndex = 4;
            this.picWidthLabel.Text = "700";
            this.picWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picHeightLabel
            // 
            this.picHeightLabel.AutoSize = true;
            this.picHeightLabel.Dock = DockStyle.Fill;
            this.picHeightLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.picHeightLabel.Location = new System.Drawing.Point(3, 90);
            this.picHeightLabel.Name = "picHeightLabel";
            this.picHeightLabel.Size = new System.Drawing.Size(158, 30);
            this.picHeightLabel.TabIndex = 5;
            this.picHeightLabel.Text = "400";
            this.picHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // debugCoords
            // 
            this.debugCoords.AutoSize = true;
            this.debugCoords.Dock = DockStyle.Fill;
            this.debugCoords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.debugCoords.Location = new System.Drawing.Point(3, 200);
            this.debugCoords.Name = "debugCoords";
            this.debugCoords.Size = new System.Drawing.Size(158, 297);
            this.debugCoords.TabIndex = 6;
            this.debugCoords.Text = "coordinates";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.vercutLayout);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(742, 509);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Vertical cut";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // vercutLayout
            // 
            this.vercutLayout.ColumnCount = 2;
            this.vercutLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.vercutLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.vercutLayout.Controls.Add(this.vercutviewPanelLayout, 1, 0);
            this.vercutLayout.Controls.Add(this.verPlotArea, 0, 0);
            this.vercutLayout.Dock = DockStyle.Fill;
            this.vercutLayout.Location = new System.Drawing.Point(3, 3);
            this.vercutLayout.Name = "vercutLayout";
            this.vercutLayout.RowCount = 1;
            this.vercutLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.vercutLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 503F));
            this.vercutLayout.Size = new System.Drawing.Size(736, 503);
            this.vercutLayout.TabIndex = 0;
            // 
            // vercutviewPanelLayout
            // 
            this.vercutviewPanelLayout.ColumnCount = 1;
            this.vercutviewPanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.vercutviewPanelLayout.Controls.Add(this.verThumbArea, 0, 1);
            this.vercutviewPanelLayout.Controls.Add(this.verBar, 0, 2);
            this.vercutviewPanelLayout.Controls.Add(this.verSpin, 0, 3);
            this.vercutviewPanelLayout.Controls.Add(this.label5, 0, 4);
            this.vercutviewPanelLayout.Controls.Add(this.verAngleLabel, 0, 5);
            this.vercutviewPanelLayout.Controls.Add(this.vercut_savelabel, 0, 0);
            this.vercutviewPanelLayout.Dock = DockStyle.Fill;
            this.vercutviewPanelLayout.Location = new System.Drawing.Point(539, 3);
            this.vercutviewPanelLayout.Name = "vercutviewPanelLayout";
            this.vercutviewPanelLayout.RowCount = 6;
            this.vercutviewPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.vercutviewPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.vercutviewPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.vercutviewPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.vercutviewPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.vercutviewPanelLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.vercutviewPanelLayout.Size = new System.Drawing.Size(194, 497);
            this.vercutviewPanelLayout.TabIndex = 0;
            // 
            // verThumbArea
            // 
            this.verThumbArea.BorderStyle = BorderStyle.FixedSingle;
            this.verThumbArea.Dock = DockStyle.Fill;
            this.verThumbArea.Location = new System.Drawing.Point(3, 33);
            this.verThumbArea.Name = "verThumbArea";
            this.verThumbArea.Size = new System.Drawing.Size(194, 194);
            this.verThumbArea.SizeMode = PictureBoxSizeMode.Zoom;
            this.verThumbArea.TabIndex = 0;
            this.verThumbArea.TabStop = false;
            // 
            // verBar
            // 
            this.verBar.Dock = DockStyle.Fill;
            this.verBar.Location = new System.Drawing.Point(3, 233);
            this.verBar.Name = "verBar";
            this.verBar.Size = new System.Drawing.Size(194, 34);
            this.verBar.TabIndex = 1;
            this.verBar.TickStyle = TickStyle.TopLeft;
            this.verBar.ValueChanged += new System.EventHandler(this.verBar_ValueChanged);
            // 
            // verSpin
            // 
            this.verSpin.Dock = DockStyle.Fill;
            this.verSpin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.verSpin.Location = new System.Drawing.Point(3, 273);
            this.verSpin.Name = "verSpin";
            this.verSpin.Size = new System.Drawing.Size(194, 26);
            this.verSpin.TabIndex = 2;
            this.verSpin.ValueChanged += new System.EventHandler(this.verSpin_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(3, 300);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(194, 30);
            this.label5.TabIndex = 3;
            this.label5.Text = "Average angle";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // verAngleLabel
            // 
            this.verAngleLabel.AutoSize = true;
            this.verAngleLabel.Dock = DockStyle.Fill;
            this.verAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.verAngleLabel.Location = new System.Drawing.Point(3, 330);
            this.verAngleLabel.Name = "verAngleLabel";
            this.verAngleLabel.Size = new System.Drawing.Size(194, 167);
            this.verAngleLabel.TabIndex = 4;
            this.verAngleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // verPlotArea
            // 
            this.verPlotArea.BorderStyle = BorderStyle.FixedSingle;
            this.verPlotArea.Dock = DockStyle.Fill;
            this.verPlotArea.Location = new System.Drawing.Point(3, 3);
            this.verPlotArea.Name = "verPlotArea";
            this.verPlotArea.Size = new System.Drawing.Size(530, 497);
            this.verPlotArea.SizeMode = PictureBoxSizeMode.Zoom;
            this.verPlotArea.TabIndex = 1;
            this.verPlotArea.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.horcutviewLayout);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(742, 509);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Horizontal cut";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // horcutviewLayout
            // 
            this.horcutviewLayout.ColumnCount = 2;
            this.horcutviewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.horcutviewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.horcutviewLayout.Controls.Add(this.horcutPanelLayout, 1, 0);
            this.horcutviewLayout.Controls.Add(this.horPlotArea, 0, 0);
            this.horcutviewLayout.Dock = DockStyle.Fill;
            this.horcutviewLayout.Location = new System.Drawing.Point(3, 3);
            this.horcutviewLayout.Name = "horcutviewLayout";
            this.horcutviewLayout.RowCount = 1;
            this.horcutviewLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.horcutviewLayout.Size = new System.Drawing.Size(736, 503);
            this.horcutviewLayout.TabIndex = 0;
            // 
            // horcutPanelLayout
            // 
            this.horcutPanelLayout.ColumnCount = 1;
            this.horcutPanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.horcutPanelLayout.Controls.Add(this.horcutThumbLayout, 0, 1);
            this.horcutPanelLayout.Controls.Add(this.horSpin, 0, 2);
            this.horcutPanelLayout.Controls.Add(this.label4, 0, 3);
            this.horcutPanelLayout.Controls.Add(this.horAngleLabel, 0, 4);
            this.horcutPanelLayout.Controls.Add(this.horcut_savelabel, 0, 0);
            this.horcutPanelLayout.Dock = DockStyle.Fill;
            this.horcutPanelLayout.Location = new System.Drawing.Point(489, 3);
            this.horcutPanelLayout.Name = "horcutPanelLayout";
            this.horcutPanelLayout.RowCount = 5;
            this.horcutPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.horcutPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.horcutPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.horcutPanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.horcutPanelLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.horcutPanelLayout.Size = new System.Drawing.Size(244, 497);
            this.horcutPanelLayout.TabIndex = 0;
            this.horcutPanelLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.horcutPanelLayout_Paint);
            // 
            // horcutThumbLayout
            // 
            this.horcutThumbLayout.ColumnCount = 2;
            this.horcutThumbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.horcutThumbLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.horcutThumbLayout.Controls.Add(this.horThumbArea, 1, 0);
            this.horcutThumbLayout.Controls.Add(this.horBar, 0, 0);
            this.horcutThumbLayout.Dock = DockStyle.Fill;
            this.horcutThumbLayout.Location = new System.Drawing.Point(3, 33);
            this.horcutThumbLayout.Name = "horcutThumbLayout";
            this.horcutThumbLayout.RowCount = 1;
            this.horcutThumbLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 204F));
            this.horcutThumbLayout.Size = new System.Drawing.Size(238, 194);
            this.horcutThumbLayout.TabIndex = 0;
            // 
            // horThumbArea
            // 
            this.horThumbArea.BorderStyle = BorderStyle.FixedSingle;
            this.horThumbArea.Dock = DockStyle.Fill;
            this.horThumbArea.Location = new System.Drawing.Point(41, 3);
            this.horThumbArea.Name = "horThumbArea";
            this.horThumbArea.Size = new System.Drawing.Size(194, 198);
            this.horThumbArea.SizeMode = PictureBoxSizeMode.Zoom;
            this.horThumbArea.TabIndex = 0;
            this.horThumbArea.TabStop = false;
            // 
            // horBar
            // 
            this.horBar.Dock = DockStyle.Fill;
            this.horBar.Location = new System.Drawing.Point(3, 3);
            this.horBar.Name = "horBar";
            this.horBar.Orientation = Orientation.Vertical;
            this.horBar.RightToLeft = RightToLeft.No;
            this.horBar.RightToLeftLayout = true;
            this.horBar.Size = new System.Drawing.Size(32, 198);
            this.horBar.TabIndex = 1;
            this.horBar.ValueChanged += new System.EventHandler(this.horBar_ValueChanged);
            // 
            // horSpin
            // 
            this.horSpin.Dock = DockStyle.Fill;
            this.horSpin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.horSpin.Location = new System.Drawing.Point(3, 233);
            this.horSpin.Name = "horSpin";
            this.horSpin.Size = new System.Drawing.Size(238, 26);
            this.horSpin.TabIndex = 1;
            this.horSpin.ValueChanged += new System.EventHandler(this.horSpin_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(3, 260);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(238, 30);
            this.label4.TabIndex = 2;
            this.label4.Text = "Average angle";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // horAngleLabel
            // 
            this.horAngleLabel.AutoSize = true;
            this.horAngleLabel.Dock = DockStyle.Fill;
            this.horAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.horAngleLabel.Location = new System.Drawing.Point(3, 290);
            this.horAngleLabel.Name = "horAngleLabel";
            this.horAngleLabel.Size = new System.Drawing.Size(238, 207);
            this.horAngleLabel.TabIndex = 3;
            this.horAngleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // horPlotArea
            // 
            this.horPlotArea.BorderStyle = BorderStyle.FixedSingle;
            this.horPlotArea.Dock = DockStyle.Fill;
            this.horPlotArea.Location = new System.Drawing.Point(3, 3);
            this.horPlotArea.Name = "horPlotArea";
            this.horPlotArea.Size = new System.Drawing.Size(480, 497);
            this.horPlotArea.SizeMode = PictureBoxSizeMode.Zoom;
            this.horPlotArea.TabIndex = 1;
            this.horPlotArea.TabStop = false;
            // 
            // vercut_savelabel
            // 
            this.vercut_savelabel.AutoSize = true;
            this.vercut_savelabel.Dock = DockStyle.Fill;
            this.vercut_savelabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.vercut_savelabel.Location = new System.Drawing.Point(3, 0);
            this.vercut_savelabel.Name = "vercut_savelabel";
            this.vercut_savelabel.Size = new System.Drawing.Size(194, 30);
            this.vercut_savelabel.TabIndex = 5;
            this.vercut_savelabel.TabStop = true;
            this.vercut_savelabel.Text = "Save cut";
            this.vercut_savelabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vercut_savelabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.vercut_savelabel_LinkClicked);
            // 
            // horcut_savelabel
            // 
            this.horcut_savelabel.AutoSize = true;
            this.horcut_savelabel.Dock = DockStyle.Fill;
            this.horcut_savelabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.horcut_savelabel.Location = new System.Drawing.Point(3, 0);
            this.horcut_savelabel.Name = "horcut_savelabel";
            this.horcut_savelabel.Size = new System.Drawing.Size(238, 30);
            this.horcut_savelabel.TabIndex = 4;
            this.horcut_savelabel.TabStop = true;
            this.horcut_savelabel.Text = "Save cut";
            this.horcut_savelabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.horcut_savelabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.horcut_savelabel_LinkClicked);
            // 
            // Visualization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 541);
            this.Controls.Add(this.wholeLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Visualization";
            this.Text = "Visualization";
            this.wholeLayout.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.twodimviewLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picArea)).EndInit();
            this.params2dviewLayout.ResumeLayout(false);
            this.params2dviewLayout.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.vercutLayout.ResumeLayout(false);
            this.vercutviewPanelLayout.ResumeLayout(false);
            this.vercutviewPanelLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verThumbArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.verPlotArea)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.horcutviewLayout.ResumeLayout(false);
            this.horcutPanelLayout.ResumeLayout(false);
            this.horcutPanelLayout.PerformLayout();
            this.horcutThumbLayout.ResumeLayout(false);
            this.horcutThumbLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horThumbArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horPlotArea)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
