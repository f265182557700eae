/*
 * Interpolates scattered samples, given as rows of X, Y, Z and W, by kriging. It can fill a
 * regular grid of nodes stacked in sections, or estimate a single given point. Each constructor
 * copies the samples into the output and, for the log model, transforms the W column of usedData
 * in place. It then builds the variogram matrix for every sample pair and sorts, by distance, the
 * samples within the search radius of each target into angular sectors. For every target det
 * solves a bordered system: Gama gives the variogram values, dist the separations, and angleH,
 * angleV and rFromEllip make ranges, sills and radii depend on direction.
 */
using System;
using System.Windows.Forms;

namespace Lanrato
{
    /// <summary>
    /// Has no fields, so all state lives in locals of the two constructors and passes to the
    /// helpers as arguments.
    /// </summary>
    internal class Kriging
    {
        /// <summary>
        /// Grid form. It needs usedData with at least four columns, the grid, section and sector
        /// counts in the settings, and a non-null ps.Tag, since ToString is called on it between
        /// steps. lb and ps show the phase and its progress. Application.DoEvents lets the form
        /// handle input, so a Tag of "cancel" makes the constructor return at once and leaves
        /// ProcessOutput only partly filled.
        /// </summary>
        public Kriging(double[,] usedData, ref LanratoObject gd, ref ToolStripStatusLabel lb, ref ToolStripProgressBar ps)
        {

            // A new output object replaces any earlier one as soon as the constructor starts, even
            // if the run is later cancelled.
            gd.Process.ProcessOutput = new LanratoOutput();
            gd.Process.ProcessOutput.OutDots = new LanratoPoint[usedData.GetLength(0)];
            // Limits start at the opposite extremes, so the first sample sets both the minimum and
            // the maximum.
            double maxX = Double.MinValue;
            double maxY = Double.MinValue;
            double maxZ = Double.MinValue;
            double maxW = Double.MinValue;
            double minX = Double.MaxValue;
            double minY = Double.MaxValue;
            double minZ = Double.MaxValue;
            double minW = Double.MaxValue;
            // Ordinary kriging matrix over all n samples: an n×n block of variogram values, a last
            // row and column of 1 and a 0 corner. For n = 3 it is 4×4. Later steps copy sub-blocks
            // of it instead of calling Gama again.
            double[,] all = new double[usedData.GetLength(0) + 1, usedData.GetLength(0) + 1];
            // Fixed variogram parameters: C0 is Gama's value at distance 0, C is the part added
            // above it and A is the range or scale. Ellipse settings can replace all three per
            // direction.
            double A = gd.Process.KrigingSettings.A;
            double C = gd.Process.KrigingSettings.C;
            double C0 = gd.Process.KrigingSettings.C0;
            // Search radius. With SearchFromEllip it is recomputed for every node and sample
            // direction.
            double r = gd.Process.KrigingSettings.SearchRadius;
            // Base of the log transform, and of the Math.Pow that reverses it at output.
            double ExpBase = 10;
            LanratoGridPoint[,,] Grid;
            // Working nodes indexed [column, row, section], each with its own neighbour lists.
            // SectionGrids has the same shape and receives the final values.
            Grid = new LanratoGridPoint[gd.Process.KrigingSettings.Grid.X, gd.Process.KrigingSettings.Grid.Y, gd.Process.KrigingSettings.SectionsNo];
            gd.Process.ProcessOutput.SectionGrids = new LanratoPoint[gd.Process.KrigingSettings.Grid.X, gd.Process.KrigingSettings.Grid.Y, gd.Process.KrigingSettings.SectionsNo];
            int i;
            i = 0;
            // Copies every sample to OutDots before any transform, so the output keeps the
            // original W even after usedData is changed below.
            while (i < usedData.GetLength(0))
            {
                gd.Process.ProcessOutput.OutDots[i] = new LanratoPoint(0, 0, 0, 0);
                gd.Process.ProcessOutput.OutDots[i].X = usedData[i, 0];
                gd.Process.ProcessOutput.OutDots[i].Y = usedData[i, 1];
                gd.Process.ProcessOutput.OutDots[i].Z = usedData[i, 2];
                gd.Process.ProcessOutput.OutDots[i].W = usedData[i, 3];
                // The limits of W as given decide the shift of the log model below.
                if (maxW < usedData[i, 3]) maxW = usedData[i, 3];
                if (minW > usedData[i, 3]) minW = usedData[i, 3];
                i++;
            }
            lb.Text = "Transformation";
            double mean = 0;
            double lowLimit;
            // What the log model adds to W before its logarithm; the back-transform takes it off.
            double shift = 0;
            // KrgModel 1 is the log model. W must be positive for the logarithm, so a shift is
            // added first when the smallest W is zero or below.
            if (gd.Process.KrigingSettings.KrgModel == 1)
            {
                mean = 0;
                if (minW <= 0)
                {
                    lowLimit = minW;
                    // The shift lifts the minimum to one hundredth of the data span. Example: W
                    // from −2 to 8 gives shift = 10/100 − (−2) = 2.1, so the values run from 0.1
                    // to 10.1. When minW is above 0 the shift stays 0.
                    shift = (maxW - minW) / 100.0 - lowLimit;
                    i = 0;
                    while (i < usedData.GetLength(0))
                    {
                        usedData[i, 3] = usedData[i, 3] + shift;
                        i++;
                    }
                }
                // With Standardize, mean is the average of log10 W over all samples; without it
                // mean stays 0. Example: shifted W of 1, 10 and 100 have logs 0, 1 and 2, so mean
                // is 1 and the stored values become −1, 0 and 1.
                if (gd.Process.KrigingSettings.Standardize)
                {
                    i = 0;
                    while (i < usedData.GetLength(0))
                    {
                        mean += Math.Log(usedData[i, 3], ExpBase);
                        i++;
                    }
                    mean /= usedData.GetLength(0);
                }
                i = 0;
                while (i < usedData.GetLength(0))
                {
                    usedData[i, 3] = Math.Log(usedData[i, 3], ExpBase) - mean;
                    i++;
                }
            }

            // The W limits are found again on the transformed values, so the outlier clamp later
            // works on the same scale as the estimates.
            maxW = Double.MinValue;
            minW = Double.MaxValue;
            i = 0;
            while (i < usedData.GetLength(0))
            {
                if (maxZ < usedData[i, 2]) maxZ = usedData[i, 2];
                if (maxW < usedData[i, 3]) maxW = usedData[i, 3];
                if (minZ > usedData[i, 2]) minZ = usedData[i, 2];
                if (minW > usedData[i, 3]) minW = usedData[i, 3];
                i++;
            }
            // Node X and Y come from the model rectangle in the settings, not from the extent of
            // the data.
            minX = gd.Process.KrigingSettings.ModelRectX1;
            maxX = gd.Process.KrigingSettings.ModelRectX2;
            minY = gd.Process.KrigingSettings.ModelRectY1;
            maxY = gd.Process.KrigingSettings.ModelRectY2;

            // Azimuth and dip scratch values shared by every phase; each use sets both before
            // reading them.
            int angle1 = 0;
            int angle2 = 0;
            lb.Text = "Coefficient bank, Press F12 to Escape";
            // The progress bar counts the n + 1 rows of the matrix.
            ps.Maximum = usedData.GetLength(0) + 1;
            ps.Value = 0;
            ps.Visible = true;

            // Fills the kriging matrix row by row and checks for cancel once per row. The diagonal
            // holds Gama at distance 0.
            for (i = 0; i <= usedData.GetLength(0); i++)
            {
                Application.DoEvents();
                if (ps.Tag.ToString() == "cancel")
                {
                    return;
                }
                for (int j = 0; j <= usedData.GetLength(0); j++)
                {
                    if (i == usedData.GetLength(0) && j == usedData.GetLength(0)) all[i, j] = 0;
                    else
                        if (i == usedData.GetLength(0) || j == usedData.GetLength(0)) all[i, j] = 1;
                    else
                    {
                        // Only when VarFromEllip and CoeffFromEllip are both set does the
                        // variogram between samples depend on direction. A, C0 and C are then read
                        // from their ellipses along the line from sample i to sample j.
                        if (gd.Process.KrigingSettings.VarFromEllip && gd.Process.KrigingSettings.CoeffFromEllip)
                        {
                            angle1 = (int)angleV(usedData[i, 0], usedData[i, 1], usedData[i, 2],
                                usedData[j, 0], usedData[j, 1], usedData[j, 2]);
                            angle2 = (int)angleH(usedData[i, 0], usedData[i, 1], usedData[i, 2],
                                usedData[j, 0], usedData[j, 1], usedData[j, 2]);
                            // A line and its reverse give the same variogram. So a negative
                            // azimuth is turned by 180° and its dip negated, which keeps angle2
                            // between 0 and 180. Example: azimuth −135 with dip 10 becomes 45 with
                            // dip −10. The (int) casts truncate toward zero.
                            if (angle2 < 0)
                            {
                                angle2 = angle2 + 180;
                                angle1 = -1 * angle1;
                            }
                            A = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B,
                                gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction,
                                gd.Process.KrigingSettings.AEllipse.Dip, angle2, angle1);
                            C0 = rFromEllip(gd.Process.KrigingSettings.C0Ellipse.A, gd.Process.KrigingSettings.C0Ellipse.B,
                                gd.Process.KrigingSettings.C0Ellipse.C, gd.Process.KrigingSettings.C0Ellipse.Direction,
                                gd.Process.KrigingSettings.C0Ellipse.Dip, angle2, angle1);
                            C = rFromEllip(gd.Process.KrigingSettings.CEllipse.A, gd.Process.KrigingSettings.CEllipse.B,
                                gd.Process.KrigingSettings.CEllipse.C, gd.Process.KrigingSettings.CEllipse.Direction,
                                gd.Process.KrigingSettings.CEllipse.Dip, angle2, angle1);
                        }
                        // The entry is Gama at the Euclidean distance between the two samples,
                        // with VarModel choosing the formula.
                        all[i, j] = Gama(C0, C, dist(usedData[i, 0], usedData[i, 1], usedData[i, 2],
                            usedData[j, 0], usedData[j, 1], usedData[j, 2]),
                            A, gd.Process.KrigingSettings.VarModel);

                    }
                }
                ps.Value = i;
            }

