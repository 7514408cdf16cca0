namespace WindowsApplication13
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;

	public class Form1Tests
	{
		private static Control Field( Form1 form, string name )
		{
			return (Control)typeof( Form1 ).GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( form );
		}

		// The price line, in the chart's default blue, and the black stock line each cross most rows:
		// against one shared axis both would be flattened.
		[Fact]
		public void ChartDrawsEachLineAgainstItsOwnAxis()
		{
			Control chart = Field( new Form1(), "chartControl1" );
			Bitmap bitmap = new Bitmap( chart.Width, chart.Height );
			chart.DrawToBitmap( bitmap, chart.ClientRectangle );
			foreach( Color line in new[] { Color.RoyalBlue, Color.Black } )
				Assert.True( Enumerable.Range( 0, bitmap.Height ).Count( y => Enumerable.Range( 0, bitmap.Width ).Any( x => bitmap.GetPixel( x, y ).ToArgb() == line.ToArgb() ) ) > bitmap.Height / 2 );
		}

		// button1 saves the chart as a PNG in c:/temp/jgo, making the folder when it is missing.
		[Fact]
		public void ButtonSavesChartMakingItsFolder()
		{
			Environment.CurrentDirectory = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() ) ).FullName;
			Form1 form = new Form1();
			form.Show();
			Button button = (Button)Field( form, "button1" );
			button.PerformClick();
			using( Image image = Image.FromFile( Environment.CurrentDirectory + "/c:/temp/jgo/ok.png" ) )
			{
				Assert.Equal( ImageFormat.Png, image.RawFormat );
				Assert.Equal( Field( form, "chartControl1" ).Size, image.Size );
			}
		}
	}
}
