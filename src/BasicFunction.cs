/*
 * Derives an ID from a file name and splits an existing file's path into directory and name,
 * giving an empty string for a missing file.
 */
using System;
using System.IO;
using System.Drawing.Imaging;

namespace Peldador.TransApplet80.ImageSignatureFilter80
{
	public class BasicFunction
	{
		public BasicFunction()
		{
		}

		internal string getIDFromFileName(string fn)
		{
			int p=fn.LastIndexOf('.');
			string ID;
			
			// Only a dot after the first character counts: "a.b.jpg" gives "a.b", and ".jpg" stays
			// whole.
			if(p>0)
				ID=fn.Substring(0,p); 
			else
				ID=fn; 
			
			return ID;

		} // end of getIDFromFileName

		internal string getDirectory(string s)
		{
			if(!File.Exists(s))
				return "";

			FileInfo info= new FileInfo(s);

			return info.DirectoryName+"\\"; 

		} // end of getDirectory
		

		internal string getFileName(string s)
		{
			if(!File.Exists(s))
				return "";

			FileInfo info= new FileInfo(s);

			return info.Name; 

		} // end of getFileName

	} // end of BasicFunction
	
	
} // end of Peldador.TransApplet80.ImageSignatureFilter80