            ps.Value = 0;
            ps.Visible = false;
            lb.Text = "Ready";
            double distance = 0;
            // The neighbour search reports progress once per row of nodes and restarts the bar for
            // each section.
            ps.Maximum = gd.Process.KrigingSettings.Grid.Y;
            // For each section, row and column it lists the samples within the search radius of
            // the node, grouped into SearchSectors angular sectors.
            for (int k = 0; k < gd.Process.KrigingSettings.SectionsNo; k++)
            {
                ps.Value = 0;
                ps.Visible = true;
                lb.Text = "Effective zone processing, Section: " + k.ToString() + ", Press F12 to Escape";
                lb.Owner.Refresh();
                for (int j = 0; j < gd.Process.KrigingSettings.Grid.Y; j++)
                {
                    Application.DoEvents();
                    if (ps.Tag.ToString() == "cancel")
                    {
                        return;
                    }
                    for (i = 0; i < gd.Process.KrigingSettings.Grid.X; i++)
                    {
                        // Node spacing is the rectangle width divided by Grid.X, so the last
                        // column falls one step short of maxX. Example: minX 0, maxX 100 and
                        // Grid.X 10 give X = 0, 10, …, 90. Z is Levels[k] when levels are given,
                        // otherwise BaseLeveL for every section.
                        if (gd.Process.KrigingSettings.Levels != null &&
                            gd.Process.KrigingSettings.Levels.Length > 0)
                            Grid[i, j, k] = new LanratoGridPoint(minX + i * (maxX - minX) / gd.Process.KrigingSettings.Grid.X,
                                minY + j * (maxY - minY) / gd.Process.KrigingSettings.Grid.Y, gd.Process.KrigingSettings.Levels[k]);
                        else
                            Grid[i, j, k] = new LanratoGridPoint(minX + i * (maxX - minX) / gd.Process.KrigingSettings.Grid.X,
                                minY + j * (maxY - minY) / gd.Process.KrigingSettings.Grid.Y, gd.Process.KrigingSettings.BaseLeveL);
                        // Data holds sample indices and Dist their distances, both indexed
                        // [sector, rank]. A value of −1 marks an empty slot. Within a sector the
                        // filled slots come first, in ascending distance.
                        Grid[i, j, k].Data = new int[gd.Process.KrigingSettings.SearchSectors, usedData.GetLength(0)];
                        Grid[i, j, k].Dist = new double[gd.Process.KrigingSettings.SearchSectors, usedData.GetLength(0)];
                        for (int w = 0; w < gd.Process.KrigingSettings.SearchSectors; w++)
                        {
                            for (int z = 0; z < usedData.GetLength(0); z++)
                            {
                                Grid[i, j, k].Data[w, z] = -1;
                                Grid[i, j, k].Dist[w, z] = -1;
                            }
                        }
                        // Each sample is tested against the node. With SearchFromEllip the radius
                        // depends on the direction from node to sample and is read from AEllipse,
                        // the same ellipse that gives the range.
                        for (int z = 0; z < usedData.GetLength(0); z++)
                        {
                            angle1 = (int)angleV(Grid[i, j, k].X, Grid[i, j, k].Y, Grid[i, j, k].Z,
                                usedData[z, 0], usedData[z, 1], usedData[z, 2]);
                            angle2 = (int)angleH(Grid[i, j, k].X, Grid[i, j, k].Y, Grid[i, j, k].Z,
                                usedData[z, 0], usedData[z, 1], usedData[z, 2]);
                            // For the search the azimuth is put into [0, 360) rather than folded,
                            // because sectors on opposite sides of the node must stay apart.
                            // Example: −90 becomes 270.
                            if (angle2 < 0) angle2 += 360;
                            if (gd.Process.KrigingSettings.SearchFromEllip)
                                r = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B,
                                    gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction,
                                    gd.Process.KrigingSettings.AEllipse.Dip, angle2, angle1);
                            // A negative radius, whether from the settings or from the shifted
                            // path of rFromEllip, shows a message box for each such sample. The
                            // sample is then never taken, since no distance is below zero.
                            if (r < 0)
                                MessageBox.Show("هو- فاصله منفي داد");
                            distance = dist(Grid[i, j, k].X, Grid[i, j, k].Y, Grid[i, j, k].Z,
                                usedData[z, 0], usedData[z, 1], usedData[z, 2]);
                            if (r >= distance)
                            {
                                int m, l;

                                // Sector index: the azimuth measured from AEllipse.Direction,
                                // wrapped into [0, 360) and scaled down by integer division.
                                // Example with 4 sectors and Direction 30: azimuth 100 gives
                                // 70·4/360 = 0, and azimuth 10 gives 340·4/360 = 3.
                                m = angle2 - gd.Process.KrigingSettings.AEllipse.Direction;
                                if (m < 0) m += 360;
                                m = m * gd.Process.KrigingSettings.SearchSectors / 360;
                                // Insertion step: l is the first slot that is empty or holds a
                                // distance not below the new one, and the later entries move down
                                // one slot. Example: Dist row [2, 5, −1] and distance 4 give l = 1
                                // and the row [2, 4, 5]. Each sample goes to at most one sector,
                                // so the overwritten last slot is still empty.
                                l = 0;
                                while (Grid[i, j, k].Dist[m, l] < distance && Grid[i, j, k].Dist[m, l] != -1) l++;
                                for (int q = usedData.GetLength(0) - 1; q > l; q--)
                                {
                                    Grid[i, j, k].Dist[m, q] = Grid[i, j, k].Dist[m, q - 1];
                                    Grid[i, j, k].Data[m, q] = Grid[i, j, k].Data[m, q - 1];
                                }
                                Grid[i, j, k].Dist[m, l] = distance;
                                Grid[i, j, k].Data[m, l] = z;
                            }
                        }
                    }
                    ps.Value = j;
                }
            }
            ps.Value = 0;
            ps.Visible = false;
            lb.Text = "Ready";
            lb.Owner.Refresh();
            // Working arrays for the solving phase; they are allocated again for every node below.
            double[,] all2 = new double[usedData.GetLength(0) + 1, usedData.GetLength(0) + 1];
            double[] beforeDet = new double[usedData.GetLength(0) + 1];
            double[] predict = new double[usedData.GetLength(0) + 1];
            int[] relatedPoint = new int[usedData.GetLength(0)];
            bool UnSolv = false;
            // smp caps how many of each sector's nearest samples enter a system. UseAllData raises
            // the cap to n, so every sample in range is used.
            int smp = gd.Process.KrigingSettings.DataInSectors;
            if (gd.Process.KrigingSettings.UseAllData) smp = usedData.GetLength(0);
            Random Rnd = new Random();

