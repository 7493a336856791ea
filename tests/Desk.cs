using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
			WhenShown("Loading pictures", delegate(Form dialog)
			{
				List<Control> controls = All(dialog);
				foreach (Control c in controls)
					if (c is ComboBox && c.Text == "") c.Text = path;
				foreach (Control c in controls)
					if (c is Button && c.Text == "Open") ((Button)c).PerformClick();
			}, delegate { Click(form, "File", "Open"); });
		}

		/// <summary>
		/// Runs show, which opens a modal dialog, and uses that dialog with use once it is up.
		/// </summary>
		public static void WhenShown(string title, Action<Form> use, Action show)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form dialog in Application.OpenForms)
					if (dialog.Text == title && dialog.Visible)
					{
						timer.Stop();
						use(dialog);
						return;
					}
			};
			timer.Start();
			show();
			timer.Dispose();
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
