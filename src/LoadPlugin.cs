/*
 * Lets the user pick image files in Dir and loads each into a BasePicture, stepping the progress
 * window once per file. Returns an ArrayList of pictures, or null when nothing was chosen.
 */
using System; 
using System.Collections;

namespace R{
	public class LoadPlugin: BaseFunctionPlugin	{
		public LoadPlugin():base("Load","Loads an image from a file"){}
		public override object perform(object o){
			string[] files= FileProvider.openFiles("Loading pictures", Dir, "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF");
			if(files==null || files.Length==0) return null;
			ArrayList products=new ArrayList(files.Length);	
			Progress.reset(files.Length);
			Progress.Open();
			foreach(string path in files) {
				products.Add(new BasePicture(path));
				Progress.performStep();
			}
			Progress.Close();
			return products;
		}
	}
}
