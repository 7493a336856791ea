/*
 * A progress window built only on demand. Open builds the form and shows it, and Close destroys
 * it. The next Open builds a new form from the current title, min, max and value. The bar only
 * copies these settings when the form is built, so changing them while it is open does not affect
 * it.
 */
using System;
using System.Windows.Forms;

namespace R
{
	/// <summary>
	/// Creating progress bar form
	/// </summary>
	public class ProgressForm
	{
		public string Title{get{return title;} set{title=value;} }
		/// <summary>
		/// Constructing form. Only on demand.
		/// </summary>
		private void buildForm ()
		{
			if (form!=null) return;
			pb = new ProgressBar();
			pb.Dock = System.Windows.Forms.DockStyle.Fill;
			pb.Location = new System.Drawing.Point(0, 0);
			pb.Name = "pb";
			pb.Size = new System.Drawing.Size(320, 31);
			pb.Visible = false;
			pb.TabIndex = 0;
			pb.Minimum=min;
			pb.Maximum=max;
			pb.Step=1;
			pb.Value=value;
			form = new System.Windows.Forms.Form();
			form.SuspendLayout();
			form.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			form.ClientSize = new System.Drawing.Size(320, 31);
			form.Controls.Add(pb);
			form.Name = "Progress";
			form.Text = title;
			form.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainformKeyDown);
			form.ResumeLayout(false);
			form.MaximizeBox=false;
			form.MinimizeBox=false;
			form.ControlBox=false;
			form.Visible=false;
			
		}

		/// <summary>
		/// Form destructor.
		/// </summary>
		private void killForm()
		{
			if (form==null) return;
			form.Close(); 
			form=null;
		}
		private void  mainformKeyDown(Object sender, KeyEventArgs ea)
		{ 
		}
		private string title="";
		private Form form = null;
		private ProgressBar pb = null;

		private int min=0;
		public int Min{get{return min;} set{min=value;} }
		private int max=100;
		public int Max{get{return max;} set{max=value;} }
		private int value=0;

		public void Open(){
			buildForm();
			form.Show();
			pb.Show();
		}

		public void Close(){

			killForm();
		}
		
		/// <summary>
		/// Only Max changes here; Min keeps its value, and the counter goes back to Min.
		/// </summary>
		public void reset(int amount){
			Max=amount;
			value=min;
		}

		/// <summary>
		/// With min 1 and max 10, a value of 2 gives 100*2/10 = 20. When max equals min the result
		/// is 100.
		/// </summary>
		public int percentage(){
			
			int p=100;
			if(max!=min)
				p=(int)(100.0*(value-min+1)/(max-min+1));
			return p;
		
		}

		/// <summary>
		/// Calls made while the window is closed are ignored and do not advance the counter. The
		/// counter is incremented before the percentage is computed, so after reset(10) the first
		/// step shows 20%.
		/// </summary>
		public void performStep(){ if(form==null || pb==null) return; // if the form is null we will get exception
			value++;
			pb.PerformStep();
			form.Text=title+": "+percentage()+"%";
		}
    
	}
}
