/*
 * Builds new chart objects from existing ones and exports data: it cuts a one-plane section out of
 * a model's 3D node grid, combines models through the Combinate dialog, masks grid nodes with
 * passFilter, and writes the sheet or the selected chart to text, image or metafile files.
 * ObjectsArr and the lstObjects list are kept in step: a list item's index is the index of its
 * object, and each new object is appended to both, takes lastID as its ID, and is selected. A list
 * item's text is "ID-Title", and the combination handler relies on that form. Each handler that
 * adds an object sets Dirty; the pick and distance handlers only switch the checked state of menu
 * items and toolbar buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace Lanrato
{
    public partial class Form1 : Form
    {
        #region Sections
        //Sections
        private void mnDirectSection_Click(object sender, EventArgs e)
        {
            // Does nothing unless a model is selected; the selected list index picks the matching
            // object in ObjectsArr.
            if (lstObjects.SelectedItems.Count == 0)
                return;
            LanratoObject selectedChart = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
            // Only models that have kriging or multi-model settings go on, because the grid size
            // for the section is read from one of these two; other models get a message and
            // nothing is built.
            if (selectedChart.Process.KrigingSettings == null && selectedChart.Process.MultiModelSettings == null)
            {
                MessageBox.Show("Direct sections are not available for this type of model.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The dialog opens set to Plane 2 at Position 0. In the branches below, Plane 0 fixes
            // X, Plane 1 fixes Y and Plane 2 fixes Z.
            SectionDialog sd = new SectionDialog();
            sd.Plane = 2;
            sd.Position = 0;
            sd.Text = "Draw Section on " + selectedChart.OutCome.Title;
            // A combined model keeps its grid size in its multi-model settings, and has one plane.
            System.Drawing.Point sourceGrid = selectedChart.Process.KrigingSettings != null ? selectedChart.Process.KrigingSettings.Grid : selectedChart.Process.MultiModelSettings.Grid;
            if (sd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The section is a new object with its own settings. Only the title, label
                // decimals, the user W range and the scattered points are carried over from the
                // source; the grid is rebuilt below.
                LanratoObject Result = new LanratoObject();
                Result.OutCome = new LanratoViewer();
                Result.Process = new LanratoProcessor();
                Result.DataFilter = new LanratoData();
                Result.Process.KrigingSettings = new LanratoKriging();
                Result.Process.ProcessOutput = new LanratoOutput();
                Result.OutCome.Title = selectedChart.OutCome.Title;
                Result.OutCome.LabelDecimalPlaces = selectedChart.OutCome.LabelDecimalPlaces;
                Result.ID = lastID;
                // Marked as a kriging section with one plane, so it is stored and listed like
                // other section results.
                Result.Process.KrigingSettings.Section = true;
                Result.Process.KrigingSettings.SectionsNo = 1;
                Result.Process.ProcessOutput.WUserMax = selectedChart.Process.ProcessOutput.WUserMax;
                Result.Process.ProcessOutput.WUserMin = selectedChart.Process.ProcessOutput.WUserMin;
                // Each scattered point is copied with its axes reordered so the two in-plane axes
                // come first and the fixed axis becomes Z. For example, with Plane 0 a point (1,
                // 2, 3, w) becomes (2, 3, 1, w); with Plane 2 the order is unchanged.
                Result.Process.ProcessOutput.OutDots = new LanratoPoint[selectedChart.Process.ProcessOutput.OutDots.Length];
                for (int i = 0; i < selectedChart.Process.ProcessOutput.OutDots.Length; i++)
                    if (sd.Plane == 0)
                        Result.Process.ProcessOutput.OutDots[i] = new LanratoPoint(selectedChart.Process.ProcessOutput.OutDots[i].Y, selectedChart.Process.ProcessOutput.OutDots[i].Z, selectedChart.Process.ProcessOutput.OutDots[i].X, selectedChart.Process.ProcessOutput.OutDots[i].W);
                    else if (sd.Plane == 1)
                        Result.Process.ProcessOutput.OutDots[i] = new LanratoPoint(selectedChart.Process.ProcessOutput.OutDots[i].X, selectedChart.Process.ProcessOutput.OutDots[i].Z, selectedChart.Process.ProcessOutput.OutDots[i].Y, selectedChart.Process.ProcessOutput.OutDots[i].W);
                    else if (sd.Plane == 2)
                        Result.Process.ProcessOutput.OutDots[i] = new LanratoPoint(selectedChart.Process.ProcessOutput.OutDots[i].X, selectedChart.Process.ProcessOutput.OutDots[i].Y, selectedChart.Process.ProcessOutput.OutDots[i].Z, selectedChart.Process.ProcessOutput.OutDots[i].W);
                // Cutting at a fixed X leaves a Y by Z grid: its width is the source's Y node
                // count and its height is the source's plane count.
                if (sd.Plane == 0)
                {
                    Result.OutCome.AxisXTitle = "Y";
                    Result.OutCome.AxisYTitle = "Z";
                    Result.OutCome.LegendDescription = "X=" + sd.Position.ToString();
                    Result.Process.KrigingSettings.SectionSource = "Direct section on " + selectedChart.OutCome.Title + ", while X=" + sd.Position.ToString();
                    Result.Process.KrigingSettings.Grid.X = sourceGrid.Y;
                    Result.Process.KrigingSettings.Grid.Y = selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2);
                    // When the source has only one plane, the section is given two rows instead of
                    // one. The second row is filled with NaN-valued nodes further up in Z.
                    if (selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2) != 1)
                        Result.Process.ProcessOutput.SectionGrids = new LanratoPoint[selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1), selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2), 1];
                    else
                    {
                        Result.Process.ProcessOutput.SectionGrids = new LanratoPoint[selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1), 2, 1];
                        Result.Process.KrigingSettings.Grid.Y = 2;
                    }
                    // ny is the spacing between the first two nodes along the second index. It
                    // needs at least two nodes there, and it sets the Z offset of the padding row.
                    double ny = selectedChart.Process.ProcessOutput.SectionGrids[0, 1, 0].Y - selectedChart.Process.ProcessOutput.SectionGrids[0, 0, 0].Y;
                    // For each (Y, Z) column the X index is scanned upward. The value at each node
                    // with X at or below Position overwrites the previous one, so the value that
                    // stays comes from the last node not past Position.
                    for (int j = 0; j < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
                        for (int k = 0; k < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
                            for (int i = 0; i < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
                                if (selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X <= sd.Position)
                                {
                                    double W = selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W;
                                    // Of the node at or below Position and the next one, the
                                    // closer one gives W, and a tie goes to the lower node. With X
                                    // nodes at 0, 10 and 20 and Position 14, node 10 is kept (4 <
                                    // 6); with Position 16, node 20 is taken (6 > 4). At the last
                                    // node there is no next one, so a Position past the grid takes
                                    // the last W.
                                    if (i != selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0) - 1)
                                        if (sd.Position - selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X > selectedChart.Process.ProcessOutput.SectionGrids[i + 1, j, k].X - sd.Position)
                                            W = selectedChart.Process.ProcessOutput.SectionGrids[i + 1, j, k].W;
                                    // The section node stores Y and Z as its plane coordinates and
                                    // the cut Position as its Z.
                                    Result.Process.ProcessOutput.SectionGrids[j, k, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z, sd.Position, W);
                                    // Only for a single-plane source: this writes the NaN padding
                                    // node above the real one.
                                    if (selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2) == 1)
                                        Result.Process.ProcessOutput.SectionGrids[j, 1, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z + ny, sd.Position, double.NaN);
                                }
                                else
                                {
                                    // When Position lies below the first X node, the first node's
                                    // value is used so the column is not left empty.
                                    if (i == 0)
                                    {
                                        Result.Process.ProcessOutput.SectionGrids[j, k, 0] =
                                            new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y,
                                            selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z, sd.Position, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W);
                                        if (selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2) == 1)
                                            Result.Process.ProcessOutput.SectionGrids[j, 1, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z + ny, sd.Position, double.NaN);
                                    }
                                    // The first node past Position ends the scan for this column;
                                    // nodes further out are never read.
                                    break;
                                }
                }
                else if (sd.Plane == 1)
                {
                    // Cutting at a fixed Y leaves an X by Z grid, built by the same steps as the X
                    // cut with the roles of the first two indexes swapped.
                    Result.OutCome.AxisXTitle = "X";
                    Result.OutCome.AxisYTitle = "Z";
                    Result.OutCome.LegendDescription = "Y=" + sd.Position.ToString();
                    Result.Process.KrigingSettings.SectionSource = "Direct section on " + selectedChart.OutCome.Title + ", while Y=" + sd.Position.ToString();
                    Result.Process.KrigingSettings.Grid.X = sourceGrid.X;
                    Result.Process.KrigingSettings.Grid.Y = selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2);
                    if (selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2) != 1)
                        Result.Process.ProcessOutput.SectionGrids = new LanratoPoint[selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0), selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2), 1];
                    else
                    {
                        Result.Process.ProcessOutput.SectionGrids = new LanratoPoint[selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0), 2, 1];
                        Result.Process.KrigingSettings.Grid.Y = 2;
                    }
                    // Here ny is the spacing between the first two nodes along the first index, so
                    // at least two nodes are needed there.
                    double ny = selectedChart.Process.ProcessOutput.SectionGrids[1, 0, 0].X - selectedChart.Process.ProcessOutput.SectionGrids[0, 0, 0].X;
                    // For each (X, Z) column the Y index is scanned upward; as in the X cut, the
                    // last node not past Position decides the value.
                    for (int i = 0; i < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
                        for (int k = 0; k < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
                            for (int j = 0; j < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
                                if (selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y <= sd.Position)
                                {
                                    double W = selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W;
                                    // As in the X cut, a Position nearer to the next Y node takes
                                    // that node's W, and a tie stays with the lower node.
                                    if (j != selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1) - 1)
                                        if (sd.Position - selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y > selectedChart.Process.ProcessOutput.SectionGrids[i, j + 1, k].Y - sd.Position)
                                            W = selectedChart.Process.ProcessOutput.SectionGrids[i, j + 1, k].W;
                                    Result.Process.ProcessOutput.SectionGrids[i, k, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z, sd.Position, W);
                                    if (selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2) == 1)
                                        Result.Process.ProcessOutput.SectionGrids[i, 1, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z + ny, sd.Position, double.NaN);
                                }
                                else
                                {
                                    // A Position below the first Y node takes the first node's
                                    // value.
                                    if (j == 0)
                                    {
                                        Result.Process.ProcessOutput.SectionGrids[i, k, 0] =
                                            new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X,
                                            selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z, sd.Position, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W);
                                        if (selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2) == 1)
                                            Result.Process.ProcessOutput.SectionGrids[i, 1, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z + ny, sd.Position, double.NaN);
                                    }
                                    break;
                                }
                }
                else if (sd.Plane == 2)
                {
                    // A horizontal cut keeps the source's X and Y grid size, and the result holds
                    // a single plane.
                    Result.OutCome.AxisXTitle = "X";
                    Result.OutCome.AxisYTitle = "Y";
                    Result.OutCome.LegendDescription = "Z=" + sd.Position.ToString();
                    Result.Process.KrigingSettings.SectionSource = "Direct section on " + selectedChart.OutCome.Title + ", while Z=" + sd.Position.ToString();
                    Result.Process.KrigingSettings.Grid.X = sourceGrid.X;
                    Result.Process.KrigingSettings.Grid.Y = sourceGrid.Y;
                    Result.Process.ProcessOutput.SectionGrids = new LanratoPoint[selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0),
                        selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1), 1];
                    for (int i = 0; i < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
                        for (int j = 0; j < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
                            for (int k = 0; k < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
                                if (sd.Position <= selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z && k == 0)//The first plane
                                {
                                    Result.Process.ProcessOutput.SectionGrids[i, j, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X,
                                        selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, sd.Position, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W);
                                }
                                else if (sd.Position >= selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z && k == selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2) - 1)//the last plane
                                {
                                    Result.Process.ProcessOutput.SectionGrids[i, j, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X,
                                        selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, sd.Position, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W);
                                }
                                else if (sd.Position >= selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z)
                                {
                                    //linear interpolation 
                                    double n = Math.Round((sd.Position - selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z) / (selectedChart.Process.ProcessOutput.SectionGrids[i, j, k + 1].Z - selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z), 4);
                                    // n is the fraction of the way from plane k to plane k+1,
                                    // rounded to 4 places, and W is blended by it. Later planes
                                    // overwrite earlier results, so the bracketing pair wins. With
                                    // planes at Z 0, 10 and 20 and Position 14: at k=0, n=1.4
                                    // (overwritten); at k=1, n=0.4, giving 0.6·W1 + 0.4·W2; at
                                    // k=2, 14 < 20, so the node is left as is.
                                    n = selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W * (1.0 - n) + selectedChart.Process.ProcessOutput.SectionGrids[i, j, k + 1].W * n;
                                    Result.Process.ProcessOutput.SectionGrids[i, j, 0] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, sd.Position, n);
                                }
                }
                // The title takes the new ID and, on a second line, the source title.
                Result.OutCome.Title = "Direct Section_" + Result.ID.ToString() + "\n(on " + selectedChart.OutCome.Title + ")";
                Result.OutCome.LabelsWShow = false;
                // lastID is advanced only after it has been used, so the next object gets a new
                // ID.
                lastID++;
                // Appending to ObjectsArr before adding the list item keeps the two in the same
                // order.
                ObjectsArr.Add(Result);

                int imageIndex = 0;
                // The result was built with kriging settings and Section set, so here the icon
                // resolves to index 6.
                if (Result.Process.KrigingSettings != null)
                {
                    if (Result.Process.KrigingSettings.Section) imageIndex = 6; else
                        if (Result.Process.KrigingSettings.Simulation) imageIndex = 4; else imageIndex = 3;
                }
                else imageIndex = 8;
                lstObjects.Items.Add(Result.ID + "-" + Result.OutCome.Title, imageIndex);
                // Selecting the new item makes it the current chart.
                lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
                // Marks the project as changed.
                Dirty = true;
            }
        }
        #endregion
        #region Objects
        //Picks
        private void pickMode_Click(object sender, EventArgs e)
        {
            // Shared by the four pick menu items. A pick mode always switches off distance mode
            // first.
            mnGetDist.Checked = false;
            toolbtnGetDist.Checked = false;
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Each pick item other than the one clicked is unchecked together with its toolbar
            // button, so at most one pick mode stays on.
            if (item.Name != "mnPixelData")
            {
                mnPixelData.Checked = false;
                toolBtnGetpix.Checked = false;
            }
            if (item.Name != "mnXYZVals")
            {
                mnXYZVals.Checked = false;
                toolBtnGetVal.Checked = false;
            }
            if (item.Name != "mnXYExVal")
            {
                mnXYExVal.Checked = false;
                toolBtnGetex.Checked = false;
            }
            if (item.Name != "mnXYInVal")
            {
                mnXYInVal.Checked = false;
                toolBtnGetInt.Checked = false;
            }
            // Clicking the active item again turns its mode off.
            item.Checked = !item.Checked;
            // Any earlier pick text and the value stored in its Tag are cleared, and the pick
            // panel is shown only while a mode is on.
            txtPick.Text = "";
            txtPick.Tag = null;
            pnlPick.Visible = item.Checked;
        }

        //Distance
        private void mnGetDist_Click(object sender, EventArgs e)
        {
            // Toggles distance mode and keeps the toolbar button in step with the menu item.
            mnGetDist.Checked = !mnGetDist.Checked;
            toolbtnGetDist.Checked = mnGetDist.Checked;
        }

        //Models Combination
        private void modelsCombinationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three lists run in parallel: index n of names, grids and levels all describe the
            // same model.
            ArrayList names = new ArrayList();
            ArrayList grids = new ArrayList();
            ArrayList levels = new ArrayList();
            // Only models that have section grids are offered for combination; levels holds each
            // model's current level converted to a zero-based index.
            for (int i = 0; i < lstObjects.Items.Count; i++)
            {
                LanratoObject chart = (LanratoObject)ObjectsArr[i];
                if (chart.Process.ProcessOutput.SectionGrids != null)
                {
                    names.Add(lstObjects.Items[i].Text);
                    grids.Add(chart.Process.ProcessOutput.SectionGrids);
                    levels.Add(chart.OutCome.CurrentLevel - 1);
                }
            }
            // Switches the main tab to index 1 before the dialog opens.
            mainTab.SelectedIndex = 1;
            #region Modify output
            LanratoObject Result = new LanratoObject();
            Result.OutCome = new LanratoViewer();
            Result.Process = new LanratoProcessor();
            Result.Process.ProcessOutput = new LanratoOutput();
            Result.Process.MultiModelSettings = new LanratoMultiModel();
            // The combined model starts with a 100 by 100 grid and labels with 4 decimals; ID
            // reserves lastID.
            Result.Process.MultiModelSettings.Grid = new System.Drawing.Point(100, 100);
            Result.OutCome.LabelsWShow = false;
            Result.OutCome.LabelDecimalPlaces = 4;
            Result.ID = lastID;
            #endregion

            // Result, the status label and the progress bar are passed by ref to the dialog, which
            // fills the result and reports progress through them.
            Combinate combinate = new Combinate(names, grids, levels, ref Result, ref statusLabel, ref pgsProg);
            if (combinate.ShowDialog() == DialogResult.OK)
            {
                // The status text is read as the result: only "Ready" after OK leads to a new
                // object; any other text leaves the result unused.
                if (statusLabel.Text == "Ready")
                {
                    ArrayList DotArr = new ArrayList();
                    Result.Process.MultiModelSettings.SourceData = "";
                    for (int i = 0; i < lstObjects.Items.Count; i++)
                    {
                        LanratoObject chart = (LanratoObject)ObjectsArr[i];
                        // A model counts as a source when the equation names it as "[M" + ID +
                        // "]", the ID being the item text before its first "-". For example, item
                        // "7-Kriging" matches "[M7]". The closing bracket keeps "[M1]" from
                        // matching "[M12]".
                        if (Result.Process.MultiModelSettings.Equation.Contains("[M" + lstObjects.Items[i].Text.Remove(lstObjects.Items[i].Text.IndexOf("-")) + "]"))
                        {
                            for (int j = 0; j < chart.Process.ProcessOutput.OutDots.Length; j++)
                                DotArr.Add(chart.Process.ProcessOutput.OutDots[j]);
                            Result.Process.MultiModelSettings.SourceData += lstObjects.Items[i].Text + "\n";
                        }
                    }
                    // The combined model's points are all points of every source, in list order,
                    // and SourceData lists the source item texts one per line.
                    Result.Process.ProcessOutput.OutDots = new LanratoPoint[DotArr.Count];
                    for (int i = 0; i < DotArr.Count; i++)
                        Result.Process.ProcessOutput.OutDots[i] = (LanratoPoint)DotArr[i];
                    lastID++;
                    ObjectsArr.Add(Result);
                    // Combined models use icon 5.
                    lstObjects.Items.Add(Result.ID + "-" + Result.OutCome.Title, 5);
                    lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
                    Dirty = true;
                }
                else
                {
                    // Resets the progress bar and sets the status back to "Ready" for the next
                    // run.
                    pgsProg.Value = 0;
                    statusLabel.Text = "Ready";
                }
            }
            // The dialog is disposed whether or not it returned OK.
            combinate.Dispose();
        }
        private void mnCutFilter_Click(object sender, EventArgs e)
        {
            // Builds a sliced copy of the selected model; models without a node grid are left
            // alone.
            if (lstObjects.SelectedItems.Count == 0)
                return;
            LanratoObject selectedChart = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
            if (selectedChart.Process.ProcessOutput.SectionGrids == null)
                return;
            LanratoObject Result = new LanratoObject();
            Result.OutCome = new LanratoViewer();
            Result.OutCome.LabelDecimalPlaces = selectedChart.OutCome.LabelDecimalPlaces;
            Result.Process = new LanratoProcessor();
            Result.Process.KrigingSettings = new LanratoKriging();
            Result.Process.ProcessOutput = new LanratoOutput();
            Result.OutCome.Title = selectedChart.OutCome.Title;
            Result.ID = lastID;
            Result.Process.KrigingSettings.SectionsNo = 1;
            Result.Process.KrigingSettings.Section = true;
            Result.Process.ProcessOutput.WUserMax = selectedChart.Process.ProcessOutput.WUserMax;
            Result.Process.ProcessOutput.WUserMin = selectedChart.Process.ProcessOutput.WUserMin;
            Result.Process.ProcessOutput.OutDots = new LanratoPoint[selectedChart.Process.ProcessOutput.OutDots.Length];
            Result.OutCome.AxisXTitle = "X";
            Result.OutCome.AxisYTitle = "Y";
            // A combined model keeps its grid size in its multi-model settings.
            Result.Process.KrigingSettings.Grid = selectedChart.Process.KrigingSettings != null ? selectedChart.Process.KrigingSettings.Grid : selectedChart.Process.MultiModelSettings.Grid;

            // The scattered points are copied one by one into new point objects.
            for (int i = 0; i < selectedChart.Process.ProcessOutput.OutDots.Length; i++)
                Result.Process.ProcessOutput.OutDots[i] = new LanratoPoint(selectedChart.Process.ProcessOutput.OutDots[i].X, selectedChart.Process.ProcessOutput.OutDots[i].Y, selectedChart.Process.ProcessOutput.OutDots[i].Z, selectedChart.Process.ProcessOutput.OutDots[i].W);
            // The sliced grid has the same three dimensions as the source, so every node has a
            // counterpart at the same index.
            Result.Process.ProcessOutput.SectionGrids = new LanratoPoint[selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0),
                        selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1), selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2)];
            for (int i = 0; i < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
                for (int j = 0; j < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
                    for (int k = 0; k < selectedChart.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
                    {
                        // Nodes that passFilter accepts for this model keep their value.
                        if (passFilter(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k], selectedChart))
                        {
                            Result.Process.ProcessOutput.SectionGrids[i, j, k] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].W);
                        }
                        else
                        {
                            // Nodes that fail the filter keep their coordinates but get NaN as W,
                            // so the grid shape is unchanged.
                            Result.Process.ProcessOutput.SectionGrids[i, j, k] = new LanratoPoint(selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].X, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Y, selectedChart.Process.ProcessOutput.SectionGrids[i, j, k].Z, double.NaN);
                        }
                    }
            // The title takes the new ID and, on a second line, the source title; SectionSource
            // records the source as well.
            Result.OutCome.Title = "Sliced Model_" + Result.ID.ToString() + "\n(from " + selectedChart.OutCome.Title + ")";
            Result.Process.KrigingSettings.SectionSource = "Sliced model from " + selectedChart.OutCome.Title;
            Result.OutCome.LabelsWShow = false;
            lastID++;
            ObjectsArr.Add(Result);
            int imageIndex = 0;
            // As with direct sections, Section is set here, so the icon resolves to index 6.
            if (Result.Process.KrigingSettings != null)
            {
                if (Result.Process.KrigingSettings.Section) imageIndex = 6; else
                    if (Result.Process.KrigingSettings.Simulation) imageIndex = 4; else imageIndex = 3;
            }
            else imageIndex = 8;
            lstObjects.Items.Add(Result.ID + "-" + Result.OutCome.Title, imageIndex);
            lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
            Dirty = true;
        }
        #endregion
        #region General
        //Data Exportations

        private void mnExport_Click(object sender, EventArgs e)
        {
            // What is exported depends on the main tab: tab 0 exports the active data sheet, any
            // other tab exports the selected chart.
            SaveFileDialog sd = new SaveFileDialog();
            if (mainTab.SelectedIndex == 0)
            {
                sd.Filter = "XML Spreadsheet(*.xml)|*.xml|TextFile(*.txt)|*.txt";
                // The suggested name is the sheet name plus the form's caption.
                sd.FileName = dataSheets.ActiveSheet.Name + "_" + this.Text;
                if (sd.ShowDialog() != DialogResult.Cancel)
                    if (sd.FilterIndex == 1)
                    {
                        // The first filter writes the sheet through the spreadsheet control's own
                        // XML Spreadsheet export.
                        dataSheets.Export(sd.FileName, Microsoft.Office.Interop.Owc11.SheetExportActionEnum.ssExportActionNone, Microsoft.Office.Interop.Owc11.SheetExportFormat.ssExportXMLSpreadsheet);
                    }
                    else
                    {
                        // The writer is closed after the try block, also after an error, because
                        // the catch only shows a message and does not rethrow.
                        TextWriter tw = File.CreateText(sd.FileName);
                        try
                        {
                            // Owc11 cell indexes start at 1. Rows and columns are written
                            // tab-separated, with a trailing tab on each line; an empty cell
                            // writes nothing between its tabs.
                            for (int i = 1; i <= dataSheets.ActiveSheet.UsedRange.Rows.Count; i++)
                            {
                                string s = "";
                                for (int j = 1; j <= dataSheets.ActiveSheet.UsedRange.Columns.Count; j++)
                                    s += Convert.ToString(dataSheets.ActiveSheet.Cells[i, j].Value2) + "\t";
                                tw.WriteLine(s);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("File write error. " + ex.Message, "Lanrato project", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        tw.Close();
                    }
            }
            else
            {
                // With nothing selected, the chart export does nothing.
                if (lstObjects.SelectedItems.Count != 0)
                {
                    sd.Filter = "TextFile(*.txt)|*.txt|JPEG File Format(*.jpg)|*.jpg|Bitmap File Format(*.bmp)|*.bmp|PNG File Format(*.png)|*.png|Enhanced Meta File Format(*.emf)|*.emf";
                    // The chart viewer is taken as the first control on the chart panel.
                    ChatViewer chv = (ChatViewer)pnlCharts.Controls[0];
                    // Titles may hold a second line; only the text before the first newline is
                    // used for the name. For example, "5-Direct Section_5\n(on A)" suggests
                    // "5-Direct Section_5" plus the caption.
                    if (lstObjects.SelectedItems[0].Text.Contains("\n"))
                        sd.FileName = lstObjects.SelectedItems[0].Text.Substring(0, lstObjects.SelectedItems[0].Text.IndexOf("\n")) + "_" + this.Text;
                    else sd.FileName = lstObjects.SelectedItems[0].Text + "_" + this.Text;
                    if (sd.ShowDialog() != DialogResult.Cancel)
                    {
                        #region Image Handle
                        // The toolbar is hidden and the control repainted before the screen copy
                        // so it is left out of the image; it is then restored to the state of the
                        // tool menu item. The closed dialog's window goes first, and Redraw then
                        // paints every panel of the chart, which their own repaints may have blanked.
                        chv.DisplayToolbar(false);
                        // Lets pending paint messages run before the screen copy is taken.
                        Application.DoEvents();
                        chv.Refresh();
                        chv.Redraw();
                        //New BitMap
                        Bitmap bit = new Bitmap(chv.Width, chv.Height);
                        //Get Graphic
                        Graphics gr = Graphics.FromImage(bit);
                        //Capture Image
                        gr.CopyFromScreen(chv.PointToScreen(new Point(0, 0)), new Point(0, 0), chv.Bounds.Size);
                        // Restores the toolbar to match the tool menu item. The screen copy is
                        // made for every file type, text included.
                        chv.DisplayToolbar(mnModelTool.Checked);
                        #endregion
                        // The text export writes the selected object's numbers, not the captured
                        // image.
                        if (sd.FilterIndex == 1)
                        {
                            LanratoObject chart = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
                            TextWriter tw = File.CreateText(sd.FileName);
                            // Models with a node grid export the grid and skip their scattered
                            // points; models without one export the points instead, and with
                            // neither the file is left empty.
                            if (chart.Process.ProcessOutput.SectionGrids != null)
                            {
                                // Grid values are written with X varying fastest, then Y, then
                                // plane, one "X Y Z W" line per filled node.
                                for (int k = 0; k < chart.Process.ProcessOutput.SectionGrids.GetLength(2); k++)
                                    for (int j = 0; j < chart.Process.ProcessOutput.SectionGrids.GetLength(1); j++)
                                        for (int i = 0; i < chart.Process.ProcessOutput.SectionGrids.GetLength(0); i++)
                                            if (chart.Process.ProcessOutput.SectionGrids[i, j, k] != null)
                                                tw.WriteLine(chart.Process.ProcessOutput.SectionGrids[i, j, k].X.ToString() + "\t" + chart.Process.ProcessOutput.SectionGrids[i, j, k].Y.ToString() +
                                                    "\t" + chart.Process.ProcessOutput.SectionGrids[i, j, k].Z.ToString() + "\t" + chart.Process.ProcessOutput.SectionGrids[i, j, k].W.ToString());
                            }
                            else if (chart.Process.ProcessOutput.OutDots != null)
                            {
                                // When the model has plot settings each point is written as X, Y,
                                // Z and W; otherwise only X and Y are written.
                                for (int i = 0; i < chart.Process.ProcessOutput.OutDots.Length; i++)
                                    if (chart.Process.PlotSettings != null)
                                        tw.WriteLine(chart.Process.ProcessOutput.OutDots[i].X.ToString() + "\t" + chart.Process.ProcessOutput.OutDots[i].Y.ToString() +
                                            "\t" + chart.Process.ProcessOutput.OutDots[i].Z.ToString() + "\t" + chart.Process.ProcessOutput.OutDots[i].W.ToString());
                                    else
                                        tw.WriteLine(chart.Process.ProcessOutput.OutDots[i].X.ToString() + "\t" + chart.Process.ProcessOutput.OutDots[i].Y.ToString());
                            }
                            tw.Close();
                        }
                        else if (sd.FilterIndex == 2)
                        {
                            // JPEG, BMP and PNG all save the same screen copy, each in its own
                            // format.
                            bit.Save(sd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else if (sd.FilterIndex == 3)
                        {
                            bit.Save(sd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        else if (sd.FilterIndex == 4)
                        {
                            bit.Save(sd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        else if (sd.FilterIndex == 5)
                        {
                            // For EMF, the bitmap's device context only serves as the reference
                            // for a metafile the size of the capture in pixels; the chart then
                            // draws itself into that metafile.
                            Graphics g = Graphics.FromImage(bit);
                            IntPtr hdc = g.GetHdc();
                            Metafile mf = new Metafile(sd.FileName, hdc, new Rectangle(0, 0, bit.Width, bit.Height), MetafileFrameUnit.Pixel, System.Drawing.Imaging.EmfType.EmfOnly);
                            Graphics gr2 = Graphics.FromImage(mf);
                            chv.GetWmf(gr2);
                            // Disposing the metafile graphics first ends the recording, and the
                            // metafile is disposed before the reference DC is released.
                            gr2.Dispose();
                            mf.Dispose();
                            g.ReleaseHdc(hdc);
                            g.Dispose();
                        }
                        // The capture bitmap and its graphics are disposed after any file type has
                        // been written.
                        bit.Dispose();
                        gr.Dispose();
                    }
                }
            }
            // The save dialog is disposed on every path, including a cancel.
            sd.Dispose();
        }
        #endregion
    }
}
