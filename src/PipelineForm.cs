/*
 * Edits a pipeline's scenario, which holds indices into its Names, as a list of step names.
 * setPipeline fills the left list with all names and the right list with the name at each scenario
 * index. Add copies the left selection to the end of the right list and Remove deletes the right
 * selection. Save turns every shown name back into an index, in list order, before closing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace R
{
	/// <summary>
	/// Dialog of Scenario > Edit. The scenario is edited as a list of step names, a copy of the
	/// pipeline's own list, which is replaced only by Save.
	/// </summary>
	public class PipelineForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox namesList;
		private System.Windows.Forms.ListBox scenarioList;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.PictureBox picImage;
		private System.ComponentModel.IContainer components = null;

		Pipeline pipeline = null;
		/// <summary>
		/// Set only by Save; the caller reads it through Saved after the dialog closes to tell a
		/// Save from a plain close.
		/// </summary>
		bool saved = false;

		public PipelineForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			this.namesList = new System.Windows.Forms.ListBox();
			this.scenarioList = new System.Windows.Forms.ListBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.picImage = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.SuspendLayout();
			// 
			// namesList
			// 
			this.namesList.Location = new System.Drawing.Point(12, 12);
			this.namesList.Name = "namesList";
			this.namesList.Size = new System.Drawing.Size(150, 160);
			this.namesList.TabIndex = 0;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(168, 12);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add >";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Location = new System.Drawing.Point(168, 41);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(75, 23);
			this.removeButton.TabIndex = 2;
			this.removeButton.Text = "< Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// scenarioList
			// 
			this.scenarioList.Location = new System.Drawing.Point(249, 12);
			this.scenarioList.Name = "scenarioList";
			this.scenarioList.Size = new System.Drawing.Size(150, 160);
			this.scenarioList.TabIndex = 3;
			// 
			// picImage
			// 
			this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picImage.Location = new System.Drawing.Point(405, 12);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(200, 160);
			this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImage.TabStop = false;
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(530, 178);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 4;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// PipelineForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(617, 213);
			this.Controls.Add(this.namesList);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.scenarioList);
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.saveButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PipelineForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Scenario";
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public bool Saved
		{
			get { return saved; }
		}

		/// <summary>
		/// The lists are added to, not cleared, so this is meant to run once, before the dialog is
		/// shown.
		/// </summary>
		public void setPipeline(Pipeline p)
		{
			pipeline = p;
			namesList.Items.AddRange(p.Names.ToArray());
			foreach(int index in p.Scenario)
				scenarioList.Items.Add(p.Names[index]);
		}

		public Pipeline getPipeline()
		{
			return pipeline;
		}

		public void setImage(Image img)
		{
			picImage.Image = img;
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			// The same step may be added more than once.
			if(namesList.SelectedItem != null)
				scenarioList.Items.Add(namesList.SelectedItem);
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			if(scenarioList.SelectedIndex >= 0)
				scenarioList.Items.RemoveAt(scenarioList.SelectedIndex);
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Every entry comes from Names, so name2index never gives -1 here.
			ArrayList scenario = new ArrayList();
			foreach(string name in scenarioList.Items)
				scenario.Add(pipeline.name2index(name));
			pipeline.Scenario = scenario;
			saved = true;
			Close();
		}
	}
}
