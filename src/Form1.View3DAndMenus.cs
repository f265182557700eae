/*
 * Builds a 3D view of the selected model's section grid, and runs the Edit drop-down and the
 * recent-project menu entries. The 3D handler reads options from a TDDialog and then takes one of
 * two paths. In value mode, one level of the grid becomes a height surface coloured by its values.
 * In the other mode, every level becomes a stacked layer with a one-cell border. Both paths scale
 * x and y into a box from about -10 to 10, add axis tick segments and an optional legend, and pass
 * the result to Lanrato3D.Matrices. The recent-path handler offers to save unsaved work, resets
 * the form and deserializes the chosen project beside its data XML; if the file is gone, it drops
 * that entry by shifting the later entries up.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Owc11;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace Lanrato
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    #region Other Functions

    /// <summary>
    /// Runs only when a model is selected and its process has produced SectionGrids. When the
    /// dialog returns OK, it fills arr with surface points, arrShow with pairs of points for the
    /// axis ticks and arrContent with legend entries. It then shows them in a modal Matrices window
    /// and disposes that window. The dialog starts each time at ZScale 1 with value mode off.
    /// </summary>
    private void mn3DView_Click(object sender, System.EventArgs e)
    {
      if (lstObjects.SelectedItems.Count != 0)
      {
        // lstObjects items are added in the same order as ObjectsArr when a project is loaded, so
        // the list index selects the matching object.
        LanratoObject go = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
        if (go.Process.ProcessOutput.SectionGrids != null)
        {
          TDDialog dlg = new TDDialog();
          dlg.ZScale = 1;
          dlg.ValueModel = false;
          if (dlg.ShowDialog() == DialogResult.OK)
          {
            LanratoPoint[,,] arr;
            ArrayList arrShow = new ArrayList();
            double max = double.MinValue, min = double.MaxValue;
            int level;
            double ff;
            Color color;
            int i, j;
            decimal	df;
            double ss;
            double xx;
            // ValueModel picks a single-level height surface in which W is the height; otherwise
            // every level is drawn at its own Z.
            if (dlg.ValueModel)
            {
              // One extra row and column are added beyond the grid. The loops below fill them by
              // copying the last real row and column, so a 4 by 3 grid becomes a 5 by 4 array
              // whose edge repeats its neighbour.
              arr = new LanratoPoint[go.Process.ProcessOutput.SectionGrids.GetLength(0) + 1, go.Process.ProcessOutput.SectionGrids.GetLength(1) + 1, 1];
              max = double.MinValue;
              min = double.MaxValue;
              // CurrentLevel is treated as one-based, so level 1 reads slice 0 of the grid.
              level = go.OutCome.CurrentLevel - 1;
              // The W range over this one level drives both the colour bands and the height
              // offset. NaN values fail both comparisons and never change min or max.
              for (j = 0; j < go.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
                for (i = 0; i < go.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
                {
                  if (go.Process.ProcessOutput.SectionGrids[i, j, level].W < min)
                    min = go.Process.ProcessOutput.SectionGrids[i, j, level].W;
                  if (go.Process.ProcessOutput.SectionGrids[i, j, level].W > max)
                    max = go.Process.ProcessOutput.SectionGrids[i, j, level].W;
                }
              ff = 1.0;
              for (j = 0; j < arr.GetLength(1) - 1; j++)
              {
                for (i = 0; i < arr.GetLength(0) - 1; i++)
                {
                  // ff is the single scale for x and y, taken from the larger axis span so the
                  // plot fits 20 units. For example, X 0..100 gives 0.2 and Y 0..50 gives 0.4, so
                  // ff is 0.2. A point at X 25, Y 10 then maps to 10 - 25*0.2 = 5 and 10*0.2 - 10
                  // = -8.
                  ff = 20 / (go.OutCome.AxisXMax - go.OutCome.AxisXMin);
                  if (ff > 20 / (go.OutCome.AxisYMax - go.OutCome.AxisYMin))
                    ff = 20 / (go.OutCome.AxisYMax - go.OutCome.AxisYMin);
                  // When ZLimited is set, ZScale is lowered so the height span also fits 20 units.
                  // With a W span of 200 and ff 0.2, 20/(200*1) = 0.1 is below 0.2, so ZScale
                  // becomes 20/(200*0.2) = 0.5. A span of 50 gives 0.4, which is not below ff, so
                  // ZScale is left alone. None of these values depend on i or j, so each pass
                  // gives the same result.
                  if (max > min)
                    if (ff > 20 / ((max - min) * dlg.ZScale))
                      if (dlg.ZLimited)
                        dlg.ZScale = 20 / ((max - min) * ff);
                  // White marks a cell left uncoloured: NaN, rejected by passFilter, not strictly
                  // inside the axis limits, or a model type other than the two topographic ones.
                  // Such cells are later flattened to height 0.
                  color = Color.White;
                  if (!double.IsNaN(go.Process.ProcessOutput.SectionGrids[i, j, level].W)
                    && passFilter(go.Process.ProcessOutput.SectionGrids[i, j, level], go)
                    && go.Process.ProcessOutput.SectionGrids[i, j, level].X < go.OutCome.AxisXMax
                    && go.Process.ProcessOutput.SectionGrids[i, j, level].X > go.OutCome.AxisXMin
                    && go.Process.ProcessOutput.SectionGrids[i, j, level].Y < go.OutCome.AxisYMax
                    && go.Process.ProcessOutput.SectionGrids[i, j, level].Y > go.OutCome.AxisYMin)
                  {
                    if (go.OutCome.ModelType == ModedDrawingType.Topographic ||
                      go.OutCome.ModelType == ModedDrawingType.SolidTopographic)
                    {
                      // low and high are the palette bands on either side of the value. With min
                      // 0, interval 10 and W 25, low is 2 and high is 3; with W exactly 20, both
                      // are 2.
                      int			low = (int)Math.Floor((go.Process.ProcessOutput.SectionGrids[i, j, level].W - min) / go.OutCome.LegendInterval);
                      int high = (int)Math.Ceiling((go.Process.ProcessOutput.SectionGrids[i, j, level].W - min) / go.OutCome.LegendInterval);
                      if (high < go.OutCome.ColorPalette.Length)
                      {
                        // Values inside the class range, when that range is shown, take the single
                        // class colour instead of the gradient.
                        if (go.Process.ProcessOutput.SectionGrids[i, j, level].W <= go.OutCome.ClassRangeMax &&
                          go.Process.ProcessOutput.SectionGrids[i, j, level].W >= go.OutCome.ClassRangeMin &&
                          go.OutCome.ClassRangeShow)
                        {
                          color = go.OutCome.ClassRangeColor;
                        }
                        else
                        {
                          // df is the fraction between the two bands, 0.5 for W 25 in the example
                          // above, and each RGB channel is blended linearly. It is zero when low
                          // equals high, which gives the plain band colour.
                          df = (decimal)
                            ((go.Process.ProcessOutput.SectionGrids[i, j, level].W - min)
                            / go.OutCome.LegendInterval - low);
                          color = Color.FromArgb((int)(go.OutCome.ColorPalette[low].R * (1 - df)
                            + go.OutCome.ColorPalette[high].R * df),
                            (int)(go.OutCome.ColorPalette[low].G * (1 - df)
                            + go.OutCome.ColorPalette[high].G * df),
                            (int)(go.OutCome.ColorPalette[low].B * (1 - df)
                            + go.OutCome.ColorPalette[high].B * df));
                        }
                      }
                      else
                      {
                        // Values whose upper band lies past the end of the palette take the last
                        // palette colour.
                        color = go.OutCome.ColorPalette[go.OutCome.ColorPalette.Length - 1];
                      }
                    }
                  }
                  // X is mirrored, so larger X values move towards -10, while Y runs from -10
                  // upwards. Height is W above the minimum, times ff and ZScale, and the point
                  // carries its colour as an ARGB integer.
                  arr[i, j, 0] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[i, j, level].X - go.OutCome.AxisXMin)
                    * ff, (go.Process.ProcessOutput.SectionGrids[i, j, level].Y - go.OutCome.AxisYMin)
                    * ff - 10, (go.Process.ProcessOutput.SectionGrids[i, j, level].W - min)
                    * ff * dlg.ZScale, color.ToArgb());
                  // This compares against White, so a value whose blended colour comes out exactly
                  // white is flattened as well.
                  if (color == Color.White)
                    arr[i, j, 0].Z = 0;
                  // These copies fill the extra row and column, and the far corner, with the last
                  // real point, so the last row and column are copied whole.
                  if (i == arr.GetLength(0) - 2)
                    arr[i + 1, j, 0] = new LanratoPoint(arr[i, j, 0].X, arr[i, j, 0].Y,
                      arr[i, j, 0].Z, arr[i, j, 0].W);
                  if (j == arr.GetLength(1) - 2)
                    arr[i, j + 1, 0] = new LanratoPoint(arr[i, j, 0].X, arr[i, j, 0].Y,
                      arr[i, j, 0].Z, arr[i, j, 0].W);
                  if (i == arr.GetLength(0) - 2 && j == arr.GetLength(1) - 2)
                    arr[i + 1, j + 1, 0] = new LanratoPoint(arr[i, j, 0].X, arr[i, j, 0].Y,
                      arr[i, j, 0].Z, arr[i, j, 0].W);
                }
              }
              //XAxis
              ss = go.OutCome.AxisXMajUnit - Math.IEEERemainder(go.OutCome.AxisXMin, go.OutCome.AxisXMajUnit);
              // Each tick is a pair of points half a unit apart in y, below the plot edge;
              // consecutive pairs in arrShow form the segments.
              for (xx = go.OutCome.AxisXMin + ss; xx <= go.OutCome.AxisXMax; xx += go.OutCome.AxisXMajUnit)
              {
                arrShow.Add(new LanratoPoint(
                  10 - (xx - go.OutCome.AxisXMin) * ff, -10, 0, Color.White.ToArgb()));
                arrShow.Add(new LanratoPoint(
                  10 - (xx - go.OutCome.AxisXMin) * ff, -10.5, 0, Color.White.ToArgb()));
              }
              // The axis line itself runs from just past the x origin edge to the mapped AxisXMax.
              arrShow.Add(new LanratoPoint(10.5, -10, 0, Color.White.ToArgb()));
              arrShow.Add(new LanratoPoint(10 - (go.OutCome.AxisXMax - go.OutCome.AxisXMin)
                * ff, -10, 0, Color.White.ToArgb()));
              //YAxis
              ss = go.OutCome.AxisYMajUnit - Math.IEEERemainder(go.OutCome.AxisYMin,
                go.OutCome.AxisYMajUnit);
              // The Y ticks mirror the X ticks: pairs offset by half a unit in x at the x = 10
              // edge.
              for	(xx = go.OutCome.AxisYMin +  ss; xx <= go.OutCome.AxisYMax; xx += go.OutCome.AxisYMajUnit)
              {
                arrShow.Add(new LanratoPoint(10, (xx - go.OutCome.AxisYMin) * ff - 10, 0, Color.White.ToArgb()));
                arrShow.Add(new LanratoPoint(10.5, (xx - go.OutCome.AxisYMin) * ff - 10, 0, Color.White.ToArgb()));
              }
              // The Y axis line runs from 10.5 down to half a unit past the mapped AxisYMax.
              arrShow.Add(new LanratoPoint(10, 10.5, 0, Color.White.ToArgb()));
              arrShow.Add(new LanratoPoint(10, 9.5 - (go.OutCome.AxisYMax - go.OutCome.AxisYMin)
                * ff, 0, Color.White.ToArgb()));
            }
            else
            {
              // Layer mode adds a one-cell border on every side, so array cell (i, j) holds grid
              // cell (i-1, j-1), and every level is kept.
              arr = new LanratoPoint[go.Process.ProcessOutput.SectionGrids.GetLength(0) + 2,
                go.Process.ProcessOutput.SectionGrids.GetLength(1) + 2,
                go.Process.ProcessOutput.SectionGrids.GetLength(2)];
              double zMax = double.MinValue, zMin = double.MaxValue;
              max = double.MinValue;
              min = double.MaxValue;
              // In this mode min and max span all levels, so colours are comparable between
              // layers.
              for (level = 0; level < go.Process.ProcessOutput.SectionGrids.GetLength(2); level++)
              {
                for (j = 0; j < go.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
                {
                  for (i = 0; i < go.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
                  {
                    if (go.Process.ProcessOutput.SectionGrids[i, j, level].W < min)
                      min = go.Process.ProcessOutput.SectionGrids[i, j, level].W;
                    if (go.Process.ProcessOutput.SectionGrids[i, j, level].W > max)
                      max = go.Process.ProcessOutput.SectionGrids[i, j, level].W;
                  }
                }
              }
              // Layer heights are read only from grid cell [0, 0] on each level, so zMin and zMax
              // assume each level shares one Z value.
              for (level = 0; level < arr.GetLength(2); level++)
              {
                if (go.Process.ProcessOutput.SectionGrids[0, 0, level].Z < zMin)
                  zMin = go.Process.ProcessOutput.SectionGrids[0, 0, level].Z;
                if (go.Process.ProcessOutput.SectionGrids[0, 0, level].Z > zMax)
                  zMax = go.Process.ProcessOutput.SectionGrids[0, 0, level].Z;
              }
              ff = 1.0;
              for (level = 0; level < arr.GetLength(2); level++)
              {
                for (j = 0; j < arr.GetLength(1); j++)
                {
                  for (i = 0; i < arr.GetLength(0); i++)
                  {
                    ff = 20 / (go.OutCome.AxisXMax - go.OutCome.AxisXMin);
                    if (ff > 20 / (go.OutCome.AxisYMax - go.OutCome.AxisYMin))
                      ff = 20 / (go.OutCome.AxisYMax - go.OutCome.AxisYMin);
                    // This is the same ZLimited fit as in value mode, but applied to the Z span of
                    // the levels rather than to the W span.
                    if (zMax > zMin)
                      if (ff > 20 / ((zMax - zMin) * dlg.ZScale))
                        if (dlg.ZLimited)
                          dlg.ZScale = 20 / ((zMax - zMin) * ff);
                    // Color.Empty has ARGB 0, which is the colour value stored for cells that get
                    // no colour and for every border cell.
                    color = Color.Empty;
                    // Interior cells only; the outer ring is handled in the else branch.
                    if (i != 0 && j != 0 && i != arr.GetLength(0) - 1 && j != arr.GetLength(1) - 1)
                    {
                      if (!double.IsNaN(go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].W)
                        && passFilter(go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level], go)
                        && go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].X < go.OutCome.AxisXMax
                        && go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].X > go.OutCome.AxisXMin
                        && go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].Y < go.OutCome.AxisYMax
                        && go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].Y > go.OutCome.AxisYMin
                        && go.OutCome.ColorPalette != null)
                      {
                        if (go.OutCome.ModelType == ModedDrawingType.Topographic ||
                          go.OutCome.ModelType == ModedDrawingType.SolidTopographic)
                        {
                          int low = (int)Math.Floor((go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].W - min) / go.OutCome.LegendInterval);
                          int high = (int)Math.Ceiling((go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].W - min) / go.OutCome.LegendInterval);
                          if (high < go.OutCome.ColorPalette.Length)
                          {
                            if (go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].W <= go.OutCome.ClassRangeMax &&
                              go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].W >= go.OutCome.ClassRangeMin &&
                              go.OutCome.ClassRangeShow)
                            {
                              color = go.OutCome.ClassRangeColor;
                            }
                            else
                            {
                               df = (decimal)((go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].W - min) /
                                go.OutCome.LegendInterval - low);
                              color = Color.FromArgb((int)(go.OutCome.ColorPalette[low].R * (1 - df)
                                + go.OutCome.ColorPalette[high].R * df),
                                (int)(go.OutCome.ColorPalette[low].G * (1 - df)
                                + go.OutCome.ColorPalette[high].G * df),
                                (int)(go.OutCome.ColorPalette[low].B * (1 - df)
                                + go.OutCome.ColorPalette[high].B * df));
                            }
                          }
                          else
                          {
                            color = go.OutCome.ColorPalette[go.OutCome.ColorPalette.Length - 1];
                          }
                        }
                        // Shadow darkens lower layers. a runs from 0 at the bottom level to 170 at
                        // the top, and each channel loses (170 - a)/255 of itself. On the bottom
                        // level a channel of 255 becomes 255 - 170 = 85, and the top level is
                        // unchanged. The check against a single level avoids dividing by zero.
                        if (dlg.Shadow && arr.GetLength(2) != 1)
                        {
                          int a = (int)(170f * level / (arr.GetLength(2) - 1));
                          color = Color.FromArgb(color.R - (color.R * (170 - a) / 255), color.G - (color.G * (170 - a) / 255), color.B - (color.B * (170 - a) / 255));
                        }
                      }
                      // Interior points use the layer's Z rather than W for height, so within a
                      // layer the surface is flat and only the colour varies.
                      arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].X - go.OutCome.AxisXMin) * ff,
                        (go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].Y - go.OutCome.AxisYMin) * ff - 10,
                        (go.Process.ProcessOutput.SectionGrids[i - 1, j - 1, level].Z - zMin) * ff * dlg.ZScale, color.ToArgb());
                    }
                    else
                    {
                      // Border cells copy the position of the nearest edge cell of the grid, which
                      // closes the sides of each layer. Color is still Color.Empty here, so every
                      // border point carries colour 0 whichever branch is taken. Corners are
                      // tested first because they also match the single-edge tests further down.
                      arr[i, j, level] = new LanratoPoint(0, 0, 0, 0);
                      if (i == 0 && j == 0)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[0, 0, level].X - go.OutCome.AxisXMin)
                          * ff, (go.Process.ProcessOutput.SectionGrids[0, 0, level].Y - go.OutCome.AxisYMin) * ff - 10,
                          (go.Process.ProcessOutput.SectionGrids[0, 0, level].Z - zMin) * ff * dlg.ZScale, 0);
                      else if (i == 0 && j == arr.GetLength(1) - 1)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[0,
                          go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1, level].X - go.OutCome.AxisXMin) * ff,
                          (go.Process.ProcessOutput.SectionGrids[0, go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1, level].Y
                          - go.OutCome.AxisYMin) * ff - 10, (go.Process.ProcessOutput.SectionGrids[0, go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1, level].Z
                          - zMin) * ff * dlg.ZScale, 0);
                      else if (i == arr.GetLength(0) - 1 && j == 0)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[
                          go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1, 0, level].X
                          - go.OutCome.AxisXMin) * ff, (go.Process.ProcessOutput.SectionGrids[go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1,
                          0, level].Y - go.OutCome.AxisYMin) * ff - 10, (go.Process.ProcessOutput.SectionGrids[go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1,
                          0, level].Z - zMin) * ff * dlg.ZScale, 0);
                      else if (i == arr.GetLength(0) - 1 && j == arr.GetLength(1) - 1)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[
                          go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1,
                          go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1, level].X - go.OutCome.AxisXMin) * ff,
                          (go.Process.ProcessOutput.SectionGrids[go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1, go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1,
                          level].Y - go.OutCome.AxisYMin) * ff - 10, (go.Process.ProcessOutput.SectionGrids[go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1,
                          go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1, level].Z - zMin) * ff * dlg.ZScale, color.ToArgb());
                      else if (i == 0)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[0, j - 1, level].X
                          - go.OutCome.AxisXMin) * ff, (go.Process.ProcessOutput.SectionGrids[0, j - 1, level].Y
                          - go.OutCome.AxisYMin) * ff - 10, (go.Process.ProcessOutput.SectionGrids[0, j - 1, level].Z
                          - zMin) * ff * dlg.ZScale, color.ToArgb());
                      else if (j == 0)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[i - 1, 0, level].X
                          - go.OutCome.AxisXMin) * ff, (go.Process.ProcessOutput.SectionGrids[i - 1, 0, level].Y
                          - go.OutCome.AxisYMin) * ff - 10, (go.Process.ProcessOutput.SectionGrids[i - 1, 0, level].Z
                          - zMin) * ff * dlg.ZScale, color.ToArgb());
                      else if (i == arr.GetLength(0) - 1)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[
                          go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1, j - 1, level].X
                          - go.OutCome.AxisXMin) * ff, (go.Process.ProcessOutput.SectionGrids[go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1,
                          j - 1, level].Y - go.OutCome.AxisYMin) * ff - 10,
                          (go.Process.ProcessOutput.SectionGrids[go.Process.ProcessOutput.SectionGrids.GetLength(0) - 1,
                          j - 1, level].Z - zMin) * ff * dlg.ZScale, color.ToArgb());
                      else if (j == arr.GetLength(1) - 1)
                        arr[i, j, level] = new LanratoPoint(10 - (go.Process.ProcessOutput.SectionGrids[i - 1,
                          go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1, level].X - go.OutCome.AxisXMin) * ff,
                          (go.Process.ProcessOutput.SectionGrids[i - 1, go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1,
                          level].Y - go.OutCome.AxisYMin) * ff - 10,
                          (go.Process.ProcessOutput.SectionGrids[i - 1, go.Process.ProcessOutput.SectionGrids.GetLength(1) - 1, level].Z
                          - zMin) * ff * dlg.ZScale, color.ToArgb());
                    }
                  }
                }
              }
              //XAxis
              ss = go.OutCome.AxisXMajUnit - Math.IEEERemainder(go.OutCome.AxisXMin,
                go.OutCome.AxisXMajUnit);
              // The axis ticks and lines repeat the value-mode construction, drawn in the dialog's
              // foreground colour instead of white.
              for (xx = go.OutCome.AxisXMin + ss; xx <= go.OutCome.AxisXMax; xx += go.OutCome.AxisXMajUnit)
              {
                arrShow.Add(new LanratoPoint(10 - (xx - go.OutCome.AxisXMin) * ff, -10, 0, dlg.ForeCol.ToArgb()));
                arrShow.Add(new LanratoPoint(10 - (xx - go.OutCome.AxisXMin) * ff, -10.5, 0, dlg.ForeCol.ToArgb()));
              }
              arrShow.Add(new LanratoPoint(10.5, -10, 0, dlg.ForeCol.ToArgb()));
              arrShow.Add(new LanratoPoint(10 - (go.OutCome.AxisXMax - go.OutCome.AxisXMin)
                * ff, -10, 0, dlg.ForeCol.ToArgb()));
              //YAxis
              ss = go.OutCome.AxisYMajUnit - Math.IEEERemainder(go.OutCome.AxisYMin,
                go.OutCome.AxisYMajUnit);
              for	(xx = go.OutCome.AxisYMin +  ss; xx <= go.OutCome.AxisYMax; xx += go.OutCome.AxisYMajUnit)
              {
                arrShow.Add(new LanratoPoint(10, (xx - go.OutCome.AxisYMin) * ff - 10, 0, dlg.ForeCol.ToArgb()));
                arrShow.Add(new LanratoPoint(10.5, (xx - go.OutCome.AxisYMin) * ff - 10, 0, dlg.ForeCol.ToArgb()));
              }
              arrShow.Add(new LanratoPoint(10, 10.5, 0, dlg.ForeCol.ToArgb()));
              arrShow.Add(new LanratoPoint(10, 9.5 - (go.OutCome.AxisYMax - go.OutCome.AxisYMin)
                * ff, 0, dlg.ForeCol.ToArgb()));
              // When kriging levels exist, each gets a short diagonal tick at the (10, -10) corner
              // at its height, and a vertical line joins them from -0.5 to half a unit above the
              // last level. These heights use a fixed factor of 3 in place of dlg.ZScale.
              if (go.Process.KrigingSettings.Levels != null)
              {
                for (level = 0; level < go.Process.KrigingSettings.Levels.Length; level++)
                {
                  arrShow.Add(new LanratoPoint(10, -10, (go.Process.KrigingSettings.Levels[level]
                    - zMin) * ff * 3, dlg.ForeCol.ToArgb()));
                  arrShow.Add(new LanratoPoint(10.35, -10.35, (go.Process.KrigingSettings.Levels[level]
                    - zMin) * ff * 3, dlg.ForeCol.ToArgb()));
                }
                arrShow.Add(new LanratoPoint(10, -10, -0.5, dlg.ForeCol.ToArgb()));
                arrShow.Add(new LanratoPoint(10, -10, (go.Process.KrigingSettings.Levels
                  [go.Process.KrigingSettings.Levels.Length - 1] - zMin) * ff * 3 + 0.5, dlg.ForeCol.ToArgb()));
              }
            }
            ArrayList arrContent = new ArrayList();
            // The legend pairs one rounded label with each palette colour, starting at min and
            // stepping by LegendInterval, and then adds the rounded max with the next colour. With
            // min 0, max 25 and interval 10, the labels are 0, 10 and 20 on colours 0 to 2, and 25
            // on colour 3, if the palette is that long. ff is reused here, which is possible
            // because the scaling is already done.
            if (dlg.ShowLegend)
            {
              level = 0;
              for (ss = min; ss < max; ss += go.OutCome.LegendInterval)
              {
                ff = Math.Round(ss, go.OutCome.LabelDecimalPlaces);
                if (level < go.OutCome.ColorPalette.Length)
                  arrContent.Add(new LanratoPoint(0, 0, 0, go.OutCome.ColorPalette[level].ToArgb(), ff.ToString()));
                level++;
              }
              if (level < go.OutCome.ColorPalette.Length)
                arrContent.Add(new LanratoPoint(0, 0, 0, go.OutCome.ColorPalette[level].ToArgb(), Math.Round(max, go.OutCome.LabelDecimalPlaces).ToString()));
            }
            // The title line shows the final ZScale, which may have been lowered by the ZLimited
            // fit.
            Lanrato3D.Matrices tridMatrix = new Lanrato3D.Matrices(arr, arrShow, dlg.ValueModel, false, go.OutCome.Title + "\nZ Scale: " + dlg.ZScale.ToString(), dlg.BackCol, dlg.ForeCol, arrContent, dlg.FontSize);
            tridMatrix.ShowDialog();
            tridMatrix.Dispose();
          }
          dlg.Dispose();
        }
      }
    }
    #endregion

    #region Menus and Basic Functions
    /// <summary>
    /// Refreshes the Edit menu each time it opens. Tab 0 is the datasheet and tab 1 the models.
    /// </summary>
    private void mnEdit_DropDownOpening(object sender, System.EventArgs e)
    {
      if (mainTab.SelectedIndex == 0)
        mnTabsView.Text = "&Show Models";
      else
        mnTabsView.Text = "&Show Datasheet";
      // Data-editing items work only on the datasheet tab, and model items only on the models tab.
      mnImport.Enabled = mainTab.SelectedIndex == 0;
      mnCut.Enabled = mainTab.SelectedIndex == 0;
      mnPaste.Enabled = mainTab.SelectedIndex == 0;
      mnSelectAll.Enabled = mainTab.SelectedIndex == 0;
      mnPickData.Enabled = mainTab.SelectedIndex == 1;
      mnGetDist.Enabled = mainTab.SelectedIndex == 1;
      mnCrossValid.Enabled = mainTab.SelectedIndex == 1;
      mnCutFilter.Enabled = mainTab.SelectedIndex == 1;
      mn3DView.Enabled = mainTab.SelectedIndex == 1;
      mnSection.Enabled = mainTab.SelectedIndex == 1;
      reportToolStripMenuItem.Enabled = mainTab.SelectedIndex == 1;
      mnModelEqual.Enabled = mainTab.SelectedIndex == 1;
      mnZoom.Enabled = mainTab.SelectedIndex == 1;
      mnPad.Enabled = mainTab.SelectedIndex == 1;
      mnRemove.Enabled = mainTab.SelectedIndex == 1;

      // These four run after the tab rules and overwrite them, so in the end they depend only on
      // whether a model is selected.
      mnCrossValid.Enabled = !(lstObjects.SelectedItems.Count == 0);
      mnSection.Enabled = !(lstObjects.SelectedItems.Count == 0);
      reportToolStripMenuItem.Enabled = !(lstObjects.SelectedItems.Count == 0);
      mn3DView.Enabled = !(lstObjects.SelectedItems.Count == 0);

      // A slot whose text begins with "path" holds no recent file; that placeholder is written
      // when an entry is removed below.
      mnPath1.Visible = !mnPath1.Text.StartsWith("path");
      mnPath2.Visible = !mnPath2.Text.StartsWith("path");
      mnPath3.Visible = !mnPath3.Text.StartsWith("path");
      mnPath4.Visible = !mnPath4.Text.StartsWith("path");

      // Each tab keeps its own undo history: counts of the data stacks for the datasheet, items of
      // the undo and redo lists for models.
      if (mainTab.SelectedIndex == 0)
      {
        mnRedo.Enabled = !(dataRedos.Count == 0);
        mnUndo.Enabled = !(dataUndos.Count == 0);
        mnDuplic.Text = "&Duplicate Datasheet";
      }
      if (mainTab.SelectedIndex == 1)
      {
        mnRedo.Enabled = !(lstRedo.Items.Count == 0);
        mnUndo.Enabled = !(lstUndo.Items.Count == 0);
        mnDuplic.Text = "&Duplicate Model";
      }
    }

    /// <summary>
    /// Opens the project named by the clicked recent-file item, whose Text is the full path.
    /// </summary>
    private void mnPath_Click(object sender, System.EventArgs e)
    {
      ToolStripMenuItem mnSend = (ToolStripMenuItem)sender;
      if (System.IO.File.Exists(mnSend.Text))
      {
        // The datasheet's unsaved flag is merged into the form's flag and then cleared, so one
        // prompt covers both.
        Dirty |= dataSheets.Dirty;
        dataSheets.Dirty = false;
        if (Dirty)
        {
          DialogResult result = MessageBox.Show("Do you want to save the changes to " +
            Text, "Lanrato project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
          // Choosing Cancel leaves Dirty true, so nothing is opened.
          if (result == DialogResult.Yes)
          {
            // Dirty stays set if the save was not made, as when Save As is cancelled.
            mnSave_Click(null, null);
            Path = "";
          }
          if (result == DialogResult.No)
          {
            Path = "";
            Dirty = false;
          }
        }
        // mnNew_Click resets the form before loading, so a failure part way through does not leave
        // the old project mixed with the new one.
        if (!Dirty)
        {
          this.mnNew_Click(null, null);
          try
          {
            // The dot and the three characters after it are replaced by "dat.xml", so a path
            // ending in site.lnr pairs with sitedat.xml in the same folder. A path with fewer than
            // three characters after its last dot makes Remove throw, and the catch below handles
            // it.
            string XMLpath = mnSend.Text.Remove(mnSend.Text.LastIndexOf("."), 4) + "dat.xml";
            if (!File.Exists(XMLpath))
            {
              MessageBox.Show("Lanrato Connot open project file because related data file is not " +
                "located near project file.", "LanraTo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              // The form was already cleared by mnNew_Click, so returning here leaves an empty
              // project.
              return;
            }
            dataSheets.XMLURL = XMLpath;
            dataSheets.DisplayToolbar = mnDataTool.Checked;

            using (System.IO.Stream stream = System.IO.File.Open(mnSend.Text, System.IO.FileMode.Open))
            {
              System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
              // The binder decides which types the formatter may create from the stream's type
              // names.
              bformatter.Binder = new ProjectBinder();
              ObjectsArr = (System.Collections.ArrayList)bformatter.Deserialize(stream);
            }
            // The window title is the file name without folder or extension, so C:\data\site.lnr
            // shows as site.
            Text = mnSend.Text.Substring(mnSend.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            Text = Text.Substring(0, Text.LastIndexOf("."));
            Path = mnSend.Text;
            listPath();
            for (int i = 0; i < ObjectsArr.Count; i++)
            {
              LanratoObject go = (LanratoObject)ObjectsArr[i];
              int imageIndex = 0;
              // The first settings object that is not null picks the icon, so the order of these
              // tests decides the icon when several are set.
              if (go.Process.PlotSettings != null)
                imageIndex = 0;
              else if (go.Process.HystoSettings != null)
                imageIndex = 1;
              else if (go.Process.VarioSettings != null)
                imageIndex = 2;
              else if (go.Process.CrossSettings != null)
                imageIndex = 7;
              else if (go.Process.MultiModelSettings != null)
                imageIndex = 5;
              else if (go.Process.KrigingSettings != null)
              {
                if (go.Process.KrigingSettings.Section)
                  imageIndex = 6;
                else if (go.Process.KrigingSettings.Simulation)
                  imageIndex = 4;
                else imageIndex = 3;
              }
              lstObjects.Items.Add(go.ID + "-" + go.OutCome.Title, imageIndex);
              // lastID follows the largest ID loaded and is then advanced past it. With IDs 1, 4
              // and 2, and a lower starting value, it ends at 5, so new objects do not reuse a
              // loaded ID.
              if (lastID < go.ID)
                lastID = go.ID;
            }
            lastID++;
          }
          catch
          {
            // Any exception in the load lands here; the form is reset again so no partly read
            // objects remain.
            Dirty = false;
            mnNew_Click(null, null);
            MessageBox.Show("File read error. The file may be corrupted or may not be at the correct format", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
      else
      {
        MessageBox.Show("The file " + mnSend.Text + " could not be found. It may be deleted, remaned or replaced.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        // The missing entry is removed by shifting the later slots up one place and marking slot 4
        // with the "path" placeholder. Clicking a missing slot 2, for example, moves 3 into 2 and
        // 4 into 3. The slot is identified by the last digit of the item's Name.
        if (mnSend.Name.EndsWith("4"))
        {
          mnPath4.Text = "path";
        }
        else if (mnSend.Name.EndsWith("3"))
        {
          mnPath3.Text = mnPath4.Text;
          mnPath4.Text = "path";
        }
        else if (mnSend.Name.EndsWith("2"))
        {
          mnPath2.Text = mnPath3.Text;
          mnPath3.Text = mnPath4.Text;
          mnPath4.Text = "path";
        }
        else if (mnSend.Name.EndsWith("1"))
        {
          mnPath1.Text = mnPath2.Text;
          mnPath2.Text = mnPath3.Text;
          mnPath3.Text = mnPath4.Text;
          mnPath4.Text = "path";
        }
      }
    }
    #endregion
  }
}
