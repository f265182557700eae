/*
 * Builds a scatter of paired values in gd's output, fits a straight line through them, and writes
 * the line, its equation and r² into gd's legend and curve. When simulation is on in the model's
 * kriging settings, it samples up to 500 cells of the model's section grids and fits a variogram
 * to them. It then pairs the model's own variogram with the fitted one at 100 lags. Otherwise it
 * runs leave-one-out kriging: each sample row is withheld in turn, estimated from the others, and
 * paired with its measured value. The status label and progress bar show the run and are reset at
 * the end.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Lanrato {
  /// <summary>
  /// All work happens in the constructor; the class has no fields, so an instance holds nothing
  /// afterwards.
  /// </summary>
  internal class CrossValid {
    /// <summary>
    /// Rows of usedData are samples with coordinates in columns 0 to 2 and the value in column 3.
    /// Results go into gd's ProcessOutput and OutCome.
    /// </summary>
    public CrossValid(double[,] usedData, LanratoObject model, ref LanratoObject gd, ref ToolStripStatusLabel lb, ref ToolStripProgressBar ps) {
      gd.Process.ProcessOutput = new LanratoOutput();
      // One row short of usedData, so it holds every row but the withheld one in leave-one-out;
      // the simulation branch replaces it.
      double[,] samples = new double[usedData.GetLength(0) - 1, usedData.GetLength(1)];
      ps.Value = 0;
      ps.Visible = true;
      // Leave-one-out sets Value from 0 to one less than the row count, so it never goes past this
      // maximum.
      ps.Maximum = usedData.GetLength(0);
      lb.Text = "Cross Validation";
      if (model.Process.KrigingSettings.Simulation) {
        // One dot for each of the 100 lag steps built below.
        gd.Process.ProcessOutput.OutDots = new LanratoPoint[100];
        LanratoObject simModel = new LanratoObject();
        simModel.DataFilter = new LanratoData();
        simModel.CopyDatafilterFrom(model.DataFilter);
        simModel.OutCome = new LanratoViewer();
        simModel.Process = new LanratoProcessor();
        simModel.Process.KrigingSettings = new LanratoKriging();
        simModel.Process.CopyKrigingSettingFrom(model.Process.KrigingSettings);
        // A fresh point, so the copy does not share the model's specified point.
        simModel.Process.KrigingSettings.SpecifiedPoint = new LanratoPoint(0.0, 0.0, 0.0, 0.0);
        simModel.Process.ProcessOutput = new LanratoOutput();
        // The array reference is shared, so the grid read below is the model's own grid.
        simModel.Process.ProcessOutput.SectionGrids = model.Process.ProcessOutput.SectionGrids;
        simModel.OutCome.Title = model.OutCome.Title;
        // Below 500 cells every cell is taken; for example, a 5 by 4 grid with 3 sections gives 60
        // rows.
        if (simModel.Process.KrigingSettings.Grid.X * simModel.Process.KrigingSettings.Grid.Y * simModel.Process.KrigingSettings.SectionsNo < 500) {
          samples = new double[simModel.Process.KrigingSettings.Grid.X * simModel.Process.KrigingSettings.Grid.Y * simModel.Process.KrigingSettings.SectionsNo, 4];
          for (int row = 0; row < simModel.Process.KrigingSettings.Grid.Y; ++row) {
            for (int column = 0; column < simModel.Process.KrigingSettings.Grid.X; ++column) {
              for (int section = 0; section < simModel.Process.KrigingSettings.SectionsNo; ++section) {
                // Row index is row + column·Y + section·X·Y. Since row < Y and column < X, each
                // cell gets its own row; with X=5 and Y=4, row 2, column 3, section 1 lands on row
                // 34.
                samples[row + column * simModel.Process.KrigingSettings.Grid.Y + section * simModel.Process.KrigingSettings.Grid.X * simModel.Process.KrigingSettings.Grid.Y, 0] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].X;
                samples[row + column * simModel.Process.KrigingSettings.Grid.Y + section * simModel.Process.KrigingSettings.Grid.X * simModel.Process.KrigingSettings.Grid.Y, 1] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].Y;
                samples[row + column * simModel.Process.KrigingSettings.Grid.Y + section * simModel.Process.KrigingSettings.Grid.X * simModel.Process.KrigingSettings.Grid.Y, 2] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].Z;
                samples[row + column * simModel.Process.KrigingSettings.Grid.Y + section * simModel.Process.KrigingSettings.Grid.X * simModel.Process.KrigingSettings.Grid.Y, 3] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].W;
              }
            }
          }
        }
        else {
          // Draws 500 distinct cell numbers at random. The loop ends because this branch only runs
          // when there are at least 500 cells.
          samples = new double[500, 4];
          ArrayList picked = new ArrayList();
          Random random = new Random();
          while (picked.Count < 500) {
            int cellIndex = random.Next(simModel.Process.KrigingSettings.Grid.X * simModel.Process.KrigingSettings.Grid.Y * simModel.Process.KrigingSettings.SectionsNo);
            if (!picked.Contains(cellIndex))
              picked.Add(cellIndex);
          }
          for (int index = 0; index < picked.Count; ++index) {
            int cell = (int) picked[index];
            // Inverts the row index used above. With X=Y=10, cell 237 gives section 2, column 3
            // (37/10) and row 7, and 7 + 30 + 200 = 237.
            int section = (int) (cell / (double) (simModel.Process.KrigingSettings.Grid.Y * simModel.Process.KrigingSettings.Grid.X));
            int column = (int) ((cell - section * simModel.Process.KrigingSettings.Grid.Y * simModel.Process.KrigingSettings.Grid.X) / (double) simModel.Process.KrigingSettings.Grid.Y);
            int row = (int) (cell - section * simModel.Process.KrigingSettings.Grid.Y * simModel.Process.KrigingSettings.Grid.X - (double) (column * simModel.Process.KrigingSettings.Grid.Y));
            samples[index, 0] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].X;
            samples[index, 1] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].Y;
            samples[index, 2] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].Z;
            samples[index, 3] = simModel.Process.ProcessOutput.SectionGrids[column, row, section].W;
          }
        }
        LanratoObject simVario = new LanratoObject();
        simVario.Process = new LanratoProcessor();
        simVario.Process.VarioSettings = new LanratoVariogram();
        // Filled through ref by recVarVals from the spacing of the sampled points.
        double hLag = 0.0;
        double vLag = 0.0;
        double dLag = 0.0;
        int lagNo = 0;
        // Kriging model 1 reads data as logarithms and model 2 as indicators against Thresh; other
        // codes set neither.
        simVario.Process.VarioSettings.ReadDataAsLog = simModel.Process.KrigingSettings.KrgModel == 1;
        simVario.Process.VarioSettings.ReadDataAsIndic = simModel.Process.KrigingSettings.KrgModel == 2;
        simVario.Process.VarioSettings.Thresh = simModel.Process.KrigingSettings.Thresh;
        simVario.Process.VarioSettings.ModelType = simModel.Process.KrigingSettings.VarModel;
        simVario.Process.VarioSettings.FittingPrecision = 5;
        // Folded angle differences never exceed 90 degrees, so a 90 tolerance admits pairs in
        // every direction.
        simVario.Process.VarioSettings.HSearchDirectTol = 90;
        simVario.Process.VarioSettings.VSearchDirectTol = 90;
        // Zeroed before the fit; A, C0 and C are read back from these settings after the Variogram
        // call.
        simVario.Process.VarioSettings.A = 0.0;
        simVario.Process.VarioSettings.C0 = 0.0;
        simVario.Process.VarioSettings.C = 0.0;
        simVario.Process.VarioSettings.HSearchDirect = 0;
        simVario.Process.VarioSettings.VSearchDirect = 0;
        this.recVarVals(simVario.Process.VarioSettings.HSearchDirect, simVario.Process.VarioSettings.HSearchDirectTol, simVario.Process.VarioSettings.VSearchDirect, simVario.Process.VarioSettings.VSearchDirectTol, ref hLag, ref vLag, ref dLag, ref lagNo, samples);
        // A floor above the 0.1 that recVarVals applies.
        if (dLag < 0.2)
          dLag = 0.2;
        simVario.Process.VarioSettings.HSearchLag = hLag;
        simVario.Process.VarioSettings.VSearchLag = vLag;
        // Held as a whole percentage, so dLag 0.3 becomes 30.
        simVario.Process.VarioSettings.SearchLagTol = (int) (dLag * 100.0);
        simVario.Process.VarioSettings.MaxLagNum = lagNo;
        simVario.ID = -1;
        // Works on simVario through ref; its fitted A, C0 and C are used below.
        new Variogram(samples, ref simVario, ref lb, ref ps);
        // The smaller of the fitted and the model's range, so both curves are compared within the
        // shorter one.
        double maxRange = simVario.Process.VarioSettings.A;
        if (simModel.Process.KrigingSettings.A < maxRange)
          maxRange = simModel.Process.KrigingSettings.A;
        double lagDistance = 0.0;
        // Lag runs from 0 in steps of maxRange/100 and ends at 0.99·maxRange; with maxRange 50,
        // the steps are 0.5.
        for (int index = 0; index < 100; ++index) {
          // X is the model's variogram value, Y the fitted one, and W their difference.
          gd.Process.ProcessOutput.OutDots[index] = new LanratoPoint(this.Gama(simModel.Process.KrigingSettings.C0, simModel.Process.KrigingSettings.C, lagDistance, simModel.Process.KrigingSettings.A, simModel.Process.KrigingSettings.VarModel), this.Gama(simVario.Process.VarioSettings.C0, simVario.Process.VarioSettings.C, lagDistance, simVario.Process.VarioSettings.A, simVario.Process.VarioSettings.ModelType), 0.0, this.Gama(simModel.Process.KrigingSettings.C0, simModel.Process.KrigingSettings.C, lagDistance, simModel.Process.KrigingSettings.A, simModel.Process.KrigingSettings.VarModel) - this.Gama(simVario.Process.VarioSettings.C0, simVario.Process.VarioSettings.C, lagDistance, simVario.Process.VarioSettings.A, simVario.Process.VarioSettings.ModelType));
          lagDistance += maxRange / 100.0;
        }
        simVario = null;
        gd.OutCome.AxisXTitle = "Variogram Used for Simulation";
        gd.OutCome.AxisYTitle = "Simulated Values Variogram";
      }
      else {
        // One dot per sample row.
        gd.Process.ProcessOutput.OutDots = new LanratoPoint[usedData.GetLength(0)];
        for (int leftOut = 0; leftOut < usedData.GetLength(0); ++leftOut) {
          LanratoObject looModel = new LanratoObject();
          looModel.DataFilter = new LanratoData();
          looModel.CopyDatafilterFrom(model.DataFilter);
          looModel.OutCome = new LanratoViewer();
          looModel.Process = new LanratoProcessor();
          looModel.Process.KrigingSettings = new LanratoKriging();
          looModel.Process.CopyKrigingSettingFrom(model.Process.KrigingSettings);
          looModel.Process.KrigingSettings.SpecifiedPoint = new LanratoPoint(0.0, 0.0, 0.0, 0.0);
          looModel.OutCome.Title = model.OutCome.Title;
          // Becomes 1 once the withheld row has passed, moving later rows up by one; with 4 rows
          // and row 1 withheld, rows 0, 2 and 3 fill samples 0, 1 and 2.
          int skipped = 0;
          for (int other = 0; other < usedData.GetLength(0); ++other) {
            if (other != leftOut) {
              for (int col = 0; col < usedData.GetLength(1); ++col)
                samples[other - skipped, col] = usedData[other, col];
            }
            else {
              // The withheld row's coordinates, with W set to 0 before kriging.
              looModel.Process.KrigingSettings.SpecifiedPoint = new LanratoPoint(usedData[leftOut, 0], usedData[leftOut, 1], usedData[leftOut, 2], 0.0);
              skipped = 1;
            }
          }
          // After this call, the specified point's W is read as the estimate at the withheld
          // location.
          new Kriging(samples, looModel, looModel.Process.KrigingSettings.SpecifiedPoint);
          // X is the estimate, Y the measured value and W the absolute error; estimate 12.5
          // against 10 gives 2.5.
          gd.Process.ProcessOutput.OutDots[leftOut] = new LanratoPoint(looModel.Process.KrigingSettings.SpecifiedPoint.W, usedData[leftOut, 3], 0.0, Math.Abs(looModel.Process.KrigingSettings.SpecifiedPoint.W - usedData[leftOut, 3]));
          ps.Value = leftOut;
          looModel = null;
        }
        gd.OutCome.AxisXTitle = "Estimated Values";
        gd.OutCome.AxisYTitle = "Initial Values";
      }
      // Both branches meet here: Y is regressed on X over all dots.
      double[] xs = new double[gd.Process.ProcessOutput.OutDots.Length];
      double[] ys = new double[gd.Process.ProcessOutput.OutDots.Length];
      double sumXY = 0.0;
      for (int index = 0; index < gd.Process.ProcessOutput.OutDots.Length; ++index) {
        xs[index] = gd.Process.ProcessOutput.OutDots[index].X;
        ys[index] = gd.Process.ProcessOutput.OutDots[index].Y;
        sumXY += xs[index] * ys[index];
      }
      StatisticParam statX = new StatisticParam(xs);
      StatisticParam statY = new StatisticParam(ys);
      // Intercept b and slope a share one denominator and feed the legend's Y = b + aX and the
      // fitted line.
      double intercept = (statX.ZX * sumXY - statX.ZX2 * statY.ZX) / (Math.Pow(statX.ZX, 2.0) - statX.N * statX.ZX2);
      double slope = (statX.ZX * statY.ZX - statX.N * sumXY) / (Math.Pow(statX.ZX, 2.0) - statX.N * statX.ZX2);
      double sumXX = 0.0;
      double sumYY = 0.0;
      double sumXYDev = 0.0;
      for (int index = 0; index < gd.Process.ProcessOutput.OutDots.Length; ++index) {
        sumXX += (gd.Process.ProcessOutput.OutDots[index].X - statX.Average) * (gd.Process.ProcessOutput.OutDots[index].X - statX.Average);
        sumYY += (gd.Process.ProcessOutput.OutDots[index].Y - statY.Average) * (gd.Process.ProcessOutput.OutDots[index].Y - statY.Average);
        sumXYDev += (gd.Process.ProcessOutput.OutDots[index].X - statX.Average) * (gd.Process.ProcessOutput.OutDots[index].Y - statY.Average);
      }
      // Squared Pearson correlation from deviations about the means; for points on a straight line
      // it is 1.
      double rSquared = sumXYDev * sumXYDev / (sumXX * sumYY);
      // Keeps about four significant figures, clamped to 0 through 10 digits: b = 0.0423 gives
      // floor(−1.37) = −2 and 5 digits, while b = 1234.5 gives 0.
      int interceptDigits = 3 - (int) Math.Floor(Math.Log10(Math.Abs(intercept)));
      if (interceptDigits < 0)
        interceptDigits = 0;
      if (interceptDigits > 10)
        interceptDigits = 10;
      gd.OutCome.LegendDescription = "Y = b + aX\nb= " + Math.Round(intercept, interceptDigits).ToString() + "\na= ";
      int slopeDigits = 3 - (int) Math.Floor(Math.Log10(Math.Abs(slope)));
      if (slopeDigits < 0)
        slopeDigits = 0;
      if (slopeDigits > 10)
        slopeDigits = 10;
      LanratoViewer viewer = gd.OutCome;
      // The legend ends as three lines: the equation form, b and then a with r².
      string text = viewer.LegendDescription + Math.Round(slope, slopeDigits).ToString() + "\nr²= " + rSquared.ToString();
      viewer.LegendDescription = text;
      gd.OutCome.LegendWidth = 90;
      gd.Process.ProcessOutput.OutCurve = new LanratoPoint[2];
      // The fitted line is drawn from the smallest to the largest X.
      gd.Process.ProcessOutput.OutCurve[0] = new LanratoPoint(statX.Min, intercept + statX.Min * slope, 0.0, 0.0);
      gd.Process.ProcessOutput.OutCurve[1] = new LanratoPoint(statX.Max, intercept + statX.Max * slope, 0.0, 0.0);
      gd.OutCome.CurvesShow = true;
      statX = null;
      statY = null;
      // A title already on gd is kept; otherwise one is built from the model's title and gd's ID.
      if (gd.OutCome.Title == null)
        gd.OutCome.Title = "CrossValidation (" + model.OutCome.Title + ")_" + gd.ID.ToString();
      ps.Value = 0;
      ps.Visible = false;
      lb.Text = "Ready";
    }

    /// <summary>
    /// Estimates the search lags from nearest-neighbour spacing. Direction and tolerance are in
    /// degrees, and the lags, tolerance fraction and lag count come back through the ref
    /// parameters.
    /// </summary>
    private void recVarVals(int h_direc, int dh_direc, int v_direc, int dv_direc, ref double hlag, ref double vlag, ref double dLag, ref int lagNo, double[,] UsedData) {
      // Per point, the nearest horizontal distance and smallest Z difference to any other point in
      // the window; 0 means none found yet.
      double[] minHDist = new double[UsedData.GetLength(0)];
      double[] minVDist = new double[UsedData.GetLength(0)];
      double hAngle = 0.0;
      double vAngle = 0.0;
      double distance = 0.0;
      for (int first = 0; first < UsedData.GetLength(0); ++first) {
        for (int second = 0; second < UsedData.GetLength(0); ++second) {
          if (first != second) {
            hAngle = this.angleH(UsedData[first, 0], UsedData[first, 1], UsedData[first, 2], UsedData[second, 0], UsedData[second, 1], UsedData[second, 2]);
            vAngle = this.angleV(UsedData[first, 0], UsedData[first, 1], UsedData[first, 2], UsedData[second, 0], UsedData[second, 1], UsedData[second, 2]);
            if (hAngle < 0.0)
              vAngle *= -1.0;
            // Differences above 90 fold back, so a direction and its opposite count alike; azimuth
            // 150 against direction 0 gives 30.
            double hDiff = Math.Abs(hAngle - h_direc);
            double vDiff = Math.Abs(vAngle - v_direc);
            if (hDiff > 90.0)
              hDiff = 180.0 - hDiff;
            if (vDiff > 90.0)
              vDiff = 180.0 - vDiff;
            if (hDiff <= dh_direc && vDiff <= dv_direc) {
              distance = this.dist(UsedData[first, 0], UsedData[first, 1], 0.0, UsedData[second, 0], UsedData[second, 1], 0.0);
              // Zero is the not-yet-set marker, so a coincident partner's 0 is replaced by the
              // next pair's distance.
              if (minHDist[first] == 0.0)
                minHDist[first] = distance;
              else if (distance < minHDist[first])
                minHDist[first] = distance;
              // The vertical spacing is the absolute Z difference alone.
              distance = Math.Abs(UsedData[first, 2] - UsedData[second, 2]);
              if (minVDist[first] == 0.0)
                minVDist[first] = distance;
              else if (distance < minVDist[first])
                minVDist[first] = distance;
            }
          }
        }
      }
      double hTotal = 0.0;
      double hMin = 0.0;
      double hMax = 0.0;
      hlag = 0.0;
      vlag = 0.0;
      dLag = 0.0;
      // Counts points with no nonzero horizontal neighbour; they are left out of the averages.
      int hZeros = 0;
      int sample;
      for (int first = 0; first < minHDist.Length; ++first) {
        if (minHDist[first] != 0.0)
          hTotal += minHDist[first];
        else
          ++hZeros;
      }
      double hAverage = Math.Round(hTotal / (minHDist.Length - hZeros), 3);
      for (sample = 0; sample < minHDist.Length; ++sample) {
        // Values beyond five times or below a fifth of the average are reset to it; with average
        // 10, that means above 50 or below 2.
        if (minHDist[sample] != 0.0 && (minHDist[sample] > hAverage * 5.0 || minHDist[sample] < hAverage / 5.0))
          minHDist[sample] = hAverage;
      }
      double hTotalClean = 0.0;
      for (sample = 0; sample < minHDist.Length; ++sample) {
        hTotalClean += minHDist[sample];
        if (sample == 0)
          hMin = minHDist[sample];
        else if (hMin > minHDist[sample] && minHDist[sample] != 0.0)
          hMin = minHDist[sample];
        if (sample == 0)
          hMax = minHDist[sample];
        else if (hMax < minHDist[sample])
          hMax = minHDist[sample];
      }
      // Zeros add nothing to the total and are excluded from the count, so this is the mean over
      // points that have a neighbour.
      double hMeanLag = Math.Round(hTotalClean / (minHDist.Length - hZeros), 3);
      // The larger relative gap of the minimum or maximum from the mean; mean 10, minimum 8 and
      // maximum 13 give 0.2 and 0.3, so 0.3.
      dLag = (hMeanLag - hMin) / hMeanLag;
      if ((hMeanLag - hMin) / hMeanLag < (hMax - hMeanLag) / hMeanLag)
        dLag = (hMax - hMeanLag) / hMeanLag;
      // Clamped to 0.1 through 0.5.
      if (dLag > 0.5)
        dLag = 0.5;
      if (dLag < 0.1)
        dLag = 0.1;
      dLag = Math.Round(dLag, 2);
      hlag = hMeanLag;
      double vTotal = 0.0;
      int vZeros = 0;
      double vMin = 0.0;
      double vMax = 0.0;
      for (int first = 0; first < minVDist.Length; ++first) {
        if (minVDist[first] != 0.0)
          vTotal += minVDist[first];
        else
          ++vZeros;
      }
      // Skipped when no point has a Z difference, as with flat data; vlag then stays 0 and dLag
      // comes from the horizontal spacing alone.
      if (vZeros != minVDist.Length) {
        double vAverage = Math.Round(vTotal / (minVDist.Length - vZeros), 3);
        for (int first = 0; first < minVDist.Length; ++first) {
          if (minVDist[first] != 0.0 && (minVDist[first] > vAverage * 5.0 || minVDist[first] < vAverage / 5.0))
            minVDist[first] = vAverage;
        }
        double vTotalClean = 0.0;
        for (int first = 0; first < minVDist.Length; ++first) {
          vTotalClean += minVDist[first];
          if (first == 0)
            vMin = minVDist[first];
          else if (vMin > minVDist[first] && minVDist[first] != 0.0)
            vMin = minVDist[first];
          if (first == 0)
            vMax = minVDist[first];
          else if (vMax < minVDist[first])
            vMax = minVDist[first];
        }
        double vMeanLag = Math.Round(vTotalClean / (minVDist.Length - vZeros), 3);
        // The vertical spread can only raise dLag, still capped at 0.5.
        if (dLag < (vMeanLag - vMin) / vMeanLag)
          dLag = (vMeanLag - vMin) / vMeanLag;
        if (dLag < (vMax - vMeanLag) / vMeanLag)
          dLag = (vMax - vMeanLag) / vMeanLag;
        if (dLag > 0.5)
          dLag = 0.5;
        dLag = Math.Round(dLag, 2);
        vlag = vMeanLag;
      }
      // Square root of the point count, rounded up; 500 points give 23 lags.
      lagNo = (int) Math.Ceiling(Math.Pow(UsedData.GetLength(0), 0.5));
      if (hlag != 0.0)
        return;
      MessageBox.Show("This variogram setting is not valid.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Variogram value at lag h for model codes 0 to 7: linear, power with exponent a, spherical,
    /// cubic, exponential, Gaussian, logarithmic and hole effect. Any other code returns 0.
    /// </summary>
    private double Gama(double c0, double c, double h, double a, int model) {
      double gamma = 0.0;
      // Spherical: at h = a/2 the factor is 0.75 − 0.0625 = 0.6875, and it reaches the sill c0 + c
      // at h = a.
      if (model == 2) {
        // A zero range marks the result with double.MinValue instead of dividing by zero; the
        // other range-based models do the same.
        if (a == 0.0)
          gamma = double.MinValue;
        else if (h < a)
          gamma = c0 + c * (1.5 * (h / a) - 0.5 * Math.Pow(h / a, 3.0));
        else
          gamma = c0 + c;
      }
      else if (model == 1)
        gamma = c0 + c * Math.Pow(h, a);
      else if (model == 0)
        gamma = c0 + c * h;
      else if (model == 3) {
        // Cubic: like the spherical model, it reaches the sill exactly at h = a.
        if (a == 0.0)
          gamma = double.MinValue;
        else if (h < a)
          gamma = c0 + c * (7.0 * Math.Pow(h / a, 2.0) - 8.75 * Math.Pow(h / a, 3.0) + 3.5 * Math.Pow(h / a, 5.0) - 0.75 * Math.Pow(h / a, 7.0));
        else
          gamma = c0 + c;
      }
      else if (model == 4) {
        // Exponential: nears the sill only asymptotically; at h = a it is c0 + 0.632c.
        if (a == 0.0)
          gamma = double.MinValue;
        else
          gamma = c0 + c * (1.0 - Math.Exp(-h / a));
      }
      else if (model == 5) {
        // Gaussian: rises slowly near 0; at h = a it is c0 + 0.632c.
        if (a == 0.0)
          gamma = double.MinValue;
        else
          gamma = c0 + c * (1.0 - Math.Exp(-Math.Pow(h / a, 2.0)));
      }
      else if (model == 6)
        // At h = 0 the logarithm is -infinity, so the nugget c0 is used, as the other models give.
        gamma = h == 0.0 ? c0 : c0 + 3.0 * c * Math.Log(h, Math.E);
      else if (model == 7) {
        // Hole effect: h = 0 is handled apart, since sin(h/a)/(h/a) would be 0/0 there.
        if (a == 0.0)
          gamma = double.MinValue;
        else if (h == 0.0)
          gamma = c0;
        else
          gamma = c0 + c * (1.0 - Math.Sin(h / a) / (h / a));
      }
      return gamma;
    }

    /// <summary>
    /// Euclidean distance; callers pass 0 for both Z values to get the horizontal distance.
    /// Differences of 3 and 4 give 5.
    /// </summary>
    private double dist(double X1, double Y1, double Z1, double X2, double Y2, double Z2) {
      double dx2 = (X2 - X1) * (X2 - X1);
      double dy2 = (Y2 - Y1) * (Y2 - Y1);
      double dz2 = (Z2 - Z1) * (Z2 - Z1);
      return Math.Pow(dx2 + dy2 + dz2, 0.5);
    }

    /// <summary>
    /// Azimuth in degrees, measured clockwise from +Y toward +X, in −180 to 180.
    /// </summary>
    private double angleH(double X1, double Y1, double Z1, double X2, double Y2, double Z2) {
      // The azimuth lies in the horizontal plane, so the horizontal distance divides.
      double distance = dist(X1, Y1, 0, X2, Y2, 0);
      double angle;
      if (distance == 0.0)
        angle = 0.0;
      else if (Y1 == Y2 && Z1 == Z2)
        if (X1 < X2)
          angle = 90.0;
        else
          angle = -90.0;
      else
        angle = Math.Asin((X2 - X1) / distance) * 180.0 / Math.PI;
      // Moves the arcsine result into the south-west quarter; (0,0) to (−1,−1) goes from −45 to
      // −135.
      if (X1 > X2 && Y1 >= Y2)
        angle = -(180.0 + angle);
      // Moves it into the south-east quarter; (0,0) to (1,−1) goes from 45 to 135.
      if (X1 <= X2 && Y1 > Y2)
        angle = 180.0 - angle;
      return angle;
    }

    /// <summary>
    /// Elevation angle in degrees from the horizontal, positive when Z rises, in −90 to 90; equal
    /// points give 0.
    /// </summary>
    private double angleV(double X1, double Y1, double Z1, double X2, double Y2, double Z2) {
      double angle;
      if (X1 == X2 && Y1 == Y2 && Z1 == Z2)
        angle = 0.0;
      else if (Y1 == Y2 && X1 == X2) {
        // A purely vertical pair gives an arcsine of ±1, which is ±90.
        angle = Math.Asin((Z2 - Z1) / Math.Abs(Z1 - Z2)) * 180.0 / Math.PI;
      }
      else {
        double radians = Math.Asin((Z2 - Z1) / dist(X1, Y1, Z1, X2, Y2, Z2));
        angle = radians * 180.0 / Math.PI;
      }
      // A NaN from the arcsine falls back to straight up or down, by the sign of the Z change.
      if (double.IsNaN(angle)) {
        if (Z1 < Z2)
          angle = 90.0;
        else
          angle = -90.0;
      }
      return angle;
    }
  }
}
