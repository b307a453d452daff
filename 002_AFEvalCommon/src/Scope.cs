using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
namespace AFEval.Common
{
	/// <summary>
	/// Oscilloscope-style control that plots waveform data on a labelled grid.
	/// </summary>
	public class Scope : System.Windows.Forms.UserControl
	{
		#region Enums
		public enum DrawModeType
		{
			/// <summary>
			/// Numbering starts at 1, so a value of 0 matches no member and falls through to line
			/// drawing in OnPaint.
			/// </summary>
			Line = 1,
			Dot,
			Bar
		};
		#endregion
		#region Member variables
		/// <summary>
		/// Property setters below only store the value; a change shows on the next paint.
		/// </summary>
		private System.Drawing.Color colorDraw = Color.DarkBlue;
		private System.Drawing.Color colorGrid = Color.LightGray;
		private System.Drawing.Color colorBg = Color.White;
		private System.Drawing.Color colorAxis = Color.Black;
		private System.Drawing.Font fontAxis = new System.Drawing.Font("Arial", 8);
		private double xGridStart = 0;
		private double yGridStart = 0;
		private int penWidth = 1;
		private DrawModeType drawMode = DrawModeType.Line;
		private int borderTop = 30;
		private int borderLeft = 50;
		private int borderBottom = 50;
		private int borderRight = 30;
		private double xGridEnd = 100;
		private double yGridEnd = 100;
		private double xGridDivisions = 10;
		private double yGridDivisions = 10;
		private Waveform[] plots = null;
		#endregion
		#region Constructor and Destructor
		// Required designer variable.
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="Scope"/> class.
        /// </summary>
		public Scope()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Double buffering avoids flicker, and AllPaintingInWmPaint skips the separate
			// background erase because OnPaint fills the background itself.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}
		#endregion
		#region Properties
		/// <summary>
		/// The color of the data line
		/// </summary>
		[Description("The color of the data line"), Category("Scope")]
		public System.Drawing.Color ColorDraw
		{
			get { return colorDraw;}
			set { colorDraw = value;}
		}

		/// <summary>
		/// The color of the gird lines
		/// </summary>
		[Description("The color of the gird lines"), Category("Scope")]
		public System.Drawing.Color ColorGrid
		{
			get { return colorGrid;}
			set { colorGrid = value;}
		}

		/// <summary>
		/// The background color
		/// </summary>
		[Description("The background color"), Category("Scope")]
		public System.Drawing.Color ColorBg
		{
			get { return colorBg;}
			set { colorBg = value;}
		}

		/// <summary>
		/// The color of the axis and text
		/// </summary>
		[Description("The color of the axis and text"), Category("Scope")]
		public System.Drawing.Color ColorAxis
		{
			get { return colorAxis;}
			set { colorAxis = value;}
		}

		/// <summary>
		/// The font for the text
		/// </summary>
		[Description("The font for the text"), Category("Scope")]
		public System.Drawing.Font FontAxis
		{
			get { return fontAxis;}
			set { fontAxis = value;}
		}

		/// <summary>
		/// The width of the data line
		/// </summary>
		[Description("The width of the data line"), Category("Scope")]
		public int PenWidth
		{
			get { return penWidth;}
			set { penWidth = value;}
		}

		/// <summary>
		/// Draw mode for the data points
		/// </summary>
		[Description("Draw mode for the data points"), Category("Scope")]
		public DrawModeType DrawMode
		{
			get { return drawMode;}
			set { drawMode = value;}
		}

		/// <summary>
		/// The internal border at the top
		/// </summary>
		[Description("The internal border at the top"), Category("Scope")]
		public int BorderTop
		{
			get { return borderTop;}
			set { borderTop = value;}
		}

		/// <summary>
		/// The internal border at the left
		/// </summary>
		[Description("The internal border at the left"), Category("Scope")]
		public int BorderLeft
		{
			get { return borderLeft;}
			set { borderLeft = value;}
		}

		/// <summary>
		/// The internal border at the bottom
		/// </summary>
		[Description("The internal border at the bottom"), Category("Scope")]
		public int BorderBottom
		{
			get { return borderBottom;}
			set { borderBottom = value;}
		}

		/// <summary>
		/// The internal border at the right
		/// </summary>
		[Description("The internal border at the right"), Category("Scope")]
		public int BorderRight
		{
			get { return borderRight;}
			set { borderRight = value;}
		}

		/// <summary>
		/// The start of the data range on the x axis
		/// </summary>
		[Description("The start of the data range on the x axis"), Category("Scope")]
		public double XGridStart
		{
			get { return xGridStart;}
			set { xGridStart = value;}
		}

		/// <summary>
		/// The end of the data range on the x axis
		/// </summary>
		[Description("The end of the data range on the x axis"), Category("Scope")]
		public double XGridEnd
		{
			get {return xGridEnd;}
			set {xGridEnd = value;}
		}

