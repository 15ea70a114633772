namespace Peldador.TransApplet80.ImageSignature80
{
	// The signature of an image or of an x,y,w,h region of it, and its line in a library.
	public class ImageSignature80
	{
		public string ID;
		public string imagePath; // the image's directory
		public string imageName;
		public int x, y, w, h;
		public string[] keys; // key0 to key9, or null
		public int[] attributes;

		public override string ToString()
		{
			string s=ID+"\t"+imagePath+imageName+"\t"+x+"\t"+y+"\t"+w+"\t"+h;

			if(keys!=null)
				s+="\t"+string.Join("\t", keys);

			return s+"\t"+string.Join("\t", attributes);

		} // end of ToString

	} // end of ImageSignature80

} // end of Peldador.TransApplet80.ImageSignature80
