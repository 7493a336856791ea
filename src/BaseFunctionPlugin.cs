/*
 * Base for plugins that holds a working directory, a fixed name and description, and a progress
 * window that subclasses drive while they work. Both constructors go through init, which starts
 * the directory at the current folder and sets up the progress window. Subclasses override
 * perform; the base version returns null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace R
{ 
	public abstract class BaseFunctionPlugin : IFunctionPlugin
	{
		private DirectoryInfo dir;
		[Category("Common settings")]
		[DisplayName("Directory")]
		public string Dir{
			// The directory is recreated if it has gone since it was set. On any exception a
			// message is shown and the current directory's path is returned instead, so callers
			// always get a path string.
			get{
				try
				{ 
					if(!Directory.Exists(dir.FullName)) new DirectoryInfo(dir.FullName).Create();
					return dir.FullName;
				}
				catch(Exception e)
				{					
					DirectoryInfo t=new DirectoryInfo(@".\");
					t.Create();
					MessageBox.Show(ToString() + ": can't create the directory:\n" + dir.FullName + "Saving to the current directory"+t.FullName+"\n\n Exception text:\n"+e.ToString());
					return t.FullName;
				}
			}
			set{
				string d=value;
				// An empty value means the current directory; otherwise a trailing backslash is
				// added, so "C:\img" becomes "C:\img\". An exception from Create here is not
				// caught and reaches the caller.
				if(d.Length==0) d=@".\";
				else if	(d[d.Length-1]!='\\') d=d+"\\";
						
				DirectoryInfo di=new DirectoryInfo(d);	
				if(!Directory.Exists(d))
				{
				
					di.Create();

				}
				dir=di;
			}
		}

		private string shortName="UnnamedPlugin";
		private string description="No description available";
		private ProgressForm progressControl=new ProgressForm();

		public BaseFunctionPlugin()
		{
			init(shortName, description);
		}
		public BaseFunctionPlugin(string shortName, string description)
		{
			init(shortName, description);
		}

		/// <summary>
		/// The progress title is read from Shortname, so shortName must be assigned first. The
		/// range starts at 1..100 until a plugin calls reset.
		/// </summary>
		private void init(string n, string d)
		{
			shortName=n;
			description=d;
			dir=new DirectoryInfo(@".\");
			progressControl.Title=Shortname;
			progressControl.Min=1;
			progressControl.Max=100;
		}

		public virtual object perform(object o){
			return null;
		}

		[Browsable(false)]
		public ProgressForm Progress{
			get{
				return progressControl;
			}
			set{
				progressControl=value;
			}
		}
		[DisplayName("Plugin name")]
		[Category("Common settings")]
		public string Shortname{
			get{
				return shortName;
			}
		}

		[DisplayName("Plugin description")]
		[Category("Common settings")]
		public string Description{
			get{
				return description;
			}
		}

	}
}