		/// <summary>
		/// The start of the data range on the y axis
		/// </summary>
		[Description("The start of the data range on the y axis"), Category("Scope")]
		public double YGridStart
		{
			get {return yGridStart;}
			set {yGridStart = value;}
		}

		/// <summary>
		/// The end of the data range on the y axis
		/// </summary>
		[Description("The end of the data range on the y axis"), Category("Scope")]
		public double YGridEnd
		{
			get {return yGridEnd;}
			set {yGridEnd = value;}
		}

		/// <summary>
		/// The spacing for the linear grid in x direction.
		/// </summary>
		[Description("The spacing for the linear grid in x direction."), Category("Scope")]
		public double XGridDivisions
		{
			get {return xGridDivisions;}
			set {xGridDivisions = value;}
		}

		/// <summary>
		/// The spacing for the linear grid in y direction.
		/// </summary>
		[Description("The spacing for the linear grid in y direction."), Category("Scope")]
		public double YGridDivisions
		{
			get { return yGridDivisions; }
			set { yGridDivisions = value; }
		}

		/// <summary>
		/// The data to be displayed.
		/// </summary>
		[Description("The data to be displayed."), Category("Plots")]
		public Waveform[] Plots
		{
			get { return plots; }
			set { plots = value; }
		}

		/// <summary>
		/// The display type for multiple plots.
		/// </summary>
		public enum AxisMode
		{
            Stacked,
			Overlay
		};

		AxisMode axisDisplayMode = AxisMode.Stacked;
		[Description("The display type for multiple plots."), Category("Scope")]
		public AxisMode AxisDisplayMode
		{
            get { return axisDisplayMode; }
            set { axisDisplayMode = value; }
		}

