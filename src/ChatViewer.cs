/*
 * Renders a chart into a set of docked panels (title, X axis, Y axis with its side strip, plot map
 * and legend) from the settings in Gd.OutCome and the data in Gd.Process.ProcessOutput. setLimits
 * scans the output points and grid nodes for the W range (wMax, wMin) and, when the stored axis
 * window is empty, for fresh axis limits. InitialPlotArea then sizes the panels from font metrics
 * and builds the legend interval, level-line interval and ColorPalette. panel1_Paint, GetImage and
 * GetWmf each repeat that preparation and then call the per-panel paint methods: onto the panels,
 * onto bitmaps composed into one Graphics, or straight onto one Graphics. Zoom, pad and reset
 * methods change the axis limits in place and call Redraw. pnlX_Paint and pnlY_Paint fill xGrd and
 * yGrd, which pnlMap_Paint reads for grid lines, so the axes must be painted before the map.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Lanrato
{
	/// <summary>
	/// represents the main user control class.
	/// </summary>
	public class ChatViewer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Defines the range of the values.
		/// </summary>
		private double wMax, wMin;
		/// <summary>
		/// Lowest level-line value. InitialPlotArea snaps wMin down to a whole multiple of
		/// LevelLinesInterval, and pnlMap_Paint counts levels upward from it and bins each grid
		/// value against it. It keeps its value between draws and changes only when the W range is
		/// valid.
		/// </summary>
		private double topoMin;
		/// <summary>
		/// Fill-docked container for the title, axis, map and legend panels. Its Resize event
		/// reruns InitialPlotArea, its Tag receives the output id on each draw, and GetImage
		/// outlines its Bounds.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Plot area. Its Paint event is wired to panel1_Paint, so each repaint of the map redraws
		/// every panel. Its mouse events turn pixel positions into data coordinates stored in
		/// this.Tag.
		/// </summary>
		private System.Windows.Forms.Panel pnlMap;
		/// <summary>
		/// Bottom strip for the X ticks, labels and title. InitialPlotArea sets its height from
		/// font metrics, and its width gives the pixels-per-unit scale in pnlX_Paint, EqualScale
		/// and the legend's horizontal scale bar.
		/// </summary>
		private System.Windows.Forms.Panel pnlX;
		/// <summary>
		/// Left strip that holds pnlY. InitialPlotArea sets its width from the Y title and label
		/// fonts, and pnlsec_Paint draws into it.
		/// </summary>
		private System.Windows.Forms.Panel pnlsec;
		/// <summary>
		/// Y axis panel docked at the top of pnlsec. InitialPlotArea gives it the map's height, so
		/// its ticks and yGrd positions line up with the map rows.
		/// </summary>
		private System.Windows.Forms.Panel pnlY;
		/// <summary>
		/// Right strip for the legend. Its width comes from LegendWidth and its visibility from
		/// ShowLegend.
		/// </summary>
		private System.Windows.Forms.Panel pnlLeg;
		/// <summary>
		/// Title strip. It is hidden when the title is empty and otherwise sized to 1.2 times the
		/// measured title height.
		/// </summary>
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.ToolStripButton toolBSave;
		/// <summary>
		/// Toolbar whose buttons call the print, export, copy, zoom, pad and reset methods below.
		/// DisplayToolbar shows or hides it, and GetImage hides it while it renders.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolBZoomI;
		private System.Windows.Forms.ToolStripButton toolBZoomO;
		private System.Windows.Forms.ToolStripButton toolBZoomR;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolBPadL;
		private System.Windows.Forms.ToolStripButton toolBPadR;
		private System.Windows.Forms.ToolStripButton toolBPadU;
		private System.Windows.Forms.ToolStripButton toolBPadD;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolBSet;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolBCopy;
		private System.Windows.Forms.ToolStripButton toolBPrint;
		/// <summary>
		/// Defines the holding position of X axis grid lines.
		/// </summary>
		private System.Collections.ArrayList xGrd = new ArrayList();
		/// <summary>
		/// Defines the position of Y axis grid lines.
		/// </summary>
		private System.Collections.ArrayList yGrd = new ArrayList();
		/// <summary>
		/// Holds the number of zoom
		/// </summary>
		private int zoomL = 0;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Initializes the viewer.
		/// </summary>
		/// <param name="gd"></param>
		public ChatViewer(LanratoObject gd)
		{
			// The panels must exist before the first paint reads their sizes. InitialPlotArea
			// checks Gd for null, which covers a call from panel1's Resize handler made before Gd
			// is assigned below.
			InitializeComponent();
			// Get Lanrato Object
			this.Gd = gd;
			// Connect the options to the 'OutCome' located in the 'Gd' instance.
			this.Options = Gd.OutCome;			
			// Derives wMax, wMin and, when the stored axis window is empty, default axis limits
			// before the first paint. The palette is built later: the first paint calls
			// InitialPlotArea while ColorPalette is null and the W range is not flat.
			setLimits();
		}
		/// <summary>
		/// Empty handler hooked to Load by the designer code.
		/// </summary>
		private void ChatViewer_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Clears the drawing canvas.
		/// </summary>
		private void Clear()
		{
			// Get the graphics of the panel that draws the map,
			Graphics g = pnlMap.CreateGraphics();
			// and clear the area with the background color from the 'Gd' object.
			g.Clear(Gd.OutCome.MapColor);
			// Same for the legend panel.
			g = pnlLeg.CreateGraphics();
			// Just a simple clear, nothing else.
			g.Clear(Gd.OutCome.BackColor);
		}
		/// <summary>
		/// Draws shaped markers.
		/// </summary>
		/// <param name="g">Represents the graphics space in which the marker will be draw. </param>
		/// <param name="pf">The position for the marker to be draw.</param>
		/// <param name="c">The color of the border of the marker.</param>
		/// <param name="w">The width of the marker.</param>
		/// <param name="shape">The shape of the marker.</param>
		/// <param name="gc">The color if the inside of the marker, 
		/// it will accept the color Empty, 
		/// which means that the shape will be hollow.</param>
		private void drawMarkers(Graphics g, PointF pf, Color c, int w, DotType shape, Color gc)
		{
			// Each shape is centred on pf truncated to whole pixels and spans w pixels, with
			// halves taken by integer division: w 7 gives a box from x-3 of width 7. Filled shapes
			// use a solid brush of c when gc is Color.Empty, otherwise a -30 degree gradient from
			// c to gc across the w-by-w box. They are then outlined in c. A DotType not listed
			// below draws nothing.
			int x = 0, y = 0;
			x = (int)pf.X;
			y = (int)pf.Y;
			if (shape == DotType.FilledRectangle)
			{
				if (gc == Color.Empty)
					g.FillRectangle(new SolidBrush(c), x - w / 2, y - w / 2, w, w);
				else
					g.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(x - w / 2, y - w / 2, w, w), c, gc, -30f), x - w / 2, y - w / 2, w, w);
				g.DrawRectangle(new Pen(c), x - w / 2, y - w / 2, w, w);
			}
			else if (shape == DotType.FilledCircle)
			{
				if (gc == Color.Empty)
					g.FillEllipse(new SolidBrush(c), x - w / 2, y - w / 2, w, w);
				else
					g.FillEllipse(new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(x - w / 2, y - w / 2, w, w), c, gc, -30f), x - w / 2, y - w / 2, w, w);
				g.DrawEllipse(new Pen(c), x - w / 2, y - w / 2, w, w);
			}
			else if (shape == DotType.FilledTriangle)
			{
				// Triangle with its apex at the top centre and its base along the bottom of the w
				// box. The hollow Triangle case uses the same three points.
				Point[] p = new Point[3];
				p[0] = new Point(x, y - w / 2);
				p[1] = new Point(x - w / 2, y + w / 2);
				p[2] = new Point(x + w / 2, y + w / 2);
				if (gc == Color.Empty)
					g.FillPolygon(new SolidBrush(c), p);
				else
					g.FillPolygon(new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(x - w / 2, y - w / 2, w, w), c, gc, -30f), p);
				g.DrawPolygon(new Pen(c), p);
			}
			else if (shape == DotType.FilledDiamond)
			{
				// Diamond vertices in the order bottom, right, top, left, each half of w from the
				// centre.
				Point[] p = new Point[4];
				p[0] = new Point(x, y + w / 2);
				p[1] = new Point(x + w / 2, y);
				p[2] = new Point(x, y - w / 2);
				p[3] = new Point(x - w / 2, y);
				if (gc == Color.Empty)
					g.FillPolygon(new SolidBrush(c), p);
				else
					g.FillPolygon(new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(x - w / 2, y - w / 2, w, w), c, gc, -30f), p);
				g.DrawPolygon(new Pen(c), p);
			}
			else if (shape == DotType.Rectangle)
				g.DrawRectangle(new Pen(c), x - w / 2, y - w / 2, w, w);
			else if (shape == DotType.Circle)
				g.DrawEllipse(new Pen(c), x - w / 2, y - w / 2, w, w);
			else if (shape == DotType.Triangle)
			{
				Point[] p = new Point[3];
				p[0] = new Point(x, y - w / 2);
				p[1] = new Point(x - w / 2, y + w / 2);
				p[2] = new Point(x + w / 2, y + w / 2);
				g.DrawPolygon(new Pen(c), p);
			}
			else if (shape == DotType.Diamond)
			{
				Point[] p = new Point[4];
				p[0] = new Point(x, y + w / 2);
				p[1] = new Point(x + w / 2, y);
				p[2] = new Point(x, y - w / 2);
				p[3] = new Point(x - w / 2, y);
				g.DrawPolygon(new Pen(c), p);
			}
			else if (shape == DotType.Plus)
			{
				g.DrawLine(new Pen(c), x, y - w / 2, x, y + w / 2);
				g.DrawLine(new Pen(c), x - w / 2, y, x + w / 2, y);
			}
			else if (shape == DotType.Cross)
			{
				g.DrawLine(new Pen(c), x - w / 2, y - w / 2, x + w / 2, y + w / 2);
				g.DrawLine(new Pen(c), x - w / 2, y + w / 2, x + w / 2, y - w / 2);
			}
			else if (shape == DotType.Star)
			{
				// The two diagonals reach 4/10 of w from the centre, while the upright cross
				// reaches half of w. For w 10 the diagonal arms span 4 pixels each way and the
				// straight arms 5.
				g.DrawLine(new Pen(c), x - 4 * w / 10, y - 4 * w / 10, x + 4 * w / 10, y + 4 * w / 10);
				g.DrawLine(new Pen(c), x - 4 * w / 10, y + 4 * w / 10, x + 4 * w / 10, y - 4 * w / 10);
				g.DrawLine(new Pen(c), x, y - w / 2, x, y + w / 2);
				g.DrawLine(new Pen(c), x - w / 2, y, x + w / 2, y);
			}
		}
		/// <summary>
		/// Represents the distance formula, 
		/// it returns the squared distance between two points.
		/// </summary>
		/// <param name="X1">Represents the X coordinate of the first point</param>
		/// <param name="Y1">Represents the Y coordinate of the first point</param>
		/// <param name="X2">Represents the X coordinate of the second point</param>
		/// <param name="Y2">Represents the Y coordinate of the second point</param>
		/// <returns></returns>
		private double squaredDist(float X1, float Y1, float X2, float Y2)
		{
			// No square root is taken. Callers compare the result against squared thresholds, such
			// as q*q + r*r for one grid-cell diagonal in pnlMap_Paint. Points (0,0) and (3,4) give
			// 25.
			double x = ((X2 - X1) * (X2 - X1));
			double y = ((Y2 - Y1) * (Y2 - Y1));
			return x + y;
		}
		/// <summary>
		/// This methods keeps the shapes with the equal scale on both axis.
		/// </summary>
		public void EqualScale()
		{
			// Acts only when plot or kriging settings exist; Redraw follows either way. s1 and s2
			// are pixels per data unit, and the axis with more pixels per unit has its maximum
			// raised until both match. Take pnlX 400 wide over an X range of 10 (s1 40) and pnlY
			// 200 high over a Y range of 10 (s2 20). X max rises by 400/20 - 10 = 10, giving 20 px
			// per unit on both axes, and X takes the Y major unit. Equal scales leave both axes
			// alone.
			if ((Gd.Process.PlotSettings != null) || (Gd.Process.KrigingSettings != null))
			{
				double s1 = pnlX.Width / (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
				double s2 = pnlY.Height / (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
				if (s1 > s2)
				{
					Gd.OutCome.AxisXMax += pnlX.Width / s2 - (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
					Gd.OutCome.AxisXMajUnit = Gd.OutCome.AxisYMajUnit;
				}
				if (s2 > s1)
				{
					Gd.OutCome.AxisYMax += pnlY.Height / s1 - (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
					Gd.OutCome.AxisYMajUnit = Gd.OutCome.AxisXMajUnit;
				}
			}
			Redraw();
		}
		public void DisplayToolbar(bool val)
		{
			toolStrip.Visible = val;
		}
		private void Form1_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// This method gets the image of the chart for printing or/and copying.
		/// </summary>
		public void GetImage(Graphics g)
		{
			// Renders the whole chart into g with the same steps as panel1_Paint, but on
			// off-screen bitmaps. Print, export and copy all use it. The toolbar's visibility is
			// saved here and put back at the end.
			bool ts = toolStrip.Visible;
			toolStrip.Visible = false;
			panel1.Tag = Gd.Process.ProcessOutput.OutID;
			// Check 'ColorPalette' variable inside the LanratoOption instance
			if (Gd.OutCome.ColorPalette == null && wMax != wMin)
				// if it is null, then initialize the plot area
				InitialPlotArea();
			setLimits();
			// Get the chart title; measure its height
			if (wMax > wMin)
			{
				// Each panel paints into its own bitmap of the panel's size with offsets of 0,
				// because bitmap pixel (0,0) is the panel's corner. The bitmaps are then placed at
				// each panel's Left and Top. Antialiasing and the background clear are repeated
				// for each panel, so every bitmap starts from the same state.
				Bitmap bm = new Bitmap(pnlTitle.Width, pnlTitle.Height);
				PaintEventArgs peTitle = new PaintEventArgs(Graphics.FromImage(bm), pnlTitle.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peTitle.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peTitle.Graphics.SmoothingMode = SmoothingMode.Default;
				// Clear the graphics area.
				peTitle.Graphics.Clear(Gd.OutCome.BackColor);
				// Draw title
				pnlTitle_Paint(pnlTitle, peTitle, 0);
				peTitle.Graphics.Save();
				Bitmap bx = new Bitmap(pnlX.Width, pnlX.Height);
				PaintEventArgs peX = new PaintEventArgs(Graphics.FromImage(bx), pnlX.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peX.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peX.Graphics.SmoothingMode = SmoothingMode.Default;
				// Clear the graphics area.
				peX.Graphics.Clear(Gd.OutCome.BackColor);
				// Draw X axis
				pnlX_Paint(pnlX, peX, 0, 0);
				peX.Graphics.Save();
				Bitmap by = new Bitmap(pnlY.Width, pnlY.Height);
				PaintEventArgs peY = new PaintEventArgs(Graphics.FromImage(by), pnlY.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peY.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peY.Graphics.SmoothingMode = SmoothingMode.Default;
				// Clear the graphics area.
				peY.Graphics.Clear(Gd.OutCome.BackColor);
				// Draw Y axis
				pnlY_Paint(pnlY, peY);
				peY.Graphics.Save();
				// The axes are painted before the map because pnlX_Paint and pnlY_Paint refill
				// xGrd and yGrd, which pnlMap_Paint reads to place its grid lines.
				Bitmap bp = new Bitmap(pnlMap.Width, pnlMap.Height);
				PaintEventArgs peP = new PaintEventArgs(Graphics.FromImage(bp), pnlMap.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peP.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peP.Graphics.SmoothingMode = SmoothingMode.Default;
				// Clear the graphics area.
				peP.Graphics.Clear(Gd.OutCome.MapColor);
				// Draw Map
				pnlMap_Paint(pnlMap, peP, 0);
				peP.Graphics.Save();
				Bitmap bz = new Bitmap(pnlsec.Width, pnlsec.Height);
				PaintEventArgs peZ = new PaintEventArgs(Graphics.FromImage(bz), pnlsec.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peZ.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peZ.Graphics.SmoothingMode = SmoothingMode.Default;
				// Clear the graphics area.
				peZ.Graphics.Clear(Gd.OutCome.BackColor);
				// Draw the secondary axis panel
				pnlsec_Paint(pnlsec, peZ);
				peZ.Graphics.Save();
				Bitmap bl = new Bitmap(pnlLeg.Width, pnlLeg.Height);
				PaintEventArgs peL = new PaintEventArgs(Graphics.FromImage(bl), pnlLeg.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peL.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peL.Graphics.SmoothingMode = SmoothingMode.Default;
				// Clear the graphics area.
				peL.Graphics.Clear(Gd.OutCome.BackColor);
				// Draw Legend
				pnlLeg_Paint(pnlLeg, peL, 0);
				peL.Graphics.Save();
				// Draw the title
				g.DrawImage(bm, pnlTitle.Left, pnlTitle.Top);
				// Draw the map
				g.DrawImage(bp, pnlMap.Left, pnlMap.Top);
				// Draw the secondary axis panel
				g.DrawImage(bz, pnlsec.Left, pnlsec.Top);
				// Draw the legend
				g.DrawImage(bl, pnlLeg.Left, pnlLeg.Top);
				// Draw the X axis
				g.DrawImage(bx, pnlX.Left, pnlX.Top);
				// Draw the Y axis
				g.DrawImage(by, pnlY.Left, pnlY.Top);
				// Draw around the map
				g.DrawRectangle(new Pen(Color.Black), pnlMap.Bounds);
				// Draw around the control
				g.DrawRectangle(new Pen(Color.Black), panel1.Bounds);
				// Release the bitmaps.
				bm.Dispose();
				bx.Dispose();
				by.Dispose();
				bp.Dispose();
				bz.Dispose();
				bl.Dispose();
			}
			else
			{
				// Flat or missing W range: only the title is drawn, and the map area is left as a
				// MapColor rectangle with no axes, legend or data.
				Bitmap bm = new Bitmap(pnlTitle.Width, pnlTitle.Height);
				PaintEventArgs peTitle = new PaintEventArgs(Graphics.FromImage(bm), pnlTitle.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peTitle.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peTitle.Graphics.SmoothingMode = SmoothingMode.Default;
				// Clear the graphics area.
				peTitle.Graphics.Clear(Gd.OutCome.BackColor);
				// Draw title
				pnlTitle_Paint(pnlTitle, peTitle, 0);
				peTitle.Graphics.Save();
				Bitmap bp = new Bitmap(pnlMap.Width, pnlMap.Height);
				PaintEventArgs peP = new PaintEventArgs(Graphics.FromImage(bp), pnlMap.Bounds);
				peP.Graphics.Clear(Gd.OutCome.MapColor);
				peP.Graphics.Save();
				// Draw the title
				g.DrawImage(bm, pnlTitle.Left, pnlTitle.Top);
				// Draw the map
				g.DrawImage(bp, pnlMap.Left, pnlMap.Top);
				// Release the bitmaps.
				bm.Dispose();
				bp.Dispose();
			}
			toolStrip.Visible = ts;
		}
		/// <summary>
		/// This methid gets the image of the chart, as a drawing meta file format.
		/// </summary>
		public void GetWmf(Graphics g)
		{
			// The bars shadow is not drawn in the meta file.
			bool barsShadow = Gd.OutCome.BarsShadow;
			// Draws every panel straight onto g, so each paint method receives the panel's own
			// offset instead of working in a bitmap of its own. Bar shadows are turned off for
			// this pass, and the saved setting is restored at the end. pnlY_Paint takes no offset,
			// and the secondary strip is not drawn here.
			Gd.OutCome.BarsShadow = false;
			panel1.Tag = Gd.Process.ProcessOutput.OutID;
			// Check 'ColorPalette' variable inside the LanratoOption instance
			if (Gd.OutCome.ColorPalette == null && wMax != wMin)
				// if it is null, then initialize the plot area
				InitialPlotArea();
			setLimits();
			// Get the chart title; measure its height
			if (wMax > wMin)
			{
				PaintEventArgs peTitle = new PaintEventArgs(g, this.Bounds);
				// Draw title
				pnlTitle_Paint(pnlTitle, peTitle, pnlTitle.Top);
				PaintEventArgs peX = new PaintEventArgs(g, this.Bounds);
				// Draw X axis
				pnlX_Paint(pnlX, peX, pnlX.Left, pnlX.Top);
				PaintEventArgs peY = new PaintEventArgs(g, this.Bounds);
				// Draw Y axis				
				pnlY_Paint(pnlY, peY);
				PaintEventArgs peP = new PaintEventArgs(g, this.Bounds);
				// Draw Map
				pnlMap_Paint(pnlMap, peP, pnlMap.Left);
				PaintEventArgs peL = new PaintEventArgs(g, this.Bounds);
				// Draw Legend
				pnlLeg_Paint(pnlLeg, peL, pnlLeg.Left);
			}
			else
			{
				PaintEventArgs peTitle = new PaintEventArgs(g, this.Bounds);
				// Draw title
				pnlTitle_Paint(pnlTitle, peTitle, pnlTitle.Top);
				PaintEventArgs peP = new PaintEventArgs(g, this.Bounds);
				// Draw Map
				pnlMap_Paint(pnlMap, peP, pnlMap.Left);
			}
			Gd.OutCome.BarsShadow = barsShadow;
		}
		/// <summary>
		/// This method arranges the panels of the plot area
		/// and builds the color palette.
		/// </summary>
		private void InitialPlotArea()
		{
			// Sizes the title, X and secondary strips from font metrics and gives the map and Y
			// panels the remaining height. It also settles the legend and level-line intervals and
			// rebuilds ColorPalette when the palette's length no longer fits. It reads wMax and
			// wMin, so setLimits must have run at least once before.
			if (Gd != null)
			{
				Font font;
				Graphics g = pnlTitle.CreateGraphics();
				// If the title is empty no need all the the below calculations.
				pnlTitle.Visible = (Gd.OutCome.Title != "");
				// Get the chart title; measure its height
				if (pnlTitle.Visible)
				{
					font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize);
					if (Gd.OutCome.TitleFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize, FontStyle.Bold);
					if (Gd.OutCome.TitleFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize, FontStyle.Italic);
					if (Gd.OutCome.TitleFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize, FontStyle.Bold | FontStyle.Italic);
					// Adjust the title height, according to the height of the text calculated by the .NET graphics mesureString method
					SizeF title = g.MeasureString(Gd.OutCome.Title, font);
					// The 1.2 factor leaves a margin around the text: a 20 px title line gives a
					// 24 px strip.
					pnlTitle.Height = (int)(title.Height * 1.2);
				}
				// pnlX's height starts at 7 pixels for the tick marks. It adds one line of
				// axis-title text plus 4, and one line of label text plus 2 when labels are shown:
				// with 15 px lines for both, 7 + 19 + 17 = 43. Fonts are rebuilt from name, size
				// and style each time, and any other style value keeps the regular font.
				g = pnlX.CreateGraphics();
				// The default height is 7 pixels.
				pnlX.Height = 7;
				// If the X axis title is NOT empty,
				if (Gd.OutCome.AxisXTitle != "")
				{
					font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Italic);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold | FontStyle.Italic);
					pnlX.Height += (int)(g.MeasureString("X", font).Height) + 4;
				}
				// If the X axis values are NOT empty
				if (Gd.OutCome.AxisXLabelsShow)
				{
					font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Italic);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold | FontStyle.Italic);
					pnlX.Height += (int)(g.MeasureString("X", font).Height) + 2;
				}
				// The default width of the Y axis panel
				pnlsec.Width = 7;
				// If the Y axis title is NOT empty,
				if (Gd.OutCome.AxisYTitle != "")
				{
					font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Italic);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold | FontStyle.Italic);
					pnlsec.Width += (int)(g.MeasureString("X", font).Height) + 4;
				}
				// If the Y axis values are NOT empty
				if (Gd.OutCome.AxisYLabelsShow)
				{
					font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Italic);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold | FontStyle.Italic);
					if (Gd.OutCome.AxisYLog)
						pnlsec.Width += (int)(g.MeasureString(".9999", font).Width) + 2;
					else
						pnlsec.Width += (int)(g.MeasureString("X", font).Height) + 2;
				}
				// The map takes the rest of the vertical space decreasing the size of the X axis.
				pnlMap.Height = panel1.Height - pnlX.Height - pnlTitle.Height;
				// The Y axis takes the rest of the vertical space decreasing the size of the X axis.
				pnlY.Height = panel1.Height - pnlX.Height - pnlTitle.Height;
				// Legend Width
				pnlLeg.Width = Gd.OutCome.LegendWidth;
				// Check the legend values; "LegendInterval"
				if ((wMax != wMin) && !double.IsInfinity(wMax) &&
					 !double.IsInfinity(wMin) && !double.IsNaN(wMax) &&
					 !double.IsNaN(wMin))
				{
					// LegendInterval is recomputed when it is 0 or would give more than 40 or
					// fewer than 3 classes. The new value is range/10 rounded to sp decimals,
					// where sp = 2 - log10(range/12), truncated and floored at 0. Range 240:
					// log10(20) = 1.30, sp 0.70 truncates to 0, interval 24. Range 5: log10(0.417)
					// = -0.38, sp 2.38 gives 2, interval 0.5.
					if ((Gd.OutCome.LegendInterval == 0) || ((wMax - wMin) / Gd.OutCome.LegendInterval) > 40 || ((wMax - wMin) / Gd.OutCome.LegendInterval) < 3)
					{
						double sp = -1 * Math.Log10((wMax - wMin) / 12);
						sp += 2;
						if (sp < 0)
							sp = 0;
						Gd.OutCome.LegendInterval = Math.Round(((wMax - wMin) / 10), (int)sp);
					}
					if ((Gd.OutCome.LevelLinesInterval == 0) || ((wMax - wMin) / Gd.OutCome.LevelLinesInterval) > 20 || ((wMax - wMin) / Gd.OutCome.LevelLinesInterval) < 3)
					{
						// The level interval is the range/12 rounded to a whole multiple of its
						// power of ten. For example, a range of 240 gives po=1 and 10*round(2) =
						// 20, and a range of 5 gives po=-1 and 0.1*round(4.17) = 0.4. topoMin,
						// set on every draw, snaps wMin down to that grid, so all level lines fall
						// on multiples of the interval.
						int po = (int)Math.Floor(Math.Log10((wMax - wMin) / 12));
						Gd.OutCome.LevelLinesInterval = Math.Pow(10, po) * Math.Round((wMax - wMin) / (12 * Math.Pow(10, po)));
					}
					topoMin = Gd.OutCome.LevelLinesInterval * Math.Floor(wMin / Gd.OutCome.LevelLinesInterval);
				}
				// uw keeps about three significant digits of the range: 2 - floor(log10(range)),
				// clamped to 0..10. Range 240 gives 0, range 5 gives 2 and range 0.03 gives 4. qmw
				// and qmn are wMax and wMin rounded that way; if rounding makes them meet or
				// cross, qmw is set one last-digit step above qmn.
				int uw = 2 - (int)Math.Floor(Math.Log10(wMax - wMin));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				double qmw = Math.Round(wMax, uw);
				double qmn = Math.Round(wMin, uw);
				if (qmw <= qmn)
					qmw = qmn + Math.Pow(10, -uw);
				int ws = 0;
				// Creating the drawing palette; color map
				if (wMax != wMin && !double.IsInfinity(wMax) &&
					 !double.IsInfinity(wMin) && !double.IsNaN(wMax) &&
					 !double.IsNaN(wMin))
					if (Gd.OutCome.ColorPalette == null || ((int)Math.Ceiling((qmw - qmn) / Gd.OutCome.LegendInterval) + 1) != Gd.OutCome.ColorPalette.Length)
					{
						Gd.OutCome.ColorPalette = new Color[(int)Math.Ceiling((qmw - qmn) / Gd.OutCome.LegendInterval) + 1];
						
						double gnum = 0;
						double mn = 0;

						double val = 0;
						// Each step value is rounded in place to about three significant digits of
						// its own size before use, so the rounding carries into the next step and
						// repeated addition drifts less. The value, clamped to qmn..qmw, is
						// blended linearly: above the midpoint mn from MidColor toward MaxColor,
						// at or below it from MinColor toward MidColor.
						for (val = qmn; val < qmw; val += Gd.OutCome.LegendInterval)
						{
							uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(val)));
							if (uw < 0)
								uw = 0;
							if (uw > 10)
								uw = 10;
							val = Math.Round(val, uw);
							gnum = val;
							if (gnum < qmn)
								gnum = qmn;
							if (gnum > qmw)
								gnum = qmw;
							mn = ((qmw - qmn) / 2) + qmn;
							// Example with qmn 0, qmw 240 and mn 120. Value 180 gives the fraction
							// (180 - 120) / 120 = 0.5, halfway between MidColor and MaxColor.
							// Value 0 gives MinColor, and value 120 takes the lower branch with
							// fraction 0, giving MidColor.
							if (gnum > mn)
							{
								int a = (int)((Gd.OutCome.MaxColor.R * (gnum - mn) / (qmw - mn)) + (Gd.OutCome.MidColor.R * (1 - ((gnum - mn) / (qmw - mn)))));
								int b = (int)((Gd.OutCome.MaxColor.G * (gnum - mn) / (qmw - mn)) + (Gd.OutCome.MidColor.G * (1 - ((gnum - mn) / (qmw - mn)))));
								int c = (int)((Gd.OutCome.MaxColor.B * (gnum - mn) / (qmw - mn)) + (Gd.OutCome.MidColor.B * (1 - ((gnum - mn) / (qmw - mn)))));
								Gd.OutCome.ColorPalette[ws] = Color.FromArgb(a, b, c);
							}
							else
							{
								int a = (int)((Gd.OutCome.MidColor.R * (1 - ((mn - gnum) / (mn - qmn)))) + (Gd.OutCome.MinColor.R * (mn - gnum) / (mn - qmn)));
								int b = (int)((Gd.OutCome.MidColor.G * (1 - ((mn - gnum) / (mn - qmn)))) + (Gd.OutCome.MinColor.G * (mn - gnum) / (mn - qmn)));
								int c = (int)((Gd.OutCome.MidColor.B * (1 - ((mn - gnum) / (mn - qmn)))) + (Gd.OutCome.MinColor.B * (mn - gnum) / (mn - qmn)));
								Gd.OutCome.ColorPalette[ws] = Color.FromArgb(a, b, c);
							}
							ws += 1;
							// Stops before writing past the array when stepping yields more values
							// than there are slots.
							if (ws == Gd.OutCome.ColorPalette.Length)
								break;
						}
						// Add the last color, this color maybe included on the last legend
						if (ws != Gd.OutCome.ColorPalette.Length)
							Gd.OutCome.ColorPalette[ws] = Gd.OutCome.MaxColor;
					}
			}
		}
		/// <summary>
		/// This method calculates the inverse noraml function of Z
		/// </summary>
		private double normalInvers(double prob)
		{
			// Turns a probability into a standard normal z value with a rational approximation in
			// v1 = sqrt(-2 ln p). At or below 0.5 the result is negative; above it, the same
			// formula runs on 1 - p and the sign flips, so normalInvers(1 - p) = -normalInvers(p).
			// At 0.5, v1 is about 1.1774 and the fraction is about 1.1774, so z is about 0. v2 and
			// v3 are fixed at 0 and 1.
			double v1 = 0, v2 = 0, v3 = 1, z = 0;
			if (prob <= 0.5)
			{
				v1 = Math.Sqrt(-2 * Math.Log(prob, Math.E));
				z = v2 - (v3) * (v1 - (2.515517 + 0.802853 * v1 + 0.010328 * Math.Pow(v1, 2)) / (1 + 1.432788 * v1 + 0.189269 * Math.Pow(v1, 2) + 0.001308 * Math.Pow(v1, 3)));
			}
			else
			{
				v1 = Math.Sqrt(-2 * Math.Log(1 - prob, Math.E));
				z = v2 + (v3) * (v1 - (2.515517 + 0.802853 * v1 + 0.010328 * Math.Pow(v1, 2)) / (1 + 1.432788 * v1 + 0.189269 * Math.Pow(v1, 2) + 0.001308 * Math.Pow(v1, 3)));
			}
			return z;
		}
		/// <summary>
		/// This method checks the value of the given data point against the filter.
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		private bool passFilter(LanratoPoint pd)
		{
			// If no need for filter then return true.
			if (!Gd.OutCome.FilterUses)
				return true;
			// If the value of the data point is outside the filter values, return false.
			if (!(pd.W <= Gd.OutCome.FilterValuesGreaterThan) || !(pd.W >= Gd.OutCome.FilterValuesLessThan))
				return false;
			// The border polygon is applied when the map is drawn.
			return true;
		}
		/// <summary>
		/// This method prints the whole chlart by calling GetImage method.
		/// </summary>
		public void Print()
		{
			// Page setup comes first, and only OK leads on to the print preview, whose pages come
			// from pDoc_PrintPage. An exception while the preview is shown is reported in a
			// message box and does not propagate.
			PrintDocument pDoc = new PrintDocument();
			pDoc.PrintPage += new PrintPageEventHandler(this.pDoc_PrintPage);
			PageSetupDialog pageSetupDlg = new PageSetupDialog();
			pageSetupDlg.Document = pDoc;
			if (pageSetupDlg.ShowDialog() == DialogResult.OK)
			{
				PrintPreviewDialog ppd = new PrintPreviewDialog();
				try
				{
					ppd.Document = pDoc;
					ppd.ShowDialog();
				}
				catch
				{
					MessageBox.Show("Printing failed, due to some problems with printer. Check printer settings.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				ppd.Dispose();
			}
		}
		private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Moves the origin to the top-left of the page margins, so GetImage, which draws from
			// (0,0), lands inside them. HasMorePages is left false, so the chart prints on a
			// single page.
			e.Graphics.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
			GetImage(e.Graphics);
		}

		/// <summary>
		/// This method draws the cahrt, using the panel_paint method.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{			
			// Shared by the map's Paint event and by Redraw, which passes nulls. sender and e are
			// never read; each panel is drawn through its own CreateGraphics. Order matters:
			// pnlX_Paint and pnlY_Paint refill xGrd and yGrd before pnlMap_Paint reads them. When
			// the X axis is shown, pnlX_Paint also refreshes pnlsec before pnlY_Paint draws into
			// pnlY.
			panel1.Tag = Gd.Process.ProcessOutput.OutID;
			toolStrip.BackColor = Gd.OutCome.BackColor;
			// Check 'ColorPalette' variable inside the LanratoOption instance
			if (Gd.OutCome.ColorPalette == null && wMax != wMin)
				// if it is null, then initialize the plot area
				InitialPlotArea();
			setLimits();
			// Get the chart title; measure its height
			if (wMax > wMin)
			{
				PaintEventArgs peTitle = new PaintEventArgs(pnlTitle.CreateGraphics(), pnlTitle.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peTitle.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peTitle.Graphics.SmoothingMode = SmoothingMode.Default;
				// Draw title
				pnlTitle_Paint(pnlTitle, peTitle, 0);
				PaintEventArgs peX = new PaintEventArgs(pnlX.CreateGraphics(), pnlX.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peX.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peX.Graphics.SmoothingMode = SmoothingMode.Default;
				// Draw X axis
				pnlX_Paint(pnlX, peX, 0, 0);
				PaintEventArgs peY = new PaintEventArgs(pnlY.CreateGraphics(), pnlY.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peY.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peY.Graphics.SmoothingMode = SmoothingMode.Default;
				// Draw Y axis
				pnlY_Paint(pnlY, peY);
				PaintEventArgs peP = new PaintEventArgs(pnlMap.CreateGraphics(), pnlMap.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peP.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peP.Graphics.SmoothingMode = SmoothingMode.Default;
				// Draw Map
				pnlMap_Paint(pnlMap, peP, 0);
				PaintEventArgs peZ = new PaintEventArgs(pnlsec.CreateGraphics(), pnlsec.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peZ.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peZ.Graphics.SmoothingMode = SmoothingMode.Default;
				// Draw the secondary axis panel
				pnlsec_Paint(pnlsec, peZ);
				PaintEventArgs peL = new PaintEventArgs(pnlLeg.CreateGraphics(), pnlLeg.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peL.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peL.Graphics.SmoothingMode = SmoothingMode.Default;
				// Draw Legend
				pnlLeg_Paint(pnlLeg, peL, 0);
			}
			else
			{
				// Without a W range only the title is drawn and the map is filled with MapColor;
				// the axes, legend and data are left as they were.
				PaintEventArgs peTitle = new PaintEventArgs(pnlTitle.CreateGraphics(), pnlTitle.Bounds);
				// Check Antialias
				if (Gd.OutCome.Antialias)
					peTitle.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				else
					peTitle.Graphics.SmoothingMode = SmoothingMode.Default;
				// Draw title
				pnlTitle_Paint(pnlTitle, peTitle, 0);
				PaintEventArgs peP = new PaintEventArgs(pnlMap.CreateGraphics(), pnlMap.Bounds);
				peP.Graphics.Clear(Gd.OutCome.MapColor);
				peP.Graphics.Save();
			}
		}
		/// <summary>
		/// This method draws the X axis.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlX_Paint(object sender, System.Windows.Forms.PaintEventArgs e, int left, int top)
		{
			// Draws the X ticks, labels and title and records grid-line pixel positions in xGrd
			// for pnlMap_Paint. left and top shift the ticks, labels and title for drawing on a
			// shared surface; xGrd positions never include them. s1 is pixels per data unit. Ticks
			// and grid positions are produced only inside the labels-shown block, so with labels
			// hidden xGrd stays empty.
			Panel p = (Panel)sender;
			Graphics g = e.Graphics;
			g.Clear(Gd.OutCome.BackColor);
			pnlX.Visible = Gd.OutCome.AxisXShow;
			// If the x axis is visible,
			if (Gd.OutCome.AxisXShow)
			{
				Font font; // The font of the lables and the title
				Pen p1 = new Pen(Gd.OutCome.AxisColor, Gd.OutCome.AxisThickness);
				// The scale for drawing, the ratio between the width and the maximum x axis for the data
				double s1 = pnlX.Width / (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
				xGrd.Clear();
				// Draw shading like effect in the begining of the axis in +x. 
				g.FillRectangle(new SolidBrush(Color.FromArgb(20, Color.Black)), 0f, -1f, (float)(Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin) * (float)s1, 3f);
				g.FillRectangle(new SolidBrush(Color.FromArgb(10, Color.Black)), 2f, -1f, (float)(Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin) * (float)s1 - 2f, 5f);
				g.FillRectangle(new SolidBrush(Color.FromArgb(5, Color.Black)), 3f, -1f, (float)(Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin) * (float)s1 - 6f, 7f);
				// Check the visibility of the labels
				if (Gd.OutCome.AxisXLabelsShow)
				{
					// setting up the font of the user, if not found<default> will be set
					font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Italic);
					if (Gd.OutCome.AxLabFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold | FontStyle.Italic);
					// If the axis is in the logarithms calling,
					if (Gd.OutCome.AxisXLog)
					{
						// We start from 0, since Log(1)=0
						for (double i = 0; i <= (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin); i++)
						{
							// Draw the lines
							g.DrawLine(p1, left + (int)(i * s1), top, left + (int)(i * s1), top + 7);
							// Draw inside division marks
							for (double j = 1; j < 10; j++)
							{
								g.DrawLine(p1, left + (int)((i + Math.Log10(j)) * s1), top, left + (int)((i + Math.Log10(j)) * s1), top + 4);
								if (Gd.OutCome.AxisXGrid)
									xGrd.Add((int)((i + Math.Log10(j)) * s1));
							}
							if (Gd.OutCome.AxisXLabelsShow)
								g.DrawString(Math.Pow(10, i + Gd.OutCome.AxisXMin).ToString(), font, new SolidBrush(Color.Black), left + (int)(i * s1) - (int)((g.MeasureString(Math.Pow(10, i + Gd.OutCome.AxisXMin).ToString(), font).Width / 2)), top + 9);
							if (Gd.OutCome.AxisXGrid)
								xGrd.Add((int)(i * s1));
						}
					}
					// Same thing for linear or normal axis,
					else
					{
						// i1 puts the first major tick on a multiple of AxisXMajUnit, measured
						// from AxisXMin. IEEERemainder rounds the quotient to the nearest integer,
						// so i1 can be negative. Min 3 with unit 2 gives remainder -1 and i1 1, a
						// tick at 4. Min 2.5 with unit 2 gives remainder 0.5 and i1 -0.5, a tick
						// at 2 to the left of the panel edge.
						double i1 = -Math.IEEERemainder(Gd.OutCome.AxisXMin, Gd.OutCome.AxisXMajUnit);
						for (double i = i1; i <= (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin); i += Gd.OutCome.AxisXMajUnit)
						{
							g.DrawLine(p1, left + (int)(i * s1), top, left + (int)(i * s1), top + 7);
							if (Gd.OutCome.AxisXMinUnitNo != 0)
							{
								// Draws AxisXMinUnitNo minor ticks per major step, starting at the
								// major tick itself: unit 2 with 2 minors gives 4 px ticks at i
								// and i + 1.
								for (double j = i; j < i + Gd.OutCome.AxisXMajUnit; j += Gd.OutCome.AxisXMajUnit / Gd.OutCome.AxisXMinUnitNo)
									g.DrawLine(p1, left + (int)(j * s1), top, left + (int)(j * s1), top + 4);
							}
							if (Gd.OutCome.AxisXLabelsShow)
							{
								double md = 0;
								// Labels keep about three significant digits: uw = 2 -
								// floor(log10|value|), clamped to 0..10, so 12.345 prints as 12.3
								// and 0.012345 as 0.0123. Each label is centred on its tick 9 px
								// below the top.
								int uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(i + Gd.OutCome.AxisXMin)));
								if (uw < 0)
									uw = 0;
								if (uw > 10)
									uw = 10;
								md = Math.Round(i + Gd.OutCome.AxisXMin, uw);
								g.DrawString(md.ToString(), font, new SolidBrush(Color.Black), left + (int)(i * s1) - (int)(g.MeasureString(md.ToString(), font).Width / 2), top + 9);
							}
							if (Gd.OutCome.AxisXGrid)
								xGrd.Add((int)(i * s1));
						}
					}
				}
				// If the axis title is valid
				if (Gd.OutCome.AxisXTitle != "")
				{
					// get the font settings
					font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Italic);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold | FontStyle.Italic);
					// draw the title
					g.DrawString(Gd.OutCome.AxisXTitle, font, new SolidBrush(Color.Black), left + pnlX.Width / 2 - (int)g.MeasureString(Gd.OutCome.AxisXTitle, font).Width / 2, top + pnlX.Height - (int)g.MeasureString(Gd.OutCome.AxisXTitle, font).Height - 2);
				}
				p1.Dispose();
				// Refresh repaints pnlsec and its child pnlY with their plain background at once.
				// In panel1_Paint, pnlY_Paint runs after this method, so the Y axis is drawn over
				// that fresh background.
				pnlsec.Refresh();
			}
		}
		/// <summary>
		/// This method draws the chart title
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlTitle_Paint(object sender, System.Windows.Forms.PaintEventArgs e, int top)
		{
			// Draws only when the title is non-empty, so an empty title leaves the surface
			// uncleared. The text is centred in the pnlTitle area, and top moves it down when
			// drawing onto a shared surface.
			if (Gd.OutCome.Title != "")
			{
				Panel p = (Panel)sender;
				Graphics g = e.Graphics;
				g.Clear(Gd.OutCome.BackColor);
				// get the font, if the font cannot be found <default> is used.
				Font font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize);
				if (Gd.OutCome.TitleFontStyle == FontsStyle.Bold)
					font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize, FontStyle.Bold);
				if (Gd.OutCome.TitleFontStyle == FontsStyle.Italic)
					font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize, FontStyle.Italic);
				if (Gd.OutCome.TitleFontStyle == FontsStyle.BoldItalic)
					font = new Font(Gd.OutCome.TitleFontName, Gd.OutCome.TitleFontSize, FontStyle.Bold | FontStyle.Italic);
				SizeF az = g.MeasureString(Gd.OutCome.Title, font);
				// draw the title at middle top of panel
				g.DrawString(Gd.OutCome.Title, font, new SolidBrush(Color.Black), new Point((int)(pnlTitle.Width - az.Width) / 2, top + (int)(pnlTitle.Height - az.Height) / 2));
			}
		}
		/// <summary>
		/// This method draws the Y axis of the chart
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlY_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The transform rotates 180 degrees and then shifts by one panel size, so a point (x,
			// y) lands at (W - 1 - x, H - 1 - y). y therefore counts pixels up from the bottom
			// edge and x counts leftward from the right edge. Tick marks from 0 to 7 sit against
			// the map, and values i * s1 grow upward. yGrd receives positions in this flipped
			// space.
			Panel p = (Panel)sender;
			Bitmap bm = new Bitmap(p.Width, p.Height);
			Graphics g = e.Graphics;
			g.Clear(Gd.OutCome.BackColor);
			// Rotate and check the position of the panel
			g.RotateTransform(180);
			g.TranslateTransform(-pnlY.Width + 1, -pnlY.Height + 1);
			pnlY.Visible = Gd.OutCome.AxisYShow;
			// If the axis is visible,
			if (Gd.OutCome.AxisYShow)
			{
				Font font;  // The font of the lables and the title
				Pen p1 = new Pen(Gd.OutCome.AxisColor, Gd.OutCome.AxisThickness);
				double min = normalInvers(0);
				// The scale for drawing, the ratio between the width and the maximum x axis for the data
				double s1 = p.Height / (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
				// Vertical text for the labels and the title
				StringFormat sf = new StringFormat(StringFormatFlags.DirectionVertical);
				// Init
				yGrd.Clear();
				// Three translucent strips along the right edge, next to the map, shade the axis
				// line.
				g.FillRectangle(new SolidBrush(Color.FromArgb(5, Color.Black)), -1f, 0f, 4f, (float)(Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin) * (float)s1);
				g.FillRectangle(new SolidBrush(Color.FromArgb(10, Color.Black)), -1f, 2f, 2f, (float)(Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin) * (float)s1 - 2f);
				g.FillRectangle(new SolidBrush(Color.FromArgb(20, Color.Black)), -1f, 3f, 1f, (float)(Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin) * (float)s1 - 6f);
				if (Gd.OutCome.AxisYLog)
				{
					if (Gd.OutCome.AxisYLabelsShow)
					{
						// setting up the font
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize);
						if (Gd.OutCome.AxLabFontStyle == FontsStyle.Bold)
							font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold);
						if (Gd.OutCome.AxLabFontStyle == FontsStyle.Italic)
							font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Italic);
						if (Gd.OutCome.AxLabFontStyle == FontsStyle.BoldItalic)
							font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold | FontStyle.Italic);
						// Initializing the Y axis values
						double[] yvalue = new double[]{0.0001,0.001, 0.002, 0.01, 0.02, 0.05, 0.1, 0.2, 0.3, 0.4, 0.5,
                                              0.6, 0.7, 0.8, 0.9, 0.95, 0.98, 0.99, 0.998, 0.999, 0.9999};

						// Probability axis: each fixed probability p sits gp = H/2 * z(p) /
						// z(0.9999) + H/2 pixels above the bottom, with z from normalInvers. 0.5
						// lands at mid-height, 0.9999 at the top and 0.0001 at the bottom, and
						// labels show p * 100. DrawString follows ResetTransform, so each label is
						// placed in normal panel coordinates at H - gp, right-aligned 9 px from
						// the edge. The flip is re-applied afterwards.
						for (int i = 0; i < yvalue.Length; i++)
						{
							int gp = (int)(p.Height / 2 * (normalInvers(yvalue[i]) / normalInvers(yvalue[20]))) + p.Height / 2;
							// Draw the segments with labels
							g.DrawLine(p1, 0, gp - 1, 7, gp - 1);
							g.ResetTransform();
							if (Gd.OutCome.AxisYLabelsShow)
								g.DrawString((yvalue[i] * 100).ToString(), font, new SolidBrush(Color.Black), (pnlY.Width - (int)g.MeasureString((yvalue[i] * 100).ToString(), font).Width - 9), pnlY.Height - gp - (int)(g.MeasureString((yvalue[i] * 100).ToString(), font).Height) / 2);
							g.RotateTransform(180);
							g.TranslateTransform(-pnlY.Width + 1, -pnlY.Height + 1);
							if (Gd.OutCome.AxisYGrid)
								yGrd.Add(gp - 1);
						}
						// A closing tick along the bottom edge, at y 0 of the flipped space.
						g.DrawLine(p1, 0, 0, 7, 0);
					}
				}
				// Else, linear or normal axis
				else
				{
					if (Gd.OutCome.AxisYLabelsShow)
					{
						font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize);
						if (Gd.OutCome.AxLabFontStyle == FontsStyle.Bold)
							font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold);
						if (Gd.OutCome.AxLabFontStyle == FontsStyle.Italic)
							font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Italic);
						if (Gd.OutCome.AxLabFontStyle == FontsStyle.BoldItalic)
							font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold | FontStyle.Italic);
						// Same major tick, minor tick and label rules as the linear X axis, with i
						// * s1 measured upward. Labels use the vertical string format in flipped
						// space, so they run along the axis 9 px in from the map side.
						double j1 = -Math.IEEERemainder(Gd.OutCome.AxisYMin, Gd.OutCome.AxisYMajUnit);
						for (double i = j1; i <= (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin); i += Gd.OutCome.AxisYMajUnit)
						{
							g.DrawLine(p1, 0, (int)(i * s1), 7, (int)(i * s1));
							if (Gd.OutCome.AxisYMinUnitNo != 0)
							{
								for (double j = i; j < i + Gd.OutCome.AxisYMajUnit; j += Gd.OutCome.AxisYMajUnit / Gd.OutCome.AxisYMinUnitNo)
									g.DrawLine(p1, 0, (int)(j * s1), 4, (int)(j * s1));
							}
							if (Gd.OutCome.AxisYLabelsShow)
							{
								double md = 0;
								int uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(i + Gd.OutCome.AxisYMin)));
								if (uw < 0)
									uw = 0;
								if (uw > 10)
									uw = 10;
								md = Math.Round(i + Gd.OutCome.AxisYMin, uw);
								g.DrawString(md.ToString(), font, new SolidBrush(Color.Black), 9, (int)(i * s1) - (int)(g.MeasureString(md.ToString(), font).Width / 2), sf);
							}
							if (Gd.OutCome.AxisYGrid)
								yGrd.Add((int)(i * s1));
						}
					}
				}
				// Add the axis title
				if (Gd.OutCome.AxisYTitle != "")
				{
					font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Italic);
					if (Gd.OutCome.AxTitleFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.AxTitleFontName, Gd.OutCome.AxTitleFontSize, FontStyle.Bold | FontStyle.Italic);
					g.DrawString(Gd.OutCome.AxisYTitle, font, new SolidBrush(Color.Black), pnlY.Width - (int)g.MeasureString(Gd.OutCome.AxisYTitle, font).Height - 2, pnlY.Height / 2 - (int)g.MeasureString(Gd.OutCome.AxisYTitle, font).Width / 2, sf);
				}
				p1.Dispose();
			}
		}
		/// <summary>
		/// This method draws the 2nd axis, AND the Z axis if available.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlsec_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Only the log-axis case puts anything on the strip: the text 0.01, right-aligned 9 px
			// from the strip's edge and 7 px above pnlY's bottom. This matches the lowest
			// probability label, 0.0001 * 100, which pnlY_Paint places at the very bottom of pnlY.
			Panel p = (Panel)sender;
			Graphics g = e.Graphics;
			g.Clear(Gd.OutCome.BackColor);
			// The same method as the Y axis but for pnlsec control
			Font font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize);
			if (Gd.OutCome.AxLabFontStyle == FontsStyle.Bold)
				font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold);
			if (Gd.OutCome.AxLabFontStyle == FontsStyle.Italic)
				font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Italic);
			if (Gd.OutCome.AxLabFontStyle == FontsStyle.BoldItalic)
				font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold | FontStyle.Italic);
			if (Gd.OutCome.AxisYLabelsShow && !Gd.OutCome.AxisYLog)
			{
				StringFormat sf = new StringFormat(StringFormatFlags.DirectionVertical);
				g.RotateTransform(180);
				g.TranslateTransform(-pnlsec.Width + 1, -pnlsec.Height + 1);
				g.ResetTransform();
			}
			else if (Gd.OutCome.AxisYLabelsShow && Gd.OutCome.AxisYLog)
				g.DrawString("0.01", font, new SolidBrush(Color.Black), pnlsec.Width - (int)g.MeasureString("0.01", font).Width - 9, pnlY.Bottom - 7);
		}

		/// <summary>
		/// Resizing recomputes the panel sizes and the palette but does not paint.
		/// </summary>
		private void panel1_Resize(object sender, System.EventArgs e)
		{
			InitialPlotArea();
		}
		/// <summary>
		/// This method draws the map.
		/// It holds all the drawing commands.
		/// </summary>
		private void pnlMap_Paint(object sender, System.Windows.Forms.PaintEventArgs e, int left)
		{
			// Draws the plot area in this order: background; for kriging output the interpolated
			// grid image with level lines and optional border mask; grid lines from xGrd and yGrd;
			// bars, joining lines, markers, labels and the fitted curve; and a border. left is 0
			// when drawing on the panel or its bitmap, and pnlMap.Left when GetWmf draws on a
			// shared surface. The integer expression -left / pnlMap.Left is then 0 or -1 and
			// switches the placement terms below.
			if (Gd.OutCome.ColorPalette == null && wMax != wMin)
				// if it is null, then initialize the plot area
				InitialPlotArea();
			Pen gridPen = new Pen(Gd.OutCome.GridColor, 1);
			Panel p = (Panel)sender;
			Graphics g = e.Graphics;
			// Clear the drawing area.
			g.Clear(Gd.OutCome.MapColor);
			// Draw the gradient part of the background from the mid height, using the LinearGradientBrush
			g.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, -1, pnlMap.Width, pnlMap.Height / 2), Gd.OutCome.MapColor, Gd.OutCome.MapColorGradient, 90, true), left, pnlMap.Height / 2, pnlMap.Width, pnlMap.Height / 2);
			// Draw the bottom line by the background gradient color.
			g.FillRectangle(new SolidBrush(Gd.OutCome.MapColorGradient), left, pnlMap.Height - 2, pnlMap.Width, 2);
			PointF pp = new PointF();
			// The hscale & vscale constants
			double s1 = pnlMap.Width / (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
			// Pixels per data unit on each axis: X 0..100 on a 400 px map gives s1 4.
			double s2 = pnlMap.Height / (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
			// some constats, the holders of AxisXMax value, ...m...n...
			double maxX = Gd.OutCome.AxisXMax;
			double minX = Gd.OutCome.AxisXMin;
			double maxY = Gd.OutCome.AxisYMax;
			double minY = Gd.OutCome.AxisYMin;
			// PLOT AREA
			// If any of the calculation method had been selected, then proceed to the below commands.
			if (Gd.Process.KrigingSettings != null)
			{
				// If the grid is valid, or the module did work,
				if ((wMax != wMin) && !double.IsInfinity(wMax) &&
					 !double.IsInfinity(wMin) && !double.IsNaN(wMax) &&
					 !double.IsNaN(wMin))
				{
					// Returning here when the last node of the first row is unset skips everything
					// after it, including the grid lines, points and border.
					LanratoPoint[, ,] sg = Gd.Process.ProcessOutput.SectionGrids;
					// Quick check of the grid elements
					if (sg[Gd.Process.KrigingSettings.Grid.X - 1, 0, 0] == null)
					{
						return;
					}
					// w and h are the pixel size of the whole node grid, and q and r are the pixel
					// spacing between neighbouring nodes: 11 nodes across X 0..100 with s1 4 give
					// w 400 and q 40. Node (i, j) sits at (i * q, bm.Height - j * r) in the
					// bitmap, with row 0 at the bottom.
					int w = (int)((sg[Gd.Process.KrigingSettings.Grid.X - 1, 0, 0].X - sg[0, 0, 0].X) * s1);
					int h = (int)((sg[0, Gd.Process.KrigingSettings.Grid.Y - 1, 0].Y - sg[0, 0, 0].Y) * s2);
					Bitmap bm = new Bitmap(w, h);
					Graphics f = Graphics.FromImage(bm);
					double q = s1 * (sg[Gd.Process.KrigingSettings.Grid.X - 1, 0, 0].X - sg[0, 0, 0].X) / (Gd.Process.KrigingSettings.Grid.X - 1);
					double r = s2 * (sg[0, Gd.Process.KrigingSettings.Grid.Y - 1, 0].Y - sg[0, 0, 0].Y) / (Gd.Process.KrigingSettings.Grid.Y - 1);
					// Draw the sections or vertical slices
					int tLvl = Gd.OutCome.CurrentLevel - 1;
					// Check if the selected level is outside the valid range
					if (tLvl >= Gd.Process.KrigingSettings.SectionsNo || tLvl < 0)
					{
						Gd.OutCome.CurrentLevel = 1;
						tLvl = 0;
						MessageBox.Show("Invalid section number entered", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// If the Z axis has some values, initialize the LegendDescription as Z=...
					if (!Gd.Process.KrigingSettings.Section)
						Gd.OutCome.LegendDescription = "Z= " + sg[0, 0, tLvl].Z.ToString();
					// nLevels counts the level values topoMin + k * LevelLinesInterval up to wMax.
					// topoMin 0, interval 20 and wMax 230 give 0..220, which is 12 levels, each
					// with its own point list in p1. Other model types leave p1 empty.
					int nLevels = 0;
					// Compute the gride values for the levels limits
					if (Gd.OutCome.ModelType == ModedDrawingType.Topographic || Gd.OutCome.ModelType == ModedDrawingType.SolidTopographic)
						while (topoMin + Gd.OutCome.LevelLinesInterval * nLevels <= wMax)
							nLevels++;
					ArrayList[] p1 = new ArrayList[nLevels];
					for (int k = 0; k < p1.Length; k++)
						p1[k] = new ArrayList();
					for (int i = 0; i < Gd.Process.KrigingSettings.Grid.X; i++)
					{
						for (int j = 0; j < Gd.Process.KrigingSettings.Grid.Y; j++)
						{
							// Color map
							Color c1 = Gd.OutCome.MapColor;
							// A node is drawn only when its W is a number and passes the filter;
							// otherwise its cell is painted MapColor.
							if (!double.IsNaN(sg[i, j, tLvl].W) && passFilter(sg[i, j, tLvl]))
							{
								if (Gd.OutCome.ModelType == ModedDrawingType.ColorImage || Gd.OutCome.ModelType == ModedDrawingType.SolidTopographic)
								{
									// dp and pd are the palette steps just below and above W, and
									// perc is how far W lies between them. With wMin 0, interval
									// 24 and W 60, 60/24 = 2.5 gives dp 2, pd 3 and perc 0.5, a
									// color halfway between ColorPalette[2] and [3]. A W on an
									// exact step gives dp = pd. A W inside the shown class range
									// gets ClassRangeColor, and a pd past the end of the palette
									// uses the last color.
									int dp = (int)Math.Floor((sg[i, j, tLvl].W - wMin) / Gd.OutCome.LegendInterval);
									int pd = (int)Math.Ceiling((sg[i, j, tLvl].W - wMin) / Gd.OutCome.LegendInterval);
									if (pd < Gd.OutCome.ColorPalette.Length)
									{
										if (sg[i, j, tLvl].W <= Gd.OutCome.ClassRangeMax && sg[i, j, tLvl].W >= Gd.OutCome.ClassRangeMin && Gd.OutCome.ClassRangeShow)
										{
											c1 = Gd.OutCome.ClassRangeColor;
										}
										else
										{
											decimal perc = (decimal)((sg[i, j, tLvl].W - wMin) / Gd.OutCome.LegendInterval - dp);
											c1 = Color.FromArgb((int)(Gd.OutCome.ColorPalette[dp].R * (1 - perc) + Gd.OutCome.ColorPalette[pd].R * perc),
																 (int)(Gd.OutCome.ColorPalette[dp].G * (1 - perc) + Gd.OutCome.ColorPalette[pd].G * perc),
																 (int)(Gd.OutCome.ColorPalette[dp].B * (1 - perc) + Gd.OutCome.ColorPalette[pd].B * perc));
										}
									}
									else
									{
										c1 = Gd.OutCome.ColorPalette[Gd.OutCome.ColorPalette.Length - 1];
									}
									// Each cell is q by r and centred on its node. The rectangle's
									// top is bm.Height - j * r - r / 2, so rows grow upward from
									// the bottom of the image.
									f.FillRectangle(new SolidBrush(c1), (float)(i * q - q / 2), bm.Height - (float)(j * r - r / 2 + r), (float)q, (float)r);
								}
								// Topographic calculations
								if (Gd.OutCome.ModelType == ModedDrawingType.Topographic || Gd.OutCome.ModelType == ModedDrawingType.SolidTopographic)
								{
									// Level-line points along the vertical edge from node (i, j-1)
									// to (i, j). lvl is the band holding the lower node. If the
									// upper node reaches the band's top, one point is interpolated
									// there and stored under lvl + 1; if it falls to the band's
									// bottom, the point is stored under lvl. Only one crossing is
									// recorded per edge. With interval 20, topoMin 0 and values 35
									// then 50: lvl 1, top 40, fraction (40 - 35) / 15 = 1/3 of the
									// way up, stored under level 2.
									if (j != 0 && !double.IsNaN(sg[i, j - 1, tLvl].W) && !double.IsNaN(sg[i, j, tLvl].W))
									{
										int lvl = (int)((sg[i, j - 1, tLvl].W - topoMin) / Gd.OutCome.LevelLinesInterval);
										double max = topoMin + (lvl + 1) * Gd.OutCome.LevelLinesInterval;
										double min = topoMin + lvl * Gd.OutCome.LevelLinesInterval;
										if (sg[i, j, tLvl].W >= max)
										{
											// max is reused here as the interpolation fraction
											// (0..1) along the edge at which the level value is
											// met. On this vertical edge it moves the point up
											// from node j-1 towards node j; node (i, j) sits at
											// (i * q, bm.Height - j * r).
											max = (max - sg[i, j - 1, tLvl].W) / (sg[i, j, tLvl].W - sg[i, j - 1, tLvl].W);
											p1[lvl + 1].Add(new PointF((float)(i * q), bm.Height - (float)((j - 1 + max) * r)));
										}
										else if (sg[i, j, tLvl].W <= min)
										{
											// min is reused as the fraction at which the falling
											// value meets the band's bottom: values 35 then 10
											// with a bottom of 20 give (35 - 20) / 25 = 0.6 of the
											// way from node j-1.
											min = (sg[i, j - 1, tLvl].W - min) / (sg[i, j - 1, tLvl].W - sg[i, j, tLvl].W);
											p1[lvl].Add(new PointF((float)(i * q), bm.Height - (float)((j - 1 + min) * r)));
										}
									}
									// The same test along the horizontal edge from node (i-1, j),
									// interpolating in x.
									if (i != 0 && !double.IsNaN(sg[i - 1, j, tLvl].W) && !double.IsNaN(sg[i, j, tLvl].W))
									{
										int lvl = (int)((sg[i - 1, j, tLvl].W - topoMin) / Gd.OutCome.LevelLinesInterval);
										double max = topoMin + (lvl + 1) * Gd.OutCome.LevelLinesInterval;
										double min = topoMin + lvl * Gd.OutCome.LevelLinesInterval;
										if (sg[i, j, tLvl].W >= max)
										{
											max = (max - sg[i - 1, j, tLvl].W) / (sg[i, j, tLvl].W - sg[i - 1, j, tLvl].W);
											p1[lvl + 1].Add(new PointF((float)((i - 1 + max) * q), bm.Height - (float)(j * r)));
										}
										else if (sg[i, j, tLvl].W <= min)
										{
											min = (sg[i - 1, j, tLvl].W - min) / (sg[i - 1, j, tLvl].W - sg[i, j, tLvl].W);
											p1[lvl].Add(new PointF((float)((i - 1 + min) * q), bm.Height - (float)(j * r)));
										}
									}
								}
							}
							else
								f.FillRectangle(new SolidBrush(Gd.OutCome.MapColor), (float)(i * q - q / 2), bm.Height - (float)(j * r - r / 2 + r), (float)q, (float)r);
						}
					}
					// For each level with more than two points, SortPointF orders the points into
					// a nearest-neighbour chain. Consecutive points closer than one cell diagonal
					// (squared distance below q*q + r*r) are joined in red. Longer gaps are left
					// open, which keeps separate pieces of the same level apart.
					if (Gd.OutCome.ModelType == ModedDrawingType.Topographic || Gd.OutCome.ModelType == ModedDrawingType.SolidTopographic)
					{
						for (int k = 0; k < p1.Length; k++)
						{
							ArrayList tmp1 = p1[k];
							PointF[] shap = new PointF[tmp1.Count];
							for (int i = 0; i < tmp1.Count; i++)
								shap[i] = (PointF)tmp1[i];
							if (shap.Length > 2)
							{
								SortPointF(shap);
								for (int i = 0; i < shap.Length - 1; i++)
									if (squaredDist(shap[i].X, shap[i].Y, shap[i + 1].X, shap[i + 1].Y) < q * q + r * r)
										f.DrawLine(new Pen(Color.Red), shap[i], shap[i + 1]);
							}
						}
					}
					// With a nonzero left, the Graphics is rotated 180 degrees about its origin
					// and the destination rectangle moves up one map height, since -left /
					// pnlMap.Left is -1. With left 0 neither happens.
					if (left != 0)
						g.RotateTransform(180);
					// The source rectangle picks the part of the grid image that lies inside the
					// axis window and copies it 1:1. It starts (AxisXMin - first node X) * s1
					// pixels in and (last row Y - AxisYMax) * s2 pixels down, since image row 0
					// holds the highest Y.
					g.DrawImage(bm, new RectangleF(0, pnlMap.Height * (-left / pnlMap.Left), pnlMap.Width, pnlMap.Height), new RectangleF((float)((minX - sg[0, 0, 0].X) * s1), (float)((sg[0, Gd.Process.KrigingSettings.Grid.Y - 1, 0].Y - maxY) * s2), pnlMap.Width, pnlMap.Height), System.Drawing.GraphicsUnit.Pixel);
					f.Dispose();
					bm.Dispose();
					// Optional border mask read from a text file. The file's first line is a
					// header. Each later line holds x,y, possibly followed by more comma-separated
					// fields, parsed with float.Parse in the current culture and mapped to pixels
					// like the data. A header ending in 1 paints MapColor over the inside of the
					// polygon. Any other header XORs the polygon with the map rectangle and paints
					// the outside, hiding cells beyond the border.
					if (Gd.OutCome.FilterBorderFile != null && File.Exists(Gd.OutCome.FilterBorderFile) && Gd.OutCome.FilterUses)
					{
						string[] lines = File.ReadAllLines(Gd.OutCome.FilterBorderFile);
						PointF[] pf = new PointF[lines.Length - 1];
						for (int i = 1; i < lines.Length; i++)
						{
							float fX = float.Parse(lines[i].Remove(lines[i].IndexOf(",")));
							lines[i] = lines[i].Substring(lines[i].IndexOf(",") + 1);
							float fY = 0;
							if (lines[i].Contains(","))
								fY = float.Parse(lines[i].Remove(lines[i].IndexOf(",")));
							else
								fY = float.Parse(lines[i]);
							pf[i - 1] = new PointF((float)((fX - minX) * s1), (float)(pnlMap.Height * (-left / pnlMap.Left) + (pnlMap.Height - (fY - minY) * s2)));
						}
						if (lines[0].EndsWith("1"))
							g.FillPolygon(new SolidBrush(Gd.OutCome.MapColor), pf);
						else
						{
							GraphicsPath path = new GraphicsPath();
							path.AddPolygon(pf);
							Region outsideRegion = new Region(path);
							outsideRegion.Xor((new Rectangle(0, pnlMap.Height * (-left / pnlMap.Left), pnlMap.Width, pnlMap.Height)));
							g.FillRegion(new SolidBrush(Gd.OutCome.MapColor), outsideRegion);
							outsideRegion.Dispose();
							path.Dispose();
						}
					}
					// Undoes the rotation applied before the image was drawn.
					if (left != 0)
						g.RotateTransform(-180);
					g.Save();
				}
				else
				{
					g.DrawString("Modeling was not successful.", this.Font, new SolidBrush(Color.Red), 10, 10);
				}
			}
			// Same for the grid lines.
			if (Gd.OutCome.GridType == LineType.Solid)
				gridPen.DashStyle = DashStyle.Solid;
			if (Gd.OutCome.GridType == LineType.Dash)
				gridPen.DashStyle = DashStyle.Dash;
			if (Gd.OutCome.GridType == LineType.DashDot)
				gridPen.DashStyle = DashStyle.DashDot;
			if (Gd.OutCome.GridType == LineType.DashDotDot)
				gridPen.DashStyle = DashStyle.DashDotDot;
			if (Gd.OutCome.GridType == LineType.Dot)
				gridPen.DashStyle = DashStyle.Dot;
			// Drawing the axis grid lines 
			for (int j = 0; j < xGrd.Count; j++)
				if ((int)(xGrd[j]) > 0 && (int)(xGrd[j]) < pnlMap.Width)
					g.DrawLine(gridPen, (-2 * left / pnlMap.Left + 1) * (int)(xGrd[j]), 0, (-2 * left / pnlMap.Left + 1) * (int)(xGrd[j]), pnlMap.Height);
			// The same flip as in pnlY_Paint, so yGrd values, counted up from the bottom, land on
			// the rows of the Y ticks. Each line starts at x = pnlMap.Width * 2 * left /
			// pnlMap.Left, which is 0 when left is 0.
			g.RotateTransform(180);
			g.TranslateTransform(-pnlMap.Width + 1, -pnlMap.Height + 1);
			for (int j = 0; j < yGrd.Count; j++)
				// be sure about the placement of the grid line to stay within the map limits.
				if ((int)(yGrd[j]) > 0 && (int)(yGrd[j]) < pnlMap.Height)
					g.DrawLine(gridPen, pnlMap.Width * 2 * left / pnlMap.Left, (int)(yGrd[j]), pnlMap.Width, (int)(yGrd[j]));
			g.ResetTransform();
			// Set when any of the drawing calls below fails.
			bool err = false;
			// Check BARS              
			if (Gd.OutCome.BarsShow && Gd.Process.PlotSettings == null && Gd.Process.CrossSettings == null)
				for (int i = 0; i < Gd.Process.ProcessOutput.OutDots.Length; i++)
				{
					LanratoPoint gd = Gd.Process.ProcessOutput.OutDots[i];
					// Y is flipped so that larger values rise, one pixel up from the bottom. A log
					// Y axis places Y - AxisYMin by its normal z relative to z(0.9999), and a log
					// X axis uses log10(X) in decades.
					pp = new Point((int)(((gd.X - minX) * s1)), pnlMap.Height - (int)(((gd.Y - minY) * s2)) - 1);
					if (Gd.OutCome.AxisYLog)
						pp.Y = pnlMap.Height - (int)(pnlMap.Height / 2 * (normalInvers(gd.Y - minY) / normalInvers(0.9999)) + pnlMap.Height / 2);
					if (Gd.OutCome.AxisXLog)
						pp.X = (int)((Math.Log10(gd.X) - minX) * s1);
					gridPen = new Pen(Gd.OutCome.BarsColor1, 1f);
					int width = Gd.OutCome.BarsSize;
					// Width 0 means automatic: 30% of the map width shared among the points, so
					// 400 px and 10 points give 12 px.
					if (width == 0)
						width = (int)(0.3 * pnlMap.Width / Gd.Process.ProcessOutput.OutDots.Length);
					try
					{
						// Three alpha-20 rectangles, each 1 to 2 pixels larger than the bar,
						// overlap into a soft shadow around it.
						if (Gd.OutCome.BarsShadow)
						{
							g.FillRectangle(new SolidBrush(Color.FromArgb(20, Color.Black)), left + pp.X - width / 2 - 1, pp.Y - 1, width + 2, pnlMap.Height - pp.Y + 2);
							g.FillRectangle(new SolidBrush(Color.FromArgb(20, Color.Black)), left + pp.X - width / 2 - 2, pp.Y - 1, width + 4, pnlMap.Height - pp.Y + 2);
							g.FillRectangle(new SolidBrush(Color.FromArgb(20, Color.Black)), left + pp.X - width / 2 - 1, pp.Y - 2, width + 2, pnlMap.Height - pp.Y + 4);
						}
						// A gradient fill takes precedence over a solid fill; the border is drawn
						// either way when BarsBorder is set.
						if (Gd.OutCome.Barsgradient)
							g.FillRectangle(new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF(pp.X - width / 2, pp.Y, width, pnlMap.Height), Gd.OutCome.BarsColor1, Gd.OutCome.BarsColor2, -5f), left + pp.X - width / 2, pp.Y, width, pnlMap.Height - pp.Y - 1);
						else if (Gd.OutCome.BarsFill)
							g.FillRectangle(new SolidBrush(Gd.OutCome.BarsColor2), left + pp.X - width / 2, pp.Y, width, pnlMap.Height);
						if (Gd.OutCome.BarsBorder)
							g.DrawRectangle(gridPen, left + pp.X - width / 2, pp.Y, width, pnlMap.Height - pp.Y - 1);
					}
					catch
					{
						err = true;
					}
				}
			// CHeck LINES
			for (int i = 0; i < Gd.Process.ProcessOutput.OutDots.Length; i++)
			{
				LanratoPoint gd = Gd.Process.ProcessOutput.OutDots[i];
				pp = new PointF(left + (int)(((gd.X - minX) * s1)), pnlMap.Height - (int)(((gd.Y - minY) * s2)) - 1);
				if (Gd.OutCome.AxisYLog)
					pp.Y = pnlMap.Height / 2 - (int)(pnlMap.Height / 2 * (normalInvers(gd.Y - minY) / normalInvers(0.9999)));
				if (Gd.OutCome.AxisXLog)
					pp.X = left + (int)((Math.Log10(gd.X) - minX) * s1);
				if (Gd.OutCome.LinesShow && Gd.Process.PlotSettings == null && Gd.Process.CrossSettings == null)
				{
					gridPen = new Pen(Gd.OutCome.LinesColor, Gd.OutCome.LinesThickness);
					if (Gd.OutCome.LinesType == LineType.Solid)
						gridPen.DashStyle = DashStyle.Solid;
					if (Gd.OutCome.LinesType == LineType.Dash)
						gridPen.DashStyle = DashStyle.Dash;
					if (Gd.OutCome.LinesType == LineType.DashDot)
						gridPen.DashStyle = DashStyle.DashDot;
					if (Gd.OutCome.LinesType == LineType.DashDotDot)
						gridPen.DashStyle = DashStyle.DashDotDot;
					if (Gd.OutCome.LinesType == LineType.Dot)
						gridPen.DashStyle = DashStyle.Dot;
					// The last point has no successor, so n points give n - 1 segments.
					if (i != Gd.Process.ProcessOutput.OutDots.Length - 1)
					{
						LanratoPoint gp = Gd.Process.ProcessOutput.OutDots[i + 1];
						Point p1 = new Point(left + (int)(((gp.X - minX) * s1)), pnlMap.Height - (int)(((gp.Y - minY) * s2)));
						if (Gd.OutCome.AxisYLog)
							p1.Y = pnlMap.Height - (int)(pnlMap.Height / 2 * (normalInvers(gp.Y - minY) / normalInvers(0.9999)) + pnlMap.Height / 2);
						if (Gd.OutCome.AxisXLog)
							p1.X = left + (int)((Math.Log10(gp.X) - minX) * s1);
						try
						{
							g.DrawLine(gridPen, p1, pp);
						}
						catch
						{
							err = true;
						}
					}
				}
				if (Gd.OutCome.DotsShow)
				{
					gridPen = new Pen(Gd.OutCome.DotsColor, 1f);
					// Markers are colored by W only when there is no section grid, using the same
					// palette blend as the grid cells. Otherwise they use DotsColor, with a
					// gradient toward DotsgradientColor when DotFillgradient is set. Passing
					// Color.Empty gives filled shapes a solid fill of the main color.
					if (Gd.OutCome.DotsColorByValue && Gd.Process.ProcessOutput.SectionGrids == null)
					{
						int dp = (int)Math.Floor((gd.W - wMin) / Gd.OutCome.LegendInterval);
						int pd = (int)Math.Ceiling((gd.W - wMin) / Gd.OutCome.LegendInterval);
						Color c1 = Color.White;
						if (pd < Gd.OutCome.ColorPalette.Length)
						{
							// Enhancement, class range!
							if (gd.W <= Gd.OutCome.ClassRangeMax && gd.W >= Gd.OutCome.ClassRangeMin && Gd.OutCome.ClassRangeShow)
							{
								c1 = Gd.OutCome.ClassRangeColor;
							}
							else
							{
								decimal perc = (decimal)((gd.W - wMin) / Gd.OutCome.LegendInterval - dp);
								c1 = Color.FromArgb((int)(Gd.OutCome.ColorPalette[dp].R * (1 - perc) + Gd.OutCome.ColorPalette[pd].R * perc),
													 (int)(Gd.OutCome.ColorPalette[dp].G * (1 - perc) + Gd.OutCome.ColorPalette[pd].G * perc),
													 (int)(Gd.OutCome.ColorPalette[dp].B * (1 - perc) + Gd.OutCome.ColorPalette[pd].B * perc));
							}
						}
						else
						{
							c1 = Gd.OutCome.ColorPalette[Gd.OutCome.ColorPalette.Length - 1];
						}
						try
						{
							drawMarkers(g, pp, c1, Gd.OutCome.DotsSize, Gd.OutCome.DotsType, Color.Empty);
						}
						catch
						{
							err = true;
						}
					}
					else
					{
						Color c1 = Gd.OutCome.DotsColor;
						try
						{
							if (Gd.OutCome.DotFillgradient)
								drawMarkers(g, pp, c1, Gd.OutCome.DotsSize, Gd.OutCome.DotsType, Gd.OutCome.DotsgradientColor);
							else
								drawMarkers(g, pp, c1, Gd.OutCome.DotsSize, Gd.OutCome.DotsType, Color.Empty);
						}
						catch
						{
							err = true;
						}
					}
				}
				// Draw the Labels
				string str1 = "";
				if (Gd.OutCome.LabelsXShow)
					str1 = Math.Round(gd.X, Gd.OutCome.LabelsXDecimal).ToString();
				if (Gd.OutCome.LabelsYShow)
					if (Gd.OutCome.LabelsXShow)
						str1 += ", " + Math.Round(gd.Y, Gd.OutCome.LabelsYDecimal);
					else
						str1 = Math.Round(gd.Y, Gd.OutCome.LabelsYDecimal).ToString();
				if (Gd.OutCome.LabelsZShow)
					if (Gd.OutCome.LabelsXShow || Gd.OutCome.LabelsYShow)
						str1 += ", " + Math.Round(gd.Z, Gd.OutCome.LabelsZDecimal);
					else
						str1 = Math.Round(gd.Z, Gd.OutCome.LabelsZDecimal).ToString();
				if (Gd.OutCome.LabelsWShow)
					if (Gd.OutCome.LabelsXShow || Gd.OutCome.LabelsYShow || Gd.OutCome.LabelsZShow)
						str1 += ", " + Math.Round(gd.W, Gd.OutCome.LabelsWDecimal);
					else
						str1 = Math.Round(gd.W, Gd.OutCome.LabelsWDecimal).ToString();
				if (Gd.OutCome.LabelsString)
					if ((Gd.OutCome.LabelsXShow || Gd.OutCome.LabelsYShow || Gd.OutCome.LabelsZShow || Gd.OutCome.LabelsWShow) && gd.S != null)
						str1 += ", " + gd.S;
					else
						str1 = gd.S;
				if (str1 != "")
				{
					Font f1 = new Font(Gd.OutCome.LabelsFontName, Gd.OutCome.LabelsFontSize);
					if (Gd.OutCome.LabelsFontStyle == FontsStyle.Bold)
						f1 = new Font(Gd.OutCome.LabelsFontName, Gd.OutCome.LabelsFontSize, FontStyle.Bold);
					if (Gd.OutCome.LabelsFontStyle == FontsStyle.Italic)
						f1 = new Font(Gd.OutCome.LabelsFontName, Gd.OutCome.LabelsFontSize, FontStyle.Italic);
					if (Gd.OutCome.LabelsFontStyle == FontsStyle.BoldItalic)
						f1 = new Font(Gd.OutCome.LabelsFontName, Gd.OutCome.LabelsFontSize, FontStyle.Bold | FontStyle.Italic);
					// x and y are subtracted from the point. Alignment 0 puts the text DotsSize/2
					// to the right of (or below) the point, 1 centres it, and 2 ends it DotsSize/2
					// to the left of (or above) it. DotsSize/2 is integer division, so 7 gives 3.
					float x = 0, y = 0;
					if (Gd.OutCome.LabelsHAlign == 0)
						x = -1 * Gd.OutCome.DotsSize / 2;
					else if (Gd.OutCome.LabelsHAlign == 1)
						x = g.MeasureString(str1, f1).Width / 2;
					else if (Gd.OutCome.LabelsHAlign == 2)
						x = g.MeasureString(str1, f1).Width + Gd.OutCome.DotsSize / 2;
					if (Gd.OutCome.LabelsVAlign == 0)
						y = -1 * Gd.OutCome.DotsSize / 2;
					else if (Gd.OutCome.LabelsVAlign == 1)
						y = g.MeasureString(str1, f1).Height / 2;
					else if (Gd.OutCome.LabelsVAlign == 2)
						y = g.MeasureString(str1, f1).Height + Gd.OutCome.DotsSize / 2;
					try
					{
						g.DrawString(str1, f1, new SolidBrush(Gd.OutCome.LabelsColor),
								(pp.X - x),
								(pp.Y - y));
					}
					catch
					{
						err = true;
					}
				}
			}
			// Check CURVES
			if (Gd.OutCome.CurvesShow && Gd.Process.ProcessOutput.OutCurve != null)
			{
				// OutCurve points are mapped like the dots and drawn with DrawCurve as one smooth
				// curve through all of them.
				PointF[] pf = new PointF[Gd.Process.ProcessOutput.OutCurve.Length];
				for (int i = 0; i < Gd.Process.ProcessOutput.OutCurve.Length; i++)
				{
					LanratoPoint gd = Gd.Process.ProcessOutput.OutCurve[i];
					pf[i] = new Point(left + (int)(((gd.X - minX) * s1)), pnlMap.Height - (int)(((gd.Y - minY) * s2)) - 1);
					if (Gd.OutCome.AxisYLog)
						pf[i].Y = pnlMap.Height - (int)(pnlMap.Height / 2 * (normalInvers(gd.Y - minY) / normalInvers(0.9999)) + pnlMap.Height / 2);
					if (Gd.OutCome.AxisXLog)
						pf[i].X = left + (int)((Math.Log10(gd.X) - minX) * s1);
				}
				gridPen = new Pen(Gd.OutCome.CurvesColor, Gd.OutCome.CurvesThickness);
				if (Gd.OutCome.CurvesType == LineType.Solid)
					gridPen.DashStyle = DashStyle.Solid;
				if (Gd.OutCome.CurvesType == LineType.Dash)
					gridPen.DashStyle = DashStyle.Dash;
				if (Gd.OutCome.CurvesType == LineType.DashDot)
					gridPen.DashStyle = DashStyle.DashDot;
				if (Gd.OutCome.CurvesType == LineType.DashDotDot)
					gridPen.DashStyle = DashStyle.DashDotDot;
				if (Gd.OutCome.CurvesType == LineType.Dot)
					gridPen.DashStyle = DashStyle.Dot;

				try
				{
					g.DrawCurve(gridPen, pf);
				}
				catch
				{
					err = true;
				}
			}
			if (err)
			{
				err = false;
			}
			// Draw the border around the map
			gridPen.Color = Gd.OutCome.AxisColor;
			gridPen.DashStyle = DashStyle.Solid;
			gridPen.Width = 1;
			g.DrawRectangle(gridPen, left, 0, pnlMap.Width - 1, pnlMap.Height - 1);
			gridPen.Dispose();
		}
		/// <summary>
		/// This method draws the legend and the rest from the linear scale on nit rotated axises
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlLeg_Paint(object sender, System.Windows.Forms.PaintEventArgs e, int left)
		{
			// Stacks the legend items top-down, with h as the running y offset starting at 25. The
			// order is: optional title; a sample marker with its caption; one swatch per color
			// step when DotsColorByValue is set; the class-range swatch; scale bars; and the
			// wrapped description in whatever height remains above an X-strip-high margin. left
			// shifts everything for drawing on a shared surface.
			Panel p = (Panel)sender;
			Graphics g = e.Graphics;
			pnlLeg.Visible = Gd.OutCome.ShowLegend;
			// Clear the drawing area
			g.Clear(Gd.OutCome.BackColor);
			// If the legend shows
			if (pnlLeg.Visible)
			{
				Font font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize);
				if (Gd.OutCome.AxLabFontStyle == FontsStyle.Bold)
					font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold);
				if (Gd.OutCome.AxLabFontStyle == FontsStyle.Italic)
					font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Italic);
				if (Gd.OutCome.AxLabFontStyle == FontsStyle.BoldItalic)
					font = new Font(Gd.OutCome.AxLabFontName, Gd.OutCome.AxLabFontSize, FontStyle.Bold | FontStyle.Italic);
				int h = 25;
				// Is there any title for the legend?
				if (Gd.OutCome.LegendTitle != "")
				{
					font = new Font(Gd.OutCome.LegendTitleFontName, Gd.OutCome.LegendTitleFontSize);
					if (Gd.OutCome.LegendTitleFontStyle == FontsStyle.Bold)
						font = new Font(Gd.OutCome.LegendTitleFontName, Gd.OutCome.LegendTitleFontSize, FontStyle.Bold);
					if (Gd.OutCome.LegendTitleFontStyle == FontsStyle.Italic)
						font = new Font(Gd.OutCome.LegendTitleFontName, Gd.OutCome.LegendTitleFontSize, FontStyle.Italic);
					if (Gd.OutCome.LegendTitleFontStyle == FontsStyle.BoldItalic)
						font = new Font(Gd.OutCome.LegendTitleFontName, Gd.OutCome.LegendTitleFontSize, FontStyle.Bold | FontStyle.Italic);
					g.DrawString(Gd.OutCome.LegendTitle, font, new SolidBrush(Gd.OutCome.LegendTitleForeColor), left + pnlLeg.Width / 2 - (int)(g.MeasureString(Gd.OutCome.LegendTitle, font)).Width / 2, h);
					h += (int)(g.MeasureString(Gd.OutCome.LegendTitle, font)).Height;
					h += 20;
				}
				// Change type of fonts
				font = new Font(Gd.OutCome.LegendLabelFontName, Gd.OutCome.LegendLabelFontSize);
				if (Gd.OutCome.LegendLabelFontStyle == FontsStyle.Bold)
					font = new Font(Gd.OutCome.LegendLabelFontName, Gd.OutCome.LegendLabelFontSize, FontStyle.Bold);
				if (Gd.OutCome.LegendLabelFontStyle == FontsStyle.Italic)
					font = new Font(Gd.OutCome.LegendLabelFontName, Gd.OutCome.LegendLabelFontSize, FontStyle.Italic);
				if (Gd.OutCome.LegendLabelFontStyle == FontsStyle.BoldItalic)
					font = new Font(Gd.OutCome.LegendLabelFontName, Gd.OutCome.LegendLabelFontSize, FontStyle.Bold | FontStyle.Italic);
				// The caption is Markers: when no kriging, plot or multi-model settings exist, and
				// Stations: otherwise. The sample marker is drawn to the right of the caption's
				// centre line and the caption to the left of it, so the pair sits centred.
				string s = "Stations: ";
				if ((Gd.Process.KrigingSettings == null) && (Gd.Process.PlotSettings == null && (Gd.Process.MultiModelSettings == null)))
					s = "Markers: ";
				PointF po = new PointF(left + (pnlLeg.Width + (int)(g.MeasureString(s, font).Width) + Gd.OutCome.DotsSize) / 2, h + (int)(g.MeasureString(s, font).Height) / 2);
				if (Gd.OutCome.DotFillgradient && !Gd.OutCome.DotsColorByValue)
					drawMarkers(g, po, Gd.OutCome.DotsColor, Gd.OutCome.DotsSize, Gd.OutCome.DotsType, Gd.OutCome.DotsgradientColor);
				else
					drawMarkers(g, po, Gd.OutCome.DotsColor, Gd.OutCome.DotsSize, Gd.OutCome.DotsType, Color.Empty);
				po = new PointF(left + pnlLeg.Width / 2 - (int)(g.MeasureString(s, font).Width) / 2 - Gd.OutCome.DotsSize, h);
				g.DrawString(s, font, new SolidBrush(Gd.OutCome.LegendLabelForeColor), po);
				h += (int)(g.MeasureString(s, font).Height) + 20;
				// Are we using the color map for draw?
				if (Gd.OutCome.DotsColorByValue)
				{
					string str1 = "";
					int j = 0;
					// One row per step from wMin upward, with the label right of centre and a
					// 25x14 swatch 30 px to its left. With wMin 0, wMax 240 and interval 24, the
					// rows cover 0..216 using ColorPalette[0..9]. Since index 10 is still inside
					// an 11-color palette, a final row labelled 240 gets ColorPalette[10].
					for (double i = wMin; i < wMax; i += Gd.OutCome.LegendInterval)
					{
						str1 = Math.Round(i, Gd.OutCome.LabelDecimalPlaces).ToString();
						g.DrawString(str1, font, new SolidBrush(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2, h);
						if (j < Gd.OutCome.ColorPalette.Length)
							g.FillRectangle(new SolidBrush(Gd.OutCome.ColorPalette[j]), left + pnlLeg.Width / 2 - 30, h + (int)g.MeasureString("X", font).Height / 2 - 7, 25, 14);
						g.DrawRectangle(new Pen(Color.Black), left + pnlLeg.Width / 2 - 30, h + (int)g.MeasureString("X", font).Height / 2 - 7, 25, 14);
						j++;
						h += (int)g.MeasureString("X", font).Height + 4;
					}
					if (j < Gd.OutCome.ColorPalette.Length)
					{
						g.DrawString(Math.Round(wMax, Gd.OutCome.LabelDecimalPlaces).ToString(), font, new SolidBrush(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2, h);
						g.FillRectangle(new SolidBrush(Gd.OutCome.ColorPalette[j]), left + pnlLeg.Width / 2 - 30, h + (int)g.MeasureString("X", font).Height / 2 - 7, 25, 14);
						g.DrawRectangle(new Pen(Color.Black), left + pnlLeg.Width / 2 - 30, h + (int)g.MeasureString("X", font).Height / 2 - 7, 25, 14);
					}
					h += (int)g.MeasureString("X", font).Height + 4;
					// Add Class Range
					h += 15;
					// The class-range swatch appears only when it is shown, the range is not
					// inverted, and its min is at most wMax or its max at least wMin.
					if (Gd.OutCome.ClassRangeShow && (Gd.OutCome.ClassRangeMin <= wMax || Gd.OutCome.ClassRangeMax >= wMin) && Gd.OutCome.ClassRangeMax >= Gd.OutCome.ClassRangeMin)
					{
						g.DrawString(Gd.OutCome.ClassRangeMin.ToString() + "-" + Gd.OutCome.ClassRangeMax.ToString(), font, new SolidBrush(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 - (int)(g.MeasureString(Gd.OutCome.ClassRangeMin.ToString() + "-" + Gd.OutCome.ClassRangeMax.ToString(), font)).Width / 2, h + 18);
						g.FillRectangle(new SolidBrush(Gd.OutCome.ClassRangeColor), left + pnlLeg.Width / 2 - 12, h + (int)g.MeasureString("X", font).Height / 2 - 7, 25, 14);
						g.DrawRectangle(new Pen(Color.Black), left + pnlLeg.Width / 2 - 12, h + (int)g.MeasureString("X", font).Height / 2 - 7, 25, 14);
						h += (int)g.MeasureString("X", font).Height + 4;
					}
				}
				h += 25;
				// Should we draw the scale bar???
				if (Gd.Process.PlotSettings != null || Gd.OutCome.ColorPalette.Length == 0)
				{
					// If yes!
					if (Gd.OutCome.HorizontalScaleBar)
					{
						// ss is pixels per X unit. The bar is one major unit long and centred,
						// with its left half filled and the label above it. X 0..100 over 400 px
						// gives ss 4, so a major unit of 20 makes an 80 px bar with 40 px filled.
						decimal ss = pnlX.Width / (decimal)(Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
						g.DrawString(((decimal)Gd.OutCome.AxisXMajUnit).ToString() + Gd.OutCome.ScaleBarUnit, font, new SolidBrush(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 + (int)(((decimal)Gd.OutCome.AxisXMajUnit) * ss / 2) - g.MeasureString(((decimal)Gd.OutCome.AxisXMajUnit).ToString() + Gd.OutCome.ScaleBarUnit, font).Width / 2, h);
						h += (int)g.MeasureString("X", font).Height + 2;
						g.FillRectangle(new SolidBrush(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 - (int)(((decimal)Gd.OutCome.AxisXMajUnit) * ss / 2), h, (int)(((decimal)Gd.OutCome.AxisXMajUnit) * ss / 2), 5);
						g.DrawRectangle(new Pen(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 - (int)(((decimal)Gd.OutCome.AxisXMajUnit) * ss / 2), h, (int)(((decimal)Gd.OutCome.AxisXMajUnit) * ss), 5);
						g.DrawRectangle(new Pen(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 - (int)(((decimal)Gd.OutCome.AxisXMajUnit) * ss / 2), h, (int)(((decimal)Gd.OutCome.AxisXMajUnit) * ss / 2), 5);
						h += 20;
					}
					if (Gd.OutCome.VerticalScaleBar)
					{
						// The vertical bar follows the same rule downward from h, with its top
						// half filled and the label beside its lower end.
						decimal ss = pnlY.Height / (decimal)(Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
						g.FillRectangle(new SolidBrush(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 - 2, h, 5, (int)(((decimal)Gd.OutCome.AxisYMajUnit) * ss / 2));
						g.DrawRectangle(new Pen(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 - 2, h, 5, (int)(((decimal)Gd.OutCome.AxisYMajUnit) * ss / 2));
						g.DrawRectangle(new Pen(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 - 2, h, 5, (int)(((decimal)Gd.OutCome.AxisYMajUnit) * ss));
						h += (int)(((decimal)Gd.OutCome.AxisYMajUnit) * ss) - (int)g.MeasureString("X", font).Height / 2;
						g.DrawString(((decimal)Gd.OutCome.AxisYMajUnit).ToString() + Gd.OutCome.ScaleBarUnit, font, new SolidBrush(Gd.OutCome.LegendLabelForeColor), left + pnlLeg.Width / 2 + 4, h);
						h += 15;
					}
				}
				// Add the legend describyion
				h += 10;
				// The description is drawn only while some height remains, wrapped inside a
				// rectangle inset 15 px on each side.
				if (Gd.OutCome.LegendDescription != null && pnlLeg.Height - h - pnlX.Height > 0)
				{
					StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
					g.DrawString(Gd.OutCome.LegendDescription, font, new SolidBrush(Gd.OutCome.LegendLabelForeColor), new Rectangle(left + 15, h, pnlLeg.Width - 30, pnlLeg.Height - h - pnlX.Height));
					sf.Dispose();
				}
			}

		}
		/// <summary>
		/// This method changes the values of the AxisX min
		/// </summary>
		/// <param name="s"></param>
		public void PadLeft(double s)
		{
			// On log axes this only redraws. Both X limits move right by a fraction s of the
			// width, but the second line uses the already-moved minimum, so the maximum moves
			// less: s 0.1 on 0..100 gives 10..109. Each limit is then rounded to about three
			// significant digits (2 - floor(log10|v|), clamped to 0..10).
			if (!Gd.OutCome.AxisXLog && !Gd.OutCome.AxisYLog)
			{
				Gd.OutCome.AxisXMin += s * (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
				Gd.OutCome.AxisXMax += s * (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
				int uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMin)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisXMin = Math.Round(Gd.OutCome.AxisXMin, uw);
				uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMax)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisXMax = Math.Round(Gd.OutCome.AxisXMax, uw);
			}
			Redraw();
		}
		/// <summary>
		/// This method changes the values of the Axisx max
		/// </summary>
		/// <param name="s"></param>
		public void PadRight(double s)
		{
			// Mirror of PadLeft: s 0.1 on 0..100 gives a minimum of -10 and a maximum of 100 - 0.1
			// * 110 = 89.
			if (!Gd.OutCome.AxisXLog && !Gd.OutCome.AxisYLog)
			{
				Gd.OutCome.AxisXMin -= s * (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
				Gd.OutCome.AxisXMax -= s * (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin);
				int uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMin)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisXMin = Math.Round(Gd.OutCome.AxisXMin, uw);
				uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMax)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisXMax = Math.Round(Gd.OutCome.AxisXMax, uw);
			}
			Redraw();
		}
		/// <summary>
		/// This method changes the values of the Y axis min
		/// </summary>
		/// <param name="s"></param>
		public void PadUp(double s)
		{
			// Moves the Y window down by the same rule as PadRight: s 0.1 on 0..100 gives -10..89.
			if (!Gd.OutCome.AxisXLog && !Gd.OutCome.AxisYLog)
			{
				Gd.OutCome.AxisYMin -= s * (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
				Gd.OutCome.AxisYMax -= s * (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
				int uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMin)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisYMin = Math.Round(Gd.OutCome.AxisYMin, uw);
				uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMax)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisYMax = Math.Round(Gd.OutCome.AxisYMax, uw);
			}
			Redraw();
		}
		/// <summary>
		/// This method changes the values of the Y axix max
		/// </summary>
		/// <param name="s"></param>
		public void PadDown(double s)
		{
			// Y counterpart of PadLeft: s 0.1 on 0..100 gives 10..109.
			if (!Gd.OutCome.AxisXLog && !Gd.OutCome.AxisYLog)
			{
				Gd.OutCome.AxisYMin += s * (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
				Gd.OutCome.AxisYMax += s * (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin);
				int uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMin)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisYMin = Math.Round(Gd.OutCome.AxisYMin, uw);
				uw = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMax)));
				if (uw < 0)
					uw = 0;
				if (uw > 10)
					uw = 10;
				Gd.OutCome.AxisYMax = Math.Round(Gd.OutCome.AxisYMax, uw);
			}
			Redraw();
		}
		private void pnlMap_MouseDown(object sender, MouseEventArgs e)
		{
			// Converts the pixel to data coordinates, flipping y: with X 0..100 on 400 px, x 200
			// maps to 50. The result in this.Tag is the centre that ZoomIn and ZoomOut use. The
			// event is then raised on the control itself for its host.
			double scale1 = (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin) / pnlMap.Width;
			double scale2 = (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin) / pnlMap.Height;
			this.Tag = new PointF((float)(e.X * scale1 + Gd.OutCome.AxisXMin), (float)((pnlMap.Height - e.Y) * scale2 + Gd.OutCome.AxisYMin));
			this.OnMouseDown(e);
		}
		private void pnlMap_MouseMove(object sender, MouseEventArgs e)
		{
			// The same conversion runs on every move, so Tag holds the latest pointer position
			// over the map.
			double scale1 = (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin) / pnlMap.Width;
			double scale2 = (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin) / pnlMap.Height;
			this.Tag = new PointF((float)(e.X * scale1 + Gd.OutCome.AxisXMin), (float)((pnlMap.Height - e.Y) * scale2 + Gd.OutCome.AxisYMin));
			this.OnMouseMove(e);
		}
		/// <summary>
		/// This method 'redraw' the chart for refreshing purposes.
		/// </summary>
		public void Redraw()
		{
			// Order matters: wipe the panels, recompute layout and palette from the current
			// limits, then draw every panel. panel1_Paint never reads its null arguments.
			Clear();
			InitialPlotArea();
			panel1_Paint(null, null);
		}
		/// <summary>
		/// This method resets the zoom and padding settings.
		/// </summary>
		public void ResetZoomPad()
		{
			// Making the X window empty forces setLimits into its recompute branch. That branch
			// rebuilds the X, Y and Z limits and units from the data and reapplies the 10% plot
			// margin and the histogram adjustments.
			Gd.OutCome.AxisXMax = Gd.OutCome.AxisXMin;
			setLimits();
			Redraw();
		}

		/// <summary>
		/// Orders points in place for level-line drawing. After the two passes, the point with the
		/// smallest Y is at index 0; the X pass only matters when the point it picks also has the
		/// lowest Y. Then, for each position i, any later point nearer to point i than point i+1 is
		/// swapped into i+1, giving a greedy nearest-neighbour chain in O(n²). Example: (0,0),
		/// (5,0), (1,0) becomes (0,0), (1,0), (5,0).
		/// </summary>
		private void SortPointF(PointF[] ptsf)
		{
			PointF p = new PointF(0, 0);
			for (int i = 1; i < ptsf.Length; i++)
				if (ptsf[i].X < ptsf[0].X)
				{
					p = new PointF(ptsf[i].X, ptsf[i].Y);
					ptsf[i] = new PointF(ptsf[0].X, ptsf[0].Y);
					ptsf[0] = new PointF(p.X, p.Y);
				}
			for (int i = 1; i < ptsf.Length; i++)
				if (ptsf[i].Y < ptsf[0].Y)
				{
					p = new PointF(ptsf[i].X, ptsf[i].Y);
					ptsf[i] = new PointF(ptsf[0].X, ptsf[0].Y);
					ptsf[0] = new PointF(p.X, p.Y);
				}
			for (int i = 0; i < ptsf.Length - 1; i++)
				for (int j = i + 1; j < ptsf.Length; j++)
					if (squaredDist(ptsf[i].X, ptsf[i].Y, ptsf[i + 1].X, ptsf[i + 1].Y) > squaredDist(ptsf[i].X, ptsf[i].Y, ptsf[j].X, ptsf[j].Y))
					{
						p = new PointF(ptsf[j].X, ptsf[j].Y);
						ptsf[j] = new PointF(ptsf[i + 1].X, ptsf[i + 1].Y);
						ptsf[i + 1] = new PointF(p.X, p.Y);
					}
		}
		/// <summary>
		/// This method sets the limits based on the values of the chart or the 'LanratoOption'
		/// </summary>
		private void setLimits()
		{
			// Derives the data ranges and, when the stored axis window is empty, default axis
			// limits. A non-section kriging run discards the stored WUserMax and WUserMin, so W
			// comes only from this scan. X, Y, Z and W come from OutDots. A grid adds Z and
			// replaces W with the extremes of its non-NaN nodes, starting from the stored W
			// bounds, or from empty bounds for multi-model output.
			if (Gd.Process.KrigingSettings != null)
				if (!Gd.Process.KrigingSettings.Section)
				{
					Gd.Process.ProcessOutput.WUserMax = double.MinValue;
					Gd.Process.ProcessOutput.WUserMin = double.MaxValue;
				}
			LanratoPoint mx = new LanratoPoint(double.MinValue, double.MinValue, double.MinValue, Gd.Process.ProcessOutput.WUserMax);
			LanratoPoint mn = new LanratoPoint(double.MaxValue, double.MaxValue, double.MaxValue, Gd.Process.ProcessOutput.WUserMin);
			if (Gd.Process.ProcessOutput.OutDots != null)
			{
				for (int i = 0; i < Gd.Process.ProcessOutput.OutDots.Length; i++)
				{
					LanratoPoint pd = Gd.Process.ProcessOutput.OutDots[i];
					if (mx.X < pd.X)
						mx.X = pd.X;
					if (mx.Y < pd.Y)
						mx.Y = pd.Y;
					if (mx.Z < pd.Z)
						mx.Z = pd.Z;
					if (mx.W < pd.W)
						mx.W = pd.W;
					if (mn.X > pd.X)
						mn.X = pd.X;
					if (mn.Y > pd.Y)
						mn.Y = pd.Y;
					if (mn.Z > pd.Z)
						mn.Z = pd.Z;
					if (mn.W > pd.W)
						mn.W = pd.W;
				}
			}
			if (Gd.Process.ProcessOutput.SectionGrids != null)
			{
				// To compare the modeling data with the rest.
				mx.W = Gd.Process.ProcessOutput.WUserMax;
				mn.W = Gd.Process.ProcessOutput.WUserMin;
				LanratoPoint[, ,] sg = Gd.Process.ProcessOutput.SectionGrids;
				if (Gd.Process.MultiModelSettings != null)
				{
					mx.W = double.MinValue;
					mn.W = double.MaxValue;
				}
				for (int k = 0; k < sg.GetLength(2); k++)
					for (int i = 0; i < sg.GetLength(0); i++)
						for (int j = 0; j < sg.GetLength(1); j++)
							if (sg[i, j, k] != null)
							{
								if (mx.Z < sg[i, j, k].Z)
									mx.Z = sg[i, j, k].Z;
								if ((!double.IsNaN(sg[i, j, k].W)) && (mx.W < sg[i, j, k].W))
									mx.W = sg[i, j, k].W;
								if (mn.Z > sg[i, j, k].Z)
									mn.Z = sg[i, j, k].Z;
								if ((!double.IsNaN(sg[i, j, k].W)) && (mn.W > sg[i, j, k].W))
									mn.W = sg[i, j, k].W;
							}
			}
			// If no value has been found, reset the limits to zero.
			if (mn.W == double.MaxValue)
			{
				// With no W value anywhere, all bounds collapse to zero. This later leaves wMax
				// equal to wMin, which skips the colored drawing.
				mx = new LanratoPoint(0, 0, 0, 0);
				mn = new LanratoPoint(0, 0, 0, 0);
			}
			// Working values for the axis units.
			float w = 0;
			double p10 = 0;
			double mjU = 0;
			double mjU2 = 0;
			// The final dividen, to calculate the axis.
			if (Gd.OutCome.AxisXLog)
			{
				mn.Y = 0;
				mx.Y = 100;
			}
			else
			{
				// Calculating the AXIS X unit size
				w = (float)(mx.X - mn.X);
				// Major unit = the range's leading digit times its power of ten, divided by
				// AxisXMajUnitNo: range 237 gives p10 2, floor(2.37) * 100 = 200, and 5 units give
				// 40. With AxisXLog set this step is skipped (mjU2 stays 0), and Y is pinned to
				// 0..100 before its own unit is derived.
				p10 = Math.Floor(Math.Log10(w));
				mjU = Gd.OutCome.AxisXMajUnitNo;
				mjU2 = Math.Floor(w / Math.Pow(10, p10)) * Math.Pow(10, p10);
				mjU2 /= mjU;
			}
			// ==============
			// Calculating the AXIS Y
			w = (float)(mx.Y - mn.Y);
			// The same unit rule for Y, and below for Z.
			p10 = Math.Floor(Math.Log10(w));
			mjU = Gd.OutCome.AxisYMajUnitNo;
			double mjU3 = Math.Floor(w / Math.Pow(10, p10)) * Math.Pow(10, p10);
			mjU3 /= mjU;
			// ===============
			// Calculating the AXIS Z
			w = (float)(mx.Z - mn.Z);
			p10 = Math.Floor(Math.Log10(w));
			mjU = Gd.OutCome.AxisZMajUnitNo;
			double mjU4 = Math.Floor(w / Math.Pow(10, p10)) * Math.Pow(10, p10);
			mjU4 /= mjU;
			// ===============
			// If the AXIS Y is determined to be drawn in log format, then change the limits
			if (Gd.OutCome.AxisYLog)
			{
				mn.Y = 0;
				mx.Y = 100;
			}
			// Arraning the scaling
			if (double.IsInfinity(mx.W) || double.IsInfinity(mn.W) || double.IsNaN(mx.W) || double.IsNaN(mn.W))
			{
				// Infinite or NaN W bounds are replaced by 0..0.
				mn.W = 0; mx.W = 0;
			}
			// If the AXIS X limits have already been assigned, then don't change the lmitations unless they are incorrect.
			if (Gd.OutCome.AxisXMax == Gd.OutCome.AxisXMin || Gd.OutCome.AxisYMax == Gd.OutCome.AxisYMin)
			{
				// Stored limits are replaced only when the X or Y window is empty, so zoomed or
				// user-set limits survive ordinary calls. Plot output then widens each axis by
				// 10%, with the minimum using the already-widened maximum: Y 0..100 becomes
				// -11..110.
				Gd.OutCome.AxisXMin = mn.X;
				Gd.OutCome.AxisXMax = mx.X;
				Gd.OutCome.AxisXMajUnit = mjU2;
				Gd.OutCome.AxisXMinUnitNo = 2;
				// ==========
				// If the AXIS Y limits have already been assigned, then don't change the lmitations unless they are incorrect.
				Gd.OutCome.AxisYMin = mn.Y;
				Gd.OutCome.AxisYMax = mx.Y;
				Gd.OutCome.AxisYMajUnit = mjU3;
				Gd.OutCome.AxisYMinUnitNo = 2;
				// ==========
				Gd.OutCome.AxisZMin = mn.Z;
				Gd.OutCome.AxisZMax = mx.Z;
				Gd.OutCome.AxisZMajUnit = mjU4;
				Gd.OutCome.AxisZMinUnitNo = 2;
				if (Gd.Process.PlotSettings != null)
				{
					Gd.OutCome.AxisYMax += (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin) * .1;
					Gd.OutCome.AxisYMin -= (Gd.OutCome.AxisYMax - Gd.OutCome.AxisYMin) * .1;
					Gd.OutCome.AxisXMax += (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin) * .1;
					Gd.OutCome.AxisXMin -= (Gd.OutCome.AxisXMax - Gd.OutCome.AxisXMin) * .1;
				}
				if (Gd.Process.HystoSettings != null)
				{
					// Histogram output starts both axes at 0 and adds 1 to the maxima. Relative
					// cumulative frequency fixes Y at 0..110 in steps of 10. The probability plots
					// turn bars and Y labels off and set Y to 0..100; the normalised one also
					// snaps X to whole decades, so data 3..250 gives 0..3.
					Gd.OutCome.AxisXMin = 0;
					Gd.OutCome.AxisXMax += 1;
					Gd.OutCome.AxisYMin = 0;
					Gd.OutCome.AxisYMax += 1;
					if (Gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency)
					{
						Gd.OutCome.AxisYMax = 110;
						Gd.OutCome.AxisYMajUnit = 10;
					}
					if (Gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot)
					{
						Gd.OutCome.BarsShow = false;
						Gd.OutCome.LabelsYShow = false;
						Gd.OutCome.AxisXMin = mn.X;
						Gd.OutCome.AxisXMax = mx.X;
						Gd.OutCome.AxisXMajUnit = mjU2;
						Gd.OutCome.AxisYMax = 100;
						Gd.OutCome.AxisYMin = 0;
					}
					if (Gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot)
					{
						Gd.OutCome.BarsShow = false;
						if (mn.X > 0)
							mn.X = Math.Floor(Math.Log10(mn.X));
						if (mx.X > 0)
							mx.X = Math.Ceiling(Math.Log10(mx.X));
						Gd.OutCome.AxisXMin = mn.X;
						Gd.OutCome.AxisXMax = mx.X;
						Gd.OutCome.LabelsYShow = false;
						Gd.OutCome.AxisYMax = 100;
						Gd.OutCome.AxisYMin = 0;
					}
				}
				if (Gd.Process.VarioSettings != null)
				{
					// Variogram output stretches Y: the maximum times 1.1 and the minimum times
					// 0.9.
					Gd.OutCome.AxisYMax *= 1.1;
					Gd.OutCome.AxisYMin *= .9;
				}
			}
			wMax = mx.W;
			wMin = mn.W;
			// Fix, when max=min for the axises, then give a share to the lrger on between max and min
			if (Gd.OutCome.AxisXMax == Gd.OutCome.AxisXMin)
			{
				// An axis that is still empty borrows half of the other axis's limits: X 5..5 with
				// Y 0..10 becomes 5..10 and takes the Y major unit.
				Gd.OutCome.AxisXMax += Gd.OutCome.AxisYMax / 2;
				Gd.OutCome.AxisXMin -= Gd.OutCome.AxisYMin / 2;
				Gd.OutCome.AxisXMajUnit = Gd.OutCome.AxisYMajUnit;
			}
			else if (Gd.OutCome.AxisYMax == Gd.OutCome.AxisYMin)
			{
				Gd.OutCome.AxisYMax += Gd.OutCome.AxisXMax / 2;
				Gd.OutCome.AxisYMin -= Gd.OutCome.AxisXMin / 2;
				Gd.OutCome.AxisYMajUnit = Gd.OutCome.AxisXMajUnit;
			}
			if (Gd.Process.HystoSettings != null)
				if (Gd.Process.HystoSettings.HystoType != HystogramType.ProbabilityPlot &&
					 Gd.Process.HystoSettings.HystoType != HystogramType.NormalizeProbabilityPlot)
				{
					// Frequency histograms always get X 0..GroupsNo + 1 in steps of 1, overriding
					// the values above.
					Gd.OutCome.AxisXMajUnit = 1;
					Gd.OutCome.AxisXMin = 0;
					Gd.OutCome.AxisXMax = Gd.Process.HystoSettings.GroupsNo + 1;
				}
			// If modeling occured, then no need for the rest, no LINES, BARS OR CURVES.
			if (Gd.Process.PlotSettings != null || Gd.Process.KrigingSettings != null)
			{
				// Plot and kriging output drop bars, curves, joining lines and log axes; kriging
				// also turns on coloring markers by W.
				Gd.OutCome.BarsShow = false;
				Gd.OutCome.CurvesShow = false;
				Gd.OutCome.LinesShow = false;
				Gd.OutCome.AxisXLog = false;
				Gd.OutCome.AxisYLog = false;
				if (Gd.Process.KrigingSettings != null)
					Gd.OutCome.DotsColorByValue = (Gd.Process.KrigingSettings != null);
			}
			// Written back so that the next call, in cases that keep the stored bounds, starts
			// from this range.
			Gd.Process.ProcessOutput.WUserMax = mx.W;
			Gd.Process.ProcessOutput.WUserMin = mn.W;
			// Assinging the filter, just for the completness. (Not very important)
			if (Gd.OutCome.FilterValuesGreaterThan < Gd.OutCome.FilterValuesLessThan)
			{
				// When the upper filter bound is below the lower one, both are reset to the W
				// range.
				Gd.OutCome.FilterValuesGreaterThan = mx.W;
				Gd.OutCome.FilterValuesLessThan = mn.W;
			}
		}
		/// <summary>
		/// This method zooms in the grid of the chart.
		/// </summary>
		/// <param name="s"></param>
		public void ZoomIn(double s)
		{
			// Works only on linear axes, and only while the net zoom level zoomL is below 20. Each
			// limit moves a fraction s toward the point in this.Tag, which is the last mouse
			// position, or (0,0) before any mouse event. It is then rounded to about three
			// significant digits: X 0..100 around 50 with s 0.25 gives 12.5..87.5.
			if (!Gd.OutCome.AxisXLog && !Gd.OutCome.AxisYLog)
				if (zoomL < 20)
				{
					PointF p = new PointF(0, 0);
					if (this.Tag != null)
						p = (PointF)this.Tag;
					int d = 0;
					Gd.OutCome.AxisXMin += s * (p.X - Gd.OutCome.AxisXMin);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMin)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisXMin = Math.Round(Gd.OutCome.AxisXMin, d);
					Gd.OutCome.AxisXMax -= s * (Gd.OutCome.AxisXMax - p.X);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMax)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisXMax = Math.Round(Gd.OutCome.AxisXMax, d);
					Gd.OutCome.AxisYMin += s * (p.Y - Gd.OutCome.AxisYMin);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMin)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisYMin = Math.Round(Gd.OutCome.AxisYMin, d);
					Gd.OutCome.AxisYMax -= s * (Gd.OutCome.AxisYMax - p.Y);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMax)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisYMax = Math.Round(Gd.OutCome.AxisYMax, d);
					zoomL++;
				}
			Redraw();
		}
		/// <summary>
		/// This method zooms out the grid of the chart.
		/// </summary>
		/// <param name="s"></param>
		public void ZoomOut(double s)
		{
			// Inverse of ZoomIn, down to 20 steps out: each limit moves away from the point by s
			// of its distance. X 0..100 around 50 gives -12.5..112.5, and rounding to 0 decimals
			// turns 112.5 into 112 (ties go to even).
			if (!Gd.OutCome.AxisXLog && !Gd.OutCome.AxisYLog)
				if (zoomL > -20)
				{
					PointF p = new PointF(0, 0);
					if (this.Tag != null)
						p = (PointF)this.Tag;
					int d = 0;
					Gd.OutCome.AxisXMin -= s * (p.X - Gd.OutCome.AxisXMin);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMin)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisXMin = Math.Round(Gd.OutCome.AxisXMin, d);
					Gd.OutCome.AxisXMax += s * (Gd.OutCome.AxisXMax - p.X);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisXMax)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisXMax = Math.Round(Gd.OutCome.AxisXMax, d);
					Gd.OutCome.AxisYMin -= s * (p.Y - Gd.OutCome.AxisYMin);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMin)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisYMin = Math.Round(Gd.OutCome.AxisYMin, d);
					Gd.OutCome.AxisYMax += s * (Gd.OutCome.AxisYMax - p.Y);
					d = 2 - (int)Math.Floor(Math.Log10(Math.Abs(Gd.OutCome.AxisYMax)));
					if (d < 0)
						d = 0;
					if (d > 10)
						d = 10;
					Gd.OutCome.AxisYMax = Math.Round(Gd.OutCome.AxisYMax, d);
					zoomL--;
				}
			Redraw();
		}

		private void toolBSave_Click(object sender, System.EventArgs e)
		{
			// Filter index 1 is text, 2 JPEG, 3 BMP, 4 PNG and 5 EMF. The suggested name is the
			// title up to its first newline, an underscore and the control's Text. The chart is
			// rendered into a control-sized bitmap before the format is checked.
			SaveFileDialog s = new SaveFileDialog();
			s.Filter = "TextFile(*.txt)|*.txt|JPEG File Format(*.jpg)|*.jpg|Bitmap File Format(*.bmp)|*.bmp|PNG File Format(*.png)|*.png|Enhanced Meta File Format(*.emf)|*.emf";
			if (Gd.OutCome.Title.Contains("\n"))
				s.FileName = Gd.OutCome.Title.Substring(0, Gd.OutCome.Title.IndexOf("\n")) + "_" + this.Text;
			else
				s.FileName = Gd.OutCome.Title + "_" + this.Text;
			if (s.ShowDialog() != DialogResult.Cancel)
			{
				Bitmap bm = new Bitmap(this.Width, this.Height);
				Graphics g = Graphics.FromImage(bm);
				GetImage(g);
				if (s.FilterIndex == 1)
				{
					// Text export writes the grid when one exists and otherwise the points: four
					// tab-separated columns with plot settings, X and Y alone without.
					TextWriter tw = File.CreateText(s.FileName);
					if (Gd.Process.ProcessOutput.SectionGrids != null)
					{
						// Grid rows are written with i varying fastest, then j, then k. Each line
						// is tab-separated X, Y, Z, W, with numbers in the current culture; a node
						// that was never filled writes no line.
						for (int k = 0; k < Gd.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
							for (int j = 0; j < Gd.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
								for (int i = 0; i < Gd.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
									if (Gd.Process.ProcessOutput.SectionGrids[i, j, k] != null)
										tw.WriteLine(Gd.Process.ProcessOutput.SectionGrids[i, j, k].X + "\t" + Gd.Process.ProcessOutput.SectionGrids[i, j, k].Y + "\t" + Gd.Process.ProcessOutput.SectionGrids[i, j, k].Z + "\t" + Gd.Process.ProcessOutput.SectionGrids[i, j, k].W);
					}
					else if (Gd.Process.ProcessOutput.OutDots != null)
					{
						for (int i = 0; i < Gd.Process.ProcessOutput.OutDots.Length; i++)
							if (Gd.Process.PlotSettings != null)
								tw.WriteLine(Gd.Process.ProcessOutput.OutDots[i].X + "\t" + Gd.Process.ProcessOutput.OutDots[i].Y + "\t" + Gd.Process.ProcessOutput.OutDots[i].Z + "\t" + Gd.Process.ProcessOutput.OutDots[i].W);
							else
								tw.WriteLine(Gd.Process.ProcessOutput.OutDots[i].X + "\t" + Gd.Process.ProcessOutput.OutDots[i].Y);
					}
					tw.Close();
				}
				else if (s.FilterIndex == 2)
					bm.Save(s.FileName, ImageFormat.Jpeg);
				else if (s.FilterIndex == 3)
					bm.Save(s.FileName, ImageFormat.Bmp);
				else if (s.FilterIndex == 4)
					bm.Save(s.FileName, ImageFormat.Png);
				else if (s.FilterIndex == 5)
				{
					// The metafile is created against the bitmap's device context, with a frame
					// the size of the bitmap in pixels. GetWmf records the chart into it, and the
					// context is released only after the metafile is disposed.
					Graphics graphics = Graphics.FromImage(bm);
					IntPtr hdc = graphics.GetHdc();
					Metafile metaFile = new Metafile(s.FileName, hdc, new Rectangle(0, 0, bm.Width, bm.Height), MetafileFrameUnit.Pixel, EmfType.EmfOnly);
					Graphics flatFile = Graphics.FromImage(metaFile);
					GetWmf(flatFile);
					flatFile.Dispose();
					metaFile.Dispose();
					graphics.ReleaseHdc(hdc);
					graphics.Dispose();
				}
				bm.Dispose();
				g.Dispose();
			}
			s.Dispose();
		}

		private void toolBCopy_Click(object sender, System.EventArgs e)
		{
			// One extra pixel each way leaves room for the outline GetImage draws on
			// panel1.Bounds, whose right and bottom edges fall on the control's width and height.
			Bitmap b = new Bitmap(this.Width + 1, this.Height + 1);
			Graphics g = Graphics.FromImage(b);
			GetImage(g);
			Clipboard.SetImage(b);
			b.Dispose();
		}

		private void toolBZoomI_Click(object sender, System.EventArgs e)
		{
			// Each click moves every limit a quarter of the way toward the last mouse point.
			ZoomIn(0.25);
		}

		private void toolBZoomO_Click(object sender, System.EventArgs e)
		{
			// Each click moves every limit a quarter of its distance away from the last mouse
			// point.
			ZoomOut(0.25);
		}

		private void toolBPadL_Click(object sender, System.EventArgs e)
		{
			// Pad buttons shift the window by a tenth of its current size.
			PadLeft(0.1);
		}

		private void toolBPadR_Click(object sender, System.EventArgs e)
		{
			PadRight(0.1);
		}

		private void toolBPadU_Click(object sender, System.EventArgs e)
		{
			PadUp(0.1);
		}

		private void toolBPadD_Click(object sender, System.EventArgs e)
		{			
			PadDown(0.1);
		}

		private void toolBZoomR_Click(object sender, System.EventArgs e)
		{
			ResetZoomPad();
		}

		private void toolBPrint_Click(object sender, EventArgs e)
		{
			Print();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatViewer));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlMap = new System.Windows.Forms.Panel();
			this.pnlX = new System.Windows.Forms.Panel();
			this.pnlsec = new System.Windows.Forms.Panel();
			this.pnlY = new System.Windows.Forms.Panel();
			this.pnlLeg = new System.Windows.Forms.Panel();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolBSave = new System.Windows.Forms.ToolStripButton();
			this.toolBCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolBZoomI = new System.Windows.Forms.ToolStripButton();
			this.toolBZoomO = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolBPadL = new System.Windows.Forms.ToolStripButton();
			this.toolBPadR = new System.Windows.Forms.ToolStripButton();
			this.toolBPadU = new System.Windows.Forms.ToolStripButton();
			this.toolBPadD = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolBZoomR = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolBSet = new System.Windows.Forms.ToolStripButton();
			this.toolBPrint = new System.Windows.Forms.ToolStripButton();
			this.panel1.SuspendLayout();
			this.pnlsec.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlMap);
			this.panel1.Controls.Add(this.pnlX);
			this.panel1.Controls.Add(this.pnlsec);
			this.panel1.Controls.Add(this.pnlLeg);
			this.panel1.Controls.Add(this.pnlTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(565, 457);
			this.panel1.TabIndex = 1;
			this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
			// 
			// pnlMap
			// 
			this.pnlMap.BackColor = System.Drawing.Color.White;
			this.pnlMap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMap.Location = new System.Drawing.Point(24, 0);
			this.pnlMap.Name = "pnlMap";
			this.pnlMap.Size = new System.Drawing.Size(456, 416);
			this.pnlMap.TabIndex = 0;
			this.pnlMap.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			this.pnlMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMap_MouseMove);
			this.pnlMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMap_MouseDown);
			// 
			// pnlX
			// 
			this.pnlX.BackColor = System.Drawing.Color.White;
			this.pnlX.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlX.Location = new System.Drawing.Point(24, 416);
			this.pnlX.Name = "pnlX";
			this.pnlX.Size = new System.Drawing.Size(456, 20);
			this.pnlX.TabIndex = 2;
			// 
			// pnlsec
			// 
			this.pnlsec.BackColor = System.Drawing.Color.White;
			this.pnlsec.Controls.Add(this.pnlY);
			this.pnlsec.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlsec.Location = new System.Drawing.Point(0, 0);
			this.pnlsec.Name = "pnlsec";
			this.pnlsec.Size = new System.Drawing.Size(24, 436);
			this.pnlsec.TabIndex = 4;
			// 
			// pnlY
			// 
			this.pnlY.BackColor = System.Drawing.Color.White;
			this.pnlY.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlY.Location = new System.Drawing.Point(0, 0);
			this.pnlY.Name = "pnlY";
			this.pnlY.Size = new System.Drawing.Size(24, 100);
			this.pnlY.TabIndex = 0;
			// 
			// pnlLeg
			// 
			this.pnlLeg.BackColor = System.Drawing.Color.White;
			this.pnlLeg.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlLeg.Location = new System.Drawing.Point(480, 0);
			this.pnlLeg.Name = "pnlLeg";
			this.pnlLeg.Size = new System.Drawing.Size(85, 436);
			this.pnlLeg.TabIndex = 1;
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.White;
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlTitle.Location = new System.Drawing.Point(0, 436);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(565, 21);
			this.pnlTitle.TabIndex = 3;
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBPrint,
            this.toolBSave,
            this.toolBCopy,
            this.toolStripSeparator3,
            this.toolBZoomI,
            this.toolBZoomO,
            this.toolStripSeparator1,
            this.toolBPadL,
            this.toolBPadR,
            this.toolBPadU,
            this.toolBPadD,
            this.toolStripSeparator4,
            this.toolBZoomR,
            this.toolStripSeparator2,
            this.toolBSet});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(565, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip1";
			// 
			// toolBSave
			// 
			this.toolBSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBSave.Image = ((System.Drawing.Image)(resources.GetObject("toolBSave.Image")));
			this.toolBSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBSave.Name = "toolBSave";
			this.toolBSave.Size = new System.Drawing.Size(23, 22);
			this.toolBSave.Text = "toolStripButton9";
			this.toolBSave.ToolTipText = "Export";
			this.toolBSave.Click += new System.EventHandler(this.toolBSave_Click);
			// 
			// toolBCopy
			// 
			this.toolBCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBCopy.Image = global::Lanrato.Properties.Resources.copy;
			this.toolBCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBCopy.Name = "toolBCopy";
			this.toolBCopy.Size = new System.Drawing.Size(23, 22);
			this.toolBCopy.Text = "toolStripButton1";
			this.toolBCopy.ToolTipText = "Copy Image";
			this.toolBCopy.Click += new System.EventHandler(this.toolBCopy_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolBZoomI
			// 
			this.toolBZoomI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBZoomI.Image = ((System.Drawing.Image)(resources.GetObject("toolBZoomI.Image")));
			this.toolBZoomI.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBZoomI.Name = "toolBZoomI";
			this.toolBZoomI.Size = new System.Drawing.Size(23, 22);
			this.toolBZoomI.Text = "toolStripButton1";
			this.toolBZoomI.ToolTipText = "Zoom In";
			this.toolBZoomI.Click += new System.EventHandler(this.toolBZoomI_Click);
			// 
			// toolBZoomO
			// 
			this.toolBZoomO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBZoomO.Image = ((System.Drawing.Image)(resources.GetObject("toolBZoomO.Image")));
			this.toolBZoomO.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBZoomO.Name = "toolBZoomO";
			this.toolBZoomO.Size = new System.Drawing.Size(23, 22);
			this.toolBZoomO.Text = "toolStripButton2";
			this.toolBZoomO.ToolTipText = "Zoom Out";
			this.toolBZoomO.Click += new System.EventHandler(this.toolBZoomO_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolBPadL
			// 
			this.toolBPadL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBPadL.Image = ((System.Drawing.Image)(resources.GetObject("toolBPadL.Image")));
			this.toolBPadL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBPadL.Name = "toolBPadL";
			this.toolBPadL.Size = new System.Drawing.Size(23, 22);
			this.toolBPadL.Text = "toolStripButton4";
			this.toolBPadL.ToolTipText = "Pad Left";
			this.toolBPadL.Click += new System.EventHandler(this.toolBPadL_Click);
			// 
			// toolBPadR
			// 
			this.toolBPadR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBPadR.Image = ((System.Drawing.Image)(resources.GetObject("toolBPadR.Image")));
			this.toolBPadR.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBPadR.Name = "toolBPadR";
			this.toolBPadR.Size = new System.Drawing.Size(23, 22);
			this.toolBPadR.Text = "toolStripButton5";
			this.toolBPadR.ToolTipText = "Pad Right";
			this.toolBPadR.Click += new System.EventHandler(this.toolBPadR_Click);
			// 
			// toolBPadU
			// 
			this.toolBPadU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBPadU.Image = ((System.Drawing.Image)(resources.GetObject("toolBPadU.Image")));
			this.toolBPadU.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBPadU.Name = "toolBPadU";
			this.toolBPadU.Size = new System.Drawing.Size(23, 22);
			this.toolBPadU.Text = "toolStripButton6";
			this.toolBPadU.ToolTipText = "Pad Up";
			this.toolBPadU.Click += new System.EventHandler(this.toolBPadU_Click);
			// 
			// toolBPadD
			// 
			this.toolBPadD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBPadD.Image = ((System.Drawing.Image)(resources.GetObject("toolBPadD.Image")));
			this.toolBPadD.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBPadD.Name = "toolBPadD";
			this.toolBPadD.Size = new System.Drawing.Size(23, 22);
			this.toolBPadD.Text = "toolStripButton7";
			this.toolBPadD.ToolTipText = "Pad Down";
			this.toolBPadD.Click += new System.EventHandler(this.toolBPadD_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolBZoomR
			// 
			this.toolBZoomR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBZoomR.Image = ((System.Drawing.Image)(resources.GetObject("toolBZoomR.Image")));
			this.toolBZoomR.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBZoomR.Name = "toolBZoomR";
			this.toolBZoomR.Size = new System.Drawing.Size(23, 22);
			this.toolBZoomR.Text = "toolStripButton3";
			this.toolBZoomR.ToolTipText = "Reset View";
			this.toolBZoomR.Click += new System.EventHandler(this.toolBZoomR_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator2.Visible = false;
			// 
			// toolBSet
			// 
			this.toolBSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBSet.Image = global::Lanrato.Properties.Resources.@set;
			this.toolBSet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBSet.Name = "toolBSet";
			this.toolBSet.Size = new System.Drawing.Size(23, 22);
			this.toolBSet.Text = "toolStripButton8";
			this.toolBSet.ToolTipText = "Option and Settings";
			this.toolBSet.Visible = false;
			// 
			// toolBPrint
			// 
			this.toolBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolBPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolBPrint.Image")));
			this.toolBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolBPrint.Name = "toolBPrint";
			this.toolBPrint.Size = new System.Drawing.Size(23, 22);
			this.toolBPrint.Text = "toolStripButton1";
			this.toolBPrint.ToolTipText = "Print";
			this.toolBPrint.Click += new System.EventHandler(this.toolBPrint_Click);
			// 
			// ChatViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip);
			this.Name = "ChatViewer";
			this.Size = new System.Drawing.Size(565, 482);
			this.Load += new System.EventHandler(this.ChatViewer_Load);
			this.panel1.ResumeLayout(false);
			this.pnlsec.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Represents the options and settings in a sigle instance.
		/// </summary>
		public LanratoViewer Options;
		/// <summary>
		/// Creates a hodler for the program instance.
		/// </summary>
		private LanratoObject Gd;
	}
}
