using System;
using System.IO;

namespace Milanix
{
	internal class WOFile
	{
		String          name;
		BinaryWriter    binOut;
		/// <summary>
		/// This flag records whether the writer is still usable; any write failure closes the writer,
		/// clears it and is passed on to the caller, and later calls then skip closing.
		/// </summary>
		bool            fileOk = false;

		public WOFile(char[] name, System.Text.Encoding enc)
		{
			this.name=new String(name);
			try
			{
				this.binOut = new BinaryWriter(new FileStream(this.name, FileMode.Create), enc);
				this.fileOk = true;
			}
			catch(Exception)
			{
				this.fileOk = false;
				throw;
			}
		}

		/// <summary>
		/// The finalizer closes the stream only if close() was not called and no write has failed.
		/// </summary>
		~WOFile()
		{
			if(this.fileOk)binOut.Close();
		}

		public void putc(int c)
		{
			try 
			{
				// Writes a single char through the chosen encoding, so one call can produce more
				// than one byte.
				this.binOut.Write((char)c);
			}
			catch(Exception)
			{
				this.close();
				throw;
			}
		}

		public void puts(String s)
		{
			try
			{
				this.binOut.Write(s.ToCharArray());
			}
			catch(Exception)
			{
				this.close();
				throw;
			}
		}

		public void close()
		{
			if(this.fileOk)
			{
				this.fileOk=false;
				this.binOut.Close();
			}
		}
	}
}
