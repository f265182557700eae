/*
 * Produces a three-dimensional grid of simulated values conditioned on scattered samples, with all
 * of the work done inside the Simulate constructor and the results written to
 * gd.Process.ProcessOutput. The samples in usedData are copied to OutDots, optionally turned in
 * place into base-10 logarithms, and averaged into grid nodes, which become fixed conditioning
 * values. A template of grid offsets is built once, split into angular sectors and sorted by index
 * distance. The empty nodes are then visited in random order: each is kriged from the nearest
 * filled nodes found through the template, either ordinarily or by indicator thresholds, and the
 * value drawn then conditions later nodes. det solves each kriging system, Gama gives the
 * variogram, rFromEllip gives direction-dependent ranges and radii using angles from angleH and
 * angleV, and NormalInvers turns a uniform number into a normal draw, while Application.DoEvents
 * keeps the form responsive and a ps.Tag of "cancel" ends the run early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lanrato
{
    /// <summary>
    /// Holds no fields; the constructor runs the whole simulation and the private methods below are
    /// stateless helpers that it calls.
    /// </summary>
    class Simulate
    {
        /// <summary>
        /// Each row of usedData is one sample with columns X, Y, Z and W. The log model rewrites
        /// column 3 of this array, so the caller's array holds transformed values after the call.
        /// gd supplies every setting and receives the output; lb and ps are the status label and
        /// progress bar.
        /// </summary>
        public Simulate(Double[,] usedData, ref LanratoObject gd,ref ToolStripStatusLabel lb,ref ToolStripProgressBar ps)
        {
            // Any earlier output on gd is replaced at the start, so a cancelled run leaves a new,
            // partly filled output rather than the previous one.
            gd.Process.ProcessOutput = new LanratoOutput();
            gd.Process.ProcessOutput.OutDots = new LanratoPoint[usedData.GetLength(0)];

            // Maxima start at the most negative double and minima at the largest, so the first
            // value compared replaces each of them.
            Double maxX = Double.MinValue, maxY = Double.MinValue, maxZ = Double.MinValue,maxW= Double.MinValue;
            Double minX = Double.MaxValue, minY = Double.MaxValue, minZ = Double.MaxValue ,minW= Double.MaxValue;

            Double[,] cMa = new Double[usedData.GetLength(0) + 1, usedData.GetLength(0) + 1];


            //A:Range,CO:Nugget,C:Sill,Q:MaximumSearch
            Double A =gd.Process.KrigingSettings.A, CO = gd.Process.KrigingSettings.C0, C = gd.Process.KrigingSettings.C, Q=gd.Process.KrigingSettings.SearchRadius;
            // Q1 serves twice: as the base of the logarithms and their back-transform, and as the
            // cap on redraws of an out-of-range normal draw.
            const int Q1 = 10;

            //G:Grid points
            LanratoGridPoint[, ,] G =new LanratoGridPoint[gd.Process.KrigingSettings.Grid.X, gd.Process.KrigingSettings.Grid.Y, gd.Process.KrigingSettings.SectionsNo];
            //KrgModel: 0->physical ,1->log-Normal,2->Indicator


            gd.Process.ProcessOutput.SectionGrids = new LanratoPoint[gd.Process.KrigingSettings.Grid.X, gd.Process.KrigingSettings.Grid.Y, gd.Process.KrigingSettings.SectionsNo];
            for (int I = 0; I < usedData.GetLength(0); I++)
            {
                // OutDots is filled before any transform, so it keeps the samples as given.
                gd.Process.ProcessOutput.OutDots[I] = new LanratoPoint(0, 0, 0, 0);
                gd.Process.ProcessOutput.OutDots[I].X = usedData[I, 0];
                gd.Process.ProcessOutput.OutDots[I].Y = usedData[I, 1];
                gd.Process.ProcessOutput.OutDots[I].Z = usedData[I, 2];
                gd.Process.ProcessOutput.OutDots[I].W = usedData[I, 3];
                // The limits of W as given decide the shift of the log model below.
                if (maxW < usedData[I, 3]) maxW = usedData[I, 3];
                if (minW > usedData[I, 3]) minW = usedData[I, 3];
            }


            lb.Text = "Transformation";
            Double mean = 0;
            Double lowLimit;
            // What the log model adds to W before its logarithm; the back-transform takes it off.
            Double shift = 0;
            // For the log-normal model, values become base-10 logarithms. With Standardize set,
            // the mean log is subtracted so the data centre on zero. The back-transform adds the
            // mean back, takes Math.Pow(Q1, W) and takes the shift off.
            if (gd.Process.KrigingSettings.KrgModel == 1)
            {
                mean = 0;
                if (minW <= 0)
                {
                    lowLimit = minW;
                    // Moves the smallest value to one hundredth of the range so that the logarithm
                    // is defined. With minW -2 and maxW 8, shift is 0.1 + 2 = 2.1 and the values
                    // then run from 0.1 to 10.1.
                    shift = (maxW - minW) / 100 - lowLimit;
                    for (int I = 0; I < usedData.GetLength(0); I++)
                        usedData[I, 3] = usedData[I, 3] + shift;
                }
                if (gd.Process.KrigingSettings.Standardize)
                {
                    for (int I = 0; I < usedData.GetLength(0); I++)
                        mean += Math.Log(usedData[I, 3],Q1);
                    // mean is the average of the base-10 logarithms; without Standardize it stays
                    // 0 and the logarithms are used as they are.
                    mean /= usedData.GetLength(0);
                }
                for (int I = 0; I < usedData.GetLength(0); I++)
                    usedData[I, 3] = Math.Log(usedData[I, 3],Q1) - mean;
            }

            //Calculate min and max, of the transformed values
            maxW = Double.MinValue;
            minW = Double.MaxValue;
            // From here on minW and maxW are in transformed units; the redraw test, the indicator
            // repeat test and the clamp all compare against them. minZ and maxZ are set only by
            // this pass.
            for (int I = 0; I < usedData.GetLength(0); I++)
            {
                if (maxZ < usedData[I, 2]) maxZ = usedData[I, 2];
                if (maxW < usedData[I, 3]) maxW = usedData[I, 3];
                if (minZ > usedData[I, 2]) minZ = usedData[I, 2];
                if (minW > usedData[I, 3]) minW = usedData[I, 3];
            }
            // The X and Y extent comes from the model rectangle in the settings, not from the
            // samples; only samples within half a cell of some node's position are averaged into
            // the grid.
            minX = gd.Process.KrigingSettings.ModelRectX1;
            maxX = gd.Process.KrigingSettings.ModelRectX2;
            minY = gd.Process.KrigingSettings.ModelRectY1;
            maxY = gd.Process.KrigingSettings.ModelRectY2;


            #region Grid nodes and search template


            // Nodes holds every node in creation order (R outer, then I, then N). EmptyNodes and
            // FilledNodes store positions in that list, so the index arithmetic below must match
            // that order.
            ArrayList Nodes = new ArrayList();
            ArrayList EmptyNodes = new ArrayList();
            ArrayList FilledNodes = new ArrayList();
            // One list per search sector of integer grid offsets, built once below and reused for
            // every node.
            ArrayList[] SectorOffsets = new ArrayList[gd.Process.KrigingSettings.SearchSectors];

            Double gx, gy, gz;
            int sector, Angl2;
            int Angl1;
            Double Dist;
            Random R1 = new Random();


            Double[] aFi,aFi2;
            LanratoPoint[] Neighbours; bool Unusable=false,VarModel=gd.Process.KrigingSettings.VarFromEllip;

            int dataInSectors = gd.Process.KrigingSettings.DataInSectors;

            for (int R = 0; R < gd.Process.KrigingSettings.SectionsNo; R++)
            {
                for (int I = 0; I < gd.Process.KrigingSettings.Grid.X; I++)
                {
                    // Messages are pumped once per grid column so the form stays responsive and a
                    // cancel, read from ps.Tag, can arrive; cancelling returns from the
                    // constructor at once.
                    Application.DoEvents();
                    if (ps.Tag.ToString() == "cancel")
                    {
                        return;
                    }
                    for (int N = 0; N < gd.Process.KrigingSettings.Grid.Y; N++)
                    {

                        gx = (maxX-minX)/ gd.Process.KrigingSettings.Grid.X;
                        gy = (maxY - minY) / gd.Process.KrigingSettings.Grid.Y;
                        // The levels run from minZ to maxZ, as the settings dialog spaces them, so
                        // the top level's box holds the highest samples; a single level takes
                        // every sample.
                        gz = gd.Process.KrigingSettings.SectionsNo > 1 ? (maxZ - minZ) / (gd.Process.KrigingSettings.SectionsNo - 1) : 2 * (maxZ - minZ);

                        // When explicit levels are given they set each node's Z, but gz, built
                        // from the sample Z range, still sizes the box that gathers samples.
                        if(gd.Process.KrigingSettings.Levels!=null&&gd.Process.KrigingSettings.Levels.Length!=0)
                            G[I, N, R] = new LanratoGridPoint(minX + I * gx, minY + N * gy, gd.Process.KrigingSettings.Levels[R]);
                        else
                            G[I, N, R] = new LanratoGridPoint(minX + I * gx, minY + N * gy, minZ + R * gz);
                        
                        //Define Post
                        G[I, N, R].Posts = new LanratoPoint[gd.Process.KrigingSettings.SearchSectors, gd.Process.KrigingSettings.DataInSectors];
                        // Posts, Data and Dist hold the neighbours chosen for this node, one row
                        // per search sector. A -1 in Data marks an unused slot, and slots fill
                        // from index 0, which lets the kriging loops stop at the first -1 in a
                        // row.
                        G[I, N, R].Data = new int[gd.Process.KrigingSettings.SearchSectors, gd.Process.KrigingSettings.DataInSectors];
                        G[I, N, R].Dist = new Double[gd.Process.KrigingSettings.SearchSectors, gd.Process.KrigingSettings.DataInSectors];
                        for (Int32 K = 0; K < gd.Process.KrigingSettings.SearchSectors; K++)
                        {
                            for (Int32 L = 0; L < gd.Process.KrigingSettings.DataInSectors; L++)
                            {
                                G[I, N, R].Data[K, L] = -1;
                                G[I, N, R].Dist[K, L] = -1;
                            }
                            
                        }

                        // Adding here, inside the R, I, N loops, fixes each node's position in
                        // Nodes as R*X*Y + I*Y + N.
                        Nodes.Add(G[I, N, R]);
                        
                        // W stays NaN until a sample falls in the node's box; Tag counts the
                        // samples averaged so far.
                        G[I, N, R].W = Double.NaN;
                        G[I, N, R].Tag = 0;

                        for (int K = 0; K < usedData.GetLength(0); K++)
                        {
                            // The box is the node position plus or minus half a cell on each axis,
                            // with both ends included, so a sample lying exactly on a shared face
                            // is averaged into both neighbouring nodes.
                            if (usedData[K, 0] >= G[I, N, R].X - gx / 2 && usedData[K, 0] <= G[I, N, R].X + gx / 2)
                                if (usedData[K, 1] >= G[I, N, R].Y - gy / 2 && usedData[K, 1] <= G[I, N, R].Y + gy / 2)
                                    if (usedData[K, 2] >= G[I, N, R].Z - gz / 2 && usedData[K, 2] <= G[I, N, R].Z + gz / 2)
                                    {
                                        if (Double.IsNaN(G[I, N, R].W))
                                            G[I, N, R].W = 0;
                                        // Running mean: with samples 2, 4 and 9 in turn, W goes to
                                        // 2, then (2*1+4)/2 = 3, then (3*2+9)/3 = 5.
                                        G[I, N, R].W = (G[I, N, R].W * G[I, N, R].Tag + usedData[K, 3]) / (G[I, N, R].Tag + 1);
                                        G[I, N, R].Tag++;
                                    }
                        }
                        // Nodes holding a sample mean are fixed conditioning data and are never
                        // simulated. Only the empty ones go into EmptyNodes.
                        if (Double.IsNaN(G[I, N, R].W))
                            EmptyNodes.Add(Nodes.Count - 1);
                        else
                        {
                            FilledNodes.Add(Nodes.Count - 1);
                            // Conditioning nodes go to the output now, back-transformed for the
                            // log model, because the simulation loop below writes only the nodes
                            // it visits.
                            if (gd.Process.KrigingSettings.BackTransform &&gd.Process.KrigingSettings.KrgModel==1)
                                gd.Process.ProcessOutput.SectionGrids[I, N, R] = new LanratoPoint(G[I, N, R].X, G[I, N, R].Y, G[I, N, R].Z, Math.Pow(Q1, G[I, N, R].W + mean) - shift);
                            else
                                gd.Process.ProcessOutput.SectionGrids[I, N, R] = new LanratoPoint(G[I, N, R].X, G[I, N, R].Y, G[I, N, R].Z, G[I, N, R].W);
                        }

                    }
                }
            }

            // The template is built once for the whole grid: every offset (I, N, R) that can
            // separate two nodes is tested against the search radius and filed under the sector of
            // its direction.
            for (Int32 K = 0; K < SectorOffsets.Length; K++)
                SectorOffsets[K] = new ArrayList();
            
            for (int R = -gd.Process.KrigingSettings.SectionsNo + 1; R < gd.Process.KrigingSettings.SectionsNo; R++)
            {
                for (int I = -gd.Process.KrigingSettings.Grid.X + 1; I < gd.Process.KrigingSettings.Grid.X; I++)
                {
                    Application.DoEvents();
                    if (ps.Tag.ToString() == "cancel")
                    {
                        return;
                    }
                    for (int N = -gd.Process.KrigingSettings.Grid.Y + 1; N < gd.Process.KrigingSettings.Grid.Y; N++)
                    {


                        gx = (maxX-minX)/ gd.Process.KrigingSettings.Grid.X ;
                        gy = (maxY - minY) / gd.Process.KrigingSettings.Grid.Y;
                        gz = gd.Process.KrigingSettings.SectionsNo > 1 ? (maxZ - minZ) / (gd.Process.KrigingSettings.SectionsNo - 1) : 2 * (maxZ - minZ);

                        // gp is the offset placed against the minimum corner, so its distance and
                        // angles to that corner match those of the offset in world units. The
                        // angles below are taken from gp towards the corner, that is, along the
                        // reversed offset.
                        LanratoPoint gp = new LanratoPoint(minX + I * gx, minY + N * gy, minZ + R * gz);

                        Angl1 = (int)angleV(gp.X, gp.Y, gp.Z, minX, minY, minZ);
                        Angl2 = (int)angleH(gp.X, gp.Y, gp.Z, minX, minY, minZ);
                        if (Angl2 < 0)
                            Angl2 += 360;

                        // With SearchFromEllip the search radius Q is replaced by the radius of
                        // the search ellipse along this direction; otherwise it stays the fixed
                        // SearchRadius.
                        if (gd.Process.KrigingSettings.SearchFromEllip)
                            Q = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B, gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction, gd.Process.KrigingSettings.AEllipse.Dip, Angl2, Angl1);

                        // A negative radius shows a message box, and the offset is then rejected
                        // by the test below, since no distance is below zero.
                        if (Q < 0)
                            MessageBox.Show("هو- فاصله منفي داد");

                        Dist = dist(gp.X, gp.Y, gp.Z, minX, minY, minZ);
                        if (Q >= Dist)
                        {
                            // Angles are taken relative to the ellipse direction and cut into
                            // equal sectors. With 4 sectors and Direction 30, an azimuth of 100
                            // gives 70*4/360 = 0, and an azimuth of 10 gives 340*4/360 = 3.
                            sector = Angl2 - gd.Process.KrigingSettings.AEllipse.Direction;
                            if (sector < 0) sector += 360;
                            sector = (sector * gd.Process.KrigingSettings.SearchSectors) / 360;

                            // Insertion sort keeps each sector ordered by I*I + N*N + R*R, the
                            // squared length in grid steps rather than world units; an offset
                            // equal in length to one already stored goes after it. The zero offset
                            // sorts first in its sector.
                            int place = 0; //To add Sorting
                            for (place = 0; place < SectorOffsets[sector].Count; place++)
                            {
                                gp = (LanratoPoint)(SectorOffsets[sector][place]);
                                if (gp.X * gp.X + gp.Y * gp.Y + gp.Z * gp.Z > I * I + N * N + R * R)
                                {
                                    SectorOffsets[sector].Insert(place, new LanratoPoint(I, N, R));
                                    break;
                                }
                            }
                            // Reaching the end without finding a longer entry appends the offset.
                            if (place == SectorOffsets[sector].Count)
                                SectorOffsets[sector].Add(new LanratoPoint(I, N, R));
                        }
                    }
                }
            }

            #endregion

            #region Simulate

            lb.Text = "Simulation, Press F12 to Escape";
            lb.Owner.Refresh();
            ps.Value = 0;
            // The bar counts nodes that get a value; nodes that never do leave it short of its
            // maximum.
            ps.Maximum = EmptyNodes.Count;
            ps.Visible = true;

            // Sequential simulation: empty nodes are visited in random order. Each simulated value
            // joins FilledNodes and conditions later nodes. Once every node left has been drawn
            // without a value since the last value was set, none can get a neighbour any more,
            // and they stay empty.
            HashSet<int> failed = new HashSet<int>();
            while (EmptyNodes.Count != 0 && failed.Count < EmptyNodes.Count)
            {
                // Messages are pumped so a cancel can arrive. The node is then drawn uniformly
                // from EmptyNodes, and a node already in failed can be drawn again.
                Application.DoEvents();
                if (ps.Tag.ToString() == "cancel")
                {
                    return;
                }
                //Choose point
                int position = (int)(EmptyNodes[R1.Next(EmptyNodes.Count)]);
                LanratoPoint P = new LanratoPoint(0, 0, 0);

                // This decodes a Nodes position back to (I,N,R) as position = R*X*Y + I*Y + N.
                // With X=4, Y=5 and 27: R=1, I=(27-20)/5=1, N=2.
                int R = position / (gd.Process.KrigingSettings.Grid.Y * gd.Process.KrigingSettings.Grid.X);
                int I = (position - R * gd.Process.KrigingSettings.Grid.Y * gd.Process.KrigingSettings.Grid.X) / gd.Process.KrigingSettings.Grid.Y;
                int N = position - R * gd.Process.KrigingSettings.Grid.Y * gd.Process.KrigingSettings.Grid.X - I * gd.Process.KrigingSettings.Grid.Y;

                if (!Double.IsNaN(G[I, N, R].W))
                    MessageBox.Show("How! Eshkal");

                // W starts at 0 to accumulate the weighted sum. The search walks each sector's
                // offsets nearest first, keeps those that stay inside the grid and land on a
                // filled node, and takes at most DataInSectors per sector.
                G[I, N, R].W = 0;
                //Use Data
                for (int K = 0; K < SectorOffsets.Length; K++)
                {
                    Int32 count=0;
                    for (int L = 0; L < SectorOffsets[K].Count; L++)
                    {
                        P = (LanratoPoint)(SectorOffsets[K][L]);
                        if (P.Y + N >= 0 && P.Y + N < gd.Process.KrigingSettings.Grid.Y)
                            if (P.X + I >= 0 && P.X + I < gd.Process.KrigingSettings.Grid.X)
                                if (P.Z + R >= 0 && P.Z + R < gd.Process.KrigingSettings.SectionsNo)
                                {
                                    // The neighbour's Nodes position, in the same R*X*Y + I*Y + N
                                    // layout the grid loops created.
                                    Int32 d = (int)(P.Y + N + (P.X + I) * gd.Process.KrigingSettings.Grid.Y + (P.Z + R) * gd.Process.KrigingSettings.Grid.Y * gd.Process.KrigingSettings.Grid.X);
                                    // FilledNodes holds both the sample nodes and every node
                                    // simulated so far, which is what lets earlier draws condition
                                    // later ones.
                                    if (FilledNodes.Contains(d))
                                    {
                                        if (Double.IsNaN(G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].W))
                                        {
                                            MessageBox.Show("How! Eshkal");
                                        }
                                        else
                                        {
                                            // Data, Posts and Dist are written from slot 0 on each
                                            // visit; Posts gets a new point with the neighbour's
                                            // coordinates and current W.
                                            G[I, N, R].Data[K, count] = d;
                                            G[I, N, R].Posts[K, count] = new LanratoPoint(G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].X, G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].Y, G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].Z, G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].W);
                                            G[I, N, R].Dist[K, count] = dist(G[I, N, R].X, G[I, N, R].Y, G[I, N, R].Z, G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].X, G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].Y, G[(int)P.X + I, (int)P.Y + N, (int)P.Z + R].Z);
                                            count++;
                                            if (count >= gd.Process.KrigingSettings.DataInSectors)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                    }
                }


                Int32 Lm = 0;// For size matrix
                // Kriging's Method
                cMa = new Double[gd.Process.KrigingSettings.SearchSectors * gd.Process.KrigingSettings.DataInSectors + 1, gd.Process.KrigingSettings.SearchSectors * gd.Process.KrigingSettings.DataInSectors + 1];
                // These arrays, and cMa just above, are sized for the most neighbours a node can
                // have plus one row and column for the sum-of-weights condition, and are rebuilt
                // for every node.
                aFi = new Double[gd.Process.KrigingSettings.SearchSectors * gd.Process.KrigingSettings.DataInSectors + 1];
                aFi2= new Double[gd.Process.KrigingSettings.SearchSectors * gd.Process.KrigingSettings.DataInSectors + 1];
                Neighbours = new LanratoPoint[gd.Process.KrigingSettings.SearchSectors * gd.Process.KrigingSettings.DataInSectors];
                // KrgModel 2 takes the indicator branch; the physical and log models share this
                // ordinary kriging path and differ only in the values being kriged.
                if (gd.Process.KrigingSettings.KrgModel != 2)
                {
                    // The variogram parameters are restored because the ellipse options below
                    // overwrite them pair by pair.
                    A = gd.Process.KrigingSettings.A;
                    C = gd.Process.KrigingSettings.C;
                    CO = gd.Process.KrigingSettings.C0;

                    //Calculate Aki and Cij
                    for (Int32 K = 0; K < gd.Process.KrigingSettings.SearchSectors; K++)
                    {
                        for (Int32 L = 0; L < dataInSectors; L++)
                        {
                            // Lm counts the neighbours taken in order; a -1 ends the sector
                            // because slots fill contiguously.
                            if (G[I, N, R].Data[K, L] != -1)
                            {
                                //Vary with angle Find A 
                                if (gd.Process.KrigingSettings.VarFromEllip)
                                {
                                    // Range, nugget and sill for the node-to-neighbour distance
                                    // are read from their ellipses along the pair's direction.
                                    Angl1 = (int)angleV(G[I, N, R].X, G[I, N, R].Y, G[I, N, R].Z, G[I, N, R].Posts[K, L].X, G[I, N, R].Posts[K, L].Y, G[I, N, R].Posts[K, L].Z);
                                    Angl2 = (int)angleH(G[I, N, R].X, G[I, N, R].Y, G[I, N, R].Z, G[I, N, R].Posts[K, L].X, G[I, N, R].Posts[K, L].Y, G[I, N, R].Posts[K, L].Z);
                                    // A negative azimuth is turned through 180 and the dip
                                    // reversed, naming the same line from its other end, since
                                    // only the line matters for a distance-based variogram.
                                    if (Angl2 < 0){
                                        Angl2 += 180;
                                        Angl1 *= -1;
                                    }
                                    A = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B, gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction, gd.Process.KrigingSettings.AEllipse.Dip, Angl2, Angl1);
                                    CO = rFromEllip(gd.Process.KrigingSettings.C0Ellipse.A, gd.Process.KrigingSettings.C0Ellipse.B, gd.Process.KrigingSettings.C0Ellipse.C, gd.Process.KrigingSettings.C0Ellipse.Direction, gd.Process.KrigingSettings.C0Ellipse.Dip, Angl2, Angl1);
                                    C = rFromEllip(gd.Process.KrigingSettings.CEllipse.A, gd.Process.KrigingSettings.CEllipse.B, gd.Process.KrigingSettings.CEllipse.C, gd.Process.KrigingSettings.CEllipse.Direction, gd.Process.KrigingSettings.CEllipse.Dip, Angl2, Angl1);
                                }

                                // aFi gets the variogram between node and neighbour; aFi2 keeps a
                                // copy because det overwrites aFi with the solution.
                                aFi[Lm] = Gama(CO, C, G[I, N, R].Dist[K, L], A , gd.Process.KrigingSettings.VarModel);
                                aFi2[Lm] = aFi[Lm];
                                Neighbours[Lm] = G[I, N, R].Posts[K, L];
                                // Restoring the settings here makes the inner loop use the fixed
                                // values unless both VarFromEllip and CoeffFromEllip are on.
                                A = gd.Process.KrigingSettings.A;
                                C = gd.Process.KrigingSettings.C;
                                CO = gd.Process.KrigingSettings.C0;
                                Int32 Lm2 = 0;
                                for (Int32 K1 = 0; K1 < gd.Process.KrigingSettings.SearchSectors; K1++)
                                {
                                    for (Int32 L1 = 0; L1 < dataInSectors; L1++)
                                    {
                                        if (G[I, N, R].Data[K1, L1] != -1)
                                        {
                                            //Vary with angle
                                            if (VarModel&&gd.Process.KrigingSettings.CoeffFromEllip)
                                            {
                                                // Between two neighbours, the ellipse values follow
                                                // the direction between them, not the direction to
                                                // the node.
                                                Angl1 = (int)angleV(G[I, N, R].Posts[K, L].X, G[I, N, R].Posts[K, L].Y, G[I, N, R].Posts[K, L].Z, G[I, N, R].Posts[K1, L1].X, G[I, N, R].Posts[K1, L1].Y, G[I, N, R].Posts[K1, L1].Z);
                                                Angl2 = (int)angleH(G[I, N, R].Posts[K, L].X, G[I, N, R].Posts[K, L].Y, G[I, N, R].Posts[K, L].Z, G[I, N, R].Posts[K1, L1].X, G[I, N, R].Posts[K1, L1].Y, G[I, N, R].Posts[K1, L1].Z);
                                                if (Angl2 < 0){
                                                    Angl2 += 180;
                                                    Angl1 *= -1;
                                                }
                                                A = rFromEllip(gd.Process.KrigingSettings.AEllipse.A, gd.Process.KrigingSettings.AEllipse.B, gd.Process.KrigingSettings.AEllipse.C, gd.Process.KrigingSettings.AEllipse.Direction, gd.Process.KrigingSettings.AEllipse.Dip, Angl2, Angl1);
                                                CO = rFromEllip(gd.Process.KrigingSettings.C0Ellipse.A, gd.Process.KrigingSettings.C0Ellipse.B, gd.Process.KrigingSettings.C0Ellipse.C, gd.Process.KrigingSettings.C0Ellipse.Direction, gd.Process.KrigingSettings.C0Ellipse.Dip, Angl2, Angl1);
                                                C = rFromEllip(gd.Process.KrigingSettings.CEllipse.A, gd.Process.KrigingSettings.CEllipse.B, gd.Process.KrigingSettings.CEllipse.C, gd.Process.KrigingSettings.CEllipse.Direction, gd.Process.KrigingSettings.CEllipse.Dip, Angl2, Angl1);
                                            }

                                            // Row Lm lists variogram values from neighbour Lm to
                                            // each neighbour, in the same order used for aFi and
                                            // Neighbours.
                                            cMa[Lm, Lm2] = Gama(CO, C, dist(G[I, N, R].Posts[K, L].X, G[I, N, R].Posts[K, L].Y, G[I, N, R].Posts[K, L].Z, G[I, N, R].Posts[K1, L1].X, G[I, N, R].Posts[K1, L1].Y, G[I, N, R].Posts[K1, L1].Z), A, gd.Process.KrigingSettings.VarModel);
                                            Lm2++;
                                            
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                Lm++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // Add one to right
                    for (Int32 K = 0; K < Lm; K++)
                        cMa[K, Lm] = 1;
                    // A border of ones in the last row and column, a zero corner and a 1 at the
                    // end of the right-hand side add the condition that the weights sum to one;
                    // the extra unknown is its multiplier.
                    for (Int32 K = 0; K < Lm; K++)
                        cMa[Lm, K] = 1;
                    aFi[Lm] = 1;
                    aFi2[Lm] = 1;
                    cMa[Lm, Lm] = 0;
                    // det solves the (Lm+1)-square system in place, leaving the weights in aFi up
                    // to index Lm-1 and the multiplier in aFi[Lm].
                    det(ref cMa, ref aFi, Lm + 1,ref Unusable);

                    //Get Value
                    Double s2 = 0;
                    // The estimate is the weighted sum of neighbour values. The variance is the
                    // sum of each weight times its node-to-neighbour variogram, taken from the
                    // copy in aFi2, plus the multiplier; its square root is the spread of the
                    // draw.
                    for (Int32 K = 0; K < Lm; K++)
                    {
                        G[I, N, R].W += aFi[K] * Neighbours[K].W;
                        s2 += aFi[K] * aFi2[K];
                    }
                    s2 += aFi[Lm];
                    s2 = Math.Sqrt(s2);

                    // With no neighbours the node stays NaN and remains in EmptyNodes, to be drawn
                    // again once neighbours exist.
                    if (Lm == 0 || Double.IsInfinity(G[I, N, R].W))
                        G[I, N, R].W = Double.NaN;

                    if (!Double.IsNaN(G[I, N, R].W))
                    {
                        // The drawn value is a normal deviate around the estimate with spread s2,
                        // made from one uniform number.
                        Double prob = NormalInvers(R1.NextDouble(), G[I, N, R].W, s2);

                        // Draws outside the transformed sample range are repeated at most Q1 (10)
                        // more times; the last draw is kept even if it is still outside.
                        if (prob > maxW || prob < minW)
                        {
                            Int32 try2 = 0;
                            while ((prob > maxW || prob < minW) && try2 < Q1)
                            {
                                prob = NormalInvers(R1.NextDouble(), G[I, N, R].W, s2);
                                try2++;
                            }
                        }
                        G[I, N, R].W = prob;
                    }
                }
                else
                {
                    // The indicator path draws one uniform level prob1 for the node and looks for
                    // the value whose estimated cumulative probability reaches it, taking the
                    // IndicVars thresholds in list order.
                    Double prob1 = R1.NextDouble();
                    Boolean NoAnswer = true;
                    Int32 try3 = 0;
                    while (NoAnswer)  //Not get Answer
                    {
                        G[I, N, R].W = 0;

                        // The loop starts at 1 because entry 0 serves only as the lower threshold
                        // for interpolation. With fewer than two entries the body never runs, Lm
                        // stays 0 and the node ends NaN.
                        for (Int32 Ind = 1; Ind < gd.Process.KrigingSettings.IndicVars.Length; Ind++)
                        {
                            Lm = 0;
                            // Each entry carries its own variogram: X is the range, Y the nugget,
                            // Z the sill, and W the threshold value.
                            A = gd.Process.KrigingSettings.IndicVars[Ind].X;
                            CO = gd.Process.KrigingSettings.IndicVars[Ind].Y;
                            C = gd.Process.KrigingSettings.IndicVars[Ind].Z;
                            //Calculate Aki and Cij
                            for (Int32 K = 0; K < gd.Process.KrigingSettings.SearchSectors; K++)
                            {
                                for (Int32 L = 0; L < dataInSectors; L++)
                                {
                                    if (G[I, N, R].Data[K, L] != -1)
                                    {
                                        // The system is built as in the other branch but with this
                                        // threshold's variogram. Every used entry of cMa is
                                        // rewritten, which is needed because the previous det call
                                        // has overwritten it.
                                        aFi[Lm] = Gama(CO, C, G[I, N, R].Dist[K, L], A, gd.Process.KrigingSettings.VarModel);
                                        aFi2[Lm] = aFi[Lm];
                                        Neighbours[Lm] = G[I, N, R].Posts[K, L];
                                        Int32 Lm2 = 0;
                                        for (Int32 K1 = 0; K1 < gd.Process.KrigingSettings.SearchSectors; K1++)
                                        {
                                            for (Int32 L1 = 0; L1 < dataInSectors; L1++)
                                            {
                                                if (G[I, N, R].Data[K1, L1] != -1)
                                                {
                                                    cMa[Lm, Lm2] = Gama(CO, C, dist(G[I, N, R].Posts[K, L].X, G[I, N, R].Posts[K, L].Y, G[I, N, R].Posts[K, L].Z, G[I, N, R].Posts[K1, L1].X, G[I, N, R].Posts[K1, L1].Y, G[I, N, R].Posts[K1, L1].Z), A, gd.Process.KrigingSettings.VarModel);
                                                    Lm2++;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        Lm++;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            // Add one to right
                            for (Int32 K = 0; K < Lm; K++)
                                cMa[Lm, K] = 1;
                            for (Int32 K = 0; K < Lm; K++)
                                cMa[K, Lm] = 1;
                            aFi[Lm] = 1;
                            aFi2[Lm] = 1;
                            cMa[Lm, Lm] = 0;
                            det(ref cMa, ref aFi, Lm + 1,ref Unusable);

                            //Get Value
                            Double Pr = 0;
                            for (Int32 K = 0; K < Lm; K++)
                            {
                                // Pr sums the weights of neighbours at or below the threshold,
                                // estimating the probability that the node lies below it.
                                if (Neighbours[K].W <= gd.Process.KrigingSettings.IndicVars[Ind].W)
                                    Pr += aFi[K];
                            }
                            // While Pr stays below prob1 and thresholds remain, W holds Pr as the
                            // probability at the previous threshold. Otherwise the value is
                            // interpolated between thresholds Ind-1 and Ind: with thresholds 1 and
                            // 3, previous probability 0.2, Pr 0.6 and prob1 0.3, W = 1 + 0.1*2/0.4
                            // = 1.5. At the last threshold interpolation happens whatever Pr is.
                            if (Pr < prob1 && Ind != gd.Process.KrigingSettings.IndicVars.Length - 1)
                                G[I, N, R].W = Pr;
                            else
                            {
                                G[I, N, R].W = gd.Process.KrigingSettings.IndicVars[Ind - 1].W + (prob1 - G[I, N, R].W) * (gd.Process.KrigingSettings.IndicVars[Ind].W - gd.Process.KrigingSettings.IndicVars[Ind - 1].W) / (Pr - G[I, N, R].W);
                                break;
                            }
                        }
                        try3++;
                        // The pass repeats only when RemoveOutlies is set and the result lies
                        // outside the transformed range, up to 10 passes; prob1 is not redrawn
                        // between passes.
                        NoAnswer = (G[I, N, R].W > maxW || G[I, N, R].W < minW)&&try3<10&&gd.Process.KrigingSettings.RemoveOutlies;
                        
                    }
                    
                    // With no neighbours there was nothing to weigh, so the node stays empty and
                    // can be drawn again later.
                    if (Lm == 0)
                        G[I, N, R].W = Double.NaN;
                }



                //Dont Generate Outlies
                if (!gd.Process.KrigingSettings.VarianceModel && gd.Process.KrigingSettings.RemoveOutlies)
                    if (!Double.IsNaN(G[I, N, R].W) && !Double.IsInfinity(G[I, N, R].W))
                    {
                        // When RemoveOutlies is set and VarianceModel is not, any finite value is
                        // clamped to the transformed range of the samples.
                        if (G[I, N, R].W > maxW)
                            G[I, N, R].W = maxW;
                        if (G[I, N, R].W < minW)
                            G[I, N, R].W = minW;
                    }

                // Every visit writes the output cell, NaN included, back-transformed for the log
                // model in the same way as the sample nodes.
                if (gd.Process.KrigingSettings.BackTransform && gd.Process.KrigingSettings.KrgModel == 1)
                    gd.Process.ProcessOutput.SectionGrids[I, N, R] = new LanratoPoint(G[I, N, R].X, G[I, N, R].Y, G[I, N, R].Z, Math.Pow(Q1, G[I, N, R].W + mean) - shift);
                else
                    gd.Process.ProcessOutput.SectionGrids[I, N, R] = new LanratoPoint(G[I, N, R].X, G[I, N, R].Y, G[I, N, R].Z, G[I, N, R].W);

                
                // A value moves the node from EmptyNodes to FilledNodes and empties failed, since
                // the new value may give earlier failures a neighbour; a NaN adds the node to
                // failed.
                if (!Double.IsNaN(G[I, N, R].W))
                {
                    EmptyNodes.Remove(position);
                    FilledNodes.Add(position);
                    ps.Value+=1;
                    failed.Clear();
                }
                else
                    failed.Add(position);
            }


            // Unusable can be set by any det call during the run, so this one message covers all
            // nodes.
            if (Unusable)
                MessageBox.Show("No unic answer");

            #endregion

            // These resets run only on normal completion; a cancel returns earlier and leaves the
            // bar and label as they were.
            ps.Value = 0;
            ps.Visible = false;
            
            lb.Text = "Ready";
            lb.Owner.Refresh();
        }
        #region Matrix Methods

        /// <summary>
        /// Gaussian elimination without row exchanges on the top-left t by t part of ma, with
        /// right-hand side an. Both are overwritten: ma becomes upper triangular and an becomes the
        /// solution.
        /// </summary>
        private void det(ref Double[,] ma, ref Double[] an, int t,ref Boolean un)
        {
            int c, d, e;
            Double b;
            c = 0;
            int r = 0;
            while (c < t - 1)
            {
                // A zero pivot is repaired by adding the next row into this one, from column c
                // onward, and doing the same to the right-hand side.
                if (ma[c, c] == 0)
                {
                    r = c + 1;
                    for (d = c; d < t; d++)
                        ma[c, d] += ma[r, d];
                    an[c] = an[c] + an[r];
                    r++;
                    // un is set when the zero pivot is at column t-2, where the row borrowed is
                    // the last one; once set, it stays set for later calls.
                    if (!un)
                        un = r > t - 1;
                }
                // Each lower row loses ma[e, c]/ma[c, c] times the pivot row, zeroing column c
                // below the diagonal.
                for (e = c + 1; e < t; e++)
                {
                    b = -1.0 * ma[e, c];
                    for (d = c; d < t; d++)
                    {
                        ma[e, d] = ma[e, d] + b * ma[c, d] / ma[c, c];
                    }
                    an[e] = an[e] + b * an[c] / ma[c, c];
                }
                c = c + 1;
            }
            // Back-substitution from the last row upward: an[e] becomes an[e] minus the sum of
            // ma[e, d]*an[d] for d after e, divided by ma[e, e]. For ma [[2,1],[0,4]] and an
            // [5,8]: an[1] = 2, then an[0] = (5-2)/2 = 1.5.
            for (e = t - 1; e >= 0; e--)
            {
                for (d = t - 1; d > e; d--)
                {
                    an[e] = an[e] - an[d] * ma[e, d];
                }
                an[e] = an[e] / ma[e, e];
            }
        }
        #endregion
        #region Vario Gam Func
        /// <summary>
        /// Returns the variogram value at distance h from nugget c0, sill contribution c and range
        /// or exponent a, choosing the form by model; any other model number gives 0.
        /// </summary>
        private Double Gama(Double c0, Double c, Double h, Double a, Int32 model)// h -> distance
        {
            Double result = 0;

            // Spherical form: it rises from c0 to c0 + c at h = a and stays there. With c0 0, c 1,
            // a 10 and h 5: 1.5*0.5 - 0.5*0.125 = 0.6875.
            if (model == 2)
            {
                if (h < a)
                    result = c0 + c * ((1.5 * (h / a)) - (0.5 * Math.Pow((h / a), 3)));
                else
                    result = c0 + c;
            }
            else if (model == 1)
            {
                // Power form: here a is the exponent, not a range.
                result = c0 + c * Math.Pow(h, a);
            }
            else if (model == 0)
            {
                // Linear form with slope c; a is not used.
                result = c0 + c * (h);
            }
            else if (model == 3)
            {
                // Cubic form, reaching c0 + c at h = a.
                if (h < a)
                    result = c0 + c * (7 * Math.Pow(h / a, 2) - 8.75 * Math.Pow(h / a, 3) + 3.5 * Math.Pow(h / a, 5) - .75 * Math.Pow(h / a, 7));
                else
                    result = c0 + c;
            }
            else if (model == 4)
            {
                // Exponential form, approaching c0 + c without reaching it.
                result = c0 + c*(1-Math.Exp(-h/a));
            }
            else if (model == 5)
            {
                // Gaussian form, also approaching c0 + c.
                result = c0 + c*(1-Math.Exp(-(Math.Pow(h/a,2))));
            }
            else if (model == 6)
            {
                // At h=0 the logarithm is -infinity, so only the nugget is used, as the other
                // models give.
                if (h == 0)
                    result = c0;
                else
                    result = c0 + 3* c* Math.Log(h);
            }
            else if (model == 7)
            {
                // At h = 0, sin(x)/x is 0/0, so the nugget alone is returned; elsewhere the value
                // oscillates around c0 + c.
                if (h == 0)
                    result = c0;
                else
                    result = c0 + c * (1 - (Math.Sin(h / a) / (h / a)));
            }
                
            return result;
        }
        #endregion
        #region Dist
        /// <summary>
        /// Euclidean distance between two points.
        /// </summary>
        private Double dist(Double X1, Double Y1, Double Z1, Double X2, Double Y2, Double Z2)
        {
            Double OmmorX = (X2 - X1) * (X2 - X1);
            Double OmmorY = (Y2 - Y1) * (Y2 - Y1);
            Double OmmorZ = (Z2 - Z1) * (Z2 - Z1);
            return Math.Pow(OmmorX + OmmorY + OmmorZ, 0.5);
        }
        #endregion
        #region Calculate R Vector from dip and dir
        /// <summary>
        /// Giving A B C by a ellipsia calculate Value on directed line
        /// </summary>
        /// <param name="a">a-Length</param>
        /// <param name="b">a1-Width</param>
        /// <param name="c">a2-Height</param>
        /// <param name="dir">Direction</param>
        /// <param name="dirL">Direction Line</param>
        private Double rFromEllip(Double a, Double b, Double c, Double dir, Double dip, int dirL, int dipL)
        {
            // Returns the radius along the direction (dirL, dipL) of an ellipsoid with axes a
            // along azimuth dir, b across it horizontally and c vertically, with the angles taken
            // relative to dir and dip. With a 100, b 50, c 10 and no dip, the radius is 100 along
            // dir and 50 at 90 degrees from it.
            Boolean Neg = false;
            Double a2 = 0, b2 = 0, c2 = 0;
            Double re2 = 0;
            Double minus;

            //Negative part
            if (a < 0 || b < 0 || c < 0)
            {
                // When any axis is negative, all three are raised by twice the absolute value of
                // the largest of them, and the radius of a sphere of that size, the same in every
                // direction, is subtracted at the end. With a -1, b 2 and c 3 the shift is 6, the
                // axes become 5, 8 and 9, and along dir the result is 5 - 6 = -1.
                minus = a;
                if (b > minus)
                    minus = b;
                if (c > minus)
                    minus = c;
                Neg = true;
                a2 = 2 * Math.Abs(minus);
                b2 = 2 * Math.Abs(minus);
                c2 = 2 * Math.Abs(minus);
                a += a2;
                b += b2;
                c += c2;
            }

            Double dexAng = dirL - dir;
            Double deyAng = dipL - dip;
            Double result = 0;

            // A negative azimuth difference is turned through 180 with the dip difference
            // reversed, naming the same line from its other end.
            if (dexAng < 0)
            {
                dexAng += 180;
                deyAng *= -1;
            }

            // A vertical direction is handled by swapping a and c and setting the dip to zero, so
            // along dir the result is the original c.
            if (deyAng == 90 || deyAng == -90)
            {
                minus = a;
                a = c;
                c = minus;
                deyAng = 0;
            }

            dexAng = (Math.PI * dexAng / 180);
            deyAng = (Math.PI * deyAng / 180);

            Double cosdex = Math.Cos(dexAng);
            Double sindex = Math.Sin(dexAng);
            Double cosdey = Math.Cos(deyAng);
            Double sindey = Math.Sin(deyAng);

            // Sums the squared direction components over the squared axes, which gives 1/r^2.
            if (c != 0 && b != 0 && a != 0)
            {
                result = (cosdey * cosdex) * (cosdey * cosdex) / (a * a) + (sindex * cosdey) * (sindex * cosdey) / (b * b) + sindey * sindey / (c * c); 
                if (Neg)
                    re2 = (cosdey * cosdex) * (cosdey * cosdex) / (a2 * a2) + (sindex * cosdey) * (sindex * cosdey) / (b2 * b2) + sindey * sindey / (c2 * c2);
            }
            else if (b != 0 && a != 0)
            {
                // With c zero the ellipse is flat: any non-zero dip gives 0, and otherwise the
                // horizontal radius is returned.
                if (deyAng != 0)
                    cosdey = 0;
                result = (cosdey * cosdex) * (cosdey * cosdex) / (a * a) + (sindex * cosdey) * (sindex * cosdey) / (b * b);
                if (Neg)
                    re2 = (cosdey * cosdex) * (cosdey * cosdex) / (a2 * a2) + (sindex * cosdey) * (sindex * cosdey) / (b2 * b2);
            }
            else if(a != 0)
            {
                // With only a non-zero, only the direction exactly along dir at zero dip gives a;
                // every other direction gives 0.
                if (deyAng != 0)
                    cosdey = 0;
                if (dexAng != 0)
                    cosdex = 0;
                result = (cosdey * cosdex) * (cosdey * cosdex) / (a * a);
                if (Neg)
                    re2 = (cosdey * cosdex) * (cosdey * cosdex) / (a2 * a2);
            }
            else
                result = 0;

            // A zero sum stays 0, which also makes the radius 0 when every axis is zero.
            if (result != 0)
                result = 1 / result;
            result = Math.Sqrt(Math.Abs(result));
            if (Neg)
            {
                if (re2 != 0)
                    re2 = 1 / re2;
                re2 = Math.Sqrt(Math.Abs(re2));
                result  -= re2;
            }

                
            return result;

        }
        #endregion
        #region Angle From dots
        /// <summary>
        /// Return angle from tow direction 
        /// </summary>
        private Double angleH(Double X1, Double Y1, Double Z1, Double X2, Double Y2, Double Z2)
        {
            // Returns the horizontal azimuth in degrees of the step from point 1 to point 2; Z
            // enters only the tie test, and equal X and Y give 0.
            Double angle;
            // The azimuth lies in the horizontal plane, so the horizontal distance divides.
            Double dist1 = dist(X1, Y1, 0, X2, Y2, 0);
            if (dist1 == 0)
                angle = 0;
            else if (Y1 == Y2 && Z1 == Z2)
                if (X1 < X2)
                    angle = 90;
                else
                    angle = -90;
            else
                angle = Math.Asin((X2 - X1) / dist1) * (180 / Math.PI);

            // Quadrant corrections make the result an azimuth measured clockwise from +Y, between
            // -180 and 180. A step of (-1, -1) gives asin(-0.707) = -45, turned to -135, and a
            // step of (1, -1) gives 45, turned to 135.
            if (X1 > X2 && Y1 >= Y2) angle = -(180 + angle);
            if (X1 <= X2 && Y1 > Y2) angle = 180 - angle;

            return angle;
        }
        /// <summary>
        /// Returns the elevation in degrees of the step from point 1 to point 2, positive upward
        /// and from -90 to 90; identical points give 0.
        /// </summary>
        private Double angleV(Double X1, Double Y1, Double Z1, Double X2, Double Y2, Double Z2)
        {
            Double angle;
            if (X1 == X2 && Y1 == Y2 && Z1 == Z2)
                angle = 0;
            else if (Y1 == Y2 && X1 == X2)
                angle = Math.Asin((Z2 - Z1) / Math.Abs(Z1 - Z2)) * (180 / Math.PI);
            else
                angle = Math.Asin((Z2 - Z1) / dist(X1, Y1, Z1, X2, Y2, Z2)) * (180 / Math.PI);
            // Rounding can push the sine ratio just past 1, and Math.Asin then returns NaN; in
            // that case the sign of the Z step picks 90 or -90.
            if (Double.IsNaN(angle))
                if(Z1<Z2)
                    angle = 90;
                else 
                    angle = -90;
            return angle;
        }
        #endregion
        #region Normal Inverse

        /// <summary>
        /// Turns a uniform probability into a normal deviate with the given mean and spread by a
        /// rational approximation in t = sqrt(-2 ln p), mirrored for the upper half. At 0.5, t is
        /// about 1.1774 and the fraction about 1.1773, so the result is almost exactly the mean.
        /// </summary>
        private Double NormalInvers(Double prob, Double mean, Double std)
        {
            Double t = 0, x = 0;
            if (prob <= 0.5)
            {
                t = Math.Sqrt(-2 * Math.Log(prob));
                x = mean - std * (t - (2.515517 + 0.802853 * t + 0.010328 * Math.Pow(t, 2)) / (1 + 1.432788 * t + 0.189269 * Math.Pow(t, 2) + 0.001308 * Math.Pow(t, 3)));
            }
            else
            {
                t = Math.Sqrt(-2 * Math.Log(1- prob));
                x = mean + std * (t - (2.515517 + 0.802853 * t + 0.010328 * Math.Pow(t, 2)) / (1 + 1.432788 * t + 0.189269 * Math.Pow(t, 2) + 0.001308 * Math.Pow(t, 3)));
            }
            return x;
        }
        #endregion
    }
}
