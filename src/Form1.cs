/*
 * Runs the main window, which shows a source image in the left pane and the latest result in the
 * right. Each Processing handler, and Scenario Perform, wraps the left pane's image in an FImage
 * and runs one operation. It then writes the result to disk through saveImage, which repoints
 * imageProcessed to the new file, and finally calls showImage for the right pane. Result names are
 * built from the left record's path plus a short step tag, so different operations on the same
 * source get different names. Swap exchanges panes and records, letting a result become the input
 * for the next step.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace R
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TableLayoutPanel mainLayout;
		private System.Windows.Forms.PictureBox picOriginal;
		private System.Windows.Forms.PictureBox picProcessed;
		private System.Windows.Forms.Label originalFilenameLabel;
		private System.Windows.Forms.Label processedFilenameLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this form assigns components, so the null check avoids a dereference;
            // child controls are disposed by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.picProcessed = new System.Windows.Forms.PictureBox();
            this.picOriginal = new System.Windows.Forms.PictureBox();
            this.originalFilenameLabel = new System.Windows.Forms.Label();
            this.processedFilenameLabel = new System.Windows.Forms.Label();
            this.mainLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginal)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 2;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainLayout.Controls.Add(this.picProcessed, 1, 1);
            this.mainLayout.Controls.Add(this.picOriginal, 0, 1);
            this.mainLayout.Controls.Add(this.originalFilenameLabel, 0, 0);
            this.mainLayout.Controls.Add(this.processedFilenameLabel, 1, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Name = "mainLayout";
            this.mainLayout.RowCount = 2;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Size = new System.Drawing.Size(824, 571);
            this.mainLayout.TabIndex = 0;
            // 
            // picProcessed
            // 
            this.picProcessed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picProcessed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picProcessed.Location = new System.Drawing.Point(415, 28);
            this.picProcessed.Name = "picProcessed";
            this.picProcessed.Size = new System.Drawing.Size(406, 540);
            this.picProcessed.TabIndex = 1;
            this.picProcessed.TabStop = false;
            // 
            // picOriginal
            // 
            this.picOriginal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picOriginal.Location = new System.Drawing.Point(3, 28);
            this.picOriginal.Name = "picOriginal";
            this.picOriginal.Size = new System.Drawing.Size(406, 540);
            this.picOriginal.TabIndex = 0;
            this.picOriginal.TabStop = false;
            // 
            // originalFilenameLabel
            // 
            this.originalFilenameLabel.AutoSize = true;
            this.originalFilenameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.originalFilenameLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.originalFilenameLabel.Location = new System.Drawing.Point(3, 0);
            this.originalFilenameLabel.Name = "originalFilenameLabel";
            this.originalFilenameLabel.Size = new System.Drawing.Size(406, 25);
            this.originalFilenameLabel.TabIndex = 2;
            this.originalFilenameLabel.Text = "no image loaded";
            this.originalFilenameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // processedFilenameLabel
            // 
            this.processedFilenameLabel.AutoSize = true;
            this.processedFilenameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.processedFilenameLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.processedFilenameLabel.Location = new System.Drawing.Point(415, 0);
            this.processedFilenameLabel.Name = "processedFilenameLabel";
            this.processedFilenameLabel.Size = new System.Drawing.Size(406, 25);
            this.processedFilenameLabel.TabIndex = 3;
            this.processedFilenameLabel.Text = "no image loaded";
            this.processedFilenameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 571);
            this.Controls.Add(this.mainLayout);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Restorer";
            this.mainLayout.ResumeLayout(false);
            this.mainLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Only the designer pattern refers to this container; InitializeComponent here never
		/// assigns it, so it stays null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		//main menubar with items including eg. File... :
		MenuStrip ms = new MenuStrip();
		/// <summary>
		/// Legacy MainMenu that buildMainMenu assigns to Form.Menu once the three top-level items
		/// below have been filled.
		/// </summary>
		MainMenu  mm = new MainMenu();
		MenuItem miFile		   = new MenuItem("File");
		MenuItem miProcessing  = new MenuItem("Processing");
		MenuItem miScenario    = new MenuItem("Scenario");

		/// <summary>
		/// Replaced only when the Scenario Edit dialog reports Saved; Perform runs whichever
		/// instance is current at the time.
		/// </summary>
		Pipeline p = new Pipeline(); // default scenario for image processing

		/// <summary>
		/// The same object is handed to every UserEdit dialog opened from File, Edit skeleton.
		/// </summary>
		ProjectInfo project = new ProjectInfo();
		/// <summary>
		/// Both records start on a placeholder path relative to the working directory; initPictures
		/// loads it at startup, so the file must exist there or the constructor fails inside
		/// Image.FromFile.
		/// </summary>
		BasePicture imageOriginal  = new BasePicture("./empty.gif");
		BasePicture imageProcessed = new BasePicture("./empty.gif");

        public Form1()
        {
          // The designer controls must exist before the menu and the initial images are set up, so
          // InitializeComponent runs first.
          InitializeComponent();

          buildMainMenu();
          this.initPictures();
        }

		#region these methods initialize and fill main menu
		private void initPictures()
		{
          // Zoom scales each image to fit its pane while keeping the aspect ratio.
          this.picOriginal.SizeMode = PictureBoxSizeMode.Zoom;
          this.picProcessed.SizeMode = PictureBoxSizeMode.Zoom;

          // Both panes get the placeholder image, with the same label text the designer set.
          this.showImage(this.imageOriginal.returnImage(),  "no image loaded", true);
          this.showImage(this.imageProcessed.returnImage(), "no image loaded", false);
		}

		/// <summary>
		/// Menu bar order follows the Add order below: File, Processing, Scenario.
		/// </summary>
		private void buildMainMenu()
		{
			this.buildFileMenu();
			this.buildProcessingMenu();
			this.buildScenarioMenu();

			mm.MenuItems.Add(this.miFile);
			mm.MenuItems.Add(this.miProcessing);
			mm.MenuItems.Add(this.miScenario);

			this.Menu = mm;
		}

		private void buildScenarioMenu()
		{
			MenuItem miPerform = new MenuItem("Perform",     new EventHandler(this.scenarioPerformHandler));
			MenuItem miEdit    = new MenuItem("Edit",        new EventHandler(this.scenarioEditHandler   ));
			miScenario.MenuItems.Add(miPerform);
			miScenario.MenuItems.Add(miEdit);
		}

		private void scenarioPerformHandler(Object sender, EventArgs ea)
		{
			// The pipeline runs on the left pane's current image, which after a Swap may itself be
			// an earlier result.
			Image img = p.perform(new FImage(picOriginal.Image)).Img;
			// saveImage must run before showImage, because it repoints imageProcessed to the new
			// file; otherwise Shortname would name the previous result.
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[ppl]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void scenarioEditHandler(Object sender, EventArgs ea)
		{
			PipelineForm pf = new PipelineForm();
			pf.setPipeline(this.p);
			pf.setImage(this.picOriginal.Image);
			// ShowDialog blocks until the dialog closes, so Saved is read only after editing ends.
			pf.ShowDialog();
			// Without Saved the current pipeline is kept unchanged.
			if(pf.Saved)this.p=pf.getPipeline();
			// A form shown with ShowDialog is not disposed on close, so it is disposed here
			// explicitly.
			pf.Dispose();
		}

		/// <summary>
		/// Menu order is the Add order further down, not the declaration order; items built without
		/// a Shortcut argument can only be reached through the menu.
		/// </summary>
		private void buildProcessingMenu()
		{
			MenuItem miRotate         = new MenuItem("Rotate",          new EventHandler(this.rotateHandler));
			MenuItem miInvert         = new MenuItem("Invert",          new EventHandler(this.invertHandler));
			MenuItem miErode		  = new MenuItem("Erode",           new EventHandler(this.erodeHandler));
			MenuItem miSink           = new MenuItem("Sink",            new EventHandler(this.sinkHandler));
			MenuItem miMapColor       = new MenuItem("Color mapping",   new EventHandler(this.mapColorHandler));
			MenuItem miEqualization	  = new MenuItem("Equalization",    new EventHandler(this.equalizationHandler), Shortcut.CtrlQ);
			MenuItem miLContrast      = new MenuItem("Linear contrast", new EventHandler(this.lcontrastHandler),    Shortcut.CtrlN);
			MenuItem miMedian55       = new MenuItem("Median 5x5",      new EventHandler(this.median55Handler),    Shortcut.CtrlE);
			MenuItem miGauss          = new MenuItem("Gauss 5x5",       new EventHandler(this.gaussHandler),       Shortcut.CtrlU);
			MenuItem miLowPass55      = new MenuItem("Low Pass 5x5",    new EventHandler(this.lowpass55Handler),   Shortcut.CtrlF);
			MenuItem miLowPass        = new MenuItem("Low Pass 3x3",    new EventHandler(this.lowpassHandler),     Shortcut.CtrlL);
			MenuItem miBWSmart        = new MenuItem("BlackWhite Smart",new EventHandler(this.blackWhiteSHandler), Shortcut.CtrlW);
			MenuItem miBW             = new MenuItem("BlackWhite",      new EventHandler(this.blackWhiteHandler),  Shortcut.CtrlB);
			MenuItem miGray           = new MenuItem("Grayscale",       new EventHandler(this.grayscaleHandler),   Shortcut.CtrlG);
			MenuItem miSubtract		  = new MenuItem("Background substract",new EventHandler(this.subtractHandler),Shortcut.CtrlT);
			MenuItem miAverage		  = new MenuItem("Average",			new EventHandler(this.averageHandler),		Shortcut.CtrlA);
			
			MenuItem miSkeleton		  = new MenuItem("Skeleton",		new EventHandler(this.skeletonHandler),		Shortcut.Ctrl2);
			MenuItem miCenterline	  = new MenuItem("Centerline",		new EventHandler(this.centerlineHandler),	Shortcut.CtrlC);
			MenuItem miLineConjunction= new MenuItem("Line conjunction",new EventHandler(this.lineconjunctionHandler));
			MenuItem miSkeletonScenario=new MenuItem("Skeleton scenario",new EventHandler(this.skelScenarioHandler));
			miProcessing.MenuItems.Add(miRotate);
			miProcessing.MenuItems.Add(miInvert);
			miProcessing.MenuItems.Add(miErode);
			miProcessing.MenuItems.Add(miSink);
			miProcessing.MenuItems.Add(miMapColor);
			miProcessing.MenuItems.Add(miEqualization);
			miProcessing.MenuItems.Add(miLContrast);
			miProcessing.MenuItems.Add(miMedian55);
			miProcessing.MenuItems.Add(miGauss);
			miProcessing.MenuItems.Add(miLowPass55);
			miProcessing.MenuItems.Add(miLowPass);
			miProcessing.MenuItems.Add(miBWSmart);
			miProcessing.MenuItems.Add(miBW);
			miProcessing.MenuItems.Add(miGray);
			miProcessing.MenuItems.Add(miSubtract);
			miProcessing.MenuItems.Add(miAverage);
			miProcessing.MenuItems.Add(miSkeleton);
			miProcessing.MenuItems.Add(miCenterline);
			miProcessing.MenuItems.Add(miLineConjunction);
			miProcessing.MenuItems.Add(miSkeletonScenario);
		}

		private void rotateHandler(Object sender, EventArgs ea)
		{
			// Every processing handler follows this pattern: wrap the left image, run one
			// operation, save under a tag, then show the result on the right. The tag ([rt] here)
			// keeps the file names of different operations apart.
			Image img = IHelper.rotateClockwise(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[rt]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void invertHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.invert(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[in]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void erodeHandler(Object sender, EventArgs ea)
		{
			FImage fimg = new FImage(picOriginal.Image);
			// The value from binaryThreshold is narrowed to a byte and then used as the border
			// level for the line-width scan.
			byte border = (byte)IHelper.binaryThreshold(fimg);
			// The radius is a quarter of the scanned width, truncated by the int cast: a width of
			// 10 gives 2, and any width below 4 gives 0.
			Image img = IHelper.erode(fimg, (int)(0.25 * ISkeleton.verticalLineWidthScan(fimg, border))).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[er]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void sinkHandler(Object sender, EventArgs ea)
		{
			FImage fimg = new FImage(picOriginal.Image);
			byte border = (byte)IHelper.binaryThreshold(fimg);
			// Same radius rule as erodeHandler; a scanned width of 7 gives 1.
			Image img = IHelper.sink(fimg, (int)(0.25 * ISkeleton.verticalLineWidthScan(fimg, border))).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[si]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void mapColorHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.mapColor(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[cl]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void equalizationHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.equalization(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[eq]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void lcontrastHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.linearContrast(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo .FullName, "[co]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void median55Handler(Object sender, EventArgs ea)
		{
			Image img = IHelper.medianFilter(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[md5]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void gaussHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.gaussFilter(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[ga]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void lowpass55Handler(Object sender, EventArgs ea)
		{
			Image img = IHelper.lowpassFilter55(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[l55]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void lowpassHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.lowpassFilter33(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[lp]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void blackWhiteSHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.blackWhite(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[bws]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void blackWhiteHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.blackWhiteFixed(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[bw]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void grayscaleHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.grayscale(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[gr]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void subtractHandler(Object sender, EventArgs ea)
		{
			Image img = IHelper.subtractBack(new FImage(picOriginal.Image), 80).Img;
            this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[sb]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void averageHandler(Object sender, EventArgs ea)
		{
			// A new IAverager is created on each click, so no averager state carries over between
			// runs of this handler.
			IAverager averager=new IAverager();
			Image img = averager.average(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[av]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void skeletonHandler(Object sender, EventArgs ea)
		{
			Image img = ISkeleton.skeletonize(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[sl]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void centerlineHandler(Object sender, EventArgs ea)
		{
			Image img = ISkeleton.centerline(new FImage(picOriginal.Image)).Img;
            this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[ce]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void lineconjunctionHandler(Object sender, EventArgs ea)
		{
			Image img = ISkeleton.lineConjunction(new FImage(picOriginal.Image), -1).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[lc]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void skelScenarioHandler(Object sender, EventArgs ea)
		{
			Image img = ISkeleton.skelScenario(new FImage(picOriginal.Image)).Img;
			this.saveImage(img, this.imageOriginal.Fileinfo.FullName, "[ss]");
			this.showImage(img, this.imageProcessed.Shortname, false);
		}

		private void buildFileMenu()
		{
			// Ctrl+S runs Swap, not a save; every processing step has already written its result
			// to disk.
			MenuItem miOpen      = new MenuItem("Open",          new EventHandler(this.openDocumentHandler), Shortcut.CtrlO);
			MenuItem miSwitch    = new MenuItem("Swap",          new EventHandler(this.swapDocumentHandler), Shortcut.CtrlS);
			MenuItem miEditImage = new MenuItem("Edit skeleton", new EventHandler(this.editPictureHandler));
			this.miFile.MenuItems.Add(miOpen);
			this.miFile.MenuItems.Add(miSwitch);
			this.miFile.MenuItems.Add(miEditImage);
		}

		private void editPictureHandler(Object sender, EventArgs ea)
		{
            UserEdit ued = new UserEdit(project);
			// This edits the right pane's image, not the left one.
			ued.setImage(new FImage(picProcessed.Image));
			ued.ShowDialog();
			ued.Dispose();
		}

		private void openDocumentHandler(Object sender, EventArgs ea)
		{
			LoadPlugin lp = new LoadPlugin();
			Object oList  = lp.perform(null);
			// A null result leaves both panes and both records as they were.
			if(oList==null) return;
			ArrayList pictures = (ArrayList)oList;

			// Only the first entry is used; it must exist and be a BasePicture. The right pane and
			// imageProcessed keep the previous result.
			this.imageOriginal = (BasePicture)pictures[0];

			// returnImage reads the image from disk again here, instead of taking it from the
			// loader's list.
			this.showImage(this.imageOriginal.returnImage(), this.imageOriginal.Shortname, true);
		}

		private void swapDocumentHandler(Object sender, EventArgs ea)
		{
			Image bmpTmp;
			String tmp;
			BasePicture tmpPic;

			// The left image and its label are copied first, because the next showImage call
			// overwrites them.
			bmpTmp = this.picOriginal.Image;
			tmp    = this.originalFilenameLabel.Text;
			showImage(this.picProcessed.Image, this.processedFilenameLabel.Text, true);
			showImage(bmpTmp, tmp, false);
			// The records are swapped as well, so later result names are built from the new left
			// file's path.
			tmpPic = this.imageOriginal;
			this.imageOriginal = this.imageProcessed;
			this.imageProcessed = tmpPic;
		}

		private void showImage(Image img, String title, bool leftArea)
		{
			// leftArea picks the pane, and the image and its label always change together.
			if(leftArea) {picOriginal.Image = img;  originalFilenameLabel.Text = title;}
			else		 {picProcessed.Image = img; processedFilenameLabel.Text = title;}
		}

		private void saveImage(Image img, String originalFilename, String stepName)
		{
			// The output name is built by IStorer.addPrefix from the source path and the step tag.
			String fname = IStorer.addPrefix(originalFilename, stepName);
			IStorer.storeImage(img, fname);
			// Repointing imageProcessed lets callers label the right pane with the saved file's
			// name, and lets Swap move that file's record to the left.
			this.imageProcessed = new BasePicture(fname);
		}
#endregion
    }
}
