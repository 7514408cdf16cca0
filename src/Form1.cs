/*
 * Shows a Windows Forms window with a line chart of two date-keyed series, average price per
 * square metre and stock, and saves the chart as a PNG when the button is clicked. The constructor
 * first runs the designer setup. It then styles the legend and axes and fills each series with
 * four fixed points. The stock series is drawn against its own vertical axis, which sits opposite
 * the primary Y axis.
 */
namespace WindowsApplication13
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Syncfusion.Windows.Forms.Chart;
	using Syncfusion.Drawing;

	public class Form1 : System.Windows.Forms.Form
	{
		private Syncfusion.Windows.Forms.Chart.ChartControl chartControl1;
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
			// These settings run after InitializeComponent because chartControl1 is null until
			// that method creates it, so earlier access would throw NullReferenceException.
			chartControl1.Legend.ColumnsCount = 2;			
			chartControl1.Legend.Orientation = Orientation.Vertical;
			chartControl1.Legend.RepresentationType = ChartLegendRepresentationType.Default;
			chartControl1.Legend.FloatingAutoSize = false;
			
			chartControl1.LegendPainted = true;
			chartControl1.ChartInterior = new BrushInfo( GradientStyle.ForwardDiagonal, Color.White, Color.FromArgb(240, 240, 255) ); 

			chartControl1.PrimaryXAxis.DrawGrid = false;
			chartControl1.PrimaryXAxis.Title = "Temps";
			chartControl1.PrimaryXAxis.TitleAlignment = StringAlignment.Center;
			chartControl1.PrimaryXAxis.Offset = 0;
			// With DateTime values, Points.Add can take dates. Labels then read like 27/12/05 and
			// are turned 90 degrees so they fit.
			chartControl1.PrimaryXAxis.ValueType = ChartValueType.DateTime;
			chartControl1.PrimaryXAxis.DateTimeFormat="dd/MM/yy";
			
			chartControl1.PrimaryXAxis.Font = new System.Drawing.Font("Arial", 8);
			chartControl1.PrimaryYAxis.Font = new System.Drawing.Font("Arial", 8);
			chartControl1.PrimaryXAxis.LabelRotate = true;
			chartControl1.PrimaryXAxis.LabelRotateAngle = 90;
			

			chartControl1.PrimaryYAxis.Title = "Moyenne Prix / m²";

			// serie pour prix / m²
			ChartSeries series1 =  chartControl1.Model.NewSeries("Ok", ChartSeriesType.Line );
			series1.Text ="Moyenne Prix / m²";
			series1.Points.Add(new DateTime(2005,12,27), 1924);
			series1.Points.Add(new DateTime(2005,12,29), 1926);
			series1.Points.Add(new DateTime(2005,12,31), 1927);
			series1.Points.Add(new DateTime(2006,1,2), 1942);
			series1.Style.Border.Width = 2;
			chartControl1.Series.Add(series1);
			
			
			
			// axe pour Stock
			ChartAxis axis = new ChartAxis();
			axis.Title = "Stock";
			axis.Font = new System.Drawing.Font("Arial", 8);
			axis.Orientation = Orientation.Vertical;
			axis.DrawGrid = false;
			axis.OpposedPosition = true;

			// serie pour Stock
			ChartSeries series =  chartControl1.Model.NewSeries("Ok1", ChartSeriesType.Line );
			series.Text ="Stock";
			series.Style.Interior = new BrushInfo( Color.Black );
			series.Style.Border.Width = 2;
			series.Points.Add(new DateTime(2005,12,27), 198311);
			series.Points.Add(new DateTime(2005,12,29), 198936);
			series.Points.Add(new DateTime(2005,12,31), 198726);
			series.Points.Add(new DateTime(2006,1,2), 195491);
			// The axis is both tied to the series and added to the chart's Axes collection.
			series.YAxis = axis;
			chartControl1.Axes.Add( axis );

			chartControl1.Series.Add(series);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, while base.Dispose
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chartControl1 = new Syncfusion.Windows.Forms.Chart.ChartControl();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chartControl1
			// 
			this.chartControl1.Controls.Add(this.chartControl1.Legend);
			this.chartControl1.Legend.Location = new System.Drawing.Point(272, 59);
			this.chartControl1.Legend.Name = "";
			this.chartControl1.Legend.TabIndex = 3;
			this.chartControl1.LegendPosition = Syncfusion.Windows.Forms.Chart.ChartDock.Floating;
			this.chartControl1.Location = new System.Drawing.Point(88, 16);
			this.chartControl1.Name = "chartControl1";
			this.chartControl1.PrimaryXAxis.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.chartControl1.Size = new System.Drawing.Size(368, 392);
			this.chartControl1.TabIndex = 0;
			this.chartControl1.Text = "chartControl1";
			this.chartControl1.ToolBar.Location = new System.Drawing.Point(0, 0);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(496, 184);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(112, 32);
			this.button1.TabIndex = 1;
			this.button1.Text = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(680, 470);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.chartControl1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
			// Runs the message loop until the form closes.
			Application.Run( new Form1() );
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// The folder in this path is created first if it is missing.
			System.IO.Directory.CreateDirectory( System.IO.Path.GetDirectoryName( "c:\\temp\\jgo\\ok.png" ) );
			// CreateDirectory does nothing when the folder already exists, so the save can run on
			// every click.
			chartControl1.SaveImage("c:\\temp\\jgo\\ok.png");
		}
	}
}
