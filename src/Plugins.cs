/*
 * Declares the image file formats and the plugin interfaces, maps each format to a file extension
 * and to a System.Drawing ImageFormat, and shows a multi-select dialog for opening files.
 */
using System;
using System.Windows.Forms;
using System.IO;



namespace R
{
	public enum FileFormat{Bmp, Jpg, Gif};

	public interface IDataPlugin
	{
		string Shortname { get;}

		FileInfo Fileinfo { get;}

		string Comment { get; set;}
	}

	public interface IFunctionPlugin
	{
		string Shortname { get;}

		string Description { get;}

		object perform(object o);
	}

	public abstract class FileExtension
	{
		/// <summary>
		/// Any value outside the enum falls back to .bmp, and Convert below falls back to Bmp in
		/// the same way.
		/// </summary>
		static public string convert(FileFormat ff)
		{
			switch(ff)
			{
				case FileFormat.Bmp:
				{
					return ".bmp";
				}
				case FileFormat.Gif:
				{
					return ".gif";
				}
				case FileFormat.Jpg:
				{
					return ".jpg";
				}
				default:
				{
					return ".bmp";
				}
			}
		}

		static public System.Drawing.Imaging.ImageFormat Convert(FileFormat ff)
		{
			switch(ff)
			{
				case FileFormat.Bmp:
				{
					return System.Drawing.Imaging.ImageFormat.Bmp;
				}
				case FileFormat.Gif:
				{
					return System.Drawing.Imaging.ImageFormat.Gif;
				}
				case FileFormat.Jpg:
				{
					return System.Drawing.Imaging.ImageFormat.Jpeg;
				}
				default:
				{
					return System.Drawing.Imaging.ImageFormat.Bmp;
				}
			}
		}
	}

	public abstract class FileProvider
	{
		/// <summary>
		/// Returns the selected paths, or null when the dialog closes without OK. filter uses the
		/// WinForms "text|pattern" syntax, and FilterIndex 1 selects its first entry.
		/// </summary>
		static public string[] openFiles(string dialogCaption, string initDir, string filter)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Multiselect = true;
			ofd.InitialDirectory = initDir;
			ofd.RestoreDirectory = true;
			ofd.Title = dialogCaption;
			ofd.AddExtension = true;
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			ofd.Filter = filter;
			ofd.FilterIndex = 1;
			ofd.SupportMultiDottedExtensions = true;

			if(DialogResult.OK != ofd.ShowDialog())
				return null;

			return ofd.FileNames;
		}
	}
}
