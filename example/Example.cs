using System;
using System.Linq;
using System.Windows.Forms;
using Peldador.TransApplet80.Helper80;
using Peldador.TransApplet80.ImageSignatureFilter80;

// Example.exe <library file> <image> [<image> ...]
public class Example
{
	public static void Main(string[] args)
	{
		RichTextBox box= new RichTextBox();
		SignatureGenerator gen= new SignatureGenerator(new MessageWindow(box));

		Console.WriteLine(gen.getLibrary(args.Skip(1).ToArray(), args[0]));
		Console.Write(box.Text);

	} // end of Main

} // end of Example
