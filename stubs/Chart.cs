// Stand-in for the Syncfusion Essential Chart library for Windows Forms, which can't be had here:
// only the members that Form1.cs uses, drawing a line chart with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Drawing
{
	public enum GradientStyle { ForwardDiagonal }

	public class BrushInfo
	{
		internal Color Start, End;

		public BrushInfo( Color color ) : this( GradientStyle.ForwardDiagonal, color, color ) {}

		public BrushInfo( GradientStyle style, Color start, Color end )
		{
			Start = start;
			End = end;
		}
	}
}

namespace Syncfusion.Windows.Forms.Chart
{
	public enum ChartSeriesType { Line }
	public enum ChartValueType { Double, DateTime }
	public enum ChartDock { Floating }
	public enum ChartLegendRepresentationType { Default }

	public class ChartAxis
	{
		public string Title = "", DateTimeFormat = "d";
		public StringAlignment TitleAlignment = StringAlignment.Center;
		public bool DrawGrid = true, LabelRotate, OpposedPosition;
		public int Offset, LabelRotateAngle;
		public ChartValueType ValueType;
		public Font Font = Control.DefaultFont;
		public Orientation Orientation;
		internal double Min, Max;

		internal string Label( double value )
		{
			return ValueType == ChartValueType.DateTime ? DateTime.FromOADate( value ).ToString( DateTimeFormat ) : value.ToString( "G6" );
		}
	}

	public class ChartSeries
	{
		public string Text;
		public ChartPoints Points = new ChartPoints();
		public ChartAxis YAxis;
		public BrushInfo Interior = new BrushInfo( Color.RoyalBlue );
		public Pen Border = new Pen( Color.Black );

		public ChartSeries Style { get { return this; } }
	}

	public class ChartPoints : List<double[]>
	{
		public void Add( DateTime x, double y )
		{
			Add( new[] { x.ToOADate(), y } );
		}
	}

	// Each series' text under a swatch of its line's colour, in ColumnsCount columns.
	public class ChartLegend : Control
	{
		public int ColumnsCount = 1;
		public Orientation Orientation;
		public ChartLegendRepresentationType RepresentationType;
		public bool FloatingAutoSize = true;

		public ChartLegend()
		{
			Size = new Size( 96, 56 );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			List<ChartSeries> series = ( (ChartControl)Parent ).Series;
			float width = Width / ColumnsCount, height = Height / (float)Math.Ceiling( series.Count / (double)ColumnsCount );
			e.Graphics.DrawRectangle( Pens.Gray, 0, 0, Width - 1, Height - 1 );
			for( int i = 0; i < series.Count; i++ )
			{
				float x = i % ColumnsCount * width + 4, y = i / ColumnsCount * height + 4;
				e.Graphics.FillRectangle( new SolidBrush( series[i].Interior.Start ), x, y, 10, 10 );
				e.Graphics.DrawString( series[i].Text, Font, Brushes.DimGray, new RectangleF( x, y + 12, width - 6, height - 16 ) );
			}
		}
	}

	// A line chart: the series over the X axis, each against its own Y axis or the primary one.
	public class ChartControl : Control
	{
		public ChartLegend Legend = new ChartLegend();
		public ChartDock LegendPosition;
		public BrushInfo ChartInterior = new BrushInfo( Color.White );
		public ChartAxis PrimaryXAxis = new ChartAxis(), PrimaryYAxis = new ChartAxis();
		public List<ChartAxis> Axes = new List<ChartAxis>();
		public List<ChartSeries> Series = new List<ChartSeries>();
		public Control ToolBar = new Control();
		private bool legendPainted = true;

		public ChartControl()
		{
			BackColor = Color.White;
		}

		public bool LegendPainted { get { return legendPainted; } set { Legend.Visible = legendPainted = value; } }

		public ChartControl Model { get { return this; } }

		public ChartSeries NewSeries( string name, ChartSeriesType type )
		{
			return new ChartSeries();
		}

