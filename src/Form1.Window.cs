/*
 * Runs the main window of the Lanrato project. It shows a splash at start, restores and saves the
 * layout and four recent paths through the registry, keeps spreadsheet undo snapshots, and turns
 * the active sheet's numeric rows into kriging models. Models live in ObjectsArr, kept index for
 * index with lstObjects; selecting one makes DrawModel put a single viewer in pnlCharts. Clicks on
 * that viewer, steered by the pick menu items and Escape, add coordinates or grid values to
 * txtPick or measure a distance between two clicks. Adding or removing a model sets Dirty, which
 * FormClosing checks before offering to save.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Office.Interop;
using System.Threading;
using Word = Microsoft.Office.Interop.Word;
using AxMicrosoft.Office.Interop.Owc11;
using info.lundin.math;

namespace Lanrato
{
  /// <summary>
  /// Summary description for Form1.
  /// </summary>
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Path of the current project file; listPath moves it to the top of the four recent-path menu
    /// items, and closing clears it after a save.
    /// </summary>
    private string Path = "";
    /// <summary>
    /// Set when a model is added or removed; on closing it is combined with the spreadsheet's own
    /// dirty flag to decide whether to ask about saving.
    /// </summary>
    private bool Dirty = false;
    /// <summary>
    /// Spreadsheet XML snapshots for redo; every new edit clears it.
    /// </summary>
    private ArrayList dataRedos = new ArrayList();
    /// <summary>
    /// Spreadsheet XML snapshots taken before each edit, newest at index 0, with at most 30 kept.
    /// </summary>
    private ArrayList dataUndos = new ArrayList();
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The splash image is read from Splash.png in the startup folder and scaled to 520 by 350. The
    /// splash stays up while InitializeComponent runs and for a further 1.5 seconds, then is
    /// disposed before the form itself is shown.
    /// </summary>
    public Form1()
    {
      System.Drawing.Bitmap i = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(File.OpenRead(Application.StartupPath + @"\Splash.png")), 520, 350);
      AlphaWindow.Splash frmSplash = new AlphaWindow.Splash(i);
      frmSplash.FormBorderStyle = FormBorderStyle.None;
      i.Dispose();
      InitializeComponent();
      Thread.Sleep(1500);
      frmSplash.Dispose();
    }

    private void btnPickClear_Click(object sender, EventArgs e)
    {
      txtPick.Text = "";
    }

    private void textField_Enter(object sender, EventArgs e)
    {
      // While the pick box or a property field has focus, Delete edits its text instead of
      // being the Remove Model shortcut.
      mnRemove.ShortcutKeys = Keys.None;
    }

    private void textField_Leave(object sender, EventArgs e)
    {
      // Restores Delete as the Remove Model shortcut once focus leaves the text field.
      mnRemove.ShortcutKeys = Keys.Delete;
    }

    /// <summary>
    /// Writes the pick box text unchanged to the chosen file; the .dat and .txt choices differ only
    /// in extension.
    /// </summary>
    private void btnPickSav_Click(object sender, EventArgs e)
    {
      SaveFileDialog sf = new SaveFileDialog();
      sf.Filter = "Data file|*.dat|Text file|*.txt";
      if (sf.ShowDialog() == DialogResult.OK)
      {
        TextWriter txt = File.CreateText(sf.FileName);
        txt.Write(txtPick.Text);
        txt.Close();
      }
    }

    private void chv_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
    }

    /// <summary>
    /// Copies the active sheet's used range into d, keeping only rows whose every cell is non-empty
    /// and parses as a double. Kept rows are packed from d row 0 downward in sheet order, so a
    /// rejected row leaves no gap, and any cells it wrote before failing are overwritten by the
    /// next kept row. d needs as many rows as countNaNData leaves usable and as many columns as the
    /// used range.
    /// </summary>
    private void collectData(double[,] d)
    {
      bool err = false;
      int dr = 0;
      for (int r = dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Row; r < dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count + dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Row; r++)
      {
        for (int c = dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Column; c < dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count + dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Column; c++)
        {
          if (dataSheets.ActiveWorkbook.ActiveSheet.Cells[r, c].Value2 != null)
          {
            try
            {
              // The column is made zero-based by subtracting the used range's first column, so a
              // range starting at column C puts sheet column C in d column 0.
              d[dr, c - dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Column] = double.Parse(dataSheets.ActiveWorkbook.ActiveSheet.Cells[r, c].Value2.ToString());
            }
            catch
            {
              err = true;
              // One bad cell rejects the whole row, so the rest of its cells are not read.
              break;
            }
          }
          else
          {
            err = true;
            break;
          }
        }
        // dr advances only past a fully parsed row.
        if (!err)
          dr++;
        err = false;
      }
    }

    /// <summary>
    /// Counts rows of the used range that have an empty or non-numeric cell. It uses the same
    /// per-row test as collectData, so used rows minus this count equals the rows collectData
    /// fills. Rows are scanned from the bottom up, and the message names the rejected rows in
    /// ascending order.
    /// </summary>
    private int countNaNData()
    {
      int bad = 0;
      string LineNaN = "";
      for (int r = dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count + dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Row - 1; r >= dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Row; r--)
      {
        for (int c = dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Column; c < dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count + dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Column; c++)
        {
          if (dataSheets.ActiveWorkbook.ActiveSheet.Cells[r, c].Value2 != null)
          {
            try
            {
              double.Parse(dataSheets.ActiveWorkbook.ActiveSheet.Cells[r, c].Value2.ToString());
            }
            catch
            {
              bad++;
              // A run of bad rows at the very bottom is counted but not named. With the last row R
              // bad, bad is 1 and r + bad equals R + 1, so the row is skipped; if R - 1 is also
              // bad, bad is 2 and the sum is the same. Once a good row breaks the run, bad rows
              // above it are prepended to the list.
              if (r + bad != dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count + dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Row)
                LineNaN = r.ToString() + ", " + LineNaN;

              break;
            }
          }
          else
          {
            bad++;
            if (r + bad != dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count + dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Row)
              LineNaN = r.ToString() + ", " + LineNaN;
            break;
          }
        }
      }
      if (LineNaN != "")
      {
        // Strips the trailing ", " left by the last prepend, so "3, 7, " becomes "3, 7".
        LineNaN = LineNaN.Remove(LineNaN.Length - 2);
        if (bad == 1)
          MessageBox.Show("Values of Row: " + LineNaN + " is given up because of string format entries.", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Information);
        else
          MessageBox.Show("Values of Rows: " + LineNaN + " are given up because of string format entries.", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      // krigingToolStripMenuItem_Click subtracts this count to size the data array.
      return bad;
    }

    /// <summary>
    /// Shows the viewer's Tag, the point under the cursor, in the status bar and sets the cursor
    /// for the active mode.
    /// </summary>
    private void chv_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      ChatViewer chv = (ChatViewer)sender;
      statusLabel.Text = Convert.ToString(chv.Tag);
      if (pnlPick.Visible)
      {
        if (mnPixelData.Checked || mnXYZVals.Checked || mnXYExVal.Checked || mnXYInVal.Checked)
          chv.Cursor = Cursors.Cross;
      }
      else
      {
        // Leaves the cross in place while a distance start point is stored in lblStpDist.
        if (!mnGetDist.Checked && !lblStpDist.Text.StartsWith("Distance from"))
          chv.Cursor = Cursors.Default;
      }

      if (mnGetDist.Checked)
      {
        // The leading space keeps this prompt from matching the "Distance from" checks, so it is
        // not read as a stored start point until the first click replaces it.
        lblStpDist.Text = " Distance from...";
        chv.Cursor = Cursors.Cross;
      }
    }

    /// <summary>
    /// Handles a click on the viewer. It records the clicked point or grid value in the pick box
    /// according to the pick mode, then drives the two-click distance measurement.
    /// </summary>
    private void chv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (lstObjects.SelectedItems.Count != 0)
      {
        LanratoObject gd = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
        ChatViewer chv = (ChatViewer)sender;
        // For a model without kriging settings, the raw click coordinates are appended whatever
        // the pick mode is, even with the pick panel hidden.
        if (gd.Process.KrigingSettings == null)
        {
          // The code expects the Tag text as "{X=a, Y=b}"; the replacements turn "{X=3.5, Y=7}"
          // into "3.5,7".
          txtPick.Text += chv.Tag.ToString().Replace("{X=", "").Replace(" Y=", "").Replace("}", "") + Environment.NewLine;
        }
        else
          if (pnlPick.Visible)
          {
            if (mnPixelData.Checked || mnXYZVals.Checked)
            {
              string pos = chv.Tag.ToString().Replace("{X=", "").Replace(" Y=", "").Replace("}", "") + Environment.NewLine;
              double X = double.Parse(pos.Substring(0, pos.IndexOf(",")));
              double Y = double.Parse(pos.Substring(pos.IndexOf(",") + 1));
              double gridValue = 0;
              int x = 0;

              // Finds the grid column for X along row 0 of the current level, where CurrentLevel
              // is one-based. Column x is chosen when X lies past the midpoint between columns x-1
              // and x and at most half a spacing past column x. With column X values 0, 10, 20 and
              // X = 12, x = 1 has half spacing 5 and 0 < 7 <= 10, so x is 1. With X = 3 no column
              // matches, and x ends at the length.
              for (x = 1; x < gd.Process.ProcessOutput.SectionGrids.GetLength(0); x++)
              {
                double dist = (gd.Process.ProcessOutput.SectionGrids[x, 0, gd.OutCome.CurrentLevel - 1].X - gd.Process.ProcessOutput.SectionGrids[x - 1, 0, gd.OutCome.CurrentLevel - 1].X) / 2;
                if (gd.Process.ProcessOutput.SectionGrids[x - 1, 0, gd.OutCome.CurrentLevel - 1].X < X - dist && gd.Process.ProcessOutput.SectionGrids[x, 0, gd.OutCome.CurrentLevel - 1].X >= X - dist)
                {
                  break;
                }
              }

              int y = 0;
              // The row search runs only when a column was found; it searches along that column's
              // Y values the same way.
              if (x < gd.Process.ProcessOutput.SectionGrids.GetLength(0))
              {
                for (y = 1; y < gd.Process.ProcessOutput.SectionGrids.GetLength(1); y++)
                {
                  double dist = (gd.Process.ProcessOutput.SectionGrids[x, y, gd.OutCome.CurrentLevel - 1].Y - gd.Process.ProcessOutput.SectionGrids[x, y - 1, gd.OutCome.CurrentLevel - 1].Y) / 2;
                  if (gd.Process.ProcessOutput.SectionGrids[x, y - 1, gd.OutCome.CurrentLevel - 1].Y < Y - dist && gd.Process.ProcessOutput.SectionGrids[x, y, gd.OutCome.CurrentLevel - 1].Y >= Y - dist)
                  {
                    break;
                  }
                }
              }
              // If either search ran off the end, nothing is written for this click.
              if (x < gd.Process.ProcessOutput.SectionGrids.GetLength(0) && y < gd.Process.ProcessOutput.SectionGrids.GetLength(1))
              {
                gridValue = gd.Process.ProcessOutput.SectionGrids[x, y, gd.OutCome.CurrentLevel - 1].W;
                // Pixel mode writes the grid indices and the cell value as "x,y,W"; XYZ mode
                // writes the click coordinates, the cell's Z and its W.
                if (mnPixelData.Checked)
                  txtPick.Text += x + "," + y + "," + gridValue + Environment.NewLine;
                else
                  if (mnXYZVals.Checked)
                    txtPick.Text += chv.Tag.ToString().Replace("{X=", "").Replace(" Y=", "").Replace("}", "") + "," + gd.Process.ProcessOutput.SectionGrids[x, y, gd.OutCome.CurrentLevel - 1].Z + "," + gridValue + Environment.NewLine;
              }
            }
            else
              if (mnXYExVal.Checked)
              {
                // In this mode the first line is a header "count,0"; the first click writes "1,0".
                // Later clicks replace the count with the line count minus one. Because the text
                // ends with a newline, Lines holds an empty last line, so header, one point and ""
                // make 3 lines, and the header becomes "2,0" just before the second point is
                // appended.
                if (txtPick.Lines.Length == 0)
                  txtPick.Text = "1,0" + Environment.NewLine;
                else
                {
                  txtPick.Text = txtPick.Text.Remove(0, txtPick.Text.IndexOf(","));
                  txtPick.Text = (txtPick.Lines.Length - 1).ToString() + txtPick.Text;
                }
                txtPick.Text += chv.Tag.ToString().Replace("{X=", "").Replace(" Y=", "").Replace("}", "") + Environment.NewLine;
              }
              else
                if (mnXYInVal.Checked)
                {
                  // Same header handling as the mode above, with flag 1 instead of 0.
                  if (txtPick.Lines.Length == 0)
                    txtPick.Text = "1,1" + Environment.NewLine;
                  else
                  {
                    txtPick.Text = txtPick.Text.Remove(0, txtPick.Text.IndexOf(","));
                    txtPick.Text = (txtPick.Lines.Length - 1).ToString() + txtPick.Text;
                  }
                  txtPick.Text += chv.Tag.ToString().Replace("{X=", "").Replace(" Y=", "").Replace("}", "") + Environment.NewLine;
                }
          }
        statusLabel.Text = Convert.ToString(chv.Tag);
        // First step of distance mode: the clicked point is stored in lblStpDist and the mode is
        // switched off, so the next click, with the label set, finishes the measurement.
        if (mnGetDist.Checked)//first step
        {
          lblStpDist.Text = "Distance from " + statusLabel.Text + " to ";
          mnGetDist.Checked = false;
          toolbtnGetDist.Checked = false;
        }
        else
          if (lblStpDist.Text.StartsWith("Distance from "))
          {
            string pos = this.statusLabel.Text;
            // statusLabel holds "{X=a, Y=b}": X starts after the 3-character "{X=" and ends at the
            // first comma, and Y follows "Y=".
            double X1 = double.Parse(pos.Substring(3, pos.IndexOf(",") - 3));
            double Y1 = double.Parse(pos.Substring(pos.IndexOf("Y") + 2).Replace("}", ""));
            pos = this.lblStpDist.Text;
            // lblStpDist holds "Distance from {X=a, Y=b} to "; the 14 characters of "Distance from
            // " plus the 3 of "{X=" give the offset 17.
            double X2 = double.Parse(pos.Substring(17, pos.IndexOf(",") - 17));
            double Y2 = double.Parse(pos.Substring(pos.IndexOf("Y") + 2).Replace("} to ", ""));
            // Both points are treated as planar with Z = 0, so from {X=0, Y=0} to {X=3, Y=4} the
            // shown distance is 5.
            if (MessageBox.Show(lblStpDist.Text + statusLabel.Text + " = " + dist(X1, Y1, 0, X2, Y2, 0) + "\n" + "Do you like to copy the value to clipboard?", "Lanrato Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
              Clipboard.SetText(dist(X1, Y1, 0, X2, Y2, 0).ToString());
            lblStpDist.Text = "";
            chv.Cursor = System.Windows.Forms.Cursors.Default;

          }
      }
    }

    /// <summary>
    /// Builds a separate LanratoObject from gd for undo and redo, copying its ID, data filter,
    /// output and viewer through the Copy methods. Only one kind of settings is carried, the first
    /// present in the order plot, histogram, variogram, kriging. A plot gets a new LanratoPlot with
    /// nothing copied into it, and both kriging cases copy the same way.
    /// </summary>
    private LanratoObject createBackUpForUnRedo(LanratoObject gd)
    {
      LanratoObject g = new LanratoObject();
      g.ID = gd.ID;
      g.DataFilter = new LanratoData();
      g.CopyDatafilterFrom(gd.DataFilter);
      g.Process = new LanratoProcessor();
      g.Process.ProcessOutput = new LanratoOutput();
      g.Process.CopyProcessOutputFrom(gd.Process.ProcessOutput);
      g.OutCome = new LanratoViewer();
      g.CopyOutComeFrom(gd.OutCome);

      if (gd.Process.PlotSettings != null)
      {
        g.Process.PlotSettings = new LanratoPlot();
      }
      else
        if (gd.Process.HystoSettings != null)
        {
          g.Process.HystoSettings = new LanratoHystogram();
          g.Process.CopyHystoSettingFrom(gd.Process.HystoSettings);
        }
        else
          if (gd.Process.VarioSettings != null)
          {
            g.Process.VarioSettings = new LanratoVariogram();
            g.Process.CopyVarioSettingsFrom(gd.Process.VarioSettings);
          }
          else
            if (gd.Process.KrigingSettings != null && !gd.Process.KrigingSettings.Simulation)
            {
              g.Process.KrigingSettings = new LanratoKriging();
              g.Process.CopyKrigingSettingFrom(gd.Process.KrigingSettings);
            }
            else
              if (gd.Process.KrigingSettings != null && gd.Process.KrigingSettings.Simulation)
              {
                g.Process.KrigingSettings = new LanratoKriging();
                g.Process.CopyKrigingSettingFrom(gd.Process.KrigingSettings);
              }

      return g;
    }

    /// <summary>
    /// Escape leaves every pick and distance mode. It hides the pick panel, unchecks their menu
    /// items and tool buttons, clears any stored start point and restores the cursor.
    /// </summary>
    private void chv_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      ChatViewer chv = (ChatViewer)sender;
      if (e.KeyCode == Keys.Escape)
      {
        pnlPick.Visible = false;
        mnPixelData.Checked = false;
        mnXYZVals.Checked = false;
        mnXYExVal.Checked = false;
        mnXYInVal.Checked = false;
        toolBtnGetVal.Checked = false;
        toolBtnGetpix.Checked = false;
        toolBtnGetInt.Checked = false;
        toolBtnGetex.Checked = false;
        lblStpDist.Text = "";
        mnGetDist.Checked = false;
        toolbtnGetDist.Checked = false;
        chv.Cursor = System.Windows.Forms.Cursors.Default;
      }
    }

    /// <summary>
    /// Shows gd in a new viewer filling pnlCharts, wires its mouse, key and paint handlers to this
    /// form, and puts its Options in the property grid for editing.
    /// </summary>
    private void DrawModel(LanratoObject gd)
    {
      // The panel is cleared first so it only ever holds one viewer. Form1_Load and
      // Form1_Activated read that viewer at Controls[0]. The old viewer and strip are disposed.
      for (int i = pnlCharts.Controls.Count - 1; i >= 0; i--)
        pnlCharts.Controls[i].Dispose();
      pnlCharts.Controls.Clear();
      ChatViewer chv = new ChatViewer(gd);
      chv.Location = new System.Drawing.Point(0, 1);
      chv.Dock = DockStyle.Fill;
      chv.ContextMenuStrip = this.mnChartOpt;
      chv.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chv_MouseMove);
      chv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chv_MouseDown);
      chv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chv_KeyDown);
      chv.Paint += new System.Windows.Forms.PaintEventHandler(this.chv_Paint);

      propertyGrid1.SelectedObject = chv.Options;
      chv.DisplayToolbar(mnModelTool.Checked);
      pnlCharts.Controls.Add(chv);
      // Added after the Fill viewer, so it is docked first and the viewer fills the space below
      // this 5-pixel strip.
      Panel pnl = new Panel();
      pnl.Location = new System.Drawing.Point(0, 1);
      pnl.Height = 5;
      pnl.Dock = DockStyle.Top;
      pnlCharts.Controls.Add(pnl);
    }

    /// <summary>
    /// Euclidean distance in 3D; chv_MouseDown passes zero for both Z values.
    /// </summary>
    private double dist(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
    {
      double d = (X2 - X1) * (X2 - X1);
      double e = (Y2 - Y1) * (Y2 - Y1);
      double f = (Z2 - Z1) * (Z2 - Z1);

      return Math.Pow(d + e + f, 0.5);

    }

    /// <summary>
    /// Draws arr as a bar chart on pnlHyst. Each bar is 5 pixels wide, starts at x = i * width /
    /// count and rises to Y * height / max. With width 200, height 100, 10 values and a maximum of
    /// 8, the bar for index 3 with Y = 4 starts at x = 60 with its top at y = 50.
    /// </summary>
    private void drawParam(LanratoPoint[] arr, Bitmap pnlHyst)
    {
      Graphics g = Graphics.FromImage(pnlHyst);
      double maxarr = 0;
      for (int i = 0; i < arr.Length; i++)
        if (arr[i].Y > maxarr)
          maxarr = arr[i].Y;
      // With no positive value there is nothing to scale to; the bars stay flat.
      if (maxarr == 0)
        maxarr = 1;
      g.Clear(Color.White);
      // This first brush only gives the loop something to dispose; each bar gets its own brush
      // because the gradient rectangle follows the bar.
      System.Drawing.Drawing2D.LinearGradientBrush lsb = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, 11, 11), Color.Blue, Color.LightBlue, (float)0);
      for (int i = 0; i < arr.Length; i++)
      {
        LanratoPoint gp = arr[i];
        lsb.Dispose();
        lsb = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(i * pnlHyst.Width / arr.Length, pnlHyst.Height - (int)(gp.Y * pnlHyst.Height / maxarr), 5, pnlHyst.Height), Color.Blue, Color.LightBlue, -10);
        g.FillRectangle(lsb, i * pnlHyst.Width / arr.Length, pnlHyst.Height - (int)(gp.Y * pnlHyst.Height / maxarr), 5, pnlHyst.Height);
        using (Pen pen = new Pen(Color.Black))
          g.DrawRectangle(pen, i * pnlHyst.Width / arr.Length, pnlHyst.Height - (int)(gp.Y * pnlHyst.Height / maxarr), 5, pnlHyst.Height);
      }
      lsb.Dispose();
      g.Dispose();
    }

    private void dataSheets_Enter(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Snapshot-based undo for the spreadsheet. StartEdit keeps the XML from before the edit. If
    /// the edit changed it, that snapshot goes to the front of the undo list and the redo list is
    /// emptied, as with any new edit.
    /// </summary>
    private void dataSheets_EndEdit(object sender, AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_EndEditEvent e)
    {
      if (dataSheetsXML != null && dataSheets.XMLData != dataSheetsXML)
      {
        dataRedos.Clear();
        dataUndos.Insert(0, dataSheetsXML);
        // Keeps at most 30 undo steps by dropping the oldest, at index 30.
        if (dataUndos.Count > 30)
          dataUndos.RemoveAt(30);

      }

    }

    private void dataSheets_LoadCompleted(object sender, System.EventArgs e)
    {
      // The sheet's own undo is turned off, leaving dataUndos and dataRedos as its undo history.
      dataSheets.EnableUndo = false;
    }

    private void dataSheets_StartEdit(object sender, AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_StartEditEvent e)
    {
      dataSheetsXML = dataSheets.XMLData;
    }

    private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // The layout and recent paths are written to the registry before the save prompt, so they
      // are kept even if closing is cancelled.
      finalizeReg();
      // The sheet's own changes count as the project's.
      Dirty |= dataSheets.Dirty;
      dataSheets.Dirty = false;
      if (Dirty)
      {
        DialogResult dr = MessageBox.Show("Do you want to save the changes to " + this.Text, "Lanrato project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        if (dr == DialogResult.Yes)
        {
          // Null sender and args call the Save handler directly.
          mnSave_Click(null, null);
          Path = "";
          // A cancelled Save As leaves the project unsaved and the window open.
          e.Cancel = Dirty;
        }
        if (dr == DialogResult.Cancel)
        {
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// Creates the empty model list and ID counter, reads the saved layout, then shows or hides the
    /// panels and toolbars to match the restored menu checks.
    /// </summary>
    private void Form1_Load(object sender, System.EventArgs e)
    {
      ObjectsArr = new ArrayList();
      lastID = 0;

      loadReg();

      splitContainer2.Panel2.Visible = mnPropertyBar.Checked;
      splitContainer1.Panel1Collapsed = !mnExplorBar.Checked;
      toolStandard.Visible = mnToolBar.Checked;
      dataSheets.DisplayToolbar = mnDataTool.Checked;
      toolModelling.Visible = mnModellingTool.Checked;
      toolTool.Visible = mnInquiryTool.Checked;
      if (pnlCharts.Controls.Count != 0)
      {
        ChatViewer chv = (ChatViewer)pnlCharts.Controls[0];
        chv.DisplayToolbar(mnModelTool.Checked);
      }
      mnModelToolbar.Checked = mnModelTool.Checked;

      // Applies the first checked toolbar size in the order 16, 24, 32.
      if (mntool16.Checked)
        toolSize_Click(mntool16, null);
      else
        if (mntool24.Checked)
          toolSize_Click(mntool24, null);
        else
          if (mntool32.Checked)
            toolSize_Click(mntool32, null);

    }

    private void Form1_Activated(object sender, System.EventArgs e)
    {
      // Redraws the viewer when the window is activated with tab index 1 selected, the tab that
      // krigingToolStripMenuItem_Click switches to.
      if (mainTab.SelectedIndex == 1)
      {
        if (pnlCharts.Controls.Count != 0)
        {
          ChatViewer chv = (ChatViewer)pnlCharts.Controls[0];
          chv.Redraw();
        }
      }
    }

    /// <summary>
    /// Saves the four recent paths and the layout. The layout string is ten '1' or '0' flags in a
    /// fixed order followed by the selected tab index, and loadReg reads the characters back in the
    /// same order, so the two orders must stay matched. For example, "11100000100" has the property
    /// bar, explorer and toolbar on, 24-pixel icons, and tab 0.
    /// </summary>
    private void finalizeReg()
    {
      Registry.QuickRegistry q = new Registry.QuickRegistry();
      q.OpenKey("HKEY_CURRENT_USER", @"SoftWare\Cynevan\Lanrato2\Path\", true);
      q.SetValue("path1", mnPath1.Text);
      q.SetValue("path2", mnPath2.Text);
      q.SetValue("path3", mnPath3.Text);
      q.SetValue("path4", mnPath4.Text);
      q.Close(true);

      string view = "";
      if (mnPropertyBar.Checked)
        view += "1"; else view += "0";
      if (mnExplorBar.Checked)
        view += "1"; else view += "0";
      if (mnToolBar.Checked)
        view += "1"; else view += "0";
      if (mnDataTool.Checked)
        view += "1"; else view += "0";
      if (mnModelTool.Checked)
        view += "1"; else view += "0";
      if (mnModellingTool.Checked)
        view += "1"; else view += "0";
      if (mnInquiryTool.Checked)
        view += "1"; else view += "0";
      if (mntool16.Checked)
        view += "1"; else view += "0";
      if (mntool24.Checked)
        view += "1"; else view += "0";
      if (mntool32.Checked)
        view += "1"; else view += "0";
      // The index is appended as text, so it fits the single character loadReg reads only while it
      // is below 10.
      view += mainTab.SelectedIndex.ToString();
      q.OpenKey("HKEY_CURRENT_USER", @"SoftWare\Cynevan\Lanrato2\View\", true);
      q.SetValue("view", view);
      q.Close(true);
    }

    /// <summary>
    /// Builds a kriging model from the active sheet. It needs at least three columns and more than
    /// one usable row after countNaNData, and CurrentData gets exactly one row per usable row,
    /// which collectData fills. The new model takes lastID as its ID. lastID advances, and the
    /// model is listed and marked unsaved, only when the dialog returns OK and the progress bar's
    /// Tag is not "cancel".
    /// </summary>
    private void krigingToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      int bad = countNaNData();

      if (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count >= 3 && (dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - bad) > 1)
      {
        this.mainTab.SelectedIndex = 1;

        CurrentData = new double[dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Rows.Count - bad, dataSheets.ActiveWorkbook.ActiveSheet.UsedRange.Columns.Count];
        LanratoObject gd = new LanratoObject();
        gd.DataFilter = new LanratoData();
        gd.DataFilter.DataSheetName = dataSheets.ActiveWorkbook.ActiveSheet.Name;
        gd.OutCome = new LanratoViewer();
        gd.Process = new LanratoProcessor();
        gd.Process.KrigingSettings = new LanratoKriging();
        gd.Process.KrigingSettings.Simulation = false;
        gd.OutCome.LabelsXShow = false;
        gd.OutCome.LabelsYShow = false;
        gd.OutCome.LabelsZShow = false;
        gd.OutCome.LabelsWShow = false;
        gd.OutCome.LinesShow = false;
        gd.OutCome.BarsShow = false;
        gd.OutCome.CurvesShow = false;
        gd.OutCome.LabelDecimalPlaces = 4;
        gd.ID = lastID;
        collectData(this.CurrentData);
        if (CurrentData != null)
        {
          // Gathers every existing model that has variogram settings so the dialog can offer them.
          ArrayList variograms = new ArrayList();
          for (int i=0;i<ObjectsArr.Count;i++)
          {
            LanratoObject g=(LanratoObject)ObjectsArr[i];
            if (g.Process.VarioSettings != null)
              variograms.Add(g);
          }
          
          statusLabel.Text = "Kriging";
          // gd, the status label and the progress bar are passed by reference so the dialog can
          // fill the model and report progress. The existing variogram models are offered too.
          Model_Setting model = new Model_Setting(CurrentData, ref gd, ref statusLabel, ref pgsProg, variograms);
          model.Text += " - Kriging Estimation";
          if (model.ShowDialog() == DialogResult.OK)
            if (pgsProg.Tag.ToString() != "cancel")
            {
              lastID++;
              this.ObjectsArr.Add(gd);
              // The new item shows image 3 of the list's images; selecting it draws the model
              // through lstObjects_SelectedIndexChanged.
              this.lstObjects.Items.Add(gd.ID + "-" + gd.OutCome.Title, 3);
              this.lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;

              Dirty = true;
            }
          // The progress UI is reset whether or not the model was kept.
          pgsProg.Tag = "";
          pgsProg.Value = 0;
          pgsProg.Visible = false;
          statusLabel.Text = "Ready";
          model.Dispose();
        }
      }
      else
      {
        MessageBox.Show("Data file does not contain enough cells to read", "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Restores the layout flags, selected tab and four recent paths from the registry.
    /// </summary>
    private void loadReg()
    {
      Registry.QuickRegistry q = new Registry.QuickRegistry();
      try
      {
        q.OpenKey("HKEY_CURRENT_USER", @"SoftWare\Cynevan\Lanrato2\View\", true);
        // Any failure here, such as a missing key or a value too short, rewrites the default
        // layout "11100000100" and applies it.
        char[] s = q.GetValue("view").ToString().ToCharArray();
        mnPropertyBar.Checked = s[0] == '1';
        mnExplorBar.Checked = s[1] == '1';
        mnToolBar.Checked = s[2] == '1';
        mnDataTool.Checked = s[3] == '1';
        mnModelTool.Checked = s[4] == '1';
        mnModellingTool.Checked = s[5] == '1';
        mnInquiryTool.Checked = s[6] == '1';
        mntool16.Checked = s[7] == '1';
        mntool24.Checked = s[8] == '1';
        mntool32.Checked = s[9] == '1';
        // Only s[10] is read for the tab, matching finalizeReg's single-digit index.
        mainTab.SelectedIndex = int.Parse(s[10].ToString());
      }
      catch
      {
        q.CreateKey("HKEY_CURRENT_USER", @"SoftWare\Cynevan\Lanrato2\View\");
        q.SetValue("view", "11100000100");
        mnPropertyBar.Checked = mnExplorBar.Checked = mnToolBar.Checked = mntool24.Checked = true;
        mnDataTool.Checked = mnModelTool.Checked = mnModellingTool.Checked = mnInquiryTool.Checked = mntool16.Checked = mntool32.Checked = false;
        mainTab.SelectedIndex = 0;
      }
      q.Close(true);

      try
      {
        q.OpenKey("HKEY_CURRENT_USER", @"SoftWare\Cynevan\Lanrato2\Path\", true);
        mnPath1.Text = q.GetValue("path1").ToString();mnPath2.Text = q.GetValue("path2").ToString();mnPath3.Text = q.GetValue("path3").ToString();mnPath4.Text = q.GetValue("path4").ToString();
      }
      catch
      {
        // On failure the key is created with "path" in each slot, while the menu items keep the
        // texts they already had.
        q.CreateKey("HKEY_CURRENT_USER", @"SoftWare\Cynevan\Lanrato2\Path\");
        q.SetValue("path1", "path");q.SetValue("path2", "path");q.SetValue("path3", "path");q.SetValue("path4", "path");
      }
      q.Close(true);
    }

    /// <summary>
    /// ObjectsArr and lstObjects are kept parallel, so the selected item's index picks its model.
    /// </summary>
    private void lstObjects_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (lstObjects.SelectedItems.Count != 0)
      {
        DrawModel((LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index]);
      }
    }

    /// <summary>
    /// Keeps the four recent-path items most recent first, with Path at the top. From A, B, C, D,
    /// Path C gives C, A, B, D, and Path A leaves the list unchanged. Path D or a new path E shifts
    /// all down and drops the last, giving D, A, B, C or E, A, B, C.
    /// </summary>
    private void listPath()
    {
      if (mnPath1.Text == Path)
      {
        //bypass
      }
      else
        if (mnPath2.Text == Path)
        {
          mnPath2.Text = mnPath1.Text;
          mnPath1.Text = Path;

        }
        else
          if (mnPath3.Text == Path)
          {
            mnPath3.Text = mnPath2.Text;
            mnPath2.Text = mnPath1.Text;
            mnPath1.Text = Path;
          }
          else
          {
            mnPath4.Text = mnPath3.Text;
            mnPath3.Text = mnPath2.Text;
            mnPath2.Text = mnPath1.Text;
            mnPath1.Text = Path;
          }
    }

    private void lstObjects_Enter(object sender, System.EventArgs e)
    {
      // Selecting the last model draws it through lstObjects_SelectedIndexChanged.
      if (lstObjects.Items.Count != 0)
        lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
    }

    /// <summary>
    /// Removes the selected model from ObjectsArr and lstObjects at the same index to keep them
    /// parallel. The last remaining model is then selected and drawn, or with none left the viewer
    /// and property grid are cleared. The prompt's default button is No.
    /// </summary>
    private void mnRemoveToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      if (lstObjects.SelectedItems.Count != 0)
      {
        int index = lstObjects.SelectedItems[0].Index;
        if (MessageBox.Show("Are you sure you want to remove " + lstObjects.SelectedItems[0].Text + "?", "Lanrato project", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          this.ObjectsArr.RemoveAt(index);
          lstObjects.Items.RemoveAt(index);
          if (lstObjects.Items.Count != 0)
            lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
          else
          {
            this.pnlCharts.Controls.Clear();
            this.propertyGrid1.SelectedObject = null;
          }
          Dirty = true;
        }
      }
    }
  }//end of class
}