            // Solving phase: one kriging system per node, set up and solved in section, row,
            // column order.
            for (int w = 0; w < gd.Process.KrigingSettings.SectionsNo; w++)
            {

                ps.Value = 0;
                ps.Visible = true;
                ps.Maximum = gd.Process.KrigingSettings.Grid.Y;
                lb.Text = "Solving matrix, Press F12 to Escape";
                lb.Owner.Refresh();
                for (int j = 0; j < gd.Process.KrigingSettings.Grid.Y; j++)
                {
                    Application.DoEvents();
                    if (ps.Tag.ToString() == "cancel")
                    {
                        return;
                    }
                    for (i = 0; i < gd.Process.KrigingSettings.Grid.X; i++)
                    {
                        // New arrays for each node, so nothing left by det's in-place work on the
                        // previous node is reused.
                        all2 = new double[usedData.GetLength(0) + 1, usedData.GetLength(0) + 1];
                        beforeDet = new double[usedData.GetLength(0) + 1];
                        predict = new double[usedData.GetLength(0) + 1];
                        relatedPoint = new int[usedData.GetLength(0)];

                        int js = 0;
                        // Any model other than 2 uses ordinary kriging of W, which holds log
                        // values for model 1.
                        if (gd.Process.KrigingSettings.KrgModel != 2)
                        {
                            js = 0;
                            // Collects, sector by sector, up to smp nearest samples. The inner
                            // loop stops at the first empty slot, because the filled slots come
                            // first. The right side is the variogram from node to sample, taken at
                            // the stored distance.
                            for (int k = 0; k < gd.Process.KrigingSettings.SearchSectors; k++)
                            {
                                for (int m = 0; m < smp; m++)
                                {
                                    if (Grid[i, j, w].Data[k, m] != -1)
                                    {
                                        // With VarFromEllip, A, C0 and C follow the direction from
                                        // node to sample, folded as for sample pairs. Without
                                        // CoeffFromEllip the matrix keeps the fixed values while
                                        // the right side uses these.
                                        if (gd.Process.KrigingSettings.VarFromEllip)
                                        {
                                            angle1 = (int)angleV(Grid[i, j, w].X, Grid[i, j, w].Y, Grid[i, j, w].Z,
                                                usedData[Grid[i, j, w].Data[k, m], 0], usedData[Grid[i, j, w].Data[k, m], 1], usedData[Grid[i, j, w].Data[k, m], 2]);
                                            angle2 = (int)angleH(Grid[i, j, w].X, Grid[i, j, w].Y, Grid[i, j, w].Z,
                                                usedData[Grid[i, j, w].Data[k, m], 0], usedData[Grid[i, j, w].Data[k, m], 1], usedData[Grid[i, j, w].Data[k, m], 2]);
                                            if (angle2 < 0)
                                            {
                                                angle2 = angle2 + 180;
                                                angle1 = -1 * angle1;
                                            }
                                            A = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B,
                                                gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction,
                                                gd.Process.KrigingSettings.AEllipse.Dip, angle2, angle1);
                                            C0 = rFromEllip(gd.Process.KrigingSettings.C0Ellipse.A, gd.Process.KrigingSettings.C0Ellipse.B,
                                                gd.Process.KrigingSettings.C0Ellipse.C, gd.Process.KrigingSettings.C0Ellipse.Direction,
                                                gd.Process.KrigingSettings.C0Ellipse.Dip, angle2, angle1);
                                            C = rFromEllip(gd.Process.KrigingSettings.CEllipse.A, gd.Process.KrigingSettings.CEllipse.B,
                                                gd.Process.KrigingSettings.CEllipse.C, gd.Process.KrigingSettings.CEllipse.Direction,
                                                gd.Process.KrigingSettings.CEllipse.Dip, angle2, angle1);
                                        }

                                        beforeDet[js] = Gama(C0, C, Grid[i, j, w].Dist[k, m],
                                            A, gd.Process.KrigingSettings.VarModel);
                                        // predict keeps the right side, because det replaces
                                        // beforeDet with the solution, and the variance needs the
                                        // original values.
                                        predict[js] = beforeDet[js];
                                        relatedPoint[js] = Grid[i, j, w].Data[k, m];

                                        // For the node at column 25, row 25, the sector number is
                                        // written to the S field of each sample used. A later
                                        // section overwrites what an earlier one wrote.
                                        if (i == 25 && j == 25)
                                        {
                                            gd.Process.ProcessOutput.OutDots[Grid[i, j, w].Data[k, m]].S = k.ToString();
                                        }
                                        js++;
                                    }
                                    else
                                        break;
                                }
                            }
                            // Bordered matrix built from the precomputed all: the js×js block for
                            // the chosen samples, then a row and column of 1 and a 0 corner.
                            // Together with the final right-side entry of 1 this makes the weights
                            // sum to 1. Example: 2 samples give a 3×3 system, solved into two
                            // weights and a multiplier.
                            for (int n = 0; n < js; n++)
                            {
                                for (int l = 0; l < js; l++)
                                {
                                    all2[n, l] = all[relatedPoint[n], relatedPoint[l]];
                                }
                            }
                            for (int n = 0; n < js; n++)
                                all2[n, js] = 1;
                            for (int l = 0; l < js; l++)
                                all2[js, l] = 1;
                            beforeDet[js] = 1;
                            predict[js] = 1;
                            all2[js, js] = 0;
                            // After det, beforeDet[0..js−1] holds the weights and beforeDet[js]
                            // the Lagrange multiplier. Once UnSolv is raised it stays raised for
                            // the rest of the run.
                            det(all2, beforeDet, js + 1, ref UnSolv);

                            // The estimate is the weighted sum of the samples' W. With
                            // VarianceModel the node gets instead the sum of weight times
                            // variogram, plus the multiplier: the ordinary kriging variance.
                            for (int l = 0; l < js; l++)
                            {
                                if (gd.Process.KrigingSettings.VarianceModel)
                                    Grid[i, j, w].W = Grid[i, j, w].W + beforeDet[l] * predict[l];
                                else
                                    Grid[i, j, w].W = Grid[i, j, w].W + beforeDet[l] * usedData[relatedPoint[l], 3];
                            }
                            if (gd.Process.KrigingSettings.VarianceModel)
                                Grid[i, j, w].W = Grid[i, j, w].W + beforeDet[js];
                            // With no sample in range the 1×1 system is still solved, but the node
                            // is then set to NaN.
                            if (js == 0) Grid[i, j, w].W = Double.NaN;
                        }
                        else
                        {
                            // Indicator branch, model 2. k0 is a target cumulative probability,
                            // and the node value is the W at which the kriged distribution reaches
                            // it.
                            double k0 = 0;
                            int l;
                            // RandThresh draws k0 uniformly from [0, 1). Otherwise k0 comes from
                            // where Thresh falls between IndicVars[l−1].W and IndicVars[l].W, as
                            // (l − 1 + fraction) / 10. Example: thresholds 0, 5, 10 and Thresh 7
                            // give l = 2, fraction 0.4 and k0 = 0.14. If Thresh is not below any
                            // threshold, k0 stays 0.
                            if (gd.Process.KrigingSettings.RandThresh)
                                k0 = Rnd.NextDouble();
                            else
                            {
                                l = 1;
                                while (l < gd.Process.KrigingSettings.IndicVars.Length)
                                {
                                    if (gd.Process.KrigingSettings.Thresh < gd.Process.KrigingSettings.IndicVars[l].W)
                                    {
                                        k0 = l - 1 + (gd.Process.KrigingSettings.Thresh - gd.Process.KrigingSettings.IndicVars[l - 1].W) / (gd.Process.KrigingSettings.IndicVars[l].W - gd.Process.KrigingSettings.IndicVars[l - 1].W);
                                        k0 = k0 / 10;
                                        break;
                                    }
                                    l++;
                                }
                            }
                            // Walks the thresholds from l = 1. Each IndicVars entry holds its own
                            // variogram (A in X, C0 in Y, C in Z) and its threshold in W.
                            // Neighbours are collected as before, but no ellipse settings apply.
                            l = 1;
                            while (l < gd.Process.KrigingSettings.IndicVars.Length)
                            {
                                js = 0;
                                A = gd.Process.KrigingSettings.IndicVars[l].X;
                                C0 = gd.Process.KrigingSettings.IndicVars[l].Y;
                                C = gd.Process.KrigingSettings.IndicVars[l].Z;
                                for (int k = 0; k < gd.Process.KrigingSettings.SearchSectors; k++)
                                {
                                    for (int m = 0; m < smp; m++)
                                    {
                                        if (Grid[i, j, w].Data[k, m] != -1)
                                        {

                                            beforeDet[js] = Gama(C0, C, Grid[i, j, w].Dist[k, m],
                                                A, gd.Process.KrigingSettings.VarModel);
                                            predict[js] = beforeDet[js];
                                            relatedPoint[js] = Grid[i, j, w].Data[k, m];

                                            if (i == 25 && j == 25)
                                            {
                                                gd.Process.ProcessOutput.OutDots[Grid[i, j, w].Data[k, m]].S = k.ToString();
                                            }
                                            js++;
                                        }
                                        else
                                            break;
                                    }
                                }
                                // The matrix takes the threshold's variogram, as the right side does.
                                for (int n = 0; n < js; n++)
                                {
                                    for (int h = 0; h < js; h++)
                                    {
                                        all2[n, h] = Gama(C0, C, dist(usedData[relatedPoint[n], 0], usedData[relatedPoint[n], 1], usedData[relatedPoint[n], 2],
                                            usedData[relatedPoint[h], 0], usedData[relatedPoint[h], 1], usedData[relatedPoint[h], 2]), A, gd.Process.KrigingSettings.VarModel);
                                    }
                                }
                                for (int n = 0; n < js; n++)
                                    all2[n, js] = 1;
                                for (int h = 0; h < js; h++)
                                    all2[js, h] = 1;
                                beforeDet[js] = 1;
                                predict[js] = 1;
                                all2[js, js] = 0;
                                det(all2, beforeDet, js + 1, ref UnSolv);
                                double res = 0;
                                // res adds up the weights of the samples whose W is at or below
                                // the threshold. This is the W column as given, since the log
                                // transform runs only for model 1.
                                for (int h = 0; h < js; h++)
                                    if (usedData[relatedPoint[h], 3] <= gd.Process.KrigingSettings.IndicVars[l].W) res = res + beforeDet[h];
                                // While res stays below k0 and thresholds remain, it is kept in W
                                // and the next threshold is tried. Otherwise W is interpolated
                                // between the two thresholds, using the previous res held in W.
                                // Example: thresholds 0, 5, 10 with k0 0.3: res 0.2 at l = 1 is
                                // kept, and res 0.6 at l = 2 gives 5 + 0.1·5/0.4 = 6.25.
                                if (res < k0 && l != gd.Process.KrigingSettings.IndicVars.Length - 1)
                                    Grid[i, j, w].W = res;
                                else
                                {
                                    Grid[i, j, w].W = gd.Process.KrigingSettings.IndicVars[l - 1].W + (k0 - Grid[i, j, w].W) * (gd.Process.KrigingSettings.IndicVars[l].W - gd.Process.KrigingSettings.IndicVars[l - 1].W) / (res - Grid[i, j, w].W);
                                    break;
                                }
                                l++;
                            }
                            // js here is the neighbour count of the last threshold tried; zero
                            // means no neighbours, so the node becomes NaN.
                            if (js == 0) Grid[i, j, w].W = Double.NaN;
                        }

                        // RemoveOutlies clamps finite estimates, but not variances, into the
                        // data's [minW, maxW], measured on the transformed scale. Example: data
                        // from −1 to 1 and an estimate of 1.3 give 1. NaN from empty
                        // neighbourhoods passes through.
                        if (!gd.Process.KrigingSettings.VarianceModel && gd.Process.KrigingSettings.RemoveOutlies)
                            if (!Double.IsNaN(Grid[i, j, w].W) && !Double.IsInfinity(Grid[i, j, w].W))
                            {
                                if (Grid[i, j, w].W > maxW)
                                    Grid[i, j, w].W = maxW;
                                if (Grid[i, j, w].W < minW)
                                    Grid[i, j, w].W = minW;
                            }

                        // Undoes the log transform: the subtracted mean is added back, 10^W is
                        // taken and the shift is taken off.
                        if (gd.Process.KrigingSettings.BackTransform && gd.Process.KrigingSettings.KrgModel == 1)
                            gd.Process.ProcessOutput.SectionGrids[i, j, w] =
                                new LanratoPoint(Grid[i, j, w].X, Grid[i, j, w].Y, Grid[i, j, w].Z, Math.Pow(ExpBase, Grid[i, j, w].W + mean) - shift);
                        else
                            gd.Process.ProcessOutput.SectionGrids[i, j, w] =
                                new LanratoPoint(Grid[i, j, w].X, Grid[i, j, w].Y, Grid[i, j, w].Z, Grid[i, j, w].W);
                    }
                    ps.Value = j;
                }
            }
            // One message after all sections, if any system met det's condition for raising the
            // flag.
            if (UnSolv) MessageBox.Show("No unic answer");
            ps.Value = 0;
            ps.Visible = false;
            lb.Text = "Ready";
            lb.Owner.Refresh();
        }
        /// <summary>
        /// Single-point form: estimates W at gpt with the same settings and writes it to
        /// SpecifiedPoint.W, without progress or cancel. No back-transform is applied here, so for
        /// model 1 the value stays as log10 minus mean.
        /// </summary>
        public Kriging(double[,] usedData, LanratoObject gd, LanratoPoint gpt)
        {
            gd.Process.ProcessOutput = new LanratoOutput();
            gd.Process.ProcessOutput.OutDots = new LanratoPoint[usedData.GetLength(0)];
            double maxX = Double.MinValue;
            double maxY = Double.MinValue;
            double maxZ = Double.MinValue;
            double maxW = Double.MinValue;
            double minX = Double.MaxValue;
            double minY = Double.MaxValue;
            double minZ = Double.MaxValue;
            double minW = Double.MaxValue;
            double[,] all = new double[usedData.GetLength(0) + 1, usedData.GetLength(0) + 1];
            double A = gd.Process.KrigingSettings.A;
            double C = gd.Process.KrigingSettings.C;
            double C0 = gd.Process.KrigingSettings.C0;
            double r = gd.Process.KrigingSettings.SearchRadius;
            double ExpBase = 10;
            // SectionGrids is still filled below with a lattice whose W is 0.
            gd.Process.ProcessOutput.SectionGrids = new LanratoPoint[gd.Process.KrigingSettings.Grid.X, gd.Process.KrigingSettings.Grid.Y, gd.Process.KrigingSettings.SectionsNo];
            LanratoGridPoint p;
            int i;
            i = 0;
            while (i < usedData.GetLength(0))
            {
                gd.Process.ProcessOutput.OutDots[i] = new LanratoPoint(0, 0, 0, 0);
                gd.Process.ProcessOutput.OutDots[i].X = usedData[i, 0];
                gd.Process.ProcessOutput.OutDots[i].Y = usedData[i, 1];
                gd.Process.ProcessOutput.OutDots[i].Z = usedData[i, 2];
                gd.Process.ProcessOutput.OutDots[i].W = usedData[i, 3];
                // The limits of W as given decide the shift of the log model below.
                if (maxW < usedData[i, 3]) maxW = usedData[i, 3];
                if (minW > usedData[i, 3]) minW = usedData[i, 3];
                i++;
            }

            double mean;
            double lowLimit;

            if (gd.Process.KrigingSettings.KrgModel == 1)
            {
                mean = 0;
                if (minW <= 0)
                {
                    lowLimit = minW;
                    i = 0;
                    while (i < usedData.GetLength(0))
                    {
                        // Same shift as the grid form, raising the minimum to a hundredth of the
                        // span, but applied inline without keeping the shift.
                        usedData[i, 3] = usedData[i, 3] - lowLimit + (maxW - minW) / 100.0;
                        i++;
                    }
                }
                if (gd.Process.KrigingSettings.Standardize)
                {
                    i = 0;
                    while (i < usedData.GetLength(0))
                    {
                        mean += Math.Log(usedData[i, 3], ExpBase);
                        i++;
                    }
                    mean /= usedData.GetLength(0);
                }
                i = 0;
                while (i < usedData.GetLength(0))
                {
                    usedData[i, 3] = Math.Log(usedData[i, 3], ExpBase) - mean;
                    i++;
                }
            }
            // Here the extent comes from the data on all three axes, then grows to include gpt.
            maxW = Double.MinValue;
            minW = Double.MaxValue;
            i = 0;
            while (i < usedData.GetLength(0))
            {
                if (maxX < usedData[i, 0]) maxX = usedData[i, 0];
                if (maxY < usedData[i, 1]) maxY = usedData[i, 1];
                if (maxZ < usedData[i, 2]) maxZ = usedData[i, 2];
                if (maxW < usedData[i, 3]) maxW = usedData[i, 3];
                if (minX > usedData[i, 0]) minX = usedData[i, 0];
                if (minY > usedData[i, 1]) minY = usedData[i, 1];
                if (minZ > usedData[i, 2]) minZ = usedData[i, 2];
                if (minW > usedData[i, 3]) minW = usedData[i, 3];
                i++;
            }

            //--------gridding zone------------
            if (maxX < gpt.X) maxX = gpt.X;
            if (maxY < gpt.Y) maxY = gpt.Y;
            if (maxZ < gpt.Z) maxZ = gpt.Z;
            if (minX > gpt.X) minX = gpt.X;
            if (minY > gpt.Y) minY = gpt.Y;
            if (minZ > gpt.Z) minZ = gpt.Z;
            // Margin is a percentage of the search radius, added on both sides in X and Y but not
            // Z. Example: r 200 and Margin 10 widen each side by 20. With SearchFromEllip the
            // radius used is AEllipse.A.
            if (gd.Process.KrigingSettings.SearchFromEllip)
                r = gd.Process.KrigingSettings.AEllipse.A;
            maxX = maxX + r * gd.Process.KrigingSettings.Margin / 100;
            maxY = maxY + r * gd.Process.KrigingSettings.Margin / 100;
            minX = minX - r * gd.Process.KrigingSettings.Margin / 100;
            minY = minY - r * gd.Process.KrigingSettings.Margin / 100;

            int angle1 = 0;
            int angle2 = 0;
            // Same matrix as the grid form, except that ellipse coefficients are skipped for model
            // 2, whose variograms come from IndicVars.
            for (i = 0; i <= usedData.GetLength(0); i++)
            {
                for (int j = 0; j <= usedData.GetLength(0); j++)
                {
                    if (i == usedData.GetLength(0) && j == usedData.GetLength(0)) all[i, j] = 0;
                    else
                        if (i == usedData.GetLength(0) || j == usedData.GetLength(0)) all[i, j] = 1;
                    else
                    {
                        if (gd.Process.KrigingSettings.VarFromEllip &&
                            gd.Process.KrigingSettings.CoeffFromEllip && gd.Process.KrigingSettings.KrgModel != 2)
                        {
                            angle1 = (int)angleV(usedData[i, 0], usedData[i, 1], usedData[i, 2],
                                usedData[j, 0], usedData[j, 1], usedData[j, 2]);
                            angle2 = (int)angleH(usedData[i, 0], usedData[i, 1], usedData[i, 2],
                                usedData[j, 0], usedData[j, 1], usedData[j, 2]);
                            if (angle2 < 0)
                            {
                                angle2 = angle2 + 180;
                                angle1 = -1 * angle1;
                            }
                            A = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B,
                                gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction,
                                gd.Process.KrigingSettings.AEllipse.Dip, angle2, angle1);
                            C0 = rFromEllip(gd.Process.KrigingSettings.C0Ellipse.A, gd.Process.KrigingSettings.C0Ellipse.B,
                                gd.Process.KrigingSettings.C0Ellipse.C, gd.Process.KrigingSettings.C0Ellipse.Direction,
                                gd.Process.KrigingSettings.C0Ellipse.Dip, angle2, angle1);
                            C = rFromEllip(gd.Process.KrigingSettings.CEllipse.A, gd.Process.KrigingSettings.CEllipse.B,
                                gd.Process.KrigingSettings.CEllipse.C, gd.Process.KrigingSettings.CEllipse.Direction,
                                gd.Process.KrigingSettings.CEllipse.Dip, angle2, angle1);
                        }
                        all[i, j] = Gama(C0, C, dist(usedData[i, 0], usedData[i, 1], usedData[i, 2],
                                                    usedData[j, 0], usedData[j, 1], usedData[j, 2]),
                            A, gd.Process.KrigingSettings.VarModel);

                    }
                }
            }

            double distance = 0;
            int k = 0;
            // Lattice for the output. Section Z steps evenly from minZ by (maxZ −
            // minZ)/SectionsNo, so the top section stays below maxZ.
            while (k < gd.Process.KrigingSettings.SectionsNo)
            {
                int j = 0;
                while (j < gd.Process.KrigingSettings.Grid.Y)
                {
                    i = 0;
                    while (i < gd.Process.KrigingSettings.Grid.X)
                    {
                        gd.Process.ProcessOutput.SectionGrids[i, j, k] =
                            new LanratoPoint(minX + i * (maxX - minX) / gd.Process.KrigingSettings.Grid.X,
                                            minY + j * ((double)maxY - minY) / gd.Process.KrigingSettings.Grid.Y,
                                            minZ + k * (maxZ - minZ) / gd.Process.KrigingSettings.SectionsNo, 0);
                        i++;
                    }
                    j++;
                }
                k++;
            }

            // The neighbour search for gpt repeats the node search of the grid form: per-sector
            // lists in ascending distance, with −1 for empty slots.
            p = new LanratoGridPoint(gpt.X, gpt.Y, gpt.Z);
            p.Data = new int[gd.Process.KrigingSettings.SearchSectors, usedData.GetLength(0)];
            p.Dist = new double[gd.Process.KrigingSettings.SearchSectors, usedData.GetLength(0)];
            int w = 0;
            int z;
            while (w < gd.Process.KrigingSettings.SearchSectors)
            {
                z = 0;
                while (z < usedData.GetLength(0))
                {
                    p.Data[w, z] = -1;
                    p.Dist[w, z] = -1;
                    z++;
                }
                w++;
            }
            for (z = 0; z < usedData.GetLength(0); z++)
            {
                angle1 = (int)angleV(p.X, p.Y, p.Z,
                    usedData[z, 0], usedData[z, 1], usedData[z, 2]);
                angle2 = (int)angleH(p.X, p.Y, p.Z,
                    usedData[z, 0], usedData[z, 1], usedData[z, 2]);
                // Azimuth put into [0, 360) for sector lookup, as in the grid search.
                if (angle2 < 0) angle2 += 360;
                if (gd.Process.KrigingSettings.SearchFromEllip)
                    r = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B,
                        gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction,
                        gd.Process.KrigingSettings.AEllipse.Dip, angle2, angle1);
                if (r < 0)
                    MessageBox.Show("هو- فاصله منفي داد");
                distance = dist(p.X, p.Y, p.Z,
                    usedData[z, 0], usedData[z, 1], usedData[z, 2]);
                if (r >= distance)
                {
                    int m, l;

                    // Sector index from the azimuth relative to AEllipse.Direction, scaled by
                    // integer division as in the grid form.
                    m = angle2 - gd.Process.KrigingSettings.AEllipse.Direction;
                    if (m < 0) m += 360;
                    m = m * gd.Process.KrigingSettings.SearchSectors / 360;
                    l = 0;
                    while (p.Dist[m, l] < distance && p.Dist[m, l] != -1) l++;
                    for (int q = usedData.GetLength(0) - 1; q > l; q--)
                    {
                        p.Dist[m, q] = p.Dist[m, q - 1];
                        p.Data[m, q] = p.Data[m, q - 1];
                    }
                    p.Dist[m, l] = distance;
                    p.Data[m, l] = z;
                }
            }



            double[,] all2 = new double[usedData.GetLength(0) + 1, usedData.GetLength(0) + 1];
            double[] beforeDet = new double[usedData.GetLength(0) + 1];
            double[] predict = new double[usedData.GetLength(0) + 1];
            int[] relatedPoint = new int[usedData.GetLength(0)];
            bool UnSolv = false;
            // Per-sector cap on neighbours; UseAllData raises it to every sample.
            int smp = gd.Process.KrigingSettings.DataInSectors;

            if (gd.Process.KrigingSettings.UseAllData)
                smp = usedData.GetLength(0);
            Random Rnd = new Random();
            all2 = new double[usedData.GetLength(0) + 1, usedData.GetLength(0) + 1];
            beforeDet = new double[usedData.GetLength(0) + 1];
            predict = new double[usedData.GetLength(0) + 1];
            relatedPoint = new int[usedData.GetLength(0)];

            int js = 0;
            // Ordinary or log kriging at gpt, built the same way as for a grid node but without
            // the S marks.
            if (gd.Process.KrigingSettings.KrgModel != 2)
            {
                js = 0;
                for (int n = 0; n < gd.Process.KrigingSettings.SearchSectors; n++)
                {
                    for (int m = 0; m < smp; m++)
                    {
                        if (p.Data[n, m] != -1)
                        {
                            if (gd.Process.KrigingSettings.VarFromEllip)
                            {
                                angle1 = (int)angleV(p.X, p.Y, p.Z,
                                    usedData[p.Data[n, m], 0], usedData[p.Data[n, m], 1], usedData[p.Data[n, m], 2]);
                                angle2 = (int)angleH(p.X, p.Y, p.Z,
                                    usedData[p.Data[n, m], 0], usedData[p.Data[n, m], 1], usedData[p.Data[n, m], 2]);
                                if (angle2 < 0)
                                {
                                    angle2 = angle2 + 180;
                                    angle1 = -1 * angle1;
                                }
                                A = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B,
                                    gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction,
                                    gd.Process.KrigingSettings.AEllipse.Dip, angle2, angle1);
                                C0 = rFromEllip(gd.Process.KrigingSettings.C0Ellipse.A, gd.Process.KrigingSettings.C0Ellipse.B,
                                    gd.Process.KrigingSettings.C0Ellipse.C, gd.Process.KrigingSettings.C0Ellipse.Direction,
                                    gd.Process.KrigingSettings.C0Ellipse.Dip, angle2, angle1);
                                C = rFromEllip(gd.Process.KrigingSettings.CEllipse.A, gd.Process.KrigingSettings.CEllipse.B,
                                    gd.Process.KrigingSettings.CEllipse.C, gd.Process.KrigingSettings.CEllipse.Direction,
                                    gd.Process.KrigingSettings.CEllipse.Dip, angle2, angle1);
                            }

                            beforeDet[js] = Gama(C0, C, p.Dist[n, m],
                                A, gd.Process.KrigingSettings.VarModel);
                            predict[js] = beforeDet[js];
                            relatedPoint[js] = p.Data[n, m];
                            js++;
                        }
                        else
                            break;
                    }
                }
                // Bordered system from the precomputed matrix; the row and column of 1 force the
                // weights to sum to 1.
                for (int l = 0; l < js; l++)
                {
                    for (int q = 0; q < js; q++)
                    {
                        all2[l, q] = all[relatedPoint[l], relatedPoint[q]];
                    }
                }
                for (int l = 0; l < js; l++)
                    all2[l, js] = 1;
                for (int q = 0; q < js; q++)
                    all2[js, q] = 1;
                beforeDet[js] = 1;
                predict[js] = 1;
                all2[js, js] = 0;
                // beforeDet comes back as the weights followed by the Lagrange multiplier.
                det(all2, beforeDet, js + 1, ref UnSolv);

                // Weighted sum of W, or the kriging variance (sum of weight times variogram, plus
                // the multiplier) when VarianceModel is set.
                for (int m = 0; m < js; m++)
                {
                    if (gd.Process.KrigingSettings.VarianceModel)
                        p.W = p.W + beforeDet[m] * predict[m];
                    else
                        p.W = p.W + beforeDet[m] * usedData[relatedPoint[m], 3];
                }
                if (gd.Process.KrigingSettings.VarianceModel)
                    p.W = p.W + beforeDet[js];
                if (js == 0) p.W = Double.NaN;
            }
            else
            {
                // Indicator branch: k0 from a random draw or from Thresh, then a walk over the
                // thresholds, each with its own variogram.
                double k0 = 0;
                int l;
                if (gd.Process.KrigingSettings.RandThresh)
                    k0 = Rnd.NextDouble();
                else
                {
                    l = 1;
                    while (l < gd.Process.KrigingSettings.IndicVars.Length)
                    {
                        if (gd.Process.KrigingSettings.Thresh < gd.Process.KrigingSettings.IndicVars[l].W)
                        {
                            k0 = l - 1 + (gd.Process.KrigingSettings.Thresh - gd.Process.KrigingSettings.IndicVars[l - 1].W) / (gd.Process.KrigingSettings.IndicVars[l].W - gd.Process.KrigingSettings.IndicVars[l - 1].W);
                            k0 = k0 / 10;
                            break;
                        }
                        l++;
                    }
                }
                l = 1;
                while (l < gd.Process.KrigingSettings.IndicVars.Length)
                {
                    js = 0;
                    A = gd.Process.KrigingSettings.IndicVars[l].X;
                    C0 = gd.Process.KrigingSettings.IndicVars[l].Y;
                    C = gd.Process.KrigingSettings.IndicVars[l].Z;
                    for (int n = 0; n < gd.Process.KrigingSettings.SearchSectors; n++)
                    {
                        for (int m = 0; m < smp; m++)
                        {
                            if (p.Data[n, m] != -1)
                            {

                                beforeDet[js] = Gama(C0, C, p.Dist[n, m],
                                    A, gd.Process.KrigingSettings.VarModel);
                                predict[js] = beforeDet[js];
                                relatedPoint[js] = p.Data[n, m];
                                js++;

                            }
                            else
                                break;
                        }
                    }
                    // The matrix takes the threshold's variogram, as the right side does.
                    for (int h = 0; h < js; h++)
                    {
                        for (int g = 0; g < js; g++)
                        {
                            all2[h, g] = Gama(C0, C, dist(usedData[relatedPoint[h], 0], usedData[relatedPoint[h], 1], usedData[relatedPoint[h], 2],
                                usedData[relatedPoint[g], 0], usedData[relatedPoint[g], 1], usedData[relatedPoint[g], 2]), A, gd.Process.KrigingSettings.VarModel);
                        }
                    }
                    for (int h = 0; h < js; h++)
                        all2[h, js] = 1;
                    for (int h = 0; h < js; h++)
                        all2[js, h] = 1;
                    beforeDet[js] = 1;
                    predict[js] = 1;
                    all2[js, js] = 0;
                    det(all2, beforeDet, js + 1, ref UnSolv);
                    double res = 0;
                    for (int h = 0; h < js; h++)
                        if (usedData[relatedPoint[h], 3] <= gd.Process.KrigingSettings.IndicVars[l].W) res = res + beforeDet[h];
                    // res is already the cumulative probability at threshold l, as in the grid form.
                    if (res < k0 && l != gd.Process.KrigingSettings.IndicVars.Length - 1)
                        p.W = res;
                    else
                    {
                        // Linear interpolation between thresholds l−1 and l, using the previous
                        // cumulative value held in p.W.
                        p.W = gd.Process.KrigingSettings.IndicVars[l - 1].W + (k0 - p.W) * (gd.Process.KrigingSettings.IndicVars[l].W - gd.Process.KrigingSettings.IndicVars[l - 1].W) / (res - p.W);
                        break;
                    }
                    l++;
                }
                if (js == 0) p.W = Double.NaN;
            }

            // Same clamp of finite estimates into the data's W range as in the grid form.
            if (!gd.Process.KrigingSettings.VarianceModel && gd.Process.KrigingSettings.RemoveOutlies)
                if (!Double.IsNaN(p.W) && !Double.IsInfinity(p.W))
                {
                    if (p.W > maxW)
                        p.W = maxW;
                    if (p.W < minW)
                        p.W = minW;
                }
            // The result reaches the caller through the settings object, not through
            // ProcessOutput.
            gd.Process.KrigingSettings.SpecifiedPoint.W = p.W;

            if (UnSolv) MessageBox.Show("No unic answer");
        }
        /// <summary>
        /// Solves ma·x = an in place: Gaussian elimination without row exchanges, then back
        /// substitution. t is the system size. ma is overwritten and an ends up holding x, so
        /// callers rebuild both before every call.
        /// </summary>
        private void det(double[,] ma, double[] an, int t, ref bool un)
        {
            int k = 0;
            double tmp = 0;
            int i = 0;
            for (; i < t - 1; i++)
            {
                // A zero pivot is handled by adding the next row to row i, from column i on; the
                // entries of that row left of i are already zero. Diagonal entries start as Gama
                // at distance 0, which every model gives as c0 (the power model for a above 0). So
                // with a zero nugget, ma[0,0] is zero and leads here.
                if (ma[i, i] == 0)
                {
                    k = i + 1;
                    int j = i;
                    for (; j < t; j++)
                    {
                        ma[i, j] += ma[k, j];
                    }
                    an[i] += an[k];
                    k++;
                    // k now points two rows past i. un is raised only when that passes the last
                    // index, meaning the borrowed row was the last one. Because un is passed by
                    // ref, it stays raised across later calls.
                    if (!un)
                        un = k > t - 1;
                }
                // Clears column i below the pivot by adding −ma[n,i]/ma[i,i] times row i, with the
                // same step on the right side.
                int n = i + 1;
                for (; n < t; n++)
                {
                    tmp = -1 * ma[n, i];
                    int j = i;
                    for (; j < t; j++)
                    {
                        ma[n, j] += tmp * ma[i, j] / ma[i, i];
                    }
                    an[n] += tmp * an[i] / ma[i, i];
                }
            }
            // Back substitution from the last unknown upward. Example: upper rows [2, 1] and [0,
            // 4] with an = [5, 8] give an[1] = 2 and an[0] = (5 − 2)/2 = 1.5.
            for (int n = t - 1; n >= 0; n--)
            {
                for (int j = t - 1; j > n; j--)
                {
                    an[n] -= an[j] * ma[n, j];
                }
                an[n] /= ma[n, n];
            }
        }
        /// <summary>
        /// Variogram at lag h. c0 is the value at h = 0, c the part added above it, and a the
        /// range, scale or exponent, depending on model. Model numbers outside 0–7 yield 0.
        /// </summary>
        private double Gama(double c0, double c, double h, double a, int model)
        {
            double res = 0;
            if (model == 2)
            {
                // Spherical: rises from c0 to c0 + c at h = a and stays flat beyond. Example: c0
                // 1, c 4, a 10 and h 5 give 1 + 4·(0.75 − 0.0625) = 3.75.
                if (h < a) res = c0 + c * (1.5 * h / a - 0.5 * (Math.Pow(h / a, 3)));
                else res = c0 + c;
            }
            else if (model == 1)
            {
                // Power model: a is the exponent, not a range, and there is no sill. Model 0 is
                // the same with exponent 1.
                res = c0 + c * Math.Pow(h, a);
            }
            else if (model == 0)
            {
                res = c0 + c * h;
            }
            else if (model == 3)
            {
                // Cubic: the polynomial equals 1 at h = a (7 − 8.75 + 3.5 − 0.75), so it meets the
                // sill c0 + c without a jump.
                if (h < a) res = c0 + c * (7 * Math.Pow(h / a, 2) - 8.75 * Math.Pow(h / a, 3) + 3.5 * Math.Pow(h / a, 5) - 0.75 * Math.Pow(h / a, 7));
                else res = c0 + c;
            }
            else if (model == 4)//exponential
            {
                // Exponential: approaches the sill only asymptotically, reaching about 95% of c at
                // h = 3a.
                res = c0 + c * (1 - Math.Exp(-(h / a)));
            }
            else if (model == 5)//gause
            {
                // Gaussian: flat near h = 0 and also reaches the sill only asymptotically.
                res = c0 + c * (1 - Math.Exp(-Math.Pow((h / a), 2)));
            }
            else if (model == 6)//loghatithmic
            {
                // Logarithmic model. At h = 0 Math.Log would give −∞, so the nugget c0 is used,
                // as the other models give.
                if (h == 0) res = c0;
                else res = c0 + 3 * c * Math.Log(h, Math.E);
            }
            else if (model == 7)//hole
            {
                // Hole effect: sin(x)/x cannot be evaluated at x = 0, so c0, which is also its
                // limit there, is used instead. The curve can rise above c0 + c.
                if (h == 0) res = c0;
                else res = c0 + c * (1 - Math.Sin(h / a) / (h / a));
            }
            return res;
        }
        /// <summary>
        /// Euclidean distance in 3D. Example: (0, 0, 0) to (3, 4, 12) gives 13.
        /// </summary>
        private double dist(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            double disX = (X2 - X1) * (X2 - X1);
            double disY = (Y2 - Y1) * (Y2 - Y1);
            double disZ = (Z2 - Z1) * (Z2 - Z1);
            return Math.Pow(disX + disY + disZ, 0.5);

        }
        /// <summary>
        /// Distance from the centre to the surface of an ellipsoid along a line of azimuth dirL and
        /// dip dipL, in degrees. The semi-axes a, b, c are oriented by dir and dip. It uses 1/r² =
        /// (cos dip·cos az)²/a² + (sin az·cos dip)²/b² + sin² dip/c², with angles taken relative to
        /// the ellipsoid. Example: for a 100, b 50, c 10 the main direction gives 100 and 90°
        /// across gives 50.
        /// </summary>
        private double rFromEllip(double a, double b, double c, double dir, double dip, int dirL, int dipL)
        {
            bool import = false;
            double aimport = 0;
            double bimport = 0;
            double cimport = 0;
            double max2lapCoef = 0;
            // Negative axes: all three are raised by twice the magnitude of the largest one. The
            // radius is found on that ellipsoid, and the radius of a sphere of that size is taken
            // off at the end. Example: a −1, b 3, c 2 give a shift of 6 and axes 5, 9, 8. Along
            // the main direction the result is 5 − 6 = −1.
            if (a < 0 || b < 0 || c < 0)
            {
                double max = a;
                if (b > max) max = b;
                if (c > max) max = c;
                import = true;
                aimport = 2 * Math.Abs(max);
                bimport = 2 * Math.Abs(max);
                cimport = 2 * Math.Abs(max);
                a += aimport;
                b += bimport;
                c += cimport;

            }

            // A negative azimuth difference is turned by 180° with its dip flipped, which is the
            // same line seen from the other end.
            double dirRad = (dirL - dir);
            double dipRad = (dipL - dip);
            double tmp = 0;
            if (dirRad < 0)
            {
                dirRad += 180;
                dipRad *= -1;
            }

            // For an exactly vertical line, a and c swap places and dip becomes 0, so along the
            // ellipsoid's azimuth the result is c.
            if (dipRad == 90 || dipRad == -90)
            {
                tmp = a;
                a = c;
                c = tmp;
                dipRad = 0;
            }

            dirRad = dirRad * Math.PI / 180;
            dipRad = dipRad * Math.PI / 180;
            double cosX = Math.Cos(dirRad);
            double sinX = Math.Sin(dirRad);
            double cosY = Math.Cos(dipRad);
            double sinY = Math.Sin(dipRad);
            double res = 0;
            // Branches by which axes are nonzero. With all three, the full formula applies. With a
            // and b only (c zero), any nonzero dip gives 0. With a nonzero and b zero, only the
            // line along the ellipsoid's own azimuth and dip gives a nonzero result. A zero a
            // gives 0.
            if (c != 0 && b != 0 && a != 0)
            {
                res = cosY * cosX * cosY * cosX / (a * a) + sinX * cosY * sinX * cosY / (b * b) + sinY * sinY / (c * c);
                if (import)
                    max2lapCoef = cosY * cosX * cosY * cosX / (aimport * aimport) + sinX * cosY * sinX * cosY / (bimport * bimport) + sinY * sinY / (cimport * cimport);
            }
            else
                if (b != 0 && a != 0)
                {
                    if (dipRad != 0) cosY = 0;
                    res = cosY * cosX * cosY * cosX / (a * a) + sinX * cosY * sinX * cosY / (b * b);
                    if (import)
                        max2lapCoef = cosY * cosX * cosY * cosX / (aimport * aimport) + sinX * cosY * sinX * cosY / (bimport * bimport);
                }
                else
                    if (a != 0)
                    {
                        if (dipRad != 0) cosY = 0;
                        if (dirRad != 0) cosX = 0;
                        res = cosY * cosX * cosY * cosX / (a * a);
                        if (import)
                            max2lapCoef = cosY * cosX * cosY * cosX / (aimport * aimport);
                    }
                    else res = 0;

            // Turns 1/r² into r. A zero sum is left at 0, so a direction with no extent returns 0
            // rather than infinity.
            if (res != 0) res = 1 / res;
            res = Math.Sqrt(Math.Abs(res));
            if (import)
            {
                if (max2lapCoef != 0) max2lapCoef = 1 / max2lapCoef;
                max2lapCoef = Math.Sqrt(Math.Abs(max2lapCoef));
                res -= max2lapCoef;
            }

            return res;
        }
        /// <summary>
        /// Azimuth in degrees from point 1 to point 2, clockwise from +Y, with +X at 90; Z is
        /// ignored. Examples from the origin: (1, 1) gives 45, (1, −1) gives 135, (−1, −1) gives
        /// −135, (−1, 1) gives −45 and (0, −1) gives 180. The same X and Y give 0.
        /// </summary>
        private double angleH(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            double deg1;

            // The azimuth lies in the horizontal plane, so the horizontal distance divides.
            double h = dist(X1, Y1, 0, X2, Y2, 0);
            if (h == 0) deg1 = 0;
            else
                if ((Y1 == Y2) && (Z1 == Z2))
                    if (X1 < X2) deg1 = 90;
                    else deg1 = -90;
                else deg1 = Math.Asin((X2 - X1) / h) * 180 / Math.PI;
            // Math.Asin only covers −90 to 90, so points with the Y difference at or below zero
            // are mapped into the back half. Example: deg1 −45 toward (−1, −1) becomes −(180 − 45)
            // = −135.
            if (X1 > X2 && Y1 >= Y2) deg1 = -(180 + deg1);
            if (X1 <= X2 && Y1 > Y2) deg1 = 180 - deg1;

            return deg1;
        }
        /// <summary>
        /// Dip in degrees from point 1 to point 2, positive upward, between −90 and 90: the asin of
        /// the height difference over the 3D distance. Example: (0, 0, 0) to (3, 0, 4) gives about
        /// 53.13. The same point gives 0, and the same X and Y give ±90.
        /// </summary>
        private double angleV(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            double deg2;
            if ((X1 == X2) && (Y1 == Y2) && (Z1 == Z2))
                deg2 = 0;
            else
                if ((Y1 == Y2) && (X1 == X2))
                    deg2 = Math.Asin((Z2 - Z1) / Math.Abs(Z1 - Z2)) * 180 / Math.PI;
                else
                    deg2 = Math.Asin((Z2 - Z1) / dist(X1, Y1, Z1, X2, Y2, Z2)) * 180 / Math.PI;
            // Math.Asin returns NaN for arguments outside [−1, 1]; such a result becomes ±90,
            // according to which point is higher.
            if (Double.IsNaN(deg2))
                if (Z1 < Z2) deg2 = 90;
                else deg2 = -90;
            return deg2;
        }
    }
}
