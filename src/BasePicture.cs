/*
 * Wraps one image file path fixed at construction; Shortname gives the bare name and returnImage
 * reads the file from disk anew on each call.
 */
using System;
using System.Drawing;
using System.IO;

namespace R
{
	/// <summary>
	/// Summary description for BasePicture.
	/// </summary>
	public class BasePicture : IDataPlugin
	{
		private FileInfo picFile;
		private String   comment = "";

		public FileInfo Fileinfo
		{
			get{return picFile;}
		}

		public String Shortname
		{
			get{return picFile.Name;}
		}

		public String Comment
		{
			get{return comment;}
			// Null is ignored, keeping Comment non-null.
			set{if(value!=null) comment=value;}
		}

		public BasePicture(String path)
		{
			picFile = new FileInfo(path);
		}

		public Image returnImage()
		{
			return Image.FromFile(picFile.FullName, true);
		}
	}
}
