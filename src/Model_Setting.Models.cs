/*
 * Draws a box-style plot of one data array, and fits three-axis extents and orientations to
 * variogram parameters swept over many search directions. homoEllips builds a scratch variogram
 * object for each of 72 direction pairs and runs Variogram on UsedData. It collects the resulting
 * A, C0 and C values into three 144-point arrays and passes each array to fitEllipsoid; the fitted
 * extents, direction and dip go into the tab text boxes and the panel Tags. indicVars later parses
 * the C0 and C directions and dips from those text boxes to build one search direction, then runs
 * a variogram for each of 11 thresholds to fill lstKrgIndVars. Selecting a row in that list copies
 * its values into the indicator text boxes. All of these share Gd, UsedData, the status label Lb
 * and the progress bar Ps, whose Tag carries the cancel request.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using Word = Microsoft.Office.Interop.Word;

namespace Lanrato
{
    public partial class Model_Setting : Form
    {
        #region Private Methods
        //----------------------------------------------------------
        private void drawBox(double[] arr, Graphics g)
        {
            // Q1, Q2 and Q3 are the values StatisticParam exposes as Val25, Val50 and Val75; all
            // vertical positions below are measured from these three.
            StatisticParam Stat = new StatisticParam(arr);
            LinearGradientBrush br = new LinearGradientBrush(new Rectangle(0, 0, 10, 10), SystemColors.ActiveCaption, SystemColors.InactiveCaption,90f);
            try
            {
                double Q1 = Stat.Val25;
                double Q2 = Stat.Val50;
                double Q3 = Stat.Val75;

                // WD1 and WD2 are four times the two gaps, so the scale is s = H/(WD1+WD2) pixels
                // per data unit, with Q2 drawn at Y1. Each box is then one gap times s high:
                // Y1-Y1W is (Q3-Q2)*s and Y2-Y1 is (Q2-Q1)*s.
                double WD1 = (Q3 - Q2) * 4;
                double WD2 = (Q2 - Q1) * 4;

                // The plot uses three quarters of the panel height, with an H/8 top margin. For a
                // 200 px panel with Q1=1, Q2=2, Q3=4: H=150, WD1=8, WD2=4, s=12.5, Y1W=93 (Q3),
                // Y1=118 (Q2) and Y2=130 (Q1).
                int H = pnlBox.Height * 3 / 4;
                int Y1 = (int)((WD1 * H / (WD1 + WD2))) + H / 8;
                int Y1W = (int)((WD1 * 3/4 * H / (WD1 + WD2))) + H / 8;
                int Y2 = (int)((WD1 + (Q2 - Q1)) * H / (WD1 + WD2)) + H / 8;

                g.Clear(Color.White);

                // Vertical axis through the middle of the 50 px wide boxes.
                g.DrawLine(new Pen(Color.Black), 26, H / 8, 26, H  + H/8);

                //--1
                br = new LinearGradientBrush(new Rectangle(1, Y1W, 50, Y1 - Y1W), Color.RoyalBlue, Color.White, 90f);
                g.FillRectangle(br, 1, Y1W, 50, Y1 - Y1W);
                //--                
                br = new LinearGradientBrush(new Rectangle(1, Y1, 50, Y2 - Y1), Color.White, Color.RoyalBlue, 90f);
                g.FillRectangle(br, 1,Y1 , 50, Y2 - Y1);

                // Guide lines lie 1.5 and 3 box heights beyond each box. The labels drawn below
                // match them, because WD1*3/8 equals 1.5*(Q3-Q2) and WD1*3/4 equals 3*(Q3-Q2); the
                // same holds for WD2 below Q1.
                g.DrawLine(new Pen(Color.Gray), 1, Y1W - (Y1 - Y1W) * 3 / 2, 50, Y1W - (Y1 - Y1W) * 3 / 2);
                g.DrawLine(new Pen(Color.Gray), 1, Y1W - (Y1 - Y1W) * 6 / 2, 50, Y1W - (Y1 - Y1W) * 6 / 2);
                g.DrawLine(new Pen(Color.Gray), 1, Y2 + (Y2 - Y1) * 3 / 2, 50, Y2 + (Y2 - Y1) * 3 / 2);
                g.DrawLine(new Pen(Color.Gray), 1, Y2 + (Y2 - Y1) * 6 / 2, 50, Y2 + (Y2 - Y1) * 6 / 2);

                g.DrawRectangle(new Pen(Color.Gray), 1, Y1W, 50, Y1 - Y1W);
                g.DrawRectangle(new Pen(Color.Gray), 1, Y1, 50, Y2 - Y1);


                // Labels sit right of the boxes at x=52 and are raised by half a font height so
                // they centre on their line.
                g.DrawString(Q3.ToString(), pnlBox.Font, new SolidBrush(Color.Gray), 52, Y1W - pnlBox.Font.Height / 2);
                g.DrawString(Q2.ToString(), pnlBox.Font, new SolidBrush(Color.Gray), 52, Y1 - pnlBox.Font.Height / 2);
                g.DrawString(Q1.ToString(), pnlBox.Font, new SolidBrush(Color.Gray), 52, Y2 - pnlBox.Font.Height / 2);

                g.DrawString((Q3 + WD1 * 3 / 8).ToString(), pnlBox.Font, new SolidBrush(Color.Gray), 52, Y1W - (Y1 - Y1W) * 3 / 2 - pnlBox.Font.Height / 2);
                g.DrawString((Q3 + WD1 * 3 / 4).ToString(), pnlBox.Font, new SolidBrush(Color.Gray), 52, Y1W - (Y1 - Y1W) * 6 / 2 - pnlBox.Font.Height / 2);
                g.DrawString((Q1 - WD2 * 3/8).ToString(), pnlBox.Font, new SolidBrush(Color.Gray), 52, Y2 + (Y2 - Y1) * 3 / 2 - pnlBox.Font.Height / 2);
                g.DrawString((Q1 - WD2 * 3/4).ToString(), pnlBox.Font, new SolidBrush(Color.Gray), 52, Y2 + (Y2 - Y1) * 6 / 2 - pnlBox.Font.Height / 2);

                // Each value becomes a 2 px dot at a random x between 1 and 49, which keeps equal
                // values from hiding each other.
                Random rand = new Random();
                for (int i = 0; i < arr.Length; i++)
                {
                    int v = 0;
                    // A value equal to Q2 is not plotted at all; this branch also keeps the next
                    // division away from a zero denominator.
                    if (arr[i] == Q2) v = Y1;
                    else
                    {
                        // b/(1-b) reduces to (x-Q3)/(Q3-Q2), so v = Y1W - s*(x-Q3), the same
                        // linear scale as the boxes. With the numbers above, x=5 gives b=1/3 and
                        // v=93-12=81.
                        double b = (arr[i] - Q3) / (arr[i] - Q2);
                        v = Y1W + (int)((Y1W - Y1) * b / (1 - b));
                        g.FillEllipse(new SolidBrush(Color.Gray), (int)(rand.NextDouble() * 49) + 1, v, 2, 2);
                    }                    
                }
            }
            catch {}
            // Any exception raised while drawing is swallowed, so the cleanup below still runs.
            // The Graphics passed in is disposed here, so the caller must not use it afterwards.
            Stat = null;
            br.Dispose();
            g.Dispose();
        }
        
        #region Legacy
        //=======================================================================================
        private string findFormul(int model)
        {
            // Maps the model index 0..7 to display text for the formula that Gama evaluates for
            // the same index. Any other index leaves the result empty.
            string outs = "";
            //"Exponential","Linear","Spherical"
            if (model == 2) outs = "C0 + C[1.5(h/a)-0.5(h/a)^3]";
            //"Power","Linear"
            else if (model == 1) outs = "C0 + C[h^p]";
            //"Linear","Power"
            else if (model == 0) outs = "C0 + C[h]";
            //"Gaussian"
            else if (model == 3) outs = "C0 + C{7[(h/a)^2] - 8.75[(h/a)^3] + 3.5[(h/a)^5] - 0.75[(h/a)^7])";
            //Exponential
            else if (model == 4) outs = "C0 + C[1-e^(-h/a)]";
            else if (model == 5) outs = "C0 + C{1-e^[(-h/a)^2]}";
            else if (model == 6) outs = "C0 + 3C[ln(h)]";
            else if (model == 7)outs = "C0 + C{1 - [Sin(h/a)]/(h/a)}";
            return outs;
        }
        /// <summary>
        /// Fits three perpendicular extents to points whose X is a parameter value, Y a horizontal
        /// direction and Z a dip, all in degrees. Each axis is found by a coarse-to-fine grid
        /// search that maximises the summed pairwise spread of the projected values
        /// X*cos(dip-Z)*cos(direction-Y). The largest single pairwise spread at the chosen angle
        /// becomes that axis' extent. Direction and dip are returned through dir and dip; the input
        /// array is modified in place.
        /// </summary>
        private void fitEllipsoid(LanratoPoint[] pts, ref int dir, ref int dip, ref double aA, ref double bB, ref double cC, ref int bDir)
        {
            int ptLen = pts.Length;
            //*** set as zero
            double tMM = double.MaxValue;
            bool asZero = false;
            for (int s = 0; s < ptLen; s++)
            {
                // NaN values are replaced by 0 in the caller's array, and tMM tracks the minimum
                // X.
                if (double.IsNaN(pts[s].X)) pts[s].X = 0;
                if (pts[s].X < tMM) tMM = pts[s].X;
                if (pts[s].X < 0) asZero = true;
            }
            // If any value is negative, the points in use are raised by twice the magnitude of the
            // minimum: a minimum of -3 adds 6 to each X. In 2D only points with Z=0 are shifted,
            // because only those rows hold computed values.
            if (asZero)
                for (int s = 0; s < ptLen; s++)
                    if (Gd.DataFilter.Modelling3D || !Gd.DataFilter.Modelling3D && pts[s].Z == 0)
                        pts[s].X = pts[s].X - 2 * tMM;
            //***
            double maxElp = double.MinValue;
            // tmp is pi, used to turn degrees into radians.
            double tmp = Math.PI;
            //***
            int rDir = 0;
            int gDir = 0;
            int gDip = 0;
            // Steps shrink 90, 30, 10, 3 and the loop stops at 1. Candidates are spaced at two
            // thirds of the step: the first pass tries directions 0, 60, 120 and 180, and the next
            // tries the best one ±30 in steps of 20.
            int dirStep = 90;
            int dipStep = 90;
            // With a zero dip step, 2D runs keep the dip at 0.
            if (!Gd.DataFilter.Modelling3D) dipStep = 0;
            int dirStart = 90;
            int dipStart = 0;
            //*** Directional fit
            while (dirStep > 1 || dipStep > 1)
            {
                for (int i = dirStart - dirStep; i <= dirStart + dirStep; i += dirStep * 2/3)
                {
                    for (int j = dipStart - dipStep; j <= dipStart + dipStep; j += dipStep * 2 / 3)
                    {
                        double tMaxAnis = 0;

                        double elp = 0;
                        for (int x = 0; x < ptLen; x++)
                        {
                            // val is point x projected onto the candidate axis. elp sums
                            // |valY-val| over every ordered pair of points, and tMaxAnis keeps the
                            // largest single difference.
                            double angZ = (j - pts[x].Z) * tmp / 180;
                            double val = pts[x].X * Math.Cos(angZ);
                            angZ = (i - pts[x].Y) * tmp / 180;
                            val *= Math.Cos(angZ);
                            for (int y = 0; y < ptLen; y++)
                            {
                                if (y == x) continue;
                                double angY = (j - pts[y].Z) * tmp / 180;
                                double valY = pts[y].X * Math.Cos(angY);
                                angY = (i - pts[y].Y) * tmp / 180;
                                valY *= Math.Cos(angY);
                                elp += Math.Abs(valY - val);
                                if (tMaxAnis < Math.Abs(valY - val)) tMaxAnis = Math.Abs(valY - val);
                            }
                        }
                        // Because the comparison is >=, a tie goes to the later candidate.
                        if (elp >= maxElp)
                        {
                            maxElp = elp;
                            rDir = i;
                            gDir = j;
                            aA = tMaxAnis;
                        }
                        // In 2D the dip step is 0, so j would never advance. This break is what
                        // ends the inner loop after the single dip 0.
                        if (!Gd.DataFilter.Modelling3D) break;
                    }
                }
                // The next, finer pass is centred on the best direction and dip found so far.
                dirStart = rDir;
                dirStep = dirStep / 3;
                dipStart = gDir;
                dipStep = dipStep / 3;
            }
            if (rDir > 180) dir = dir - 180;
            if (rDir < 0) dir = 180 + dir;
            // The dip found is wrapped into -90..90; the direction is wrapped at the end.
            if (gDir < -90) gDir = 180 + gDir;
            if (gDir > 90) gDir = gDir - 180;
            // These are the first axis' direction and dip; aA holds its spread.
            dir = rDir;
            dip = gDir;
            //*** Rotational fit
            maxElp = double.MinValue;
            // The second axis keeps the direction at dir+90, wrapped into -180..180, and searches
            // only the dip. For dir=120 this gives 210-360=-150.
            dipStep = 90;
            dipStart = 0;
            while (dipStep > 1)
            {
                // As above, 2D runs try only dip 0 and then leave the loop, because 0/3 stays 0.
                if (!Gd.DataFilter.Modelling3D) dipStep = 0;
                for (int j = dipStart - dipStep; j <= dipStart + dipStep; j += dipStep * 2 / 3)
                {
                    rDir = dir + 90;
                    if (rDir > 180) rDir -= 360;
                    double tMaxAnis = 0;
                    double elp = 0;

                    for (int x = 0; x < ptLen; x++)
                    {
                        double angZ = (j - pts[x].Z) * tmp / 180;
                        double val = pts[x].X * Math.Cos(angZ);
                        angZ = (rDir - pts[x].Y) * tmp / 180;
                        val *= Math.Cos(angZ);
                        for (int y = 0; y < ptLen; y++)
                        {
                            if (y == x) continue;
                            double angY = (j - pts[y].Z) * tmp / 180;
                            double valY = pts[y].X * Math.Cos(angY);
                            angY = (rDir - pts[y].Y) * tmp / 180;
                            valY *= Math.Cos(angY);
                            elp += Math.Abs(valY - val);
                            if (tMaxAnis < Math.Abs(valY - val))
                            {
                                tMaxAnis = Math.Abs(valY - val);
                            }
                        }
                    }
                    if (elp >= maxElp)
                    {
                        maxElp = elp;
                        gDip = j;
                        bB = tMaxAnis;
                    }
                    if (!Gd.DataFilter.Modelling3D) break;
                }
                dipStart = gDip;
                dipStep = dipStep / 3;
            }
            // The third axis is turned 90 degrees from the first in direction and from the second
            // in dip; a dip above 90 is brought back by 180, so gDip=30 gives -60. Its spread
            // becomes cC.
            rDir = dir + 90;
            if (rDir > 180) rDir -= 360;
            gDir = gDip + 90;
            if (gDir > 90) gDir -= 180;
            double maxAnis = 0; 
            double elpp = 0;
            {
                for (int x = 0; x < ptLen; x++)
                {
                    double angZ = (gDir - pts[x].Z) * tmp / 180;
                    double val = pts[x].X * Math.Cos(angZ);
                    angZ = (rDir - pts[x].Y) * tmp / 180;
                    val *= Math.Cos(angZ);
                    for (int y = 0; y < ptLen; y++)
                    {
                        if (y == x) continue;
                        double angY = (gDir - pts[y].Z) * tmp / 180;
                        double valY = pts[y].X * Math.Cos(angY);
                        angY = (rDir - pts[y].Y) * tmp / 180;
                        valY *= Math.Cos(angY);
                        elpp += Math.Abs(valY - val);
                        if (maxAnis < Math.Abs(valY - val)) maxAnis = Math.Abs(valY - val);
                    }
                }
            }
            cC = maxAnis;
            //.............. Final Ninja Check
            if (dip > 90) dip = dip - 180;
            if(dir > 180)dir = dir - 360;

            if (dir < 0) { dir = 180 + dir; dip = dip * -1; }
            // Undoes the earlier shift. tMM is negative here, so adding 2*tMM takes the offset
            // back off; cC is only adjusted in 3D.
            if (asZero)
            {
                aA = aA + 2 * tMM;
                bB = bB + 2 * tMM;
                if (Gd.DataFilter.Modelling3D) cC = cC + 2 * tMM;
            }
            //................. Rounding Stuff !
            double prlog = -1 * Math.Log10(aA);
            // Rounding to 3-log10(value) decimals keeps about three leading digits: 0.012345 gives
            // 4 decimals, so 0.0123. Values of 1000 or more (a negative count), log results above
            // 13, NaN from a negative value, and infinity from a zero value all fall back to 0
            // decimals.
            prlog = prlog + 3;
            if (prlog < 0 || prlog > 13 || double.IsNaN(prlog)) prlog = 0;
            // The rounded full spread is halved before it is returned; 250 comes back as 125.
            aA = Math.Round(aA,(int)prlog) / 2;
            //----------
            prlog = -1 * Math.Log10(bB);
            prlog = prlog + 3;
            if (prlog < 0 || prlog > 13 || double.IsNaN(prlog)) prlog = 0;
            bB = Math.Round(bB, (int)prlog) / 2;
            //----------
            prlog = -1 * Math.Log10(cC);
            prlog = prlog + 3;
            if (prlog < 0 || prlog > 13 || double.IsNaN(prlog)) prlog = 0;
            cC = Math.Round(cC, (int)prlog) / 2;
            //.............
        }
        /// <summary>
        /// Returns the model value at lag h for model index 0..7, the same indices findFormul
        /// describes. Models 0, 1 and 6 use tan(c) as a slope rather than c itself. Model 6 uses
        /// Math.Log(h), so h=0 yields negative infinity. Any other index returns 0.
        /// </summary>
        private double Gama(double c0, double c, double h, double a, int model)
        {
            double re = 0;
            //"Exponential","Linear","Spherical"
            if (model == 2)
            {
                // Within the range a the spherical form applies; from h>=a on it stays at c0+c.
                // For example c0=0, c=1, a=10 and h=5 give 0.75-0.0625=0.6875.
                if (h < a)
                    re = c0 + c * ((1.5 * h / a) - (0.5 * Math.Pow((h / a), 3)));
                else re = c0 + c;
            }//"Power","Linear"
            else if (model == 1)
            {
                // The exponent ignores the a argument and is fixed at 1.8.
                a = 1.8;
                re = c0 + (Math.Tan(c) * Math.Pow(h, a));
            }//"Linear","Power"
            else if (model == 0) re = c0 + (Math.Tan(c) * h);
            //"Gaussian"
            else if (model == 3)
            {
                // At h=a the polynomial is 7-8.75+3.5-0.75=1, so it meets the c0+c plateau without
                // a jump.
                if (h < a)
                    re = c0 + c * (7 * Math.Pow((h / a), 2) - 8.75 * Math.Pow((h / a), 3) + 3.5 * Math.Pow((h / a), 5) - 0.75 * Math.Pow((h / a), 7));
                else re = c0 + c;
            }//Exponential
            else if (model == 4)
                re = c0 + c * (1 - Math.Exp(-h / a));
            else if (model == 5)//Exponential
                re = c0 + c * (1 - Math.Exp(-Math.Pow(h / a, 2)));
            else if (model == 6)//el
                re = c0 + 3 * Math.Tan(c) * Math.Log(h);
            else if (model == 7)//el
            {
                // The a argument is replaced by 0.41, and h is multiplied by it rather than
                // divided. At h=0 the ratio is 0/0 and the result is NaN.
                a = 0.41;
                re = c0 + c * (1 - (Math.Sin(h * a)) / (h * a));
            }
            return re;
        }
        #endregion

        private void gbxVarSearch_Enter(object sender, EventArgs e)
        {

        }

        #region Form Events
        /// <summary>
        /// Row subitems 1 to 3 hold A, C0 and C as indicVars writes them; with no row selected, all
        /// three boxes are reset to 0.
        /// </summary>
        private void lstKrgIndVars_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstKrgIndVars.SelectedItems.Count != 0)
            {
                txtKrgIndA.Text = lstKrgIndVars.SelectedItems[0].SubItems[1].Text;
                txtKrgIndC0.Text = lstKrgIndVars.SelectedItems[0].SubItems[2].Text;
                txtKrgIndC.Text = lstKrgIndVars.SelectedItems[0].SubItems[3].Text;
            }
            else
            {
                txtKrgIndA.Text = "0";
                txtKrgIndC.Text = "0";
                txtKrgIndC0.Text = "0";
            }
        }
        //==================================================
        private void homoEllips()
        {
            // Sweeps variogram fits over many search directions and fits an ellipsoid to each of
            // the fitted A, C0 and C. It then fills the hemogeneity tabs and the main kriging
            // boxes from the results. The first tab is drawn directly as a progress display while
            // the sweep runs.
            tbHemo.SelectedIndex = 0;
            Graphics g = pnlAHemo.CreateGraphics();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.FillRectangle(new SolidBrush(Color.White), 0, 0, 100, 100);
            pnlAHemo.Tag = null;
            pnlC0Hemo.Tag = null;
            pnlCHemo.Tag = null;
            //
            if (cmbKrgVarType.SelectedIndex == 0 || cmbKrgVarType.SelectedIndex == 6)
            {
                // Model indices 0 and 6 are not given a range parameter here. The A tab is
                // disabled with its text boxes set to "0", and the homogeneity-based options are
                // forced back to the regular search and to the model-based variogram.
                rdoKrgSeachFromHomo.Enabled = false;
                rdoKrgVarFromHemo.Enabled = false;
                rdoKrgRegulSearch.Checked = true;
                rdoKrgVarFromModel.Checked = true;
                for (int i = 0; i < tbpA.Controls.Count; i++)
                {
                    tbpA.Controls[i].Enabled = false;
                    if (tbpA.Controls[i].Name.StartsWith("txt")) tbpA.Controls[i].Text = "0";
                }
            }
            else
            {
                // Model index 1 still gets the A tab, but not the homogeneity-based search option.
                if (cmbKrgVarType.SelectedIndex == 1) rdoKrgSeachFromHomo.Enabled = false;
                else rdoKrgSeachFromHomo.Enabled = true;
                rdoKrgVarFromHemo.Enabled = true;
                for (int i = 0; i < tbpA.Controls.Count; i++) tbpA.Controls[i].Enabled = true;
                if (!Gd.DataFilter.Modelling3D) txtAHemoC.Enabled = false; else txtAHemoC.Enabled = true;
                if (!Gd.DataFilter.Modelling3D) txtAHemoDip.Enabled = false; else txtAHemoDip.Enabled = true;
            }
            //
            LanratoObject tmpGd = new LanratoObject();
            // A scratch object with ID -1 carries the settings into Variogram, so each sweep step
            // leaves Gd itself unchanged.
            tmpGd.Process = new LanratoProcessor();
            tmpGd.Process.VarioSettings = new LanratoVariogram();
            double maxLagH = 0;
            // 144 slots hold 12 dips (-90 to 75 by 15) × 6 directions (0 to 150 by 30) × 2
            // mirrored entries.
            LanratoPoint[] maxAnis = new LanratoPoint[144];
            LanratoPoint[] minAnis = new LanratoPoint[144];
            LanratoPoint[] sll = new LanratoPoint[144];

            Lb.Text = "Homogeneity Modeling";
            Lb.Owner.Refresh();
            Ps.Value = 0;
            // The maximum of 180 is the 144 sweep steps plus 12 for each of the three ellipsoid
            // fits.
            Ps.Maximum = 180;
            Ps.Visible = true;

            double tmpH = 0;
            double tmpV = 0;
            double tmpSLag = 0;
            int tmpMaxNum = 0;
            //
            tmpGd.Process.VarioSettings.ReadDataAsLog = (cmbKrgType.SelectedIndex == 1 ? true : false);
            tmpGd.Process.VarioSettings.ReadDataAsIndic = (cmbKrgType.SelectedIndex == 2 ? true : false);
            tmpGd.Process.VarioSettings.Thresh = double.Parse(txtKrgThrsh.Text);
            tmpGd.Process.VarioSettings.ModelType = cmbKrgVarType.SelectedIndex;
            tmpGd.Process.VarioSettings.FittingPrecision = 5;
            tmpGd.Process.VarioSettings.HSearchDirectTol = 30;
            tmpGd.Process.VarioSettings.VSearchDirectTol = 14;
            //
            for (int v = -90; v < 90; v += 15)
            {
                // DoEvents lets the cancel request reach Ps.Tag between dip rows. Ps.Tag must be
                // non-null here, and a cancel closes the whole form.
                Application.DoEvents();
                if (Ps.Tag.ToString() == "cancel")
                {
                    Ps.Value = 0;
                    Ps.Visible = false;
                    Lb.Text = "Ready";
                    this.Close();
                    return;
                }
                for (int h = 0; h < 180; h += 30)
                {
                    // These resets matter in 2D: rows with a nonzero dip are never computed and
                    // therefore keep these zeros.
                    tmpGd.Process.VarioSettings.A = 0;
                    tmpGd.Process.VarioSettings.C0 = 0;
                    tmpGd.Process.VarioSettings.C = 0;
                    //
                    tmpGd.Process.VarioSettings.HSearchDirect = h;
                    tmpGd.Process.VarioSettings.VSearchDirect = v;
                    recVarVals(tmpGd.Process.VarioSettings.HSearchDirect, tmpGd.Process.VarioSettings.HSearchDirectTol, tmpGd.Process.VarioSettings.VSearchDirect, tmpGd.Process.VarioSettings.VSearchDirectTol, ref tmpH, ref tmpV, ref tmpSLag, ref tmpMaxNum);
                    // The lag tolerance is floored at 0.2 and stored as a whole percentage, so 0.2
                    // becomes 20.
                    if (tmpSLag < 0.2) tmpSLag = 0.2;
                    tmpGd.Process.VarioSettings.HSearchLag = tmpH;
                    tmpGd.Process.VarioSettings.VSearchLag = tmpV;
                    tmpGd.Process.VarioSettings.SearchLagTol = (int)(tmpSLag*100);
                    tmpGd.Process.VarioSettings.MaxLagNum = tmpMaxNum;
                    tmpGd.ID = -1;
                    if (maxLagH < tmpH) maxLagH = tmpH;
                    if (maxLagH < tmpV) maxLagH = tmpV;
                    // In 2D only the horizontal (v=0) row is run through Variogram.
                    if (Gd.DataFilter.Modelling3D || !Gd.DataFilter.Modelling3D && v == 0)
                        new Variogram(UsedData, ref tmpGd, ref Lb, ref Ps);
                    // Ps.Value is the write index into all three arrays, so the progress bar
                    // doubles as the slot counter. Anything that changes it between these writes
                    // shifts where the results land.
                    maxAnis[Ps.Value] = new LanratoPoint(tmpGd.Process.VarioSettings.A, h, v);
                    minAnis[Ps.Value] = new LanratoPoint(tmpGd.Process.VarioSettings.C0, h, v);
                    sll[Ps.Value] = new LanratoPoint(tmpGd.Process.VarioSettings.C, h, v);
                    Ps.Value += 1;
                    //
                    maxAnis[Ps.Value] = new LanratoPoint((float)tmpGd.Process.VarioSettings.A, h - 180, v);
                    minAnis[Ps.Value] = new LanratoPoint((float)tmpGd.Process.VarioSettings.C0, h - 180, v);
                    sll[Ps.Value] = new LanratoPoint((float)tmpGd.Process.VarioSettings.C, h - 180, v);
                    Ps.Value += 1;
                    // The arc for this step is erased and redrawn at an angle of twice the
                    // progress value, which animates the spinner.
                    g.DrawEllipse(new Pen(Color.FromArgb(50, pnlAHemo.BackColor),9),50,50,20,20);
                    g.DrawArc(new Pen(Color.FromArgb(100, Color.Blue), 8), 50, 50, 20, 20, 2 * Ps.Value, 2 * Ps.Value + 1);
                    g.DrawArc(new Pen(Color.FromArgb(100, Color.Blue), 6), 50, 50, 20, 20, 2 * Ps.Value, 2 * Ps.Value + 1);
                    g.DrawString("Press F12 to Escape", pnlAHemo.Font, new SolidBrush(Color.Blue),10,80);
                    Lb.Text = "Homogeneity Modeling";
                }
            }
            // Forced to 144 so that the three +12 steps below end at the 180 maximum.
            Ps.Value = 144;
            //***
            double pA = 0, pC0 = 0, pC = 0;
            int dirA = 0, dirC0 = 0, dirC = 0;
            if (cmbKrgVarType.SelectedIndex != 0 && cmbKrgVarType.SelectedIndex != 6)
            {
                pA = 0; pC0 = 0; pC = 0; dirA = 0; dirC0 = 0; dirC = 0;
                // The local names follow the argument order, not their meaning: dirC0 receives the
                // direction, dirC the dip, and pA, pC0 and pC the three extents.
                fitEllipsoid(maxAnis, ref dirC0, ref dirC, ref pA, ref pC0, ref pC, ref dirA);
                txtAHemoA.Text = pA.ToString();
                txtAHemoB.Text = pC0.ToString();
                txtAHemoC.Text = pC.ToString();
                txtAHemoDir.Text = dirC0.ToString();
                txtAHemoDip.Text = dirC.ToString();
                // dirBA receives what fitEllipsoid leaves in its last argument; dirBC0 and dirBC
                // below do the same for the other two fits.
                dirBA = dirA;
                Ps.Value += 12;
            }
            //***
            pA = 0; pC0 = 0; pC = 0; dirA = 0; dirC0 = 0; dirC = 0;
            // C0 and C are fitted for every model index, including those whose A fit is skipped.
            fitEllipsoid(minAnis, ref dirC0, ref dirC, ref pA, ref pC0, ref pC, ref dirA); 
            txtC0HemoA.Text = pA.ToString();
            txtC0HemoB.Text = pC0.ToString();
            txtC0HemoC.Text = pC.ToString();
            txtC0HemoDir.Text = dirC0.ToString();
            txtC0HemoDip.Text = dirC.ToString();
            dirBC0 = dirA;
            Ps.Value += 12;
            //***
            pA = 0; pC0 = 0; pC = 0; dirA = 0; dirC0 = 0; dirC = 0;
            fitEllipsoid(sll, ref dirC0, ref dirC, ref pA, ref pC0, ref pC, ref dirA);
            txtCHemoA.Text = pA.ToString();
            txtCHemoB.Text = pC0.ToString();
            txtCHemoC.Text = pC.ToString();
            txtCHemoDir.Text = dirC0.ToString();
            txtCHemoDip.Text = dirC.ToString();
            dirBC = dirA;
            Ps.Value += 12;
            
            // The main C0 and C values are the mean of the first two fitted extents; the third
            // extent is left out.
            txtKrgC0.Text = ((double.Parse(txtC0HemoA.Text) + double.Parse(txtC0HemoB.Text)) / 2).ToString();
            txtKrgC.Text = ((double.Parse(txtCHemoA.Text) + double.Parse(txtCHemoB.Text)) / 2).ToString();

            // The Tags hold the arrays as fitEllipsoid left them, with NaNs set to zero and any
            // shift applied.
            pnlC0Hemo.Tag = minAnis;
            pnlCHemo.Tag = sll;
            
            if (cmbKrgVarType.SelectedIndex != 0 && cmbKrgVarType.SelectedIndex != 6)
            {
                txtKrgA.Text = ((double.Parse(txtAHemoA.Text) + double.Parse(txtAHemoB.Text)) / 2).ToString();
                pnlAHemo.Tag = maxAnis;
                
                txtKrgA.Enabled = true;
                txtKrgSearchRad.Text = txtKrgA.Text;
                tbHemo.SelectedIndex = 0;
                pnlAHemo.Refresh();
                // For model index 1 the search radius is the largest lag seen in the sweep rather
                // than the fitted A.
                if (cmbKrgVarType.SelectedIndex == 1) txtKrgSearchRad.Text = maxLagH.ToString();
            }
            else
            {
                // Without an A fit, the search radius falls back to the largest lag, and A shows
                // "NaN" and is locked.
                txtKrgSearchRad.Text = maxLagH.ToString();
                txtKrgA.Text = "NaN";
                txtKrgA.Enabled = false;                
                tbHemo.SelectedIndex = 1;
                pnlC0Hemo.Refresh();
            }
            
            // For model index 1 the first parameter is labelled p, matching the exponent in
            // findFormul's text for that index.
            if (cmbKrgVarType.SelectedIndex != 1)
            {
                label26.Text = "a:";
                tbpA.Text = "A";
            }
            else
            {
                label26.Text = "p:";
                tbpA.Text = "P";
            }
            
            Ps.Value = 0;
            Ps.Visible = false;
            Lb.Text = "Ready";
        }
        //==============================================
        private void mnHomo_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every time this menu opens, the entire sweep and all three fits are run again.
            homoEllips();
        }
        //==============================================
        #endregion
        private void indicVars()
        {
            // Eleven thresholds are used, listed as 0% to 100% in steps of 10.
            Gd.Process.KrigingSettings.IndicVars = new LanratoPoint[11];
            double[] data = new double[UsedData.GetLength(0)];
            // The values come from column 3 of UsedData.
            for (int n = 0; n < UsedData.GetLength(0); n++) data[n] = UsedData[n, 3];
            StatisticParam st = new StatisticParam(data);
            //
            Lb.Text = "Data processing...";
            Ps.Value = 0;
            Ps.Visible = true;
            Lb.Owner.Refresh();
            //
            lstKrgIndVars.Items.Clear();
            Ps.Maximum = 10;
            for (int i = 0; i < Gd.Process.KrigingSettings.IndicVars.Length; i++)
            {
                LanratoObject tmpGd = new LanratoObject();
                tmpGd.Process = new LanratoProcessor();
                tmpGd.Process.VarioSettings = new LanratoVariogram();
                double maxLagH = 0;
                double tmpH = 0, tmpV = 0, tmpSLag = 0;
                int tmpMaxNum = 0;
                // 
                tmpGd.Process.VarioSettings.ReadDataAsIndic = true;
                // Each pass fits an indicator variogram at threshold st.Perc[i], and the list
                // labels that pass as i*10 percent.
                tmpGd.Process.VarioSettings.Thresh = st.Perc[i];
                tmpGd.Process.VarioSettings.ModelType = cmbKrgVarType.SelectedIndex;
                tmpGd.Process.VarioSettings.FittingPrecision = 5;
                tmpGd.Process.VarioSettings.A = 0;
                tmpGd.Process.VarioSettings.C0 = 0;
                tmpGd.Process.VarioSettings.C = 0;
                //
                int d1 = int.Parse(this.txtC0HemoDir.Text);
                int d2 = int.Parse(this.txtCHemoDir.Text);
                // Of two directions more than 90 apart, the larger is moved back by 180 so the
                // average does not break across the 0/180 wrap. For 170 and 10 this gives -10 and
                // 10, a mean of 0 and a tolerance of 20; 91 and 89 keep a mean of 90.
                if (d1 - d2 > 90) d1 = d1 - 180;
                else if (d2 - d1 > 90) d2 = d2 - 180;
                tmpGd.Process.VarioSettings.HSearchDirect = (d1 +d2)/2;
                // A negative mean, such as -10+6 giving -2, is moved up to the 0..180 range, here
                // 178.
                if (tmpGd.Process.VarioSettings.HSearchDirect < 0) tmpGd.Process.VarioSettings.HSearchDirect += 180;
                tmpGd.Process.VarioSettings.HSearchDirectTol = Math.Abs(d1 - d2);
                // Dips are averaged without any wrap: 30 and -20 give 5 (integer division) with a
                // tolerance of 50.
                d1 = int.Parse(this.txtC0HemoDip.Text);
                d2 = int.Parse(this.txtCHemoDip.Text);
                tmpGd.Process.VarioSettings.VSearchDirect = (d1 + d2) / 2;
                tmpGd.Process.VarioSettings.VSearchDirectTol = Math.Abs(d1 - d2);
                //
                //----------------------------------------
                recVarVals(tmpGd.Process.VarioSettings.HSearchDirect, tmpGd.Process.VarioSettings.HSearchDirectTol, tmpGd.Process.VarioSettings.VSearchDirect, tmpGd.Process.VarioSettings.VSearchDirectTol, ref tmpH, ref tmpV, ref tmpSLag, ref tmpMaxNum);
                // Same floor as in homoEllips: 0.2 becomes a tolerance of 20.
                if (tmpSLag < 0.2) tmpSLag = 0.2;
                tmpGd.Process.VarioSettings.HSearchLag = tmpH;
                tmpGd.Process.VarioSettings.VSearchLag = tmpV;
                tmpGd.Process.VarioSettings.SearchLagTol = (int)(tmpSLag * 100);
                tmpGd.Process.VarioSettings.MaxLagNum = tmpMaxNum;
                tmpGd.ID = -1;
                if (maxLagH < tmpH) maxLagH = tmpH;
                if (maxLagH < tmpV) maxLagH = tmpV;
                //
                new Variogram(UsedData, ref tmpGd, ref Lb, ref Ps);
                // The fitted A, C0 and C and the threshold are stored as X, Y, Z and W. The list
                // row repeats them in that order after the percent label, which is the column
                // layout the selection handler reads.
                Gd.Process.KrigingSettings.IndicVars[i] = new LanratoPoint(tmpGd.Process.VarioSettings.A, tmpGd.Process.VarioSettings.C0, tmpGd.Process.VarioSettings.C, st.Perc[i]);
                lstKrgIndVars.Items.Add(new ListViewItem(new string[] { (i * 10).ToString() + "%", Gd.Process.KrigingSettings.IndicVars[i].X.ToString(), Gd.Process.KrigingSettings.IndicVars[i].Y.ToString(), Gd.Process.KrigingSettings.IndicVars[i].Z.ToString(), Gd.Process.KrigingSettings.IndicVars[i].W.ToString()}));
                // The last pass sets the value to 10, which equals the Maximum set above.
                Ps.Value = i;
            }
            Lb.Text = "Ready";
            Ps.Value = 0;
            Ps.Visible = false;
        }
        #endregion
    }
}
