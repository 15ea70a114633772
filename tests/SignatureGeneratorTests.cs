using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Peldador.TransApplet80.Helper80;
using Peldador.TransApplet80.ImageSignatureFilter80;
using Xunit;

public class SignatureGeneratorTests
{
	RichTextBox box= new RichTextBox();
	SignatureGenerator gen;
	static string dir= Directory.CreateDirectory(Path.GetTempPath()+Path.GetRandomFileName()).FullName, car= dir+"/car.1.png";
	string[] cars= { car }, three= { "3" };

	public SignatureGeneratorTests()
	{
		gen= new SignatureGenerator(new MessageWindow(box));
		draw(6).Save(car);
	}

	// pixel x,y has red 10x and green 10y
	static Bitmap draw(int size)
	{
		Bitmap b= new Bitmap(size, size);
		for(int x=0; x<size*size; x++)
			b.SetPixel(x%size, x/size, Color.FromArgb(x%size*10, x/size*10, 0));
		return b;
	}

	[Fact]
	public void filtersSelectByIndex()
	{
		Assert.Equal(new[] { "Grey", "Color" }, gen.getSignatureFilterNames());
		Assert.True(gen.setSignatureFilter(1));
		Assert.False(gen.setSignatureFilter(2));
		Assert.Equal(1, gen.getSignatureFilter());
		Assert.Equal("Wrong signature filter: 2\n", box.Text);
	}

	[Fact]
	public void regionAveragesCellsRowByRow()
	{
		gen.setSignatureFilter(1);
		Assert.Equal(new[] { 30, 5, 0, 40, 5, 0, 50, 5, 0, 30, 25, 0, 40, 25, 0, 50, 25, 0, 30, 45, 0, 40, 45, 0, 50, 45, 0 }, gen.getSignature(car, "", 3, 0, 3, 6).attributes);
		Assert.Null(gen.getSignature(draw(6), "", "", "", 4, 0, 3, 6));
		Assert.Equal("Wrong region: 4,0,3,6\n", box.Text);
	}

	[Fact]
	public void wholeImageTakesIDFromFileName()
	{
		var s= gen.getSignature(car);
		Assert.Equal("car.1", s.ID);
		Assert.Equal(new[] { 3, 10, 16, 10, 16, 23, 16, 23, 30 }, s.attributes);
		Assert.StartsWith("\t\t0\t0\t6\t6\t3\t10\t", gen.getSignature(draw(6)).ToString());
		Assert.Null(gen.getSignature(dir));
		Assert.Equal("Cannot open image: "+dir+"\n", box.Text);
	}

	[Fact]
	public void keywordSignatureCarriesTenKeys()
	{
		Assert.Equal("j", gen.getSignature(draw(3), "", "", "", 0, 0, 3, 3, "", "", "", "", "", "", "", "", "", "j").keys[9]);
	}

	[Fact]
	public void libraryHasTypeColumnsAndALineAnImage()
	{
		string line= gen.getSignature(car)+"\r\n";
		gen.setSignatureType(7);
		Assert.True(gen.getLibrary(new[] { car, car }, dir+"/lib"));
		Assert.Equal("7\r\n15\r\n"+line+line, File.ReadAllText(dir+"/lib"));
		Assert.False(gen.getLibrary(new[] { car, dir }, dir+"/no"));
		Assert.False(gen.getLibrary(cars, dir));
		Assert.EndsWith("Cannot write to file: "+dir+"\n", box.Text);
		Assert.False(File.Exists(dir+"/no"));
	}

	[Fact]
	public void segmentLibraryTakesRegions()
	{
		Assert.True(gen.getSegmentLibrary(cars, cars, new[] { 3 }, new[] { 0 }, new[] { 3 }, new[] { 6 }, dir+"/seg"));
		Assert.Equal(gen.getSignature(car, car, 3, 0, 3, 6)+"", File.ReadAllLines(dir+"/seg")[2]);
		Assert.False(gen.getSegmentLibrary(cars, cars, new[] { "" }, three, three, three, dir+"/no"));
		Assert.Equal("Wrong coordinates: ,3,3,3\n", box.Text);
	}

	[Fact]
	public void keywordLibraryAddsTheKeysOfEachImage()
	{
		string[] k= { "key" };
		Assert.True(gen.getKeywordLibrary(cars, k, three, three, three, three, dir+"/key", k, k, k, k, k, k, k, k, k, three));
		Assert.Contains("\tkey\t3\t20\t23\t26\t23", File.ReadAllLines(dir+"/key")[2]);
	}
}
