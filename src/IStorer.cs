/*
 * Static helpers that split Windows-style paths on backslashes and write images to disk.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace R
{
	internal class IStorer{
		public static string getFolder(string path){
			// Returns the text up to and including the last backslash, so "a\b.bmp" gives "a\".
			// Returns null when there is no backslash.
			int i=path.LastIndexOf('\\');
			if (i==-1) return null;
			return path.Substring(0, i+1);
		}
		/// <summary>
		/// ("a\b.bmp", "x_") gives "a\x_b.bmp".
		/// </summary>
		public static string addPrefix(string path, string prefix){
			DirectoryInfo di=new DirectoryInfo(path);
			string folder=getFolder(path);
			folder=(folder==null)?"":folder;
			return folder+prefix+di.Name;
		}

		public static void storeImage(Image img, string path){
			try{
				// Always saves as BMP whatever the extension; a failure is shown to the user.
				img.Save(path, ImageFormat.Bmp);
			}
			catch(Exception e){
				MessageBox.Show("Can't save the image to " + path + "\n\n" + e.Message);
			}
		}
	}
}
