/*
 * Turns column 3 of the sample rows into a frequency table in gd's output. It gives counts per
 * equal-width group, optionally as running totals or percentages. For the two probability plot
 * kinds, it gives the values sorted ascending against their rank fraction. GroupsNo in gd's
 * settings can be rewritten here, and the change stays on the settings. The relative kinds also
 * get a normal curve in OutCurve whose mean and spread are measured in group numbers.
 */
using System;

namespace Lanrato {
  internal class Hystogram {
    public Hystogram(double[,] usedData, ref LanratoObject gd) {
      double minValue = double.MaxValue;
      double maxValue = double.MinValue;
      for (int index = 0; index < usedData.GetLength(0); ++index) {
        if (maxValue < usedData[index, 3])
          maxValue = usedData[index, 3];
        if (minValue > usedData[index, 3])
          minValue = usedData[index, 3];
      }
      // Equal values would give a zero width, so the range is widened by the group count, which
      // makes each group one unit wide.
      if (maxValue == minValue)
        maxValue += gd.Process.HystoSettings.GroupsNo;
      // Groups are capped at the sample count, and this write changes gd's settings.
      if (gd.Process.HystoSettings.GroupsNo > usedData.GetLength(0))
        gd.Process.HystoSettings.GroupsNo = usedData.GetLength(0);
      // Probability plots use one slot per sample, to hold the sorted values.
      if (gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot || gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot)
        gd.Process.HystoSettings.GroupsNo = usedData.GetLength(0);
      decimal[] groups = new decimal[gd.Process.HystoSettings.GroupsNo];
      for (int sample = 0; sample < usedData.GetLength(0); ++sample) {
        if (gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot || gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot) {
          // Insertion sort: the new value sinks past larger ones. Inputs 3, 1, 2 give [3], then
          // [1, 3], then [1, 2, 3].
          groups[sample] = (decimal) usedData[sample, 3];
          int bin = sample;
          for (int prev = sample - 1; prev >= 0; --prev) {
            if (groups[bin] < groups[prev]) {
              decimal temp = groups[bin];
              groups[bin] = groups[prev];
              groups[prev] = temp;
              bin = prev;
            }
            else
              break;
          }
        }
        else {
          // Equal-width group index; with 4 groups over 0 to 8, value 5 gives floor(2.5) = 2, and
          // the maximum 8 gives 4, pulled back into the last group.
          int bin = (int) Math.Floor(gd.Process.HystoSettings.GroupsNo * (usedData[sample, 3] - minValue) / (maxValue - minValue));
          if (bin == gd.Process.HystoSettings.GroupsNo)
            --bin;
          ++groups[bin];
        }
      }
      for (int bin = 0; bin < groups.Length; ++bin) {
        // Running sum: adding into the next slot before it is visited makes each slot the total up
        // to and including itself.
        if ((gd.Process.HystoSettings.HystoType == HystogramType.CumulativeFrequency || gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency) && bin != groups.Length - 1)
          groups[bin + 1] += groups[bin];
      }
      for (int bin = 0; bin < groups.Length; ++bin) {
        // Turned into percentages of the sample count; 3 of 12 gives 25.
        if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeFrequency || gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency)
          groups[bin] = 100m * groups[bin] / usedData.GetLength(0);
      }
      gd.Process.ProcessOutput = new LanratoOutput();
      gd.Process.ProcessOutput.OutDots = new LanratoPoint[groups.Length];
      for (int bin = 0; bin < groups.Length; ++bin) {
        gd.Process.ProcessOutput.OutDots[bin] = new LanratoPoint(0.0, 0.0, 0.0, 0.0);
        // Groups are numbered from 1 on X; S labels each group's value range, so with 0 to 8 in 4
        // groups the second reads 2-4.
        gd.Process.ProcessOutput.OutDots[bin].X = bin + 1;
        gd.Process.ProcessOutput.OutDots[bin].Y = (double) groups[bin];
        gd.Process.ProcessOutput.OutDots[bin].W = (double) groups[bin];
        gd.Process.ProcessOutput.OutDots[bin].S = (minValue + bin * (maxValue - minValue) / gd.Process.HystoSettings.GroupsNo).ToString() + "-" + (minValue + (bin + 1) * (maxValue - minValue) / gd.Process.HystoSettings.GroupsNo).ToString();
        if (gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot || gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot) {
          gd.Process.ProcessOutput.OutDots[bin].X = (double) groups[bin];
          // Rank fraction, kept at least 0.0001; with 4 samples, rank 0 gives 0.0001 and rank 2
          // gives 0.4999.
          gd.Process.ProcessOutput.OutDots[bin].Y = bin / (double) groups.Length - 0.0001;
          if (gd.Process.ProcessOutput.OutDots[bin].Y < 0.0001)
            gd.Process.ProcessOutput.OutDots[bin].Y = 0.0001;
        }
      }
      // Only the two relative kinds get a normal curve.
      if (gd.Process.HystoSettings.HystoType != HystogramType.RelativeFrequency && gd.Process.HystoSettings.HystoType != HystogramType.RelativeCumulativeFrequency)
        return;
      gd.Process.ProcessOutput.OutCurve = new LanratoPoint[groups.Length];
      double avr = 0.0;
      double stdev = 0.0;
      if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeFrequency) {
        // Mean group number weighted by percentage; 25% in group 1 and 75% in group 2 give 1.75.
        for (int bin = 0; bin < groups.Length; ++bin)
          avr += (double) groups[bin] * (bin + 1) / 100.0;
        for (int bin = 0; bin < groups.Length; ++bin)
          stdev += Math.Pow(bin + 1 - avr, 2.0) * (double) groups[bin];
        stdev /= 100.0;
        stdev = Math.Pow(stdev, 0.5);
      }
      else if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency) {
        // Cumulative percentages are turned back into per-group shares by taking differences.
        for (int bin = 0; bin < groups.Length; ++bin) {
          if (bin == 0)
            avr = (double) groups[bin] * (bin + 1) / 100.0;
          else
            avr += (double) (groups[bin] - groups[bin - 1]) * (bin + 1) / 100.0;
        }
        for (int bin = 0; bin < groups.Length; ++bin) {
          if (bin == 0)
            stdev = Math.Pow(bin + 1 - avr, 2.0) * (double) groups[bin];
          else
            stdev += Math.Pow(bin + 1 - avr, 2.0) * ((double) groups[bin] - (double) groups[bin - 1]);
        }
        stdev /= 100.0;
        stdev = Math.Pow(stdev, 0.5);
      }
      // All samples in one group have no spread, and so no normal curve.
      if (stdev == 0.0) {
        gd.Process.ProcessOutput.OutCurve = null;
        return;
      }
      // The density at each group number, in percent; the cumulative kind adds each value to the
      // previous one.
      for (int bin = 0; bin < groups.Length; ++bin) {
        gd.Process.ProcessOutput.OutCurve[bin] = new LanratoPoint(0.0, 0.0, 0.0, 0.0);
        gd.Process.ProcessOutput.OutCurve[bin].X = bin + 1;
        if (gd.Process.HystoSettings.HystoType == HystogramType.RelativeFrequency)
          gd.Process.ProcessOutput.OutCurve[bin].Y = this.normal(bin + 1, avr, stdev, false) * 100.0;
        else if (bin == 0)
          gd.Process.ProcessOutput.OutCurve[bin].Y = this.normal(bin + 1, avr, stdev, false) * 100.0;
        else
          gd.Process.ProcessOutput.OutCurve[bin].Y = this.normal(bin + 1, avr, stdev, false) * 100.0 + gd.Process.ProcessOutput.OutCurve[bin - 1].Y;
      }
    }

    private double stdDev(decimal[] list) {
      double mean = 0.0;
      double sumSquares = 0.0;
      for (int index = 0; index < list.Length; ++index)
        mean += (double) list[index] * (index + 1) / 100.0;
      for (int index = 0; index < list.Length; ++index)
        sumSquares += Math.Pow((double) list[index] - mean, 2.0);
      double variance = sumSquares / (list.Length - 1);
      return Math.Pow(variance, 0.5);
    }

    private double normal(double x, double m, double s, bool cum) {
      double result = !cum ? 1.0 / (Math.Pow(2.0 * Math.PI, 0.5) * s) * Math.Exp(-1.0 * Math.Pow(x - m, 2.0) / (2.0 * Math.Pow(s, 2.0))) : 1.0 / (Math.Pow(2.0 * Math.PI, 0.5) * s) * Math.Exp(-1.0 * Math.Pow(x - m, 2.0) / (2.0 * Math.Pow(s, 2.0)));
      return result - 0.0001;
    }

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
