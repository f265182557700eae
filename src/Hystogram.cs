using System;

namespace Lanrato {
  internal class Hystogram {
    public Hystogram(double[,] usedData, ref LanratoObject gd) {
      double minValue = double.MaxValue;
      double maxValue = double.MinValue;
      // Column 3 holds the sample value; columns 0-2 are the coordinates used by the
      // cross-validation code.
      for (int index = 0; index < usedData.GetLength(0); ++index) {
        if (maxValue < usedData[index, 3])
          maxValue = usedData[index, 3];
        if (minValue > usedData[index, 3])
          minValue = usedData[index, 3];
      }
      // When every value is equal the range would be zero and the bin width and bin index would
      // divide by zero, so the range is widened by the group count, giving a width of one per
      // group.
      if (maxValue == minValue)
        maxValue += (double) gd.Process.HystoSettings.GroupsNo;
      // More groups than samples would leave bins that can never fill, so the group count is
      // capped at the sample count; this writes back into the shared settings.
      if (gd.Process.HystoSettings.GroupsNo > usedData.GetLength(0))
        gd.Process.HystoSettings.GroupsNo = usedData.GetLength(0);
      // Probability plots need one slot per sample, because each slot holds one sorted value
      // rather than a count.
      if (gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot || gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot)
        gd.Process.HystoSettings.GroupsNo = usedData.GetLength(0);
      double groupWidth = (maxValue - minValue) / (double) gd.Process.HystoSettings.GroupsNo;
      decimal[] groups = new decimal[gd.Process.HystoSettings.GroupsNo];
      for (int index1 = 0; index1 < usedData.GetLength(0); ++index1) {
        if (gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot || gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot) {
          // Insertion sort: each new value is bubbled left until the prefix is ordered, so groups
          // ends ascending.
          groups[index1] = (Decimal) usedData[index1, 3];
          int index2 = index1;
          for (int index3 = index1 - 1; index3 >= 0; --index3) {
            if (groups[index2] < groups[index3]) {
              Decimal temp = groups[index2];
              groups[index2] = groups[index3];
              groups[index3] = temp;
              index2 = index3;
            }
            else
              break;
          }
        }
        else {
          // Bin index = floor(groups * (v - min) / range); with 10 groups over 0..50, v = 23 gives
          // floor(4.6) = 4.
          int index2 = (int) Math.Floor((double) gd.Process.HystoSettings.GroupsNo * (usedData[index1, 3] - minValue) / (maxValue - minValue));
          // The maximum value maps to index == groups, one past the end, so it is folded into the
          // last bin.
          if (index2 == gd.Process.HystoSettings.GroupsNo)
            --index2;
          ++groups[index2];
        }
      }
      Decimal maxCount = new Decimal(0);
      for (int index2 = 0; index2 < groups.Length; ++index2) {
        // Running sum: adding into the next slot before it is visited makes each slot the total up
        // to and including itself, so maxCount sees the cumulative values.
        if ((gd.Process.HystoSettings.HystoType == HystogramType.CumulativeFrequency || gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency) && index2 != groups.Length - 1)
          groups[index2 + 1] += groups[index2];
        if (groups[index2] > maxCount)
          maxCount = groups[index2];
      }
      for (int index2 = 0; index2 < groups.Length; ++index2) {
        // Converts counts to percentages of the sample count, so a relative cumulative series ends
        // at 100.
        if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeFrequency || gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency)
          groups[index2] = new Decimal(100) * groups[index2] / (Decimal) usedData.GetLength(0);
      }
      gd.Process.ProcessOutput = new LanratoOutput();
      gd.Process.ProcessOutput.OutDots = new LanratoPoint[groups.Length];
      for (int index2 = 0; index2 < groups.Length; ++index2) {
        gd.Process.ProcessOutput.OutDots[index2] = new LanratoPoint(0.0, 0.0, 0.0, 0.0);
        gd.Process.ProcessOutput.OutDots[index2].X = (double) (index2 + 1);
        gd.Process.ProcessOutput.OutDots[index2].Y = (double) groups[index2];
        gd.Process.ProcessOutput.OutDots[index2].W = (double) groups[index2];
        // Label is the bin's value range as "lower-upper", using the possibly widened maxValue.
        gd.Process.ProcessOutput.OutDots[index2].S = (minValue + (double) index2 * (maxValue - minValue) / (double) gd.Process.HystoSettings.GroupsNo).ToString() + "-" + (minValue + (double) (index2 + 1) * (maxValue - minValue) / (double) gd.Process.HystoSettings.GroupsNo).ToString();
        if (gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot || gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot) {
          gd.Process.ProcessOutput.OutDots[index2].X = (double) groups[index2];
          // Plotting position i/n shifted down and floored at 0.0001, so the first point is 0.0001
          // and none reaches 1.
          gd.Process.ProcessOutput.OutDots[index2].Y = (double) index2 / (double) groups.Length - 0.0001;
          if (gd.Process.ProcessOutput.OutDots[index2].Y < 0.0001)
            gd.Process.ProcessOutput.OutDots[index2].Y = 0.0001;
        }
      }
      // Only relative types get a fitted curve; other types leave OutCurve unset.
      if (gd.Process.HystoSettings.HystoType != HystogramType.RelativeFrequency && gd.Process.HystoSettings.HystoType != HystogramType.RelativeCumulativeFrequency)
        return;
      gd.Process.ProcessOutput.OutCurve = new LanratoPoint[groups.Length];
      double avr = 0.0;
      double stdev = 0.0;
      if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeFrequency) {
        // Mean and spread are measured in bin numbers 1..n, not in data units, weighting each bin
        // by its percentage.
        for (int index2 = 0; index2 < groups.Length; ++index2)
          avr += (double) groups[index2] * (double) (index2 + 1) / 100.0;
        for (int index2 = 0; index2 < groups.Length; ++index2)
          stdev += Math.Pow((double) (index2 + 1) - avr, 2.0) * (double) groups[index2];
        stdev /= 100.0;
        stdev = Math.Pow(stdev, 0.5);
      }
      else if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency) {
        // For the cumulative series the per-bin percentage is recovered as the difference of
        // consecutive cumulative values.
        for (int index2 = 0; index2 < groups.Length; ++index2) {
          if (index2 == 0)
            avr = (double) groups[index2] * (double) (index2 + 1) / 100.0;
          else
            avr += (double) (groups[index2] - groups[index2 - 1]) * (double) (index2 + 1) / 100.0;
        }
        for (int index2 = 0; index2 < groups.Length; ++index2) {
          if (index2 == 0)
            stdev = Math.Pow((double) (index2 + 1) - avr, 2.0) * (double) groups[index2];
          else
            stdev += Math.Pow((double) (index2 + 1) - avr, 2.0) * ((double) groups[index2] - (double) groups[index2 - 1]);
        }
        stdev /= 100.0;
        stdev = Math.Pow(stdev, 0.5);
      }
      // All samples in one group have no spread, and so no normal curve.
      if (stdev == 0.0) {
        gd.Process.ProcessOutput.OutCurve = null;
        return;
      }
      // The curve is scaled by 100 to match the percentage axis; for the cumulative type each
      // point adds the previous one to give a running total.
      for (int index2 = 0; index2 < groups.Length; ++index2) {
        gd.Process.ProcessOutput.OutCurve[index2] = new LanratoPoint(0.0, 0.0, 0.0, 0.0);
        gd.Process.ProcessOutput.OutCurve[index2].X = (double) (index2 + 1);
        if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeFrequency)
          gd.Process.ProcessOutput.OutCurve[index2].Y = this.normal((double) (index2 + 1), avr, stdev, false) * 100.0;
        else if (index2 == 0)
          gd.Process.ProcessOutput.OutCurve[index2].Y = this.normal((double) (index2 + 1), avr, stdev, false) * 100.0;
        else
          gd.Process.ProcessOutput.OutCurve[index2].Y = this.normal((double) (index2 + 1), avr, stdev, false) * 100.0 + gd.Process.ProcessOutput.OutCurve[index2 - 1].Y;
      }
    }

    /// <summary>
    /// Mean is a percentage-weighted bin number, while the squares use the raw list values around
    /// it; divides by Length - 1, so a one-element list divides by zero.
    /// </summary>
    private double stdDev(decimal[] list) {
      double mean = 0.0;
      double sumSquares = 0.0;
      for (int index = 0; index < list.Length; ++index)
        mean += (double) list[index] * (double) (index + 1) / 100.0;
      for (int index = 0; index < list.Length; ++index)
        sumSquares += Math.Pow((double) list[index] - mean, 2.0);
      double variance = sumSquares / (double) (list.Length - 1);
      return Math.Pow(variance, 0.5);
    }

    /// <summary>
    /// Both branches of cum compute the same density expression, and 0.0001 is taken off every
    /// result.
    /// </summary>
    private double normal(double x, double m, double s, bool cum) {
      double pi = Math.PI;
      double result = !cum ? 1.0 / (Math.Pow(2.0 * pi, 0.5) * s) * Math.Exp(-1.0 * Math.Pow(x - m, 2.0) / (2.0 * Math.Pow(s, 2.0))) : 1.0 / (Math.Pow(2.0 * pi, 0.5) * s) * Math.Exp(-1.0 * Math.Pow(x - m, 2.0) / (2.0 * Math.Pow(s, 2.0)));
      return result - 0.0001;
    }

    /// <summary>
    /// Rational approximation of the inverse standard normal; prob must lie strictly between 0 and
    /// 1, since the log of 0 is infinite.
    /// </summary>
    private double normalInvers(double prob) {
      double c0 = 2.515517;
      double c1 = 0.802853;
      double c2 = 0.010328;
      double d1 = 1.432788;
      double d2 = 0.189269;
      double d3 = 0.001308;
      double euler = Math.E;
      double scale = 1.0;
      double result = 0.0;
      if (prob <= 0.5) {
        double t = Math.Sqrt(-2.0 * Math.Log(prob, euler));
        result = result - scale * (t - (c0 + c1 * t + c2 * Math.Pow(t, 2.0)) / (1.0 + d1 * t + d2 * Math.Pow(t, 2.0) + d3 * Math.Pow(t, 3.0)));
      }
      else {
        double t = Math.Sqrt(-2.0 * Math.Log(1.0 - prob, euler));
        result = result + scale * (t - (c0 + c1 * t + c2 * Math.Pow(t, 2.0)) / (1.0 + d1 * t + d2 * Math.Pow(t, 2.0) + d3 * Math.Pow(t, 3.0)));
      }
      return result;
    }
  }
}
