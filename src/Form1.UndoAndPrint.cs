/*
 * Provides undo and redo for the main form's two tabs, printing, property-grid edits of a chart's
 * outcome, and a point filter for chart data. On the sheet tab, undo and redo move whole sheet XML
 * strings between dataUndos and dataRedos. On the chart tab they take the front entry of lstUndo
 * or lstRedo, which is either a whole LanratoObject or just its LanratoViewer outcome, find the
 * owning model by its "ID-" list text, save its current state onto the opposite list and copy the
 * entry into the model. propertyGrid1_Enter stores a snapshot in the grid's Tag before editing,
 * and propertyGrid1_PropertyValueChanged pushes that snapshot as an undo entry, clears redo and
 * takes a fresh one. Wherever these handlers add to an undo list they keep at most 30 entries,
 * dropping the oldest, and passFilter checks a point against the outcome's value range and an
 * optional border polygon drawn into a small bitmap.
 */
namespace Lanrato
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tab 0 restores a whole sheet XML snapshot; any other tab index takes the chart path,
        /// which replays the front item of lstRedo onto its model and moves the model's prior state
        /// onto lstUndo.
        /// </summary>
        private void mnRedo_Click(object sender, System.EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
            {
                if (dataRedos.Count != 0)
                {
                    // The current sheet XML goes to the front of the undo list before it is
                    // replaced, so this redo can itself be undone; at 31 entries the one at index
                    // 30, the oldest, is dropped, leaving 30.
                    dataUndos.Insert(0, dataSheets.XMLData);
                    if (dataUndos.Count > 30)
                        dataUndos.RemoveAt(30);
                    dataSheets.XMLData = dataRedos[0].ToString();
                    dataRedos.RemoveAt(0);
                    // When the last redo is used, the menu item and toolbar button are disabled so
                    // redo is not offered on an empty list.
                    if (dataRedos.Count == 0)
                    {
                        mnRedo.Enabled = false;
                        toolBtnRedo.Enabled = false;
                    }
                }
            }
            else
            {
                // lstRedo is used as a stack whose newest entry sits at index 0.
                if (lstRedo.Items.Count != 0)
                {
                    LanratoObject snapshot;
                    int index;
                    LanratoObject model;
                    // The entry kind is told by comparing its ToString text with full type names:
                    // a LanratoObject entry restores filter, process settings and outcome, a
                    // LanratoViewer entry only the outcome, and an entry matching neither stays in
                    // the list untouched.
                    if (lstRedo.Items[0].ToString() == "Lanrato.LanratoObject")
                    {
                        LanratoObject backUp = new LanratoObject();
                        snapshot = (LanratoObject)lstRedo.Items[0];
                        // Models are found by list text, which is built as ID, a hyphen, then the
                        // title; the hyphen keeps ID 1 from matching the item for ID 12, since
                        // "12-Map" does not start with "1-". lstObjects and ObjectsArr share
                        // indexes, so the matched list index also picks the model.
                        for (index = 0; index < lstObjects.Items.Count; index++)
                        {
                            if (lstObjects.Items[index].Text.StartsWith(snapshot.ID.ToString() + "-"))
                            {
                                // Selecting the item and calling the selection handler directly
                                // makes this model the shown one before it is changed.
                                lstObjects.Items[index].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                model = (LanratoObject)ObjectsArr[index];
                                // The model's present state is copied first so it can go onto
                                // lstUndo after the snapshot has been written over it.
                                backUp = createBackUpForUnRedo(model);
                                // Only the first non-null settings kind in the snapshot is
                                // applied, checked in the order Plot, Hysto, Vario, Kriging,
                                // MultiModel. Plot restores only the data filter, MultiModel
                                // restores settings and process output but not the data filter,
                                // and the other three restore all three.
                                if (snapshot.Process.PlotSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                }
                                else if (snapshot.Process.HystoSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                    model.Process.CopyHystoSettingFrom(snapshot.Process.HystoSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                else if (snapshot.Process.VarioSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                    model.Process.CopyVarioSettingsFrom(snapshot.Process.VarioSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                else if (snapshot.Process.KrigingSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                    model.Process.CopyKrigingSettingFrom(snapshot.Process.KrigingSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                else if (snapshot.Process.MultiModelSettings != null)
                                {
                                    model.Process.CopyMultiModelSettingFrom(snapshot.Process.MultiModelSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                // The outcome is copied in every case, even when no settings kind
                                // matched.
                                model.CopyOutComeFrom(snapshot.OutCome);
                                // Selecting again and rerunning the handler refreshes the display
                                // with the restored values.
                                lstObjects.Items[index].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                break;
                            }
                        }
                        // The loop leaves index equal to the item count only when no model
                        // matched; then no backup is pushed, but the redo entry is still removed
                        // below, so a snapshot whose model is not listed is discarded.
                        if (index < lstObjects.Items.Count)
                        {
                            lstUndo.Items.Insert(0, backUp);
                            if (lstUndo.Items.Count > 30)
                                lstUndo.Items.RemoveAt(30);
                        }
                        lstRedo.Items.RemoveAt(0);
                    }
                    else if (lstRedo.Items[0].ToString() == "Lanrato.LanratoViewer")
                    {
                        LanratoViewer outCome = (LanratoViewer)lstRedo.Items[0];
                        LanratoObject backUp = new LanratoObject();
                        for (index = 0; index < lstObjects.Items.Count; index++)
                        {
                            if (lstObjects.Items[index].Text.StartsWith(outCome.OwnerID.ToString() + "-"))
                            {
                                lstObjects.Items[index].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                model = (LanratoObject)ObjectsArr[index];
                                // The backup holds only an outcome: a fresh viewer tagged with the
                                // model's ID so a later undo can find the model again, filled from
                                // the model's current outcome before the redo outcome overwrites
                                // it.
                                backUp.OutCome = new LanratoViewer();
                                backUp.OutCome.OwnerID = model.ID;
                                backUp.CopyOutComeFrom(model.OutCome);
                                model.CopyOutComeFrom(outCome);
                                break;
                            }
                        }
                        if (index < lstObjects.Items.Count)
                        {
                            // Only the backup's viewer is pushed, so the resulting undo entry is
                            // again a LanratoViewer and takes the outcome-only path.
                            lstUndo.Items.Insert(0, backUp.OutCome);
                            if (lstUndo.Items.Count > 30)
                                lstUndo.Items.RemoveAt(30);
                        }
                        lstRedo.Items.RemoveAt(0);
                    }
                    // The first control of the chart panel is taken as the chart viewer and
                    // redrawn so the restored values appear.
                    if (pnlCharts.Controls.Count != 0)
                    {
                        ChatViewer chatViewer = (ChatViewer)pnlCharts.Controls[0];
                        chatViewer.Redraw();
                    }
                }
                else
                {
                    // With an empty redo list the command only disables its menu item.
                    mnRedo.Enabled = false;
                }
            }
            // Dirty is set on every call, whichever branch ran.
            Dirty = true;
        }
        /// <summary>
        /// Mirrors mnRedo_Click with the two lists swapped, except that here tab 1 selects the
        /// chart path and every other index the sheet path.
        /// </summary>
        private void mnUndo_Click(object sender, System.EventArgs e)
        {
            if (mainTab.SelectedIndex == 1)
            {
                if (lstUndo.Items.Count != 0)
                {
                    LanratoObject snapshot;
                    int index;
                    LanratoObject model;
                    if (lstUndo.Items[0].ToString() == "Lanrato.LanratoObject")
                    {
                        LanratoObject backUp = new LanratoObject();
                        snapshot = (LanratoObject)lstUndo.Items[0];
                        for (index = 0; index < lstObjects.Items.Count; index++)
                        {
                            if (lstObjects.Items[index].Text.StartsWith(snapshot.ID.ToString() + "-"))
                            {
                                lstObjects.Items[index].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                model = (LanratoObject)ObjectsArr[index];
                                // The current state is copied before it is overwritten, so the
                                // opposite stack can snapshot it back.
                                backUp = createBackUpForUnRedo(model);
                                if (snapshot.Process.PlotSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                }
                                else if (snapshot.Process.HystoSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                    model.Process.CopyHystoSettingFrom(snapshot.Process.HystoSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                else if (snapshot.Process.VarioSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                    model.Process.CopyVarioSettingsFrom(snapshot.Process.VarioSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                else if (snapshot.Process.KrigingSettings != null)
                                {
                                    model.CopyDatafilterFrom(snapshot.DataFilter);
                                    model.Process.CopyKrigingSettingFrom(snapshot.Process.KrigingSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                else if (snapshot.Process.MultiModelSettings != null)
                                {
                                    model.Process.CopyMultiModelSettingFrom(snapshot.Process.MultiModelSettings);
                                    model.Process.CopyProcessOutputFrom(snapshot.Process.ProcessOutput);
                                }
                                model.CopyOutComeFrom(snapshot.OutCome);
                                lstObjects.Items[index].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                break;
                            }
                        }
                        // The backup goes onto lstRedo only if a model was found; the undo entry
                        // is removed either way.
                        if (index < lstObjects.Items.Count)
                            lstRedo.Items.Insert(0, backUp);
                        lstUndo.Items.RemoveAt(0);
                    }
                    else if (lstUndo.Items[0].ToString() == "Lanrato.LanratoViewer")
                    {
                        LanratoViewer outCome = (LanratoViewer)lstUndo.Items[0];
                        LanratoObject backUp = new LanratoObject();
                        for (index = 0; index < lstObjects.Items.Count; index++)
                        {
                            if (lstObjects.Items[index].Text.StartsWith(outCome.OwnerID.ToString() + "-"))
                            {
                                lstObjects.Items[index].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                model = (LanratoObject)ObjectsArr[index];
                                backUp.OutCome = new LanratoViewer();
                                backUp.OutCome.OwnerID = model.ID;
                                backUp.CopyOutComeFrom(model.OutCome);
                                model.CopyOutComeFrom(outCome);
                                break;
                            }
                        }
                        if (index < lstObjects.Items.Count)
                            lstRedo.Items.Insert(0, backUp.OutCome);
                        lstUndo.Items.RemoveAt(0);
                    }
                    if (pnlCharts.Controls.Count != 0)
                    {
                        ChatViewer chatViewer = (ChatViewer)pnlCharts.Controls[0];
                        chatViewer.Redraw();
                    }
                }
                else
                {
                    mnUndo.Enabled = false;
                }
            }
            else
            {
                // dataUndos[0] is read with no count check, so this path needs at least one entry;
                // the replaced XML is pushed onto dataRedos first, and when the undo list empties
                // the menu item and toolbar button are disabled.
                dataRedos.Insert(0, dataSheets.XMLData);
                dataSheets.XMLData = dataUndos[0].ToString();
                dataUndos.RemoveAt(0);
                if (dataUndos.Count == 0)
                {
                    mnUndo.Enabled = false;
                    toolBtnUndo.Enabled = false;
                }
            }
            Dirty = true;
        }
        /// <summary>
        /// Tab 0 prints the active sheet's used range through a temporary grid; any other tab
        /// prints the chart viewer if one is shown.
        /// </summary>
        private void mnPrint_Click(object sender, System.EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
            {
                // The sheet is copied into a temporary grid because the printer class works from a
                // DataGridView. Cell [row, col] of the sheet goes to row row-1, column col-1 of the
                // grid.
                System.Windows.Forms.DataGridView dataGridView = new System.Windows.Forms.DataGridView();
                dataGridView.Columns.Add("Column0", "");
                dataGridView.Rows.Add();
                // Columns are added as the loop reaches them: Column0 serves col 1, and each later
                // col adds one column when the count falls short, so col 3 needs three columns.
                for (int col = 1; col <= dataSheets.ActiveSheet.UsedRange.Columns.Count; col++)
                {
                    if (dataGridView.Columns.Count < col)
                        dataGridView.Columns.Add("Column" + col.ToString(), "");
                    for (int row = 1; row <= dataSheets.ActiveSheet.UsedRange.Rows.Count; row++)
                    {
                        // The grid keeps one spare new row at the end, so row rows of data need
                        // row+1 rows in all.
                        if (dataGridView.Rows.Count < row + 1)
                            dataGridView.Rows.Add();
                        // Empty cells are written as an empty string rather than left null.
                        if (dataSheets.ActiveSheet.Cells[row, col].Value2 != null)
                            dataGridView.Rows[row - 1].Cells[col - 1].Value = dataSheets.ActiveSheet.Cells[row, col].Value2.ToString();
                        else
                            dataGridView.Rows[row - 1].Cells[col - 1].Value = "";
                        // Interior and font colours come as OLE colour integers and are converted
                        // with ColorTranslator.FromOle.
                        dataGridView.Rows[row - 1].Cells[col - 1].Style.BackColor = System.Drawing.ColorTranslator.FromOle((int)dataSheets.ActiveSheet.Cells[row, col].Interior.Color);
                        dataGridView.Rows[row - 1].Cells[col - 1].Style.ForeColor = System.Drawing.ColorTranslator.FromOle((int)dataSheets.ActiveSheet.Cells[row, col].Font.Color);
                        string name = dataSheets.ActiveSheet.Cells[row, col].Font.Name.ToString();
                        // The size is cast to int before being stored as float, so a font size of
                        // 10.5 prints as 10.
                        float size = (int)dataSheets.ActiveSheet.Cells[row, col].Font.Size;
                        // The style starts as regular and bold replaces it; italic and underline
                        // are then OR-ed onto the previous font's style, so a bold, italic,
                        // underlined cell builds three fonts, the last carrying all three flags.
                        // Any underline value above zero counts as underlined.
                        System.Drawing.Font font = new System.Drawing.Font(name, size, System.Drawing.FontStyle.Regular);
                        if ((bool)dataSheets.ActiveSheet.Cells[row, col].Font.Bold)
                            font = new System.Drawing.Font(name, size, System.Drawing.FontStyle.Bold);
                        if ((bool)dataSheets.ActiveSheet.Cells[row, col].Font.Italic)
                            font = new System.Drawing.Font(name, size, font.Style | System.Drawing.FontStyle.Italic);
                        if ((int)dataSheets.ActiveSheet.Cells[row, col].Font.Underline > 0)
                            font = new System.Drawing.Font(name, size, font.Style | System.Drawing.FontStyle.Underline);
                        dataGridView.Rows[row - 1].Cells[col - 1].Style.Font = font;
                        font.Dispose();
                    }
                }
                // The filled grid is handed to PSProject.PrintGrid through its constructor, the
                // created object is not kept, and the grid is disposed as soon as the constructor
                // returns.
                new PSProject.PrintGrid(dataGridView);
                dataGridView.Dispose();
            }
            else
            {
                // On the chart tab the first control of the chart panel is printed as the chart
                // viewer; with no chart shown there is nothing to print.
                if (pnlCharts.Controls.Count != 0)
                {
                    ChatViewer chatViewer = (ChatViewer)pnlCharts.Controls[0];
                    chatViewer.Print();
                }
            }
        }
        /// <summary>
        /// Entering the grid records the selected model's current outcome as a LanratoViewer in
        /// propertyGrid1.Tag, the state before any edit made while the grid has focus. OwnerID is
        /// set after the copy, so it holds model.ID whatever the copy wrote.
        /// </summary>
        private void propertyGrid1_Enter(object sender, System.EventArgs e)
        {
            if (pnlCharts.Controls.Count != 0 && lstObjects.SelectedItems.Count != 0)
            {
                LanratoObject model = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
                LanratoObject backUp = new LanratoObject();
                backUp.OutCome = new LanratoViewer();
                backUp.CopyOutComeFrom(model.OutCome);
                backUp.OutCome.OwnerID = model.ID;
                propertyGrid1.Tag = backUp.OutCome;
            }
        }
        /// <summary>
        /// Leaving the grid drops the snapshot taken on entry.
        /// </summary>
        private void propertyGrid1_Leave(object sender, System.EventArgs e)
        {
            propertyGrid1.Tag = null;
        }
        /// <summary>
        /// Each property change redraws the chart and records one undo step.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            if (pnlCharts.Controls.Count != 0 && lstObjects.SelectedItems.Count != 0)
            {
                ChatViewer chatViewer = (ChatViewer)pnlCharts.Controls[0];
                // The second control of the chart panel is cast to a Panel, and its background is
                // kept equal to the chart's back colour.
                System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)pnlCharts.Controls[1];
                chatViewer.Redraw();
                panel.BackColor = chatViewer.Options.BackColor;
                // A new title is written back into the list text as ID, hyphen, title, the form
                // that the undo and redo lookups search by prefix.
                if (e.ChangedItem.Label == "Title")
                {
                    LanratoObject model = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
                    lstObjects.SelectedItems[0].Text = model.ID.ToString() + "-" + model.OutCome.Title;
                }

                Dirty = true;

                // The snapshot taken before the change becomes the undo entry; a new edit clears
                // the redo list, and the undo list is trimmed to 30.
                lstUndo.Items.Insert(0, propertyGrid1.Tag);
                lstRedo.Items.Clear();
                if (lstUndo.Items.Count > 30)
                    lstUndo.Items.RemoveAt(30);
                // Calling the Enter handler again snapshots the outcome as it is now, so the next
                // change in the same grid session gets its own undo entry holding this value.
                propertyGrid1_Enter(propertyGrid1, null);

            }
        }
        private void pnlCharts_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
        /// <summary>
        /// Returns whether a point passes its object's outcome filter: first the W value range,
        /// then, if a border file is set and exists, the point's X and Y against the border
        /// polygon. With filtering off every point passes.
        /// </summary>
        private bool passFilter(LanratoPoint pd, LanratoObject gd)
        {
            if (!gd.OutCome.FilterUses)
                return true;

            // W must lie inclusively between FilterValuesLessThan as the lower bound and
            // FilterValuesGreaterThan as the upper bound. With bounds 2 and 8, W = 5 goes on to
            // the border test and W = 9 returns false; if the lower bound exceeds the upper, no
            // point passes.
            if ((pd.W <= gd.OutCome.FilterValuesGreaterThan && pd.W >= gd.OutCome.FilterValuesLessThan))
            {
                // A null path, or a path to no existing file, skips the polygon test, so the range
                // alone decides.
                if (gd.OutCome.FilterBorderFile == null)
                    return true;
                if (!System.IO.File.Exists(gd.OutCome.FilterBorderFile))
                    return true;


                // The border polygon is tested by drawing it into a 100x100 bitmap and reading
                // back one pixel, so the test is only as fine as one pixel in each direction.
                // The bitmap, its drawing surfaces and the brush are released when the test is done.
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(100, 100))
                {
                    System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(image);
                    float maxX = float.MinValue; float minX = float.MaxValue;
                    float maxY = float.MinValue; float minY = float.MaxValue;
                    bool isInsideBorder = true;
                    // The file is read and the bitmap drawn again on every call. Its first line is
                    // a header whose last character sets the mode; each later line gives one
                    // vertex as x, a comma, then y, with anything after a second comma ignored, so
                    // "3.5,7,extra" gives (3.5, 7).
                    string[] linesBorder = System.IO.File.ReadAllLines(gd.OutCome.FilterBorderFile);
                    System.Drawing.PointF[] points = new System.Drawing.PointF[linesBorder.Length - 1];

                    for (int i = 1; i < linesBorder.Length; i++)
                    {
                        float xi = float.Parse(linesBorder[i].Remove(linesBorder[i].IndexOf(",")));
                        linesBorder[i] = linesBorder[i].Substring(linesBorder[i].IndexOf(",") + 1);
                        float yi = 0;
                        if (linesBorder[i].Contains(","))
                            yi = float.Parse(linesBorder[i].Remove(linesBorder[i].IndexOf(",")));
                        else
                            yi = float.Parse(linesBorder[i]);

                        points[i - 1] = new System.Drawing.PointF(xi, yi);
                        // maxX and maxY collect the largest coordinates and minX and minY the
                        // smallest, so together they form the bounding box of the polygon.
                        if (maxX < xi)
                            maxX = xi;
                        if (minX > xi)
                            minX = xi;
                        if (maxY < yi)
                            maxY = yi;
                        if (minY > yi)
                            minY = yi;
                    }

                    // These scales map the bounding box onto 0..100 pixels. For x from 10 to 60, scaleX is
                    // 100 / 50 = 2, so x = 35 lands on pixel 50.
                    float scaleX = (100f / (maxX - minX));
                    float scaleY = (100f / (maxY - minY));
                    for (int i = 0; i < points.Length; i++)
                    {
                        // Each vertex is moved into bitmap space with the same shift and scale
                        // later applied to the point, so both share one frame and no y flip is
                        // needed.
                        points[i] = new System.Drawing.PointF((points[i].X - minX) * scaleX, (points[i].Y - minY) * scaleY);
                    }
                    graph.Dispose();
                    graph = System.Drawing.Graphics.FromImage(image);
                    // The filled polygon is opaque black, whose ARGB value is non-zero, while
                    // untouched pixels of the new bitmap read as ARGB 0; the pixel tests below
                    // rely on this difference.
                    using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                        graph.FillPolygon(brush, points);
                    graph.Dispose();
                    // A header ending in "0" keeps points inside the border; any other ending
                    // keeps points outside it.
                    isInsideBorder = linesBorder[0].EndsWith("0");

                    // In inside mode a point beyond the bounding box fails at once; otherwise its
                    // pixel must be painted. The index is clamped to 99 because a point on the
                    // maximum edge maps to 100: for x from 10 to 60, x = 60 gives (60 - 10) * 2 =
                    // 100, read as pixel 99.
                    if (isInsideBorder)
                        if (pd.X < minX || pd.Y < minY || pd.X > maxX || pd.Y > maxY)
                            return false;
                        else
                            return image.GetPixel(System.Math.Min(image.Width - 1, (int)((pd.X - minX) * scaleX)), System.Math.Min(image.Height - 1, (int)((pd.Y - minY) * scaleY))).ToArgb() != 0;
                    else
                    {
                        // Outside mode inverts both cases: a point beyond the bounding box passes,
                        // and inside the box its pixel must be unpainted.
                        if (pd.X < minX || pd.Y < minY || pd.X > maxX || pd.Y > maxY)
                            return true;
                        else
                            return image.GetPixel(System.Math.Min(image.Width - 1, (int)((pd.X - minX) * scaleX)), System.Math.Min(image.Height - 1, (int)((pd.Y - minY) * scaleY))).ToArgb() == 0;
                    }
                }
            }
            else
                return false;
        }

    }
}
