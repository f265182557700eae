/*
 * Shows a 3D chart in a window using Managed Direct3D: a grid of LanratoPoint cells drawn as
 * coloured quads, axis lines, a title and a legend, which the user can turn and zoom from the
 * keyboard. The constructor stores the chart data and calls InitializeGraphics, which creates the
 * device and runs OnResetDevice once directly and again on every device reset. OnResetDevice fills
 * the single vertex buffer that Render draws from. OnPaint renders and then invalidates, so frames
 * are drawn over and over, and OnKeyPress changes the scale and the three rotation angles that
 * Render reads. The P key copies the client area from the desktop through the GDI32 and User32
 * imports and saves it as an image file.
 */
namespace Lanrato3D
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Collections;
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;
	using Lanrato;

	/// <summary>
	/// Render reads these fields on every frame, and OnResetDevice reads them whenever it rebuilds
	/// the vertex buffer; the chart data fields are set only in the constructor.
	/// </summary>
	public class Matrices : Form
	{
		// Scene state variables.
		private Device device = null;
		/// <summary>
		/// Holds ax.Count axis vertices first, then four vertices for each grid cell. It lives in
		/// the default pool, so OnResetDevice rebuilds it after each device reset.
		/// </summary>
		private VertexBuffer vertexBuffer = null;
		private PresentParameters presentParams = new PresentParameters();
		private bool pause = false;
		private bool lights=false;
		private bool values=true;
		/// <summary>
		/// Rotation angles in radians for the world matrix; OnKeyPress steps them by 0.1, and space
		/// sets them back to these starting values.
		/// </summary>
		private float rotZ=(float) Math.PI/3;
		/// <summary>
		/// The camera sits at (scale, scale, scale), so it is scale times √3 from the origin; the
		/// keys keep scale between 2 and 55.
		/// </summary>
		private float scale=20;
		private float rotX=0;
		private float rotY=0;
		/// <summary>
		/// Used for all three coordinates of the point light's position.
		/// </summary>
		private int lightPosition=0;
		private Microsoft.DirectX.Direct3D.Font Labels;
		/// <summary>
		/// Chart cells indexed [column, row, layer]; X, Y and Z give each cell's position, and W is
		/// read as its ARGB colour.
		/// </summary>
		LanratoPoint[,,] gp;
		/// <summary>
		/// Axis points, consumed in pairs as line segments.
		/// </summary>
		ArrayList ax;
		string title="";
		Color bCol=Color.White;
		Color fCol=Color.Black;
		/// <summary>
		/// Legend entries: S is the label text and W is the ARGB colour of its square.
		/// </summary>
		ArrayList LegItems = new ArrayList();
		float FntSize=11F;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip toolTip1;
    
		public Matrices(LanratoPoint[,,] gpt, ArrayList axis, bool vals, bool light, 
			string tit, Color backColor, Color foreColor, ArrayList legItems, float fntSize)
		{
			InitializeComponent();
			// Set after InitializeComponent, so it replaces the designer's client size;
			// OnResetDevice takes the projection's aspect ratio from it.
			this.ClientSize=new Size(600,450);
			// With Opaque set, no background is painted before OnPaint, which fills the whole
			// client area through Direct3D.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.Opaque,true);
			gp=gpt;
			ax=axis;
			values=vals;
			lights=light;
			title=tit;
			bCol=backColor;
			fCol=foreColor;
			LegItems=legItems;
			FntSize=fntSize;
			// On failure the form still opens with device left null, and Render then draws
			// nothing.
			if(!InitializeGraphics())
			{
				MessageBox.Show("Could not initialize Direct3D.");
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// Invalidating after each render queues another paint, so the scene is redrawn
			// continuously while the form is shown.
			Render();
			this.Invalidate();
		}

		private bool InitializeGraphics()
		{
			// Try and create the Direct3D Device.
    
			try
			{        
				CreateFlags flags;
				// Vertex processing runs in hardware only when the default adapter reports
				// hardware transform and lighting.
				if(Manager.GetDeviceCaps(Manager.Adapters.Default.Adapter, DeviceType.Hardware).DeviceCaps.SupportsHardwareTransformAndLight)
					flags=CreateFlags.HardwareVertexProcessing;
				else
					flags=CreateFlags.SoftwareVertexProcessing;
				presentParams = new PresentParameters();
				// Format.Unknown in windowed mode uses the current display format for the back
				// buffer.
				presentParams.BackBufferFormat = Format.Unknown;
				presentParams.SwapEffect = SwapEffect.Discard;
				presentParams.Windowed = true;
				// This automatic 16-bit depth buffer is what Render clears each frame and what the
				// quads are depth-tested against.
				presentParams.EnableAutoDepthStencil = true;
				presentParams.AutoDepthStencilFormat = DepthFormat.D16 ;
				presentParams.PresentationInterval = PresentInterval.Default;
				device=new Device(0,DeviceType.Hardware,this,flags|CreateFlags.MultiThreaded,presentParams);
				// The handler is hooked before it is called directly, so the projection, render
				// states and vertex buffer are built now and again after every reset.
				device.DeviceReset +=new EventHandler(this.OnResetDevice);
				this.OnResetDevice(device, null);
				// Label text uses the font size passed to the constructor.
				System.Drawing.Font f=new System.Drawing.Font("Arial",FntSize,FontStyle.Regular);
				Labels=new Microsoft.DirectX.Direct3D.Font(device,f);
				pause=false;
				return true;
			}
			catch (DirectXException )
			{
				// A DirectXException during setup becomes false, which the constructor reports in
				// a message box.
				return false;
			}
		}

		private void Render()
		{
			if(device == null)
				return;
			// The background colour is forced opaque, and depth is cleared to 1.0, the far end of
			// the range.
			device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, Color.FromArgb(255,bCol.R,bCol.G,bCol.B), 1.0f, 0);
			device.BeginScene();
			// Lighting itself is switched on in OnResetDevice from the same flag; here the white
			// material and the point light are set every frame.
			if(lights)
			{
				Material material = new Material();
				material.Ambient = Color.White;
				material.Diffuse = Color.White;
				material.Specular = Color.White;
				device.Material = material;
				device.Lights[0].Type = LightType.Point;
				device.Lights[0].Specular = Color.White;
				device.Lights[0].Diffuse = Color.White;
				// lightPosition is never changed in this class, so the light sits at the origin.
				device.Lights[0].Position = new Vector3(lightPosition,lightPosition,lightPosition);
				// Attenuation1 is the linear falloff term, and the range of 100000 reaches far
				// beyond the far plane of 100.
				device.Lights[0].Attenuation1=0.001F;
				device.Lights[0].Range=100000.0F;
				device.Lights[0].Enabled = true;
			}
			// The rotations are combined as Z, then X, then Y, matching the angles the keys
			// change.
			device.Transform.World = Matrix.RotationZ(rotZ)*
				Matrix.RotationX(rotX)*Matrix.RotationY(rotY);

			device.SetStreamSource(0, vertexBuffer, 0);
			// Text is drawn in screen pixels and ignores the transforms; the title starts at (10,
			// 20).
			this.Labels.DrawText(null,title,new Point (10,20),Color.FromArgb(fCol.R,fCol.G,fCol.B));
			for(int i=0;i<LegItems.Count;i++)
			{
				LanratoPoint gt=(LanratoPoint)LegItems[i];
				// The vertical step is (i+1)*(int)FntSize*3/2 in integer maths; with FntSize 11
				// the first entry lands at y=40+33/2=56 and the second at 40+66/2=73.
				this.Labels.DrawText(null,"■ "+gt.S,new Point (10,40+(i+1)*(int)FntSize*3/2),Color.FromArgb((int)gt.W));
			}
			device.VertexFormat =VertexFormats.Position | VertexFormats.Diffuse;
			// The axis vertices come in pairs, one line each.
			device.DrawPrimitives(PrimitiveType.LineList, 0, ax.Count/2);
			// The grid is drawn as one triangle strip starting at vertex ax.Count. A strip of n
			// vertices makes n-2 triangles, and (gp.Length-1)*4 stays within that: a 2x2x1 grid
			// has 16 vertices, and 12 triangles are drawn. Because it is a single strip, some
			// triangles join the last vertices of one cell to the first of the next.
			device.DrawPrimitives(PrimitiveType.TriangleStrip, ax.Count, (gp.Length-1)*4);

			// The camera looks from (scale, scale, scale) at the origin with Z up. It is set after
			// the draw calls, so each frame draws with the view left by the frame before.
			device.Transform.View=Matrix.LookAtLH(new Vector3(scale,scale,scale),
				new Vector3(0f,0f,0f),
				new Vector3(0f,0f,1f));

			device.EndScene();
			device.Present();
		}
		/// <summary>
		/// Sets the projection and render states, then rebuilds and fills the vertex buffer from ax
		/// and gp.
		/// </summary>
		private void OnResetDevice(object sender, EventArgs e)
		{
			Device dev = (Device)sender;
			// A 45 degree field of view with near plane 0.1 and far plane 100; at scale 55 the
			// camera is about 95.3 from the origin, still inside the far plane.
			dev.Transform.Projection = Matrix.PerspectiveFovLH(Geometry.DegreeToRadian(45.0f), 
				ClientSize.Width/(float)ClientSize.Height, 0.1f, 100.0f);
			dev.RenderState.ZBufferEnable = true;
			dev.RenderState.Lighting=lights;
			// Culling is off so quads show from both sides whatever their winding.
			dev.RenderState.CullMode = Cull.None;
			dev.RenderState.PointSize=2.0F;
			vertexBuffer = new VertexBuffer(
				typeof(CustomVertex.PositionColored), 
				ax.Count+gp.Length*4, dev,
				Usage.Dynamic | Usage.WriteOnly,
				VertexFormats.Position | VertexFormats.Diffuse,
				Pool.Default);
			CustomVertex.PositionColored[] verts =new CustomVertex.PositionColored[ax.Count+gp.Length*4];
			float x=0F;
			float y=0F;
			int k=0;
			LanratoPoint temp;
			// x and y are still 0 here, so axis vertices keep their given coordinates.
			for(;k<ax.Count;k++)
			{
				temp=(LanratoPoint)ax[k];
				verts[k].X=(float)temp.X-x;
				verts[k].Y=(float)temp.Y-y;
				verts[k].Z=(float)temp.Z;
				verts[k].Color=(int)temp.W;
			}
			// In values mode the cells form a surface. Cell (ic, ir) with 0<ic<last column and
			// 0<ir<last row gets the quad between points (ic-1, ir), (ic-1, ir-1), (ic, ir) and
			// (ic, ir-1). Every other cell gets four copies of one point, which add no visible
			// area.
			if(values)
			{
				for(int i3=0;i3<gp.GetLength(2);i3++)
					for(int ir=0;ir<gp.GetLength(1);ir++)
						for(int ic=0;ic<gp.GetLength(0);ic++)
						{
							// Each cell owns four vertices after the axis block; with 3 columns, 2
							// rows and 6 axis vertices, cell (1,1,0) starts at 6+4*(1+3)=22.
							k=ax.Count+4*(ic+gp.GetLength(0)*ir+gp.GetLength(0)*gp.GetLength(1)*i3);
							if(ir!=0 && ic!=0)
							{
								if(ic!=gp.GetLength(0)-1 && ir!=gp.GetLength(1)-1)
								{
									verts[k].Position=new Vector3((float)gp[ic-1,ir,i3].X,(float)gp[ic-1,ir,i3].Y,(float)gp[ic-1,ir,i3].Z);
									verts[k].Color=(int)gp[ic-1,ir,i3].W;

									verts[k+1].Position=new Vector3((float)gp[ic-1,ir-1,i3].X,(float)gp[ic-1,ir-1,i3].Y,(float)gp[ic-1,ir-1,i3].Z);
									verts[k+1].Color=(int)gp[ic-1,ir-1,i3].W;

									verts[k+2].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
									verts[k+2].Color=(int)gp[ic,ir,i3].W;

									verts[k+3].Position=new Vector3((float)gp[ic,ir-1,i3].X,(float)gp[ic,ir-1,i3].Y,(float)gp[ic,ir-1,i3].Z);
									verts[k+3].Color=(int)gp[ic,ir-1,i3].W;
								}
								else
								{
									verts[k].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
									verts[k].Color=(int)gp[ic,ir,i3].W;
									verts[k+1].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
									verts[k+1].Color=(int)gp[ic,ir,i3].W;
									verts[k+2].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
									verts[k+2].Color=(int)gp[ic,ir,i3].W;
									verts[k+3].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
									verts[k+3].Color=(int)gp[ic,ir,i3].W;
								}
							}
							else if(ic==0 && ir==0)
							{
								verts[k].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k].Color=(int)gp[ic,ir,i3].W;
								verts[k+1].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k+1].Color=(int)gp[ic,ir,i3].W;
								verts[k+2].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k+2].Color=(int)gp[ic,ir,i3].W;
								verts[k+3].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k+3].Color=(int)gp[ic,ir,i3].W;
							}
							else if(ir!=0)
							{
								verts[k].Position=new Vector3((float)gp[ic,ir-1,i3].X,(float)gp[ic,ir-1,i3].Y,(float)gp[ic,ir-1,i3].Z);
								verts[k].Color=(int)gp[ic,ir-1,i3].W;
								verts[k+1].Position=new Vector3((float)gp[ic,ir-1,i3].X,(float)gp[ic,ir-1,i3].Y,(float)gp[ic,ir-1,i3].Z);
								verts[k+1].Color=(int)gp[ic,ir-1,i3].W;
								verts[k+2].Position=new Vector3((float)gp[ic,ir-1,i3].X,(float)gp[ic,ir-1,i3].Y,(float)gp[ic,ir-1,i3].Z);
								verts[k+2].Color=(int)gp[ic,ir-1,i3].W;
								verts[k+3].Position=new Vector3((float)gp[ic,ir-1,i3].X,(float)gp[ic,ir-1,i3].Y,(float)gp[ic,ir-1,i3].Z);
								verts[k+3].Color=(int)gp[ic,ir-1,i3].W;
							}
							else
							{
								verts[k].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k].Color=(int)gp[ic,ir,i3].W;
								verts[k+1].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k+1].Color=(int)gp[ic,ir,i3].W;
								verts[k+2].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k+2].Color=(int)gp[ic,ir,i3].W;
								verts[k+3].Position=new Vector3((float)gp[ic,ir,i3].X,(float)gp[ic,ir,i3].Y,(float)gp[ic,ir,i3].Z);
								verts[k+3].Color=(int)gp[ic,ir,i3].W;
							}
						}
			}
			else
			{
				// The cells move the X of their empty neighbours in a copy, so that every rebuild
				// after a device reset starts from the grid as it was given.
				LanratoPoint[,,] gp=(LanratoPoint[,,])this.gp.Clone();
				for(int i3=0;i3<gp.GetLength(2);i3++)
					for(int ir=0;ir<gp.GetLength(1);ir++)
						for(int ic=0;ic<gp.GetLength(0);ic++)
						{
							k=ax.Count+4*(ic+gp.GetLength(0)*ir+gp.GetLength(0)*gp.GetLength(1)*i3);
							x=0F;
							y=0F;
							// W==0 marks an empty cell: x and y stay 0 and its quad collapses to a
							// point.
							if(gp[ic,ir,i3].W!=0)
							{
								// Half the gap to the next column, or to the previous one in the
								// last column, gives the half-width; columns at X 0, 2, 4 give
								// x=1, so cell 0 spans X -1 to 1.
								if(ic!=gp.GetLength(0)-1)
									x=(float)(gp[ic+1,ir,i3].X-gp[ic,ir,i3].X)/2;
								else
									x=(float)(gp[ic,ir,i3].X-gp[ic-1,ir,i3].X)/2;

								// The half-height comes the same way from the gap between rows in
								// Y.
								if(ir!=gp.GetLength(1)-1)
									y=(float)(gp[ic,ir+1,i3].Y-gp[ic,ir,i3].Y)/2;
								else
									y=(float)(gp[ic,ir,i3].Y-gp[ic,ir-1,i3].Y)/2;
								// These branches put neighbours with a new X into the copy of gp.
								if(ic!=gp.GetLength(0)-1)
									if(gp[ic+1,ir,i3].W==0)
										gp[ic+1,ir,i3]=new LanratoPoint(gp[ic+1,ir,i3].X-x,gp[ic+1,ir,i3].Y,gp[ic+1,ir,i3].Z,gp[ic+1,ir,i3].W);
							}
							else
							{
								// An empty cell just before a filled one moves its X to the
								// midpoint between the two in the copy.
								if(ic!=gp.GetLength(0)-1)
									if(gp[ic+1,ir,i3].W!=0)
										gp[ic,ir,i3]=new LanratoPoint(gp[ic,ir,i3].X+(gp[ic+1,ir,i3].X-gp[ic,ir,i3].X)/2,gp[ic,ir,i3].Y,gp[ic,ir,i3].Z,gp[ic,ir,i3].W);
							}
							// Corners go (X-x, Y+y), (X-x, Y-y), (X+x, Y+y), (X+x, Y-y), the order
							// a triangle strip needs to fill the rectangle with two triangles.
							verts[k].Position=new Vector3((float)gp[ic,ir,i3].X-x,(float)gp[ic,ir,i3].Y+y,(float)gp[ic,ir,i3].Z);
							verts[k].Color=(int)gp[ic,ir,i3].W;

							verts[k+1].Position=new Vector3((float)gp[ic,ir,i3].X-x,(float)gp[ic,ir,i3].Y-y,(float)gp[ic,ir,i3].Z);
							verts[k+1].Color=(int)gp[ic,ir,i3].W;

							verts[k+2].Position=new Vector3((float)gp[ic,ir,i3].X+x,(float)gp[ic,ir,i3].Y+y,(float)gp[ic,ir,i3].Z);
							verts[k+2].Color=(int)gp[ic,ir,i3].W;

							verts[k+3].Position=new Vector3((float)gp[ic,ir,i3].X+x,(float)gp[ic,ir,i3].Y-y,(float)gp[ic,ir,i3].Z);
							verts[k+3].Color=(int)gp[ic,ir,i3].W;
						}
			}
			// Copies the finished array into the device buffer in one call.
			vertexBuffer.SetData(verts, 0, LockFlags.None);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)  
		{
			// 27 is the Escape character.
			if(e.KeyChar==27)
				this.Close();
			if(e.KeyChar=='p' || e.KeyChar=='P')
			{
				this.CaptureScreen();
			}
			// W moves the camera closer and S moves it farther away, one unit per press, within 2
			// to 55.
			if(e.KeyChar=='w' || e.KeyChar=='W')
				if(scale>2)
					scale--;
			if(e.KeyChar=='s' || e.KeyChar=='S')
				if(scale<55)
					scale++;
			// The angles wrap: once rotZ passes 2π the next step subtracts 2π, so 6.3 becomes
			// 6.4-6.283, about 0.117.
			if(e.KeyChar=='a' || e.KeyChar=='A')
				if(rotZ<2*Math.PI)
					rotZ+=0.1F;
				else
					rotZ=rotZ+0.1F-2*(float)Math.PI;
			if(e.KeyChar=='d' || e.KeyChar=='D')
				if(rotZ>0)
					rotZ-=0.1F;
				else
					rotZ=rotZ-0.1F+2*(float)Math.PI;
			if(e.KeyChar=='q' || e.KeyChar=='Q')
				if(rotX<2*Math.PI)
					rotX+=0.1F;
				else
					rotX=rotX+0.1F-2*(float)Math.PI;
			if(e.KeyChar=='e' || e.KeyChar=='E')
				if(rotX>0)
					rotX-=0.1F;
				else
					rotX=rotX-0.1F+2*(float)Math.PI;
			if(e.KeyChar=='z' || e.KeyChar=='Z')
				if(rotY<2*Math.PI)
					rotY+=0.1F;
				else
					rotY=rotY+0.1F-2*(float)Math.PI;
			if(e.KeyChar=='c' || e.KeyChar=='C')
				if(rotY>0)
					rotY-=0.1F;
				else
					rotY=rotY-0.1F+2*(float)Math.PI;
			// Space restores the starting view from the field initialisers.
			if(e.KeyChar==' ')
			{
				scale=20;
				rotX=0;
				rotY=0;
				rotZ=(float) Math.PI/3;
			}
			// Renders at once so the change shows without waiting for the next paint.
			Render();
		}
		protected override void OnResize(EventArgs e)
		{
			// Records whether the form is minimised or hidden.
			pause=((WindowState==FormWindowState.Minimized) || !Visible);
		}
		/// <summary>
		/// Copies the whole desktop into a GDI bitmap, crops the client area from it by screen
		/// position, and saves it in the format picked in a save dialog. Because it reads the
		/// desktop, anything shown over the client area is captured too.
		/// </summary>
		private void CaptureScreen()
		{
			int desktopWindow = User32.GetDesktopWindow();
			int desktopDC = User32.GetWindowDC(desktopWindow);
			int memoryDC = GDI32.CreateCompatibleDC(desktopDC);
			int desktopBitmap = GDI32.CreateCompatibleBitmap(desktopDC, GDI32.GetDeviceCaps(desktopDC, 8), GDI32.GetDeviceCaps(desktopDC, 10));
			GDI32.SelectObject(memoryDC, desktopBitmap);
			GDI32.BitBlt(memoryDC, 0, 0, GDI32.GetDeviceCaps(desktopDC, 8), GDI32.GetDeviceCaps(desktopDC, 10), desktopDC, 0, 0, 13369376);
			Bitmap bitmap=new Bitmap(Bitmap.FromHbitmap(new IntPtr(desktopBitmap)),Bitmap.FromHbitmap(new IntPtr(desktopBitmap)).Width,
				Bitmap.FromHbitmap(new IntPtr(desktopBitmap)).Height);
		
			System.Drawing.Bitmap img = new Bitmap(this.Width,this.Height);
            
			Graphics g = System.Drawing.Graphics.FromImage(img);
            
			// The client rectangle at its screen position is drawn into a bitmap the size of the
			// whole form, so it is stretched to the form's outer size.
			g.DrawImage(bitmap, new System.Drawing.RectangleF(0,0,this.Width,this.Height),
				new RectangleF(PointToScreen(new Point(0,0)).X,PointToScreen(new Point(0,0)).Y,
				ClientSize.Width,ClientSize.Height),GraphicsUnit.Pixel);

			SaveFileDialog saveFileDlg = new SaveFileDialog();
			saveFileDlg.OverwritePrompt=false;
			saveFileDlg.Filter = "JPEG File Format(*.jpg)|*.jpg|Bitmap File Format(*.bmp)|*.bmp|PNG File Format(*.png)|*.png" ;
			// The suggested file name uses only the title's first line, joined to the window
			// caption with an underscore.
			if(title.Contains("\n"))
				saveFileDlg.FileName=title.Substring(0,title.IndexOf("\n"))+"_"+this.Text;
			else
				saveFileDlg.FileName=title+"_"+this.Text;

			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
				// FilterIndex is 1-based and follows the order of the filter string: JPEG, BMP,
				// PNG.
				if(saveFileDlg.FilterIndex==1)
					img.Save(saveFileDlg.FileName,System.Drawing.Imaging.ImageFormat.Jpeg);
				else
					if(saveFileDlg.FilterIndex==2)
						img.Save(saveFileDlg.FileName,System.Drawing.Imaging.ImageFormat.Bmp);
					else
						if(saveFileDlg.FilterIndex==3)
							img.Save(saveFileDlg.FileName,System.Drawing.Imaging.ImageFormat.Png);
			}
			saveFileDlg.Dispose();
			// The GDI handles are freed only after the managed bitmaps have been made from them.
			Cleanup(desktopBitmap, desktopDC, memoryDC);
			img.Dispose();
			g.Dispose();
			bitmap.Dispose();
		} 
		/// <summary>
		/// Releases the desktop DC and deletes the memory DC and the desktop bitmap created in
		/// CaptureScreen.
		/// </summary>
		private void Cleanup(int hBitmap, int hdcSrc, int hdcDest) 
		{
			User32.ReleaseDC(User32.GetDesktopWindow(), hdcSrc);
			GDI32.DeleteDC(hdcDest);
			GDI32.DeleteObject(hBitmap);
		} 
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Matrices));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// Matrices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(382, 337);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "Matrices";
			this.Text = "Lanrato 3D Viewer";
			this.toolTip1.SetToolTip(this, "Press \'W\' and \'S\' for zoom\r\nPress \'E\' and \'Q\' for X rotation\r\nPress \'Z\' and \'C\' fo" +
				"r Y rotation\r\nPress \'A\' and \'D\' for Z rotation");
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// P/Invoke declarations for the GDI calls used by CaptureScreen, with handles passed as int.
	/// </summary>
	internal class GDI32 
	{
		[DllImport("GDI32.dll")]
		public static extern bool BitBlt([In] int hdcDest, [In] int nXDest, [In] int nYDest, [In] int nWidth, [In] int nHeight, [In] int hdcSrc, [In] int nXSrc, [In] int nYSrc, [In] int dwRop);
		[DllImport("GDI32.dll")]
		public static extern int CreateCompatibleBitmap([In] int hdc, [In] int nWidth, [In] int nHeight);
		[DllImport("GDI32.dll")]
		public static extern int CreateCompatibleDC([In] int hdc);
		[DllImport("GDI32.dll")]
		public static extern bool DeleteDC([In] int hdc);
		[DllImport("GDI32.dll")]
		public static extern bool DeleteObject([In] int hObject);
		[DllImport("GDI32.dll")]
		public static extern int GetDeviceCaps([In] int hdc, [In] int nIndex);
		[DllImport("GDI32.dll")]
		public static extern int SelectObject([In] int hdc, [In] int hgdiobj);
	}

	/// <summary>
	/// P/Invoke declarations for getting and releasing the desktop window's device context.
	/// </summary>
	internal class User32 
	{
		[DllImport("User32.dll")]
		public static extern int GetDesktopWindow();
		[DllImport("User32.dll")]
		public static extern int GetWindowDC([In] int hWnd);
		[DllImport("User32.dll")]
		public static extern int ReleaseDC([In] int hWnd, [In] int hDC);
	}
}
