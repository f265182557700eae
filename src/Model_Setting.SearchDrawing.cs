/*
 * Draws orientation views onto a Graphics surface with a 3D turtle plotter, and draws a bar chart
 * of point values. DrawSys and DrawLines each clear the surface and build one Plotter3D around the
 * centre of a square of side diameter offset by inc. Each applies the fx, fy, fz tilt, then draws
 * every figure by steering the turtle out from that centre and resetting it there. Both rely on
 * DrawCircle and DrawEllipse, which save and restore the turtle's location and orientation, so
 * callers keep steering from the pose they had before the call. drawParam scales bar heights to
 * the largest Y value, and dist returns a Euclidean distance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;
using info.lundin.math;
using System.Threading;
using CPI.Plot3D;
namespace Lanrato
{
	/// <summary>
	/// Summary description for Model_Setting.
	/// </summary>
	public partial class Model_Setting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws two views of a plane: a horizontal one built from direcH, fiH and lagH, and a
		/// vertical one built from direcV, fiV and lagV. Each view is a chord pair through a
		/// reference circle, plus arcs on both sides of the circle's rim. lagH and lagV are
		/// percentages of diameter and set the width of the dark band around the rim; all offsets
		/// use integer division.
		/// </summary>
		private void DrawSys(int inc, int diameter, int direcH, int direcV, 
			int fx, int fy, int fz, int fiH, int fiV,int lagH,int lagV,Graphics g)
		{
			Color c1=Color.FromArgb(145,145,255);
			Color c2=Color.FromArgb(255,145,145);
			Color c3=Color.DarkBlue;
			Color c4=Color.DarkRed;
			Orientation3D o;
			Point3D  p,l;
			// Disposing g here means the caller's Graphics cannot be used after this method
			// returns.
			using (g)
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				// The second argument sits at z = -600 over the square's centre; with inc = 10 and
				// diameter = 200 that centre is (110, 110).
				using (Plotter3D plotter = new Plotter3D(g, new Point3D(inc+diameter/2, inc+diameter/2, -600)))
				{
					System.Threading.Thread.Sleep(50);
					//ampolar
					g.Clear(System.Drawing.Color.White);
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2, 0);
					p = plotter.Location;
					o = plotter.Orientation.Clone();
					plotter.PenUp();
					// Right 90, up fx, left 90, up fy, right fz; DrawLines applies the same turn
					// sequence, so both views share one tilt.
					plotter.TurnRight(90);
					plotter.TurnUp(fx);
					plotter.TurnLeft(90);
					plotter.TurnUp(fy);
					plotter.TurnRight(fz);
					l = plotter.Location;
					Orientation3D o2=plotter.Orientation.Clone();
					//Y negativo
					plotter.PenColor = System.Drawing.Color.LimeGreen;
					plotter.PenWidth = 2;
					plotter.PenDown();
					// The axis runs 20 units past the reference circle, whose radius is
					// diameter/2.
					plotter.Forward(diameter/2+20);
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2, 0);
					plotter.PenColor = c1;
					plotter.PenWidth = 1;
					// Backing off half a diameter twice puts the turtle at a corner of the
					// circle's bounding square, which is where DrawCircle expects to start so that
					// its polygon ends up centred on the origin.
					plotter.Forward(-diameter/2);
					plotter.TurnLeft(90);
					plotter.Forward(-diameter/2);
					DrawCircle(plotter, diameter);
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2, 0);
					plotter.PenColor = System.Drawing.Color.LimeGreen;
					//flecha
					plotter.TurnRight(90);plotter.Forward(diameter/2+26);
					plotter.TurnRight(90);plotter.Forward(-3);
					plotter.TurnLeft(90);plotter.PenDown();plotter.Forward(-4);
					plotter.TurnRight(90);plotter.Forward(3);
					plotter.TurnLeft(90);plotter.Forward(3);
					plotter.Forward(-3);plotter.TurnRight(90);plotter.Forward(3);
					plotter.TurnLeft(90);plotter.Forward(4);
					//X positivo
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2, 0);
					plotter.PenColor = c1;
					plotter.PenWidth = 2;
					plotter.PenDown();
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2+20);
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2, 0);
					//X negativo
					plotter.PenWidth = 1;
					plotter.PenColor = c1;
					plotter.Forward(diameter/2+22);
					plotter.TurnLeft(90);
					plotter.Forward(2);
					plotter.TurnRight(90);
					plotter.PenDown();
					plotter.Forward(5);
					plotter.TurnRight(150);
					plotter.Forward(6);
					plotter.TurnRight(30);
					plotter.Forward(-5);
					//Z negativo
					//orient the plane
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					// Turning right direcH, down direcV and left direcH tilts the heading by the
					// dip while leaving the strike direction in place.
					plotter.TurnRight(direcH);
					plotter.TurnDown(direcV);
					plotter.TurnLeft(direcH);
					//find the starting point
					plotter.TurnRight(180+direcH+fiH);
					// With diameter = 200 and lagH = 10 the band width L is 20, so the turtle
					// starts at 110 from the centre. The strokes that follow run dark from 110 to
					// 90, light from 90 through 0 to -90, and dark again from -90 to -110. The
					// dark parts therefore straddle the rim at radius 100.
					plotter.Forward(diameter/2+diameter*lagH/200);
					
					//line of the plane
					plotter.PenColor = c3;plotter.PenDown();
					plotter.Forward(-diameter*lagH/100);
					//line of the plane
					plotter.PenColor=c1;
					plotter.Forward(-diameter/2+diameter*lagH/200);
					plotter.Forward(-diameter/2+diameter*lagH/200);
					//line of the plane
					plotter.PenColor = c3;
					plotter.Forward(-diameter*lagH/100);
					plotter.PenColor=c1;
					
					//mas espacio
					plotter.PenUp();plotter.Forward(diameter/2+diameter*lagH/200);plotter.PenDown();
					// Turning left 2*fiH mirrors the first chord, which was turned right by fiH,
					// about the base heading. The second chord repeats the light and dark pattern.
					plotter.TurnLeft(2*fiH);plotter.Forward(diameter/2-diameter*lagH/200);
					//point found
					//line of the plane
					plotter.PenColor = c3;
					plotter.Forward(diameter*lagH/100);
					plotter.PenUp();plotter.Forward(-diameter/2-diameter*lagH/200);plotter.PenDown();
					plotter.PenColor=c1;
					plotter.Forward(-diameter/2+diameter*lagH/200);
					//Inicio circulo
					//line of the plane
					plotter.PenColor = c3;
					plotter.Forward(-diameter*lagH/100);
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenColor=c3;
					plotter.TurnRight(fiH);
					plotter.Forward(diameter/2+diameter*lagH/200);
					plotter.TurnRight(90);
					plotter.Forward(-diameter/2-diameter*lagH/200);
					// The outer arc has diameter d + L, the outer edge of the rim band, and spans
					// fiH degrees on both sides of its start point.
					DrawCircle(plotter, diameter+diameter*lagH/100, fiH, 0, direcH);
					//find the starting point
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenColor=c3;
					plotter.Forward(-diameter/2+diameter*lagH/200);
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2-diameter*lagH/200);
					plotter.TurnRight(90);
					// The inner arc has diameter d - L, the inner edge of the band, so the two
					// arcs enclose the dark band along the rim.
					DrawCircle(plotter, diameter-diameter*lagH/100, fiH, 0, direcH);
					
					
					plotter.PenUp();
					//Volver circulo
					plotter.TurnLeft(fiH);
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0); 
					plotter.TurnRight(90);
					plotter.PenColor=c3;
					plotter.TurnRight(fiH);
					plotter.Forward(diameter/2+diameter*lagH/200);
					plotter.TurnRight(90);
					plotter.Forward(-diameter/2-diameter*lagH/200);
					DrawCircle(plotter, diameter+diameter*lagH/100, fiH, 0, direcH);
					//find the starting point
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenColor=c3;
					plotter.Forward(-diameter/2+diameter*lagH/200);
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2-diameter*lagH/200);
					plotter.TurnRight(90);
					DrawCircle(plotter, diameter-diameter*lagH/100, fiH, 0, direcH);
					
					//Y positivo
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					// Left direcH, up 90 and right direcV set up the vertical view, which is drawn
					// in the c2 and c4 colours.
					plotter.TurnLeft(direcH);
					plotter.TurnUp(90);
					plotter.TurnRight(direcV);
					//find the starting point
					plotter.PenColor = c2;
					plotter.PenWidth = 2;
					plotter.PenDown();
					plotter.Forward(diameter/2+20);
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenWidth = 1;
					
					//Volver
					plotter.Forward(-diameter/2);
					plotter.TurnLeft(90);
					plotter.Forward(-diameter/2);
					DrawCircle(plotter, diameter);
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0); plotter.PenUp();
					// These moves draw a three-stroke glyph of lengths 4, 6 and 4 beside the tip
					// of the vertical axis.
					plotter.TurnRight(90);
					plotter.Forward(diameter/2+24);
					plotter.TurnLeft(90);
					plotter.Forward(2);//move right
					plotter.PenDown();
					plotter.Forward(-4);
					plotter.TurnRight(45);
					plotter.Forward(6);
					plotter.TurnRight(135);
					plotter.Forward(4);
					
					//find the starting point
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					// These turns reverse the order and signs used for the horizontal view. The
					// chord and arc sequence below mirrors the horizontal one, using fiV and lagV,
					// and turns right by 2*fiV instead of left.
					plotter.TurnRight(-direcV);
					plotter.TurnUp(direcH);
					plotter.TurnLeft(-direcV);
					plotter.TurnRight(180-fiV-direcV);
					plotter.Forward(diameter/2+diameter*lagV/200);
					//line of the plane
					plotter.PenColor = c4;plotter.PenDown();
					plotter.Forward(-diameter*lagV/100);
					plotter.PenColor=c2;
					plotter.Forward(-diameter/2+diameter*lagV/200);
					plotter.Forward(-diameter/2+diameter*lagV/200);
					//line of the plane
					plotter.PenColor = c4;
					plotter.Forward(-diameter*lagV/100);
					plotter.PenUp();plotter.Forward(diameter/2+diameter*lagV/200);plotter.PenDown();
					plotter.TurnRight(2*fiV);
					plotter.PenColor=c2;
					plotter.Forward(diameter/2-diameter*lagV/200);
					//point found
					//line of the plane
					plotter.PenColor = c4;
					plotter.Forward(diameter*lagV/100);
					plotter.PenUp();plotter.Forward(-diameter/2-diameter*lagV/200);plotter.PenDown();
					plotter.PenColor=c2;
					plotter.Forward(-diameter/2+diameter*lagV/200);
					//Inicio circulo
					//line of the plane
					plotter.PenColor = c4;
					plotter.Forward(-diameter*lagV/100);
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenColor=c4;
					plotter.TurnLeft(fiV);
					plotter.Forward(diameter/2+diameter*lagV/200);
					plotter.TurnRight(90);
					plotter.Forward(-diameter/2-diameter*lagV/200);
					DrawCircle(plotter, diameter+diameter*lagV/100, fiV, 0, direcV);
					//find the starting point
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenColor=c4;
					plotter.Forward(-diameter/2+diameter*lagV/200);
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2-diameter*lagV/200);
					plotter.TurnRight(90);
					DrawCircle(plotter, diameter-diameter*lagV/100, fiV, 0, direcV);
					
					
					// From the centre, turning left 90 and moving out d/2 - L/2 reaches the inner
					// edge of the band. The black stroke of length L then crosses the band once.
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);plotter.PenUp();plotter.PenColor=System.Drawing.Color.Black;
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2-diameter*lagV/200);
					plotter.PenDown();
					plotter.Forward(diameter*lagV/100);
					
					plotter.PenUp();
					//Volver circulo
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.TurnRight(180);
					plotter.PenColor=c4;
					plotter.Forward(diameter/2+diameter*lagV/200);
					plotter.TurnRight(90);
					plotter.Forward(-diameter/2-diameter*lagV/200);
					DrawCircle(plotter, diameter+diameter*lagV/100, fiV, 0, direcV);
					//find the starting point
					plotter.PenUp();
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenColor=c4;
					plotter.Forward(-diameter/2+diameter*lagV/200);
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2-diameter*lagV/200);
					plotter.TurnRight(90);
					DrawCircle(plotter, diameter-diameter*lagV/100, fiV, 0, direcV);
					plotter.Location = new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.PenUp();plotter.PenColor=System.Drawing.Color.Black;
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2-diameter*lagV/200);
					plotter.PenDown();
					plotter.Forward(diameter*lagV/100);
				}
			}
		}
		/// <summary>
		/// Draws the tilted axes, one grey line per point in nex, and up to three ellipse sections.
		/// The ellipse axes and directions are read from the text boxes chosen by sender. The
		/// Graphics passed in is disposed on return, as in DrawSys.
		/// </summary>
		private void DrawLines(int inc,int diameter,int fx,int fy,int fz, LanratoPoint[] nex,
			Graphics g,double ellipMax,String sender)
		{
			Color c1=Color.Red;
			Color c2=Color.Blue;
			Color c3=Color.DarkGreen;
			LanratoPoint[] nex2=new LanratoPoint[nex.Length];
			// Each point's X is rescaled so that a value of ellipMax becomes 50 units; Y and Z are
			// copied unchanged and are used as turn angles.
			for(int i=0;i<nex2.Length;i++) nex2[i]=new LanratoPoint(nex[i].X*50/ellipMax,nex[i].Y,nex[i].Z);
			Orientation3D o;
			Point3D p;
			using (g)
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				using (Plotter3D plotter = new Plotter3D(g, new Point3D(inc+diameter/2, inc+diameter/2, -600)))
				{
					System.Threading.Thread.Sleep(50);
					//ampolar
					g.Clear(System.Drawing.Color.White);
					// These pen-up moves are discarded when Location is reset to p2; only the
					// turns carry over.
					plotter.Location = new Point3D(inc, inc, 0);
					p = plotter.Location;
					o = plotter.Orientation.Clone();
					plotter.PenUp();
					plotter.TurnRight(90);
					plotter.Forward(diameter/2);
					plotter.TurnUp(fx);
					plotter.Forward(-diameter/2);
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2);
					plotter.TurnUp(fy);
					plotter.Forward(-diameter/2);
					plotter.TurnRight(fz);
					Point3D p2=new Point3D(inc+diameter/2, inc+diameter/2 , 0);
					plotter.Location =  p2;
					//Y negativo
					plotter.PenColor = c1;
					plotter.PenWidth = 2;
					plotter.Location =  p2;
					plotter.PenDown();
					plotter.Forward(diameter/2+20);
					plotter.Forward(-diameter/2-20);
					plotter.TurnLeft(90);
					plotter.PenColor = c3;
					plotter.Forward(diameter/2+20);
					plotter.Forward(-diameter/2-20);
					plotter.TurnRight(90);
					plotter.PenColor = c1;
					plotter.PenWidth = 1;
					// o3 records the tilted base orientation, and each later section starts again
					// from p2 and o3.
					Orientation3D o3=plotter.Orientation.Clone();
					plotter.PenUp();
					plotter.Forward(diameter/2+23);
					plotter.TurnLeft(90);
					plotter.Forward(3); 
					plotter.TurnRight(90);
					plotter.Forward(4);
					plotter.PenDown();
					plotter.Forward(-4);
					plotter.TurnRight(90);
					plotter.Forward(3);
					plotter.TurnLeft(90);
					plotter.Forward(3);
					plotter.Forward(-3);
					plotter.TurnRight(90);
					plotter.Forward(3);
					plotter.TurnLeft(90);
					plotter.Forward(4);
					plotter.PenUp();
					plotter.Forward(2);plotter.TurnLeft(90);plotter.Forward(3);
					plotter.TurnUp(90);plotter.Forward(3);plotter.TurnRight(90);
					plotter.Forward(4);
					plotter.PenDown();
					plotter.Forward(-4);
					plotter.TurnRight(90);plotter.Forward(3);
					plotter.TurnLeft(90);
					plotter.Forward(3);
					plotter.Forward(-3);
					plotter.TurnRight(90);
					plotter.Forward(3);
					plotter.TurnLeft(90);plotter.Forward(4);
					//previo a lines
					plotter.Location =  p2;
					plotter.Orientation =  o3.Clone();
					plotter.PenColor = c3;
					plotter.PenUp();
					plotter.Forward(-1);
					plotter.TurnLeft(90);
					plotter.Forward(diameter/2+22);
					plotter.PenDown();
					plotter.Forward(5);
					plotter.TurnRight(150);
					plotter.Forward(6);
					plotter.TurnRight(30);
					plotter.Forward(-5);
					plotter.PenUp();
					plotter.Forward(-2);
					plotter.TurnRight(90);
					plotter.Forward(2);
					plotter.TurnUp(90);
					plotter.Forward(1);
					plotter.TurnRight(90);
					plotter.PenDown();
					plotter.Forward(5);
					plotter.TurnRight(150);
					plotter.Forward(6);
					plotter.TurnLeft(-30);
					plotter.Forward(-5);
					
					
					plotter.Location =  p2;
					plotter.Orientation =  o3.Clone();
					//Y positivo
					plotter.PenDown();
					plotter.TurnUp(90);
					plotter.PenColor = c2;
					plotter.PenWidth = 2;
					plotter.Forward(diameter/2+20);
					plotter.Forward(-diameter/2-20);
					plotter.Location =  p2;
					plotter.PenWidth = 1;
					plotter.PenUp();
					plotter.Forward(diameter/2+27);
					plotter.TurnLeft(90);plotter.TurnUp(90);
					plotter.Forward(2); //X positivo
					plotter.PenDown();
					plotter.Forward(-4);
					plotter.TurnLeft(45);
					plotter.Forward(6);
					plotter.TurnLeft(135);
					plotter.Forward(4);
					plotter.PenUp();
					plotter.Forward(-2);
					plotter.TurnRight(90);
					plotter.Forward(-6);
					plotter.TurnRight(90);plotter.TurnUp(90);
					plotter.Forward(-2);
					plotter.PenDown();
					plotter.Forward(4);
					plotter.TurnRight(135);
					plotter.Forward(6);
					plotter.TurnLeft(135);
					plotter.Forward(4);
					plotter.Location =  p2;
					plotter.Orientation =  o3.Clone();
					plotter.PenColor = Color.FromArgb(130,Color.Gray);
					// Points whose scaled X is zero or NaN are skipped, since there is no length
					// to draw.
					for(int i=0;i<nex2.Length;i++)
					{
						if(nex2[i].X!=0 && !Double.IsNaN(nex2[i].X))
						{
							//flechaNormal
							plotter.TurnUp(nex2[i].Z);
							plotter.TurnLeft(90);
							plotter.TurnRight(nex2[i].Y);
							
							plotter.PenUp();
							plotter.Forward(nex2[i].X);
							plotter.PenDown();
							plotter.Forward(-nex2[i].X);
							
							// The three turns are undone in reverse order, so each point starts
							// from the same heading.
							plotter.TurnLeft(nex2[i].Y);
							plotter.TurnRight(90);
							plotter.TurnDown(nex2[i].Z);
						}
					}
					
					double axisX2=0;
					double axisY2=0;
					double axisZ2=0;
					int direcH=0;
					int direcV=0;
					// sender selects one of three text-box sets. Any other value leaves the axes
					// at zero and both directions at zero. The text must parse as numbers, or
					// Parse throws FormatException.
					if(sender=="a")
					{
						// The factor 100/ellipMax is twice the scale used for points. DrawEllipse
						// halves its arguments to get semi-axes, so a semi-axis of ellipMax/2
						// comes out at 50 units, the same scale as the lines.
						axisX2=double.Parse(this.txtAHemoA.Text)*50*2/ellipMax;
						axisY2=double.Parse(this.txtAHemoB.Text)*50*2/ellipMax;
						axisZ2=double.Parse(this.txtAHemoC.Text)*50*2/ellipMax;
						direcH=int.Parse(this.txtAHemoDir.Text);
						direcV=int.Parse(this.txtAHemoDip.Text);
					}
					else if(sender=="c0")
					{
						axisX2=double.Parse(this.txtC0HemoA.Text)*50*2/ellipMax;
						axisY2=double.Parse(this.txtC0HemoB.Text)*50*2/ellipMax;
						axisZ2=double.Parse(this.txtC0HemoC.Text)*50*2/ellipMax;
						direcH=int.Parse(this.txtC0HemoDir.Text);
						direcV=int.Parse(this.txtC0HemoDip.Text);
					}
					else if(sender =="c")
					{
						axisX2=double.Parse(this.txtCHemoA.Text)*50*2/ellipMax;
						axisY2=double.Parse(this.txtCHemoB.Text)*50*2/ellipMax;
						axisZ2=double.Parse(this.txtCHemoC.Text)*50*2/ellipMax;
						direcH=int.Parse(this.txtCHemoDir.Text);
						direcV=int.Parse(this.txtCHemoDip.Text);
					}
					if(axisX2<0 || axisY2<0|| axisZ2<0)
					{
						axisX2+=2*Math.Abs(axisX2);
						axisY2+=2*Math.Abs(axisY2);
						axisZ2+=2*Math.Abs(axisZ2);
					}
					plotter.PenColor = Color.Black;
					plotter.PenWidth=2;
					// The turtle is turned onto the direction from direcH and direcV, then tilted
					// by the angle in txtHemoBDir between two quarter turns.
					plotter.TurnLeft(90);
					plotter.TurnRight(direcH);
					plotter.TurnUp(direcV);
					plotter.PenUp();
					plotter.Forward(-axisX2/2);//plane X to Z
					plotter.Forward(axisX2/2);//first point on the plane
					///////////////////////Orient the plane/////
					plotter.TurnUp(90);
					plotter.TurnLeft(int.Parse(txtHemoBDir.Text));
					plotter.TurnDown(90);
					plotter.PenWidth = 2f;
					plotter.PenColor = Color.FromArgb(90,Color.Blue);
					plotter.TurnUp(90);plotter.TurnLeft(0);plotter.TurnDown(90);
					plotter.PenUp();
					// The blue ellipse in the plane of the first and second axes is always drawn.
					DrawEllipse(plotter, axisX2, axisY2);
					
					plotter.TurnUp(90);
					plotter.TurnLeft(90);plotter.TurnDown(90);
					plotter.PenUp();
					plotter.PenColor = Color.FromArgb(90,Color.Red);
					// The red and green sections in the planes that include the third axis are
					// drawn only when Gd.DataFilter.Modelling3D is set.
					if(Gd.DataFilter.Modelling3D)DrawEllipse(plotter, axisX2, axisZ2);
					plotter.TurnUp(0);
					plotter.TurnLeft(0);plotter.TurnDown(90);
					plotter.PenUp();
					plotter.PenColor = Color.FromArgb(90,Color.DarkGreen);
					if(Gd.DataFilter.Modelling3D)DrawEllipse(plotter, axisY2, axisZ2);
					///////////////////////////////// orientar el elipsoide
					plotter.Orientation = o.Clone();
					plotter.Location = p;
				}
			}
		}
		/// <summary>
		/// Draws a regular 64-sided polygon whose side is centred on the far edge of the bounding
		/// square. The turtle must start at a corner of that square, facing along one of its sides.
		/// </summary>
		private void DrawCircle(Plotter3D p, float diameter)
		{
			float rad = diameter / 2;
			int angles = 64;
			float delAngle = 360f/angles;
			// Each side is the chord for a 5.625 degree step. With diameter 200 that is 2 * 100 *
			// sin(2.8125°), about 9.81 units.
			float chordWidth = (float)(rad * System.Math.Sin(Orientation3D.DegreesToRadians(delAngle)/2) * 2);
			Point3D loc = p.Location;
			Orientation3D o = p.Orientation.Clone();
			p.PenUp();
			// Moving forward rad minus half a chord makes the first side straddle the midpoint of
			// the square's side, so the polygon closes centred inside the square.
			p.Forward(rad - chordWidth / 2);
			p.PenDown();

			for (int i = 0; i < angles; i++)
			{
				p.Forward(chordWidth);
				p.TurnRight(delAngle);
			}
			// Restoring the saved pose lets callers carry on steering as if the circle had not
			// been drawn.
			p.Location = loc;
			p.Orientation = o;
		}
		/// <summary>
		/// Draws an arc of a circle with diameter diameter. The arc uses 1 degree chords and spans
		/// ang degrees on each side of the start point, so the whole arc covers 2*ang degrees. An
		/// ang of zero or less draws nothing.
		/// </summary>
		private void DrawCircle(Plotter3D p, float diameter, int ang, int dip, int dir)
		{
			// Cos(0) is 1, so rad is simply diameter / 2, and the start offset below is rad minus
			// half a chord, as in the 64-sided version.
			float rad = diameter * (float)System.Math.Cos(0) / 2;
			int angles = 360;
			float delAngle = 360f/angles;
			float chordWidth = (float)(rad * System.Math.Sin(Orientation3D.DegreesToRadians(delAngle)/2) * 2);
			Point3D loc = p.Location;
			Orientation3D o = p.Orientation.Clone();
			p.PenUp();
			p.Forward(rad/(float)System.Math.Cos(0) - chordWidth / 2);
			p.PenDown();

			for (int i = 0; i < ang; i++)
			{
				p.Forward(chordWidth);
				p.TurnRight(delAngle);
			}
			
			// The pen-up loop retraces the ang chords back to the start point without drawing.
			p.PenUp();
			for (int i = 0; i < ang; i++)
			{
				p.Forward(-chordWidth);
				p.TurnRight(-delAngle);
			}
			// This loop draws ang further chords backwards, past the start point, which makes the
			// arc symmetric about the start point.
			for (int i = 0; i < ang; i++)
			{
				p.PenDown();
				p.Forward(-chordWidth);
				p.TurnRight(-delAngle);
			}
			p.Location = loc;
			p.Orientation = o;
		}
		/// <summary>
		/// Approximates an ellipse with semi-axes a/2 and b/2, using 45 segments of 4 degrees for
		/// each half. The heading is not changed between steps, and the starting pose is restored
		/// at the end.
		/// </summary>
		private void DrawEllipse(Plotter3D p, double a, double b)
		{
			Point3D loc = p.Location;
			Orientation3D o = p.Orientation.Clone();
			p.Forward(-a/2);
			// Each step goes from the parametric point at i to the point at i+4. It turns by the
			// segment's slope angle, moves the segment length, then turns back by the same angle.
			// With a = 100 and b = 50, the first step has a length of about 1.75.
			for(double i=0;i<180;i+=4)
			{
				p.PenUp();
				double xo=a*Math.Cos(i*Math.PI/180)/2;
				double yo=b*Math.Sin(i*Math.PI/180)/2;
				double x=a*Math.Cos((i+4)*Math.PI/180)/2;
				double y=b*Math.Sin((i+4)*Math.PI/180)/2;
				double forw=Math.Pow(Math.Pow(x-xo,2)+Math.Pow(y-yo,2),0.5);
				double ang=Math.PI/2;
				// A vertical segment would divide by zero, so 90 degrees is used when the two x
				// values are equal.
				if(xo!=x)ang=Math.Atan(	(y-yo)/(x-xo));
				p.PenDown();
				p.TurnRight(ang*180/Math.PI);
				p.Forward(forw);
				p.TurnLeft(ang*180/Math.PI);
			}
			// The second half runs i from -180 to 0 after a 180 degree turn.
			p.TurnLeft(180);
			for(double i=-180;i<0;i+=4)
			{
				p.PenUp();
				double xo=a*Math.Cos(i*Math.PI/180)/2;
				double yo=b*Math.Sin(i*Math.PI/180)/2;
				double x=a*Math.Cos((i+4)*Math.PI/180)/2;
				double y=b*Math.Sin((i+4)*Math.PI/180)/2;
				double forw=Math.Pow(Math.Pow(x-xo,2)+Math.Pow(y-yo,2),0.5);
				double ang=Math.PI/2;
				ang=Math.Atan(	(y-yo)/(x-xo));
				// A 0/0 slope gives NaN from Atan, and it is replaced by 90 degrees.
				if(Double.IsNaN(ang))ang=Math.PI/2;
				p.PenDown();
				p.TurnRight(ang*180/Math.PI);
				p.Forward(forw);
				p.TurnLeft(ang*180/Math.PI);
			}
			p.Location = loc;
			p.Orientation = o;
		}
		/// <summary>
		/// Returns the Euclidean distance between two points; for (0,0,0) and (1,2,2) it is 3.
		/// </summary>
		private double dist(double X1,double Y1,double Z1, double X2,double Y2,double Z2)
		{
			double d1=(X2-X1)*(X2-X1);
			double d2=(Y2-Y1)*(Y2-Y1);
			double d3=(Z2-Z1)*(Z2-Z1);
			return Math.Pow(d1+d2+d3,0.5);
		}
		/// <summary>
		/// Fills g with one bar per element of arr, scaling each Y against the largest Y, with bar
		/// positions measured from pnlHyst. A bar with the largest Y reaches the top of the panel.
		/// </summary>
		private  void drawParam( LanratoPoint[] arr, Graphics g )
		{
			double limit=0;
			for(int i=0;i<arr.Length;i++) if(arr[i].Y>limit)limit=arr[i].Y;
			// With no positive value there is nothing to scale to; the bars stay flat.
			if(limit==0)limit=1;
			g.Clear(System.Drawing.Color.White);
			System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle (0, 0, 11, 11), System.Drawing.Color.Blue, System.Drawing.Color.LightBlue, 0f);
			for(int i=0;i<arr.Length;i++)
			{
				LanratoPoint g1=arr[i];
				brush.Dispose();
				// Bar i starts at x = i*Width/Length using integer division. With Width 300 and 10
				// elements, bar 3 starts at x = 90. With Height 100, Y = 5 and limit = 20, its top
				// is at y = 75. Bars are 10 wide and run past the bottom edge.
				brush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Rectangle (
					i*pnlHyst.Width/arr.Length, pnlHyst.Height-(int)(g1.Y*pnlHyst.Height/limit),
					10, pnlHyst.Height), System.Drawing.Color.Blue, System.Drawing.Color.LightBlue, -10);
				g.FillRectangle(brush, i*pnlHyst.Width/arr.Length, pnlHyst.Height-(int)(g1.Y*pnlHyst.Height/limit), 10, pnlHyst.Height);
				using (Pen pen = new Pen(Color.Black))
					g.DrawRectangle(pen, i*pnlHyst.Width/arr.Length, pnlHyst.Height-(int)(g1.Y*pnlHyst.Height/limit), 10, pnlHyst.Height);
			}
			brush.Dispose();
			// This only clears the local parameter; the caller's Graphics is neither disposed nor
			// changed.
			g = null;
		}
	}
}
