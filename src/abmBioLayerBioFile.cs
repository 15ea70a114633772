using System.IO;
using System.Diagnostics;
using System.Text;
using Peldador.TransApplet80.Helper80;

namespace Peldador.TransApplet80.ImageSignatureFilter80
{
	internal class abmBioLayerBioFile
	{
		internal MessageWindow msg;

		public StringBuilder sb;

		public abmBioLayerBioFile(MessageWindow msg1)
		{
			msg= msg1;

		} // end of constructor

		/// <summary>
		/// The sb parameter hides the sb field; only the parameter is written.
		/// </summary>
		public bool save(string s, int i1, int i2, StringBuilder sb)
		{
			char returnChar = '\r';  // new line

			try
			{
				using (StreamWriter output = new StreamWriter( s, false))
				{
					// write to StreamWriter 

					string sOut=i1.ToString()+returnChar+"\n"+(i2+2)+returnChar+"\n";
				
					// The header is i1, then i2 plus 2, each ending in CRLF: i1=3, i2=5 writes
					// "3\r\n7\r\n" before the sb text.
					output.Write(sOut+sb.ToString()); 
					
					output.Close();
				}
			}
			catch
			{
				// Any exception, including a null sb, is reported to the message window and turns
				// into false.
				appendText( "Cannot write to file: "+s+"\n");
				return false;
			} // end of try-catch
			
			return true;

		} // end of some save function

		public bool save(string sFile, string sOutput)
		{
			try
			{				
				using (StreamWriter output = new StreamWriter(sFile, false))
				{
					output.Write(sOutput); 
					
					output.Close();
				}
			}
				
			catch
			{
				appendText( "Cannot write to file: "+sFile+"\n");
				return false;
			} // end of try-catch
			
			return true;

		} // end of some save function


		public bool openFile(string s)
		{
			try
			{
				// Opens with the shell's default handler; the file then stays open outside this
				// process, so a later save to it can fail.
				Process.Start(s); 
				// openned outside can cause file write error!
			}
			
			catch
			{
				appendText("Open file fails!\n "); 
				return false;
			}
			
			return true;

		} // end of openFile function
		

		public bool setup(ref StreamReader input, string sFileName)
		{
				
			try
				
			{
				FileInfo fileInfo = new FileInfo(sFileName);
				input = fileInfo.OpenText();
			}
			
			catch
			{
				appendText("Cannot Open File: "+sFileName+"\n"); 
				return false;
			}

			return true;

		} // end of setup

		public bool cleanup(StreamReader input)
		{
				
			try
				
			{	
				input.Close();
			}
			
			catch
			{
				appendText("File not closed properly\n"); 
				return false;
			}

			return true;

		} // end of cleanup
				
		internal void appendText(string s)
		{
			msg.appendText(s); 

		} // end of appendText

		internal void setText(string s)
		{
			msg.setText(s); 

		} // end of setText

	} // end of abmBioLayerBioFile
	
		

} // end of namespace
