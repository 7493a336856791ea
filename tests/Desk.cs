using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share the working directory and the windowing thread, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace R.Tests
{
	/// <summary>
	/// Drives the program as a person does: a working folder holding empty.gif, grey images made
	/// by the test, the main window's menus and the File > Open dialog.
	/// </summary>
	static class Desk
	{
		public static string NewWorkFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "empty.gif"), Path.Combine(dir, "empty.gif"));
			Environment.CurrentDirectory = dir;
			return dir;
		}

		public static Bitmap Gray(int width, int height, Func<int, int, int> gray)
		{
			Bitmap bmp = new Bitmap(width, height);
			for (int x = 0; x < width; x++)
				for (int y = 0; y < height; y++)
					bmp.SetPixel(x, y, Color.FromArgb(gray(x, y), gray(x, y), gray(x, y)));
			return bmp;
		}

		public static string Save(Bitmap bmp, string name)
		{
			string path = Path.Combine(Environment.CurrentDirectory, name);
			bmp.Save(path, ImageFormat.Bmp);
			return path;
		}

		public static byte At(Image img, int x, int y)
		{
			return new Bitmap(img).GetPixel(x, y).R;
		}

		public static byte[,] Load(string name)
		{
			using (Image img = Image.FromFile(Path.Combine(Environment.CurrentDirectory, name)))
				return new FImage(img).FastImage;
		}

		public static void Click(Form form, string menu, string item)
		{
			foreach (MenuItem m in form.Menu.MenuItems)
				foreach (MenuItem i in m.MenuItems)
					if (m.Text == menu && i.Text == item)
					{
						i.PerformClick();
						return;
					}
			throw new ArgumentException(menu + " > " + item);
		}

		public static Control Find(Control parent, string name)
		{
			return parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// File > Open: types the path into the dialog's file name box and presses Open.
		/// </summary>
		public static void Open(Form form, string path)
		{
			WhenShown("Loading pictures", delegate(Form dialog) { Answer(dialog, path, "Open"); }, delegate { Click(form, "File", "Open"); });
		}

		/// <summary>
		/// Types the path into a file dialog's file name box and presses its button.
		/// </summary>
		public static void Answer(Form dialog, string path, string button)
		{
			// Mono's file dialog draws the folder's images on a thread that waits for the dialog, and
			// a button pressed before it is done locks both; a person never presses that fast.
			DateTime until = DateTime.Now.AddMilliseconds(500);
			while (DateTime.Now < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			List<Control> controls = All(dialog);
			foreach (Control c in controls)
				if (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) c.Text = path;
			foreach (Control c in controls)
				if (c is Button && c.Text == button) ((Button)c).PerformClick();
		}

		/// <summary>
		/// Raises a control's event the way the windowing system does, through its protected On
		/// method, e.g. Raise(picture, "OnMouseDown", args).
		/// </summary>
		public static void Raise(Control control, string onEvent, EventArgs args)
		{
			control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
		}

		/// <summary>
		/// A private field of a window, read to check what its controls did.
		/// </summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Runs show, which opens a modal dialog, and uses that dialog with use once it is up. A
		/// failure in use closes the dialog and is thrown once show returns.
		/// </summary>
		public static void WhenShown(string title, Action<Form> use, Action show)
		{
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// The newest window with that title is the dialog.
				Form dialog = null;
				foreach (Form open in Application.OpenForms)
					if (open.Text == title && open.Visible)
						dialog = open;
				if (dialog == null)
					return;
				timer.Stop();
				try
				{
					use(dialog);
				}
				catch (Exception e)
				{
					failure = e;
					dialog.Close();
				}
			};
			timer.Start();
			show();
			timer.Dispose();
			if (failure != null)
				throw failure;
		}

		static List<Control> All(Control parent)
		{
			List<Control> list = new List<Control>();
			foreach (Control c in parent.Controls)
			{
				list.Add(c);
				list.AddRange(All(c));
			}
			return list;
		}
	}
}