		// Writes the chart, legend included, as a PNG; the file's folder must exist.
		public void SaveImage( string fileName )
		{
			using( FileStream stream = new FileStream( fileName, FileMode.Create ) )
			using( Bitmap bitmap = new Bitmap( Width, Height ) )
			{
				DrawToBitmap( bitmap, ClientRectangle );
				if( legendPainted )
					Legend.DrawToBitmap( bitmap, Legend.Bounds );
				bitmap.Save( stream, ImageFormat.Png );
			}
		}

		// A series is drawn against its own Y axis where the chart holds it in Axes.
		private ChartAxis AxisOf( ChartSeries series )
		{
			return Axes.Contains( series.YAxis ) ? series.YAxis : PrimaryYAxis;
		}

		private IEnumerable<double> Values( ChartAxis axis )
		{
			if( axis == PrimaryXAxis )
				return Series.SelectMany( s => s.Points ).Select( p => p[0] );
			return Series.Where( s => AxisOf( s ) == axis ).SelectMany( s => s.Points ).Select( p => p[1] );
		}

		// The X axis has a tick at each point, a Y axis six over its range.
		private IEnumerable<double> Ticks( ChartAxis axis )
		{
			if( axis == PrimaryXAxis )
				return Values( axis ).Distinct();
			return Enumerable.Range( 0, 6 ).Select( i => axis.Min + i * ( axis.Max - axis.Min ) / 5 );
		}

		private static float Map( ChartAxis axis, double value, float length )
		{
			return (float)( ( value - axis.Min ) / ( axis.Max - axis.Min ) * length );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics g = e.Graphics;
			// The plot leaves room for the labels and title of an axis: 60 on either side, 70 below.
			RectangleF plot = RectangleF.FromLTRB( 60, 10, Width - 60, Height - 70 );
			g.FillRectangle( new LinearGradientBrush( plot, ChartInterior.Start, ChartInterior.End, LinearGradientMode.ForwardDiagonal ), plot );
			StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center };
			foreach( ChartAxis axis in Axes.Prepend( PrimaryYAxis ).Append( PrimaryXAxis ) )
			{
				axis.Min = Values( axis ).DefaultIfEmpty().Min();
				axis.Max = Math.Max( Values( axis ).DefaultIfEmpty().Max(), axis.Min + 1e-9 );
				// Each axis is drawn along X in its own frame, turned by -90 degrees for a Y axis on side 0
				// (left) or 1 (right), not for the X axis on side 2 (bottom).
				int side = axis == PrimaryXAxis ? 2 : axis.OpposedPosition ? 1 : 0;
				float length = side == 2 ? plot.Width : plot.Height, across = plot.Width + plot.Height - length, sign = side == 0 ? -1 : 1;
				GraphicsState state = g.Save();
				g.TranslateTransform( side == 1 ? plot.Right : plot.Left, plot.Bottom );
				g.RotateTransform( side == 2 ? 0 : -90 );
				format.Alignment = side == 0 ? StringAlignment.Far : StringAlignment.Near;
				foreach( double value in Ticks( axis ) )
				{
					float at = Map( axis, value, length );
					if( axis.DrawGrid )
						g.DrawLine( Pens.LightGray, at, 0, at, -sign * across );
					GraphicsState label = g.Save();
					g.TranslateTransform( at, sign * 4 );
					g.RotateTransform( ( axis.LabelRotate ? axis.LabelRotateAngle : 0 ) + ( side == 2 ? 0 : 90 ) );
					g.DrawString( axis.Label( value ), axis.Font, Brushes.DimGray, 0, 0, format );
					g.Restore( label );
				}
				g.DrawLine( Pens.Gray, 0, 0, length, 0 );
				float room = side == 2 ? 70 : 60, height = axis.Font.Height;
				format.Alignment = axis.TitleAlignment;
				g.DrawString( axis.Title, axis.Font, Brushes.DimGray, new RectangleF( 0, sign > 0 ? room - height : -room, length, height ), format );
				g.Restore( state );
			}
			foreach( ChartSeries series in Series )
			{
				PointF[] points = series.Points.Select( p => new PointF( plot.Left + Map( PrimaryXAxis, p[0], plot.Width ), plot.Bottom - Map( AxisOf( series ), p[1], plot.Height ) ) ).ToArray();
				g.DrawLines( new Pen( series.Interior.Start, series.Border.Width ), points );
			}
		}
	}
}
