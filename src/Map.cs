/*
 * Turns an n-by-4 array of samples into point output, and gives helpers for 3D distance, ellipsoid
 * radius and angles between points in degrees. The constructor writes each row's columns 0 to 3 as
 * X, Y, Z and W into a new ProcessOutput, replacing any earlier output.
 */
using System;

namespace Lanrato
{
	class Map
	{
		/// <summary>
		/// gd.Process must already exist, and usedData needs at least four columns or the column-3
		/// read throws. Zero rows give an empty OutDots, and gd itself is never reassigned.
		/// </summary>
		public Map(double [,] usedData,ref LanratoObject gd)
		{
            gd.Process.ProcessOutput = new LanratoOutput();
            gd.Process.ProcessOutput.OutDots = new LanratoPoint[usedData.GetLength(0)];
            for (int i = 0; i < usedData.GetLength(0); i++)
            {
                gd.Process.ProcessOutput.OutDots[i] = new LanratoPoint(0,0,0,0);
                gd.Process.ProcessOutput.OutDots[i].X = usedData[i, 0];
                gd.Process.ProcessOutput.OutDots[i].Y = usedData[i, 1];
                gd.Process.ProcessOutput.OutDots[i].Z = usedData[i, 2];
                gd.Process.ProcessOutput.OutDots[i].W = usedData[i, 3];
            }
		}

		/// <summary>
		/// For example, the distance from (0,0,0) to (1,2,2) is sqrt(9) = 3.
		/// </summary>
		private double dist(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
		{
			double dxx = (X2 - X1) * (X2 - X1);
			double dyy = (Y2 - Y1) * (Y2 - Y1);
			double dzz = (Z2 - Z1) * (Z2 - Z1);
			return Math.Pow((dxx + dyy + dzz), 0.5);
		}
		/// <summary>
		/// Finds the radius in direction dirL, dipL relative to an ellipsoid at dir, dip from 1/r²
		/// = Σ (direction cosine)² / axis². With a = b = c = 2 the sum is 1/4, so r = 2.
		/// </summary>
		private double rFromEllip(double a, double b, double c, double dir, double dip, int dirL, int dipL)
		{
			bool red = false;
			double ar=0, br=0, cr=0, red2=0, redAux=0;
			double lmax = 0;

			// Any negative axis shifts all three by twice the largest, and the radius of a sphere
			// of that size is later subtracted. For example, a = -1, b = 2, c = 3 become 5, 8 and
			// 9.
			if (a < 0 || b < 0 || c < 0)
			{
                lmax = a; if (b > lmax) lmax = b; if (c > lmax) lmax = c;
                red = true;
                ar = 2 * Math.Abs(lmax); br = 2 * Math.Abs(lmax); cr = 2 * Math.Abs(lmax);
				a = a + ar;
				b = b + br;
				c = c + cr;
			}

			double dirTest = dirL - dir;
			double dipTest = dipL - dip;
			double Torad;
			if (dirTest < 0)
			{
				dirTest += 180;
				dipTest *= -1;
			}
			if (dipTest == 90 || dipTest == -90)
			{
				double Temp = a; a = c; c = Temp;
				dipTest = 0;
			}
			//Rotate the axes in the local direction and dip:
			Torad = dirTest * Math.PI / 180;
			double Cdir = Math.Cos(Torad);
			double Sdir = Math.Sin(Torad);
			Torad = dipTest * Math.PI / 180;
			double Cdip = Math.Cos(Torad);
			double Sdip = Math.Sin(Torad);
			if (c != 0.0F && b != 0.0F && a != 0.0F)
			{
				red2 = (Cdip * Cdir) * (Cdip * Cdir) / ((a) * (a))
							+ Sdir * Cdip * Sdir * Cdip / ((b) * (b))
							+ Sdip * Sdip / ((c) * (c));
				if (red) redAux = (Cdip * Cdir) * (Cdip * Cdir) / ((ar) * (ar))
							+ Sdir * Cdip * Sdir * Cdip / ((br) * (br))
							+ Sdip * Sdip / ((cr) * (cr));
			}
			else if (b != 0.0F && a != 0.0F)
			{
				if (dipTest != 0) Cdip = 0;
				red2 = (Cdip * Cdir) * (Cdip * Cdir) / ((a) * (a))
					+ Sdir * Cdip * Sdir * Cdip / ((b) * (b));
				if (red) redAux = (Cdip * Cdir) * (Cdip * Cdir) / ((ar) * (ar))
					+ Sdir * Cdip * Sdir * Cdip / ((br) * (br));
			}
			else if (a != 0.0F)
			{
				if (dipTest != 0) Cdip = 0;
				if (dirTest != 0) Cdir = 0;
				red2 = (Cdip * Cdir) * (Cdip * Cdir) / ((a) * (a));
				if (red) redAux = (Cdip * Cdir) * (Cdip * Cdir) / ((ar) * (ar));
			}
			else
				red2 = 0;
			// A zero sum stays 0 rather than being inverted, so directions off a degenerate plane
			// or axis return 0.
			if (red2 != 0) red2 = 1 / red2;
			red2 = Math.Sqrt(Math.Abs(red2));
			if (red)
			{
				if (redAux != 0) redAux = 1 / redAux;
				redAux = Math.Sqrt(Math.Abs(redAux));
				red2 = red2 - redAux;
			}
			return red2;
		}
        /// <summary>
        /// Gives the direction clockwise from +Y, in degrees: from the origin, (1,1,0) gives 45,
        /// (0,-1,0) gives 180 and (-1,-1,0) gives -135.
        /// </summary>
        private double angleH(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
		{
			double angle;
			double distance = this.dist(X1, Y1, Z1, X2, Y2, Z2);
			if (distance == 0) angle = 0;
			else if ((Y1 == Y2) && (Z1 == Z2)) if (X1 < X2) angle = 90; else angle = -90;
			else angle = (Math.Asin((X2 - X1) / distance)) * 180 / Math.PI;
			if ((X1 > X2) && (Y1 >= Y2)) angle = -(180 + angle);
			if ((X1 <= X2) && (Y1 > Y2)) angle = 180 - angle;
			return angle;
		}
        /// <summary>
        /// Gives the elevation asin(dz / distance) in degrees: (0,0,0) to (3,0,4) gives about
        /// 53.13, and a NaN result becomes 90 or -90 depending on which Z is larger.
        /// </summary>
        private double angleV(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
		{
			double angle;

			if ((X1 == X2) && (Y1 == Y2) && (Z1 == Z2)) angle = 0;
			else if ((Y1 == Y2) && (X1 == X2)) angle = (Math.Asin((Z2 - Z1) / Math.Abs(Z1 - Z2))) * 180 / Math.PI;
			else angle = (Math.Asin((Z2 - Z1) / (this.dist(X1, Y1, Z1, X2, Y2, Z2)))) * 180 / Math.PI;
			if (Double.IsNaN(angle)) if (Z1 < Z2) angle = 90; else angle = -90;
			return angle;
		}
	}
}