		#endregion
		#region Overrides
		#region Paint
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
		{
			// Get max/min ranges for plots.
			double maxx = 0;
			double maxy = 0;
			double minx = 0;
			double miny = 0;
			int i = 0;
			try
			{
				using(SolidBrush brushBg = new SolidBrush(colorBg))
					e.Graphics.FillRectangle(brushBg, this.ClientRectangle);
				if(plots != null)
				{
					foreach(Waveform plot in plots)
					{
						// If any analog plot has unequal X and Y counts, the paint returns after
						// filling only the background.
						if(plot.DrawMode == Waveform.DrawModeType.Analog)
							if(plot.XCount != plot.YCount)
								return;
						
							if(plot.XMinValue < minx)
								minx = plot.XMinValue;
							if(plot.XMaxValue > maxx)
								maxx = plot.XMaxValue;
							if(plot.YMinValue < miny)
								miny = plot.YMinValue;
							if(plot.YMaxValue > maxy)
								maxy = plot.YMaxValue;
						
					}
				}
				// Validate grid range
				int left;
				int top;
				// These checks write back into the fields, so the corrected values stay visible
				// through the properties. For example, start 50 and end 50 becomes end 51.
				if(xGridEnd <= xGridStart)
					xGridEnd = xGridStart + 1;

				if(yGridEnd <= yGridStart)
					yGridEnd = yGridStart + 1;

				if(xGridDivisions <= 0)
					xGridDivisions = 1;

				if(yGridDivisions <= 0)
					yGridDivisions = 1;

				Graphics g = e.Graphics;
				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				Pen penData = new Pen(colorDraw, penWidth);
				Pen penGrid = new Pen(colorGrid, 1);
				Pen penAxis = new Pen(colorAxis, 1);
				SolidBrush brushAxis = new SolidBrush(colorAxis);
				// Draw axis
				
				left = this.ClientRectangle.Left + borderLeft;
				top = this.ClientRectangle.Top + borderTop;
				int width = this.ClientRectangle.Width - borderLeft -borderRight;
				int height = this.ClientRectangle.Height - borderTop - borderBottom;
				int right = this.ClientRectangle.Right - borderRight;
				int bottom = this.ClientRectangle.Bottom - borderBottom;
				// Vertical lines
				int div = Convert.ToInt32((xGridEnd - xGridStart) / xGridDivisions);
				if(div == 0)
					div = 1;

				// Integer division can leave the last grid line short of the right border. With
				// width 176 and 10 divisions, the step is 17 px and the grid spans 170 px.
				int xGridStep = width / div;
				for(i=0; i<=div; ++i)
				{
					int sx = left + i * xGridStep;
					g.DrawLine(penGrid, sx, top, sx, bottom);
					string s = Convert.ToString(xGridStart + (xGridEnd - xGridStart) * i / div);
					SizeF size = g.MeasureString(s, fontAxis);
					// The label is centred on the line and starts half a text height below the
					// frame.
					g.DrawString(s, fontAxis, brushAxis, sx - size.Width/2, bottom + size.Height/2);
				}
				int gridWidth = xGridStep * div;
				// Horizontal lines
				div = Convert.ToInt32((yGridEnd - yGridStart) / yGridDivisions);
				if(div == 0)
					div = 1;

				int yGridStep = height / div;
				for(i=0; i<=div; ++i)
				{
					// Screen Y grows downward, so the lines are stepped up from the bottom border.
					int sy = bottom - i * yGridStep;
					g.DrawLine(penGrid, left, sy, right, sy);
					string s = Convert.ToString(yGridStart + (yGridEnd - yGridStart) * i / div);
					SizeF size = g.MeasureString(s, fontAxis);
					// The label is right-aligned against the frame with a gap of a quarter of the
					// text height.
					g.DrawString(s, fontAxis, brushAxis, left - size.Width - size.Height/4, sy - size.Height/2);
				}
				int gridHeight = yGridStep * div;
				// Draw axis
				g.DrawRectangle(penAxis, left, top, width, height);
				height = gridHeight;
				width = gridWidth;


				int dataPoints = 0;
				if (Plots != null)
				{
					// Only the first plot is drawn. An empty array or a null first entry throws
					// into the outer catch after the grid is already drawn.
					if (Plots[0].DrawMode == Waveform.DrawModeType.Analog)
					{
						if (Plots[0].YCount > 0)
						{
							// Each sample becomes a pair of points at the same height, one at its
							// own X and one at the next X, which gives a stepped trace. For
							// example, 5 samples give 10 points.
							dataPoints = Plots[0].YCount*2;
						}
						else
						{
							dataPoints = Plots[0].YCount;
						}
					}
					else
					{
						dataPoints = Plots[0].YCount;
					}

				}
				System.Drawing.Point[] points = new System.Drawing.Point[dataPoints];
				System.Drawing.Point lastPoint = new System.Drawing.Point(left,bottom);
				int k = 0;
				for(i=0; i<points.Length; i+=2)
				{
				    if(Plots != null && Plots[0].DrawMode == Waveform.DrawModeType.Analog)
					{
						try
						{
						// X comes from the sample index k mapped onto the X grid range, not from
						// the plot's X data. With range 0 to 100 and width 170, k = 10 lands 17 px
						// right of left.
						points[i].X = Convert.ToInt32(left + (k-xGridStart)/(xGridEnd-xGridStart) * width);
						points[i].Y = Convert.ToInt32(bottom - (Plots[0].YData[k]-yGridStart)/(yGridEnd-yGridStart) * height);
						points[i+1].X = Convert.ToInt32(left + (k+1-xGridStart)/(xGridEnd-xGridStart) * width);
						points[i+1].Y = Convert.ToInt32(bottom - (Plots[0].YData[k]-yGridStart)/(yGridEnd-yGridStart) * height); 
						lastPoint = points[i];
					}
						catch(Exception)
					{
							// A failed write reuses the last good point. Before any success this
							// is the bottom-left corner of the grid.
							points[i]=lastPoint;
					}
	
					}
						k += 1;
				}	
				// Other draw modes take a point per sample, at the sample's index on the X grid.
				if(Plots != null && Plots[0].DrawMode != Waveform.DrawModeType.Analog)
					for(i=0; i<points.Length; ++i)
						points[i] = new System.Drawing.Point(Convert.ToInt32(left + (i-xGridStart)/(xGridEnd-xGridStart) * width), Convert.ToInt32(bottom - (Plots[0].YData[i]-yGridStart)/(yGridEnd-yGridStart) * height));

				for(i=0; i<points.Length; ++i)
				{
					switch(drawMode)
					{
						case DrawModeType.Dot:
							// The dot is centred on the point, with a diameter equal to the pen
							// width.
							g.DrawEllipse(penData, points[i].X - penWidth/2, points[i].Y - penWidth/2, penWidth, penWidth);
							break;
						case DrawModeType.Bar:
							// Bars rise from the bottom border to the point.
							g.DrawLine(penData, new System.Drawing.Point(points[i].X, bottom), points[i]);
							break;
						default:
							if(i>0)
							{
								g.DrawLine(penData,points[i-1], points[i]);
							}
							break;
					}
				}
				penData.Dispose();
				penGrid.Dispose();
				penAxis.Dispose();
				brushAxis.Dispose();
			}
			catch(Exception ex)
			{
				// Any exception ends the paint silently, leaving whatever was already drawn.
				ex.ToString();
			}
		}
		#endregion // Paint
		#endregion
		#region Events
		private void Scope_Resize(object sender, System.EventArgs e)
		{
			// The layout depends on the client size, so a resize forces an immediate full repaint.
			Refresh();
		}
		#endregion
		#region Cleanup
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Size = new System.Drawing.Size(256, 128);
			this.Name = "Scope";
			this.Resize += new System.EventHandler(this.Scope_Resize);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
