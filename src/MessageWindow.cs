using System.Windows.Forms;

namespace Peldador.TransApplet80.Helper80
{
	// Shows the library's messages in a text box of the calling program.
	public class MessageWindow
	{
		internal TextBoxBase box;

		public MessageWindow(TextBoxBase box1)
		{
			box= box1;

		} // end of constructor

		public void appendText(string s)
		{
			box.AppendText(s); 

		} // end of appendText

		public void setText(string s)
		{
			box.Text= s; 

		} // end of setText

	} // end of MessageWindow

} // end of Peldador.TransApplet80.Helper80
