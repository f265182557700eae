/*
 * Computes an experimental semivariogram from scattered 3-D samples and fits a model curve to it,
 * all inside the Variogram constructor. Each row of usedData holds X, Y and Z in columns 0 to 2
 * and the sample value in column 3. The value column may first be turned into base-10 logs or 0/1
 * indicators, and it is written back from a saved copy at the end. Sample pairs are binned by lag,
 * direction and tolerance into gd.Process.ProcessOutput.OutDots. Unless the manual flag is set,
 * C0, C and A are then fitted by regression or by a shrinking grid search scored with Func, and
 * Gama evaluates the chosen model both during fitting and for the 25-point OutCurve.
 */
using System;
using System.Windows.Forms;

namespace Lanrato
{
	/// <summary>
	/// Has no fields: constructing it does the whole calculation, and the results are left in the
	/// LanratoObject passed in.
	/// </summary>
	class Variogram
	{
		/// <summary>
		/// usedData is changed in place while this runs, so anything sharing the array sees
		/// transformed values until the restore at the end. lb also acts as a mode switch: the
		/// progress bar is driven only when its text is "Cross Validation", and it is set to
		/// "Ready" on return.
		/// </summary>
		public Variogram(double[,] usedData, ref LanratoObject gd, ref ToolStripStatusLabel lb, ref ToolStripProgressBar pss)
		{
            double MinValue = double.MaxValue;
            double MaxValue = double.MinValue;
            double OutPutMinValue = double.MaxValue;
            double OutPutMaxValue = double.MinValue;
            // Raw values saved here undo the log or indicator transform in usedData at the end.
            double[] DataValueCopy = new double[usedData.GetLength(0)];
            for (int j = 0; j < usedData.GetLength(0); j++)
            {
                // After this loop MaxValue holds the largest sample value and MinValue the
                // smallest. The log branch below relies on them.
                if (MaxValue < usedData[j, 3])
                    MaxValue = usedData[j, 3];
                if (MinValue > usedData[j, 3])
                    MinValue = usedData[j, 3];
                DataValueCopy[j] = usedData[j, 3];
            }
            double LogBase, logMean , lowLimit;
            // Only one transform applies, and the log branch wins when both flags are set.
            if (gd.Process.VarioSettings.ReadDataAsLog)
            {
                LogBase = 10;
                logMean = 0;
                // Logs need positive input. When the smallest value is zero or negative, every
                // value is shifted so the smallest becomes one hundredth of the data range. For
                // example, with values from -5 to 5: lowLimit = -5 and the shift is +5 + 10/100, so
                // -5 becomes 0.1 and 5 becomes 10.1.
                if (MinValue <= 0)
                {
                    lowLimit = MinValue;
                    for (int j = 0; j < usedData.GetLength(0); j++)
                        usedData[j, 3] = usedData[j, 3] - lowLimit + (MaxValue - MinValue) / 100.0;
                    // MinValue and MaxValue are moved to the shifted range; with values from -5 to
                    // 5 they become 0.1 and 10.1.
                    MinValue = (MaxValue - lowLimit) / 100.0;
                    MaxValue = MaxValue - lowLimit + (MaxValue - lowLimit) / 100.0;
                }
                if (gd.Process.VarioSettings.Standardize)
                {
                    for (int j = 0; j < usedData.GetLength(0); j++)
                        logMean += Math.Log(usedData[j, 3], LogBase);
                    // With Standardize set, logMean ends as the mean of the base-10 logs, so the
                    // transformed values are centred on zero.
                    logMean /= usedData.GetLength(0);
                }
                // Each value becomes its base-10 log minus logMean, which stays 0 without
                // Standardize; for example 100 becomes 2.
                for (int j = 0; j < usedData.GetLength(0); j++)
                    usedData[j, 3] = Math.Log(usedData[j, 3], LogBase) - logMean;
            }
            else if(gd.Process.VarioSettings.ReadDataAsIndic)
            {
                for (int j = 0; j < usedData.GetLength(0); j++)
                {
                    // Values at or above Thresh become 1 and all others 0, so a pair adds 1 to the
                    // sum only when its two values lie on opposite sides of the threshold.
                    if (usedData[j, 3] >= gd.Process.VarioSettings.Thresh)
                        usedData[j, 3] = 1;
                    else
                        usedData[j, 3] = 0;
                }
            }
            // Set when any lag's semivariance comes out NaN, as happens when a bin receives no
            // pairs.
            bool hasInfinitValueInMiddle = false;

            #region variogram Calculation

            // A new output object replaces any earlier result, and OutDots gets one slot per lag,
            // filled at index i-1.
            gd.Process.ProcessOutput = new LanratoOutput();
            gd.Process.ProcessOutput.OutDots =
                new LanratoPoint[gd.Process.VarioSettings.MaxLagNum];
            double Alpha1 = 0;
            double Alpha2 = 0;
            // LagUtilized is recomputed for every pair, so after the loops it holds the value from
            // the last pair examined. That value sets each dot's X and the lag spacing used in the
            // fitting and in the curve.
            double LagUtilized = 0;
            // The progress bar runs only in cross validation, which is judged by the status
            // label's text.
            if (lb.Text == "Cross Validation")
            {
                pss.Maximum = gd.Process.VarioSettings.MaxLagNum;
                pss.Value = 0;
                pss.Visible = true;
            }
            varPoint Dot;
            // Lags are numbered from 1, and lag i collects pairs whose distance is near i lag
            // lengths. Every lag rescans all pairs, so the work grows with MaxLagNum times the
            // square of the sample count.
            for (int i = 1; i <= gd.Process.VarioSettings.MaxLagNum; i++)
            {
                Dot = new varPoint();
                for (int j = 0; j < usedData.GetLength(0) - 1; j++)
                {
                    for (int k = j + 1; k < usedData.GetLength(0); k++)
                    {
                        Alpha1 = angleH(usedData[j, 0], usedData[j, 1], usedData[j, 2],
                            usedData[k, 0], usedData[k, 1], usedData[k, 2]);
                        Alpha2 = angleV(usedData[j, 0], usedData[j, 1], usedData[j, 2],
                            usedData[k, 0], usedData[k, 1], usedData[k, 2]);
                        // A pair has no direction. When the azimuth is negative it is turned by
                        // 180 degrees and the dip changes sign, as if the pair were seen from the
                        // other point; for example -135 becomes 45.
                        if (Alpha1 < 0)
                        {
                            Alpha2 *= -1;
                            Alpha1 = Alpha1 + 180;
                        }
                        // The lag length blends the two search lags by the pair's dip: at a dip of
                        // 0 it is HSearchLag, and at 90 it is VSearchLag.
                        LagUtilized = (gd.Process.VarioSettings.HSearchLag) *
                            Math.Cos(Alpha2 * Math.PI / 180) + (gd.Process.VarioSettings.VSearchLag) * Math.Sin(Alpha2 * Math.PI / 180);
                        // Angles are compared without direction, so a gap over 90 degrees is
                        // folded to 180 minus the gap. An azimuth of 170 against a search
                        // direction of 0 counts as 10.
                        Alpha1 = Math.Abs(Alpha1 - gd.Process.VarioSettings.HSearchDirect);
                        Alpha2 = Math.Abs(Alpha2 - gd.Process.VarioSettings.VSearchDirect);
                        if (Alpha1 > 90.0)
                            Alpha1 = 180 - Alpha1;
                        if (Alpha2 > 90.0)
                            Alpha2 = 180 - Alpha2;
                        // The distance tolerance grows with i. With lag 10, i = 3 and SearchLagTol
                        // 50, a pair passes if its distance is within 15 of 30, so a pair at 30
                        // also falls in lag 4 (20 to 60).
                        if (Alpha1 <= gd.Process.VarioSettings.HSearchDirectTol &&
                            Alpha2 <= gd.Process.VarioSettings.VSearchDirectTol &&
                            Math.Abs(dist(usedData[j, 0], usedData[j, 1], usedData[j, 2],
                            usedData[k, 0], usedData[k, 1], usedData[k, 2]) - LagUtilized * (i)) <=
                            LagUtilized * gd.Process.VarioSettings.SearchLagTol * i / 100.0)
                        {
                            // The squared difference of the two values is summed here; half the
                            // mean of these sums is the semivariance.
                            Dot.Val += (usedData[k, 3] - usedData[j, 3]) *
                                (usedData[k, 3] - usedData[j, 3]);
                            Dot.Count++;
                        }
                    }
                }
                // Semivariance is the sum divided by twice the pair count. With no pairs this is
                // 0.0 / 0 in floating point, which gives NaN rather than an exception.
                Dot.Val /= (2 * Dot.Count);
                gd.Process.ProcessOutput.OutDots[i - 1] = new LanratoPoint(0, 0, 0, 0);
                gd.Process.ProcessOutput.OutDots[i - 1].X = LagUtilized * (i);
                gd.Process.ProcessOutput.OutDots[i - 1].Y = Dot.Val;
                // W keeps the pair count, which Func later uses as the weight of this lag.
                gd.Process.ProcessOutput.OutDots[i - 1].W = Dot.Count;
                // NaN lags are left out of OutPutMinValue and OutPutMaxValue, which bound the grid
                // searches below.
                if (double.IsNaN(Dot.Val))
                    hasInfinitValueInMiddle = true;
                else
                {
                    if (Dot.Val > OutPutMaxValue)
                        OutPutMaxValue = Dot.Val;
                    if (Dot.Val < OutPutMinValue)
                        OutPutMinValue = Dot.Val;
                }
                if (lb.Text == "Cross Validation")
                    pss.Value = i;
            }
            if (lb.Text == "Cross Validation")
            {
                pss.Value = 0;
                pss.Visible = false;
            }
            // When gd.ID is -1, no message is shown; the NaN lags are filled all the same.
            if (hasInfinitValueInMiddle)
            {
                if (gd.ID != -1)
                    MessageBox.Show("Some calculations are ignored because of infinity values. " +
                        "Change settings for better results.", "Lanrato Project"
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Gaps are filled in order. A NaN at the first lag becomes 0, and a later one
                // copies the already filled lag before it, so Y values of 2, NaN, NaN, 5 become 2,
                // 2, 2, 5. An empty bin keeps W = 0.
                for (int i = 0; i < gd.Process.VarioSettings.MaxLagNum; i++)
                    if (double.IsNaN(gd.Process.ProcessOutput.OutDots[i].Y))
                    {
                        if (i == 0)
                            gd.Process.ProcessOutput.OutDots[i].Y = 0;
                        else
                            gd.Process.ProcessOutput.OutDots[i].Y = gd.Process.ProcessOutput.OutDots[i - 1].Y;
                    }
                
            }
            #endregion
            #region Model Fitting

            // Diff1, Diff2 and Diff3 carry C0, C and A through every branch of the fit.
            int Precision;
            double Min, MaxC0,MaxC,MaxA,MaxSerial,Diff1, Diff2, Diff3,Location;
            double XY;
            StatisticParam OutX, OutY;
            double Add = 0, TempVal2;
            double[] XInput, YInput;
            // Automatic fitting runs only when this flag is off. Otherwise the C0, C and A already
            // in VarioSettings drive the curve unchanged.
            if (!gd.Process.VarioSettings.Mannualomdel)
            {
                // Precision is the number of refinement passes in the grid searches, and each pass
                // narrows the range to a tenth of its width.
                Precision = gd.Process.VarioSettings.FittingPrecision;
                Min = 0;
                
                var hv = new varPoint();
                Diff1 = 0;
                Diff2 = 0;
                Diff3 = 0;
                Location = 0;
                // For model 0, Diff1 and Diff2 come from the lag distances, the semivariances, XY
                // and the StatisticParam members, and they become C0 and C in Gama's C0 + C*h. A
                // is NaN because model 0 does not read it.
                if (gd.Process.VarioSettings.ModelType == 0) // Linear
                {
                    XInput = new double[gd.Process.ProcessOutput.OutDots.Length];
                    YInput = new double[gd.Process.ProcessOutput.OutDots.Length];
                    XY = 0;
                    for (int i = 0; i < gd.Process.ProcessOutput.OutDots.Length; i++)
                    {
                        // X is rebuilt as LagUtilized*(i+1), which matches OutDots[i].X.
                        XInput[i] = LagUtilized * (i + 1);
                        YInput[i] = gd.Process.ProcessOutput.OutDots[i].Y;
                        XY += XInput[i] * YInput[i];
                    }
                    OutX = new StatisticParam(XInput);
                    OutY = new StatisticParam(YInput);
                    Diff1 = (OutX.ZX * XY - OutX.ZX2 * OutY.ZX) /
                        (Math.Pow(OutX.ZX, 2) - OutX.N * OutX.ZX2);
                    Diff2 = (OutX.ZX * OutY.ZX - OutX.N * XY) /
                        (Math.Pow(OutX.ZX, 2) - OutX.N * OutX.ZX2);
                    Diff3 = double.NaN;
                    OutX = null;
                    OutY = null;
                    XInput = null;
                    YInput = null;
                }
                else if (gd.Process.VarioSettings.ModelType == 1) // Power
                {
                    // Natural logs of both lag and semivariance turn c*h^a into a straight line in
                    // the logs. Diff3 from that line becomes the exponent A, and exp of Diff2
                    // becomes C, so only C0 is left to search.
                    XInput = new double[gd.Process.ProcessOutput.OutDots.Length];
                    YInput = new double[gd.Process.ProcessOutput.OutDots.Length];
                    XY = 0;
                    for (int i = 0; i < gd.Process.ProcessOutput.OutDots.Length; i++)
                    {
                        XInput[i] = Math.Log(LagUtilized * (i + 1), Math.E);
                        YInput[i] = Math.Log(gd.Process.ProcessOutput.OutDots[i].Y, Math.E);
                        XY += XInput[i] * YInput[i];
                    }
                    OutX = new StatisticParam(XInput);
                    OutY = new StatisticParam(YInput);
                    Diff3 = (XY * OutX.N - OutX.ZX * OutY.ZX) / (OutX.ZX2 * OutX.N - Math.Pow(OutX.ZX, 2));
                    Diff2 = (OutY.ZX - Diff3 * OutX.ZX) / OutX.N;
                    Diff2 = Math.Exp(Diff2);
                    // C0 is searched between -OutPutMaxValue and OutPutMaxValue. With a maximum of
                    // 5, the first pass steps from -5 to 5 by 1, and a best value of 2 makes the
                    // next pass cover 1.5 to 2.5 by 0.1.
                    double Min1 = -OutPutMaxValue, Max1 = OutPutMaxValue;
                    for (int i = 1; i <= Precision; i++)
                    {
                        Add = Max1 - Min1;
                        for (var k = Min1; k < Max1; k += Add / 10)
                        {
                            hv.Val = 0;
                            for (int j = 0; j < gd.Process.ProcessOutput.OutDots.Length; j++)
                            {
                                Alpha1 = LagUtilized * (j + 1);
                                Alpha2 = Gama(k, Diff2, Alpha1, Diff3,gd.Process.VarioSettings.ModelType);
                                hv.Val += Func((int)gd.Process.ProcessOutput.OutDots[j].W,
                                    Alpha2, gd.Process.ProcessOutput.OutDots[j].Y);
                            }
                            // The first candidate of each pass sets the starting Min. Because the
                            // test is >=, a later candidate wins a tie.
                            if (k == Min1)
                                Min = hv.Val;
                            if (Min >= hv.Val)
                            {
                                Min = hv.Val;
                                Diff1 = k;
                            }

                        }
                        Min1 = Diff1 - Add / 20;
                        Max1 = Diff1 + Add / 20;
                    }
                    OutX = null;
                    OutY = null;
                    XInput = null;
                    YInput = null;
                }
                else if (gd.Process.VarioSettings.ModelType == 6) // Logarithmic
                {
                    // For model 6, Diff2 and Diff1 come from ln(lag), the semivariances, XY and
                    // the StatisticParam members, and Diff1 becomes C0.
                    XInput = new double[gd.Process.ProcessOutput.OutDots.Length];
                    YInput = new double[gd.Process.ProcessOutput.OutDots.Length];
                    XY = 0;
                    for (int i = 0; i < gd.Process.ProcessOutput.OutDots.Length; i++)
                    {
                        XInput[i] = Math.Log(LagUtilized * (i + 1), Math.E);
                        YInput[i] = gd.Process.ProcessOutput.OutDots[i].Y;
                        XY += XInput[i] * YInput[i];
                    }
                    OutX = new StatisticParam(XInput);
                    OutY = new StatisticParam(YInput);
                    Diff3 = double.NaN;
                    Diff2 = (XY * OutX.N - OutX.ZX * OutY.ZX) /
                        (OutX.N * OutX.ZX2 - Math.Pow(OutX.ZX, 2));
                    Diff1 = (OutY.ZX - Diff2 * OutX.ZX) / OutX.N;//C0
                    // Gama's model 6 is c0 + 3*c*ln(h), so a third is stored to make the curve
                    // reproduce the fitted coefficient. A coefficient of 6 is stored as C = 2.
                    Diff2 = Diff2 / 3;
                    OutX = null;
                    OutY = null;
                    XInput = null;
                    YInput = null;
                }
                else 
                {
                    // Every other model number searches C0, C and A together on a grid. C0 and C
                    // start in the range 0 to OutPutMaxValue, and A starts in the range 0 to the
                    // longest searched distance.
                    double Min1 = 0, Max1 = OutPutMaxValue;
                    double Min2 = 0, Max2 = OutPutMaxValue;
                    double Min3 = 0, Max3 = LagUtilized * (1 + gd.Process.VarioSettings.SearchLagTol / 100) * gd.Process.VarioSettings.MaxLagNum;
                    for (int i = 1; i <= Precision; i++)
                    {
                        MaxC0 = Max1 - Min1;
                        MaxC = Max2 - Min2;
                        MaxA = Max3 - Min3;
                        // Each pass searches afresh; a fit that gives no number never wins.
                        Min = double.MaxValue;
                        // Ten steps per axis give about a thousand trials per pass, and each trial
                        // scores every dot. For models 2, 3, 4, 5 and 7, m = 0 makes Gama return
                        // double.MinValue; squaring that in Func overflows to infinity, the score
                        // becomes 0 times infinity, which is NaN, and Min >= NaN is false.
                        for (var k = Min1; k < Max1; k += MaxC0 / 10)
                        {
                            for (var l = Min2; l < Max2; l += MaxC / 10)
                            {
                                for (var m = Min3; m < Max3; m += MaxA / 10)
                                {
                                    hv.Val = 0;
                                    for (int j = 0; j < gd.Process.ProcessOutput.OutDots.Length; j++)
                                    {
                                        Alpha1 = LagUtilized * (j + 1);
                                        Alpha2 = Gama(k, l, Alpha1, m,gd.Process.VarioSettings.ModelType);
                                        hv.Val += Func((int)gd.Process.ProcessOutput.OutDots[j].W,
                                            Alpha2, gd.Process.ProcessOutput.OutDots[j].Y);
                                    }
                                    if (Min >= hv.Val)
                                    {
                                        Min = hv.Val;
                                        Diff1 = k;
                                        Diff2 = l;
                                        Diff3 = m;
                                    }

                                }
                            }
                        }
                        // Each axis shrinks to a tenth of its width around the best trial. With C0
                        // in 0 to 5 and a best value of 1.5, the next pass covers 1.25 to 1.75.
                        Min1 = Diff1 - MaxC0 / 20;
                        Max1 = Diff1 + MaxC0 / 20;
                        Min2 = Diff2 - MaxC / 20;
                        Max2 = Diff2 + MaxC / 20;
                        Min3 = Diff3 - MaxA / 20;
                        Max3 = Diff3 + MaxA / 20;
                    }
                }
                // The fit is stored in VarioSettings, where the curve below reads it. For the
                // linear and logarithmic models, A is NaN.
                gd.Process.VarioSettings.C = Diff2;
                gd.Process.VarioSettings.C0 = Diff1;
                gd.Process.VarioSettings.A = Diff3;
                #region Curve
            }
            // MaxSerial is the longest searched distance: MaxLagNum lags widened by the tolerance.
            // With a lag of 10, 10 lags and a tolerance of 0 it is 100, and the curve samples h =
            // 0, 4, ..., 96.
            MaxSerial = LagUtilized * (1 + gd.Process.VarioSettings.SearchLagTol / 100) *
                gd.Process.VarioSettings.MaxLagNum;
            // When MaxSerial is not positive, no array is made, and the loop below runs no times
            // because 0 < MaxSerial is false.
            if (MaxSerial > 0) 
                gd.Process.ProcessOutput.OutCurve = new LanratoPoint[25];
            Location = 0;
            for (TempVal2 = 0; TempVal2 < MaxSerial; TempVal2 += MaxSerial / 25)
            {
                gd.Process.ProcessOutput.OutCurve[Convert.ToInt32(Location)] = new LanratoPoint(0, 0, 0, 0);
                gd.Process.ProcessOutput.OutCurve[Convert.ToInt32(Location)].X = TempVal2;
                gd.Process.ProcessOutput.OutCurve[Convert.ToInt32(Location)].Y = Gama(gd.Process.VarioSettings.C0,
                    gd.Process.VarioSettings.C, TempVal2, gd.Process.VarioSettings.A, gd.Process.VarioSettings.ModelType);
                // A curve point that is infinite or NaN is drawn at 0. The logarithmic model at h
                // = 0 is one such case, because it takes ln(0), which is negative infinity.
                if (double.IsInfinity(gd.Process.ProcessOutput.OutCurve[Convert.ToInt32(Location)].Y)
                    || double.IsNaN(gd.Process.ProcessOutput.OutCurve[Convert.ToInt32(Location)].Y))
                    gd.Process.ProcessOutput.OutCurve[Convert.ToInt32(Location)].Y = 0;
                Location++;
                // Repeatedly adding MaxSerial/25 can fall just short of MaxSerial after 25 steps,
                // and this cap stops a 26th point from overrunning the array.
                if (Location == 25)
                {
                    //Last
                    break;
                }
            }
            #endregion
            #endregion
            hasInfinitValueInMiddle = false;
            // Only the transformed modes changed usedData, so only they are restored from the
            // copy.
            if (gd.Process.VarioSettings.ReadDataAsLog || gd.Process.VarioSettings.ReadDataAsIndic)
                for (int j = 0; j < usedData.GetLength(0); j++)
                    usedData[j, 3] = DataValueCopy[j];
            // This is set last, after every "Cross Validation" check above has already been made.
            lb.Text = "Ready";
		}

        /// <summary>
        /// 摘要:
        /// 计算水平角度
        /// </summary>
        private double angleH(double X1, double Y1, double Z1, double X2
            , double Y2, double Z2)
        {
            // Returns the azimuth of the step from point 1 to point 2 in degrees, from -180 to
            // 180, measured from +Y toward +X.
            double Result;
            // Points on one vertical give an angle of 0. The azimuth lies in the horizontal plane,
            // so the horizontal distance divides.
            double Distance = dist(X1, Y1, 0, X2, Y2, 0);
            if (Distance == 0)
                Result = 0;
            else
            {
                // When Y and Z both match, the step runs along the X axis and is given exactly 90
                // or -90.
                if (Y1 == Y2 && Z1 == Z2)
                {
                    if (X1 < X2)
                        Result = 90;
                    else
                        Result = -90;
                }
                else
                    Result = Math.Asin((X2 - X1) / Distance) * 180.0 / Math.PI;
            }
            // Asin alone covers only -90 to 90, so these two tests move the result into the right
            // half plane. A step of (-1, -1) gives -45 from Asin and becomes -135 here; a step of
            // (1, -1) gives 45 and becomes 135 at the next test.
            if (X1 > X2 && Y1 >= Y2)
                Result = -(180 + Result);
            if (X1 <= X2 && Y1 > Y2)
                Result = 180 - Result;
            return Result;
        }
        /// <summary>
        /// 摘要:
        /// 计算垂直角度
        /// </summary>
        private double angleV(double X1, double Y1, double Z1, double X2
            , double Y2, double Z2)
        {
            // Returns the dip of the step in degrees, from -90 to 90, positive when Z rises.
            double Result;
            if (X1 == X2 && Y1 == Y2 && Z1 == Z2)
                Result = 0;
            else
            {
                // Points on one vertical line give Asin(±1), which is 90 or -90.
                if (Y1 == Y2 && X1 == X2)
                    Result = Math.Asin((Z2 - Z1) / Math.Abs(Z1 - Z2)) * 180.0 / Math.PI;
                else
                    Result = Math.Asin((Z2 - Z1) / dist(X1, Y1, Z1, X2, Y2, Z2)) * 180.0 / Math.PI;
            }
            // Math.Asin returns NaN for a ratio outside -1 to 1. In that case the direction of the
            // Z step picks 90 or -90.
            if (double.IsNaN(Result))
            {
                if (Z1 < Z2)
                    Result = 90;
                else
                    Result = -90;
            }
            return Result;
        }
        /// <summary>
        /// 摘要:
        /// 计算水平角度
        /// </summary>
        private double angleH_Sin(double X1, double Y1, double Z1, double X2
            , double Y2, double Z2)
        {
            // Both sign flips test X1 > X2, so the result is the absolute X step over the 3-D
            // distance, between 0 and 1. Coincident points give 0.
            double Result;
            if (X1 == X2 && Y1 == Y2 && Z1 == Z2)
                Result = 0;
            else
                Result = (X2 - X1) / dist(X1, Y1, Z1, X2, Y2, Z2);
            if (X1 > X2 && Y1 >= Y2)
                Result *= -1;
            if (X1 > X2 && Y1 < Y2)
                Result *= -1;
            return Result;
        }
        /// <summary>
        /// 摘要:
        /// 计算垂直角度
        /// </summary>
        private double angleV_Sin(double X1, double Y1, double Z1, double X2
            , double Y2, double Z2)
        {
            // Sine of the dip: the Z step over the 3-D distance. From (0,0,0) to (3,0,4) it gives
            // 0.8.
            double Result;
            if (X1 == X2 && Y1 == Y2 && Z1 == Z2)
                Result = 0;
            else
                Result = (Z2 - Z1) / dist(X1, Y1, Z1, X2, Y2, Z2);
            return Result;
        }
        /// <summary>
        /// 摘要:
        /// 计算水平角度
        /// </summary>
        private double angleH_Cos(double X1, double Y1, double Z1, double X2
            , double Y2, double Z2)
        {
            // Distance in the Y-Z plane over the 3-D distance, negated when the X and Y steps have
            // opposite signs.
            double Result;
            if (X1 == X2 && Y1 == Y2 && Z1 == Z2)
                Result = 0;
            else
                Result = dist(0, Y1, Z1, 0, Y2, Z2) / dist(X1, Y1, Z1, X2, Y2, Z2);
            if (X1 > X2 && Y1 < Y2)
                Result *= -1;
            if (X1 < X2 && Y1 > Y2)
                Result *= -1;
            return Result;
        }
        /// <summary>
        /// 摘要:
        /// 计算垂直角度
        /// </summary>
        private double angleV_Cos(double X1, double Y1, double Z1, double X2
            , double Y2, double Z2)
        {
            // Cosine of the dip: the horizontal distance over the 3-D distance. From (0,0,0) to
            // (3,0,4) it gives 0.6.
            double Result;
            if (X1 == X2 && Y1 == Y2 && Z1 == Z2)
                Result = 0;
            else
                Result = dist(X1, Y1, 0, X2, Y2, 0) / dist(X1, Y1, Z1, X2, Y2, Z2);
            return Result;
        }
        /// <summary>
        /// 摘要:
        /// 计算两点距离
        /// </summary>
        private double dist(double X1, double Y1, double Z1
            , double X2, double Y2, double Z2)
        {
            // Euclidean distance. Passing 0 for both Z values gives the horizontal distance, as
            // angleH and angleV_Cos do.
            double Hg = (X2 - X1) * (X2 - X1);
            double Dh = (Y2 - Y1) * (Y2 - Y1);
            double Dg = (Z2 - Z1) * (Z2 - Z1);
            return Math.Pow(Hg + Dh + Dg, 0.5);
        }

        /// <summary>
        /// Returns the model value at lag h, with nugget c0, partial sill c and a range or exponent
        /// a. Models 2, 3, 4, 5 and 7 return double.MinValue as a marker when a is 0, and a model
        /// number outside 0 to 7 returns 0.
        /// </summary>
        private double Gama(double c0, double c, double h, double a, int model)
        {
            double Gamma = 0.0;
            // With c0 = 1, c = 4, a = 10 and h = 5, this gives 1 + 4*(0.75 - 0.0625) = 3.75. From
            // h = a onward it stays at the sill c0 + c.
            if (model == 2)//Spherical
            {
                if (a == 0)
                    Gamma = double.MinValue;
                else if (h < a)
                    Gamma = c0 + c * (1.5 * h / a - 0.5 * Math.Pow(h / a, 3));
                else
                    Gamma = c0 + c;
            }
            else if (model == 1) //Power
                Gamma = c0 + c * Math.Pow(h, a);
            else if (model == 0) //Linear
                Gamma = c0 + c * h;
            else if (model == 3) // cubic
            {
                if (a == 0)
                    Gamma = double.MinValue;
                else if (h < a)
                    Gamma = c0 + c * (7 * Math.Pow(h / a, 2) - 8.75 * Math.Pow(h / a, 3) + 3.5 * Math.Pow(h / a, 5) - 0.75 * Math.Pow(h / a, 7));
                else
                    Gamma = c0 + c;
            }
            else if (model == 4) // exp
            {
                if (a == 0)
                    Gamma = double.MinValue;
                else
                    Gamma = c0 + c * (1 - Math.Exp(-h / a));
            }
            else if (model == 5) //gaussian
            {
                if (a == 0)
                    Gamma = double.MinValue;
                else
                    Gamma = c0 + c * (1 - Math.Exp(-Math.Pow(h / a, 2)));
            }
            else if (model == 6) //logarithmic
            {
                // The factor 3 here is why the logarithmic fit stores a third of its coefficient
                // as C.
                Gamma = c0 + 3 * c * Math.Log(h, Math.E);
            }
            else if (model == 7)//HoleEffect
            {
                // h = 0 is handled separately because sin(h/a)/(h/a) would be 0/0 there; its limit
                // of 1 leaves c0.
                if (a == 0)
                    Gamma = double.MinValue;
                else if (h == 0)
                    Gamma = c0;
                else
                    Gamma = c0 + c * (1 - Math.Sin(h / a) / (h / a));
            }
            return Gamma;
        }
        /// <summary>
        /// Weighted squared misfit for one lag: the pair count over the square of the model value,
        /// times the squared gap. With n = 10, a model value of 2 and an observed value of 3, it is
        /// 10/4 * 1 = 2.5.
        /// </summary>
        private double Func(int n, double gama, double sGama)
        {
            double H = (n / Math.Pow(gama, 2)) * Math.Pow(sGama - gama, 2);
            return H;
        }
	}

    /// <summary>
    /// Accumulator for one lag. Count holds the accepted pairs, and Val holds first the sum of
    /// squared differences and then the semivariance; the fitting reuses Val for a trial's total
    /// score.
    /// </summary>
    public class varPoint
    {
        public int Count;
        public double Val;
        public varPoint()
        {
        }
    }
}
