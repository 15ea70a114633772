/*
 * Declares how ImageSignature80 signatures are produced: for one image given by path or Bitmap,
 * optionally with an ID and a region x, y, w, h, or for many images saved to a library file, with
 * a bool reporting success. A filter and a signature type are each set and read as integers, and
 * filter names are listed as strings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Peldador.TransApplet80.ImageSignatureFilter80
{
	using Peldador.TransApplet80.ImageSignature80;
	public interface I_SignatureGenerator
	{
		bool setSignatureFilter(int x); 
		int getSignatureFilter();
		string[] getSignatureFilterNames(); 

		ImageSignature80 getSignature(string  imagePath, string ID); // necessary and overridable

		ImageSignature80 getSignature( string  imagePath); // overridable 
	
		ImageSignature80 getSignature( Bitmap b , string ID); // overridable
		
		ImageSignature80 getSignature( Bitmap b ); //overridable 

		ImageSignature80 getSignature(string  imagePath, string ID, int x, int y, int w, int h); // necessary and overridable
		
		ImageSignature80 getSignature(Bitmap bImg, string path, string name, string ID, int x, int y, int w, int h); // necessary and overridable


		bool getLibrary(string[] imageAbsolutePath, string fileName); // overridable 

		bool getLibrary(string[] imageAbsolutePath, string[] IDs, string fileName); // necessary and overridable 

		/// <summary>
		/// This overload takes positions and sizes as string arrays, and the next one takes them as
		/// int arrays.
		/// </summary>
		bool getSegmentLibrary(string[] imageAbsolutePath, string[] IDs, string[] xs, string[] ys, string[] ws, string[] hs, string fileName); // necessary and overridable 

		bool getSegmentLibrary(string[] imageAbsolutePath, string[] IDs, int[] xs, int[] ys, int[] ws, int[] hs, string fileName); // overridable 

		int getSignatureType();

		void setSignatureType(int x);
		
		/// <summary>
		/// Adds ten keyword strings to a single region signature, matching the ten keyword arrays
		/// of getKeywordLibrary.
		/// </summary>
		ImageSignature80 getSignature(Bitmap bImg, string path, string name, string ID, int x, int y, int w, int h,
			string key0, string key1, string key2, string key3, string key4, string key5, string key6, string key7, string key8, string key9);

		bool getKeywordLibrary(string[] imageAbsolutePath, string[] IDs, string[] xs, string[] ys, string[] ws, string[] hs, string fileName, 
			string[] key0, string[] key1, string[] key2, string[] key3, string[] key4, string[] key5, string[] key6, string[] key7, string[] key8, string[] key9); // necessary and overridable 

	} // end of I_SignatureGenerator

} // end of Peldador.TransApplet80.ImageSignatureFilter80
