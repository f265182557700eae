namespace Lanrato
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void mnRedo_Click(object sender, System.EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
            {
                if (dataRedos.Count != 0)
                {
                    // Both stacks keep their newest entry at index 0. Inserting at the front and
                    // trimming index 30 caps the history at 30 steps and drops the oldest step.
                    dataUndos.Insert(0, dataSheets.XMLData);
                    if (dataUndos.Count > 30)
                        dataUndos.RemoveAt(30);
                    dataSheets.XMLData = dataRedos[0].ToString();
                    dataRedos.RemoveAt(0);
                    if (dataRedos.Count == 0)
                    {
                        mnRedo.Enabled = false;
                        toolBtnRedo.Enabled = false;
                    }
                }
            }
            else
            {
                if (lstRedo.Items.Count != 0)
                {
                    LanratoObject get;
                    int obj;
                    LanratoObject lanratoObject;
                    // This branch mirrors the same branch in mnUndo_Click with the stacks
                    // reversed. A change to one should be made to the other as well.
                    if (lstRedo.Items[0].ToString() == "Lanrato.LanratoObject")
                    {
                        LanratoObject lanratoObject2 = new LanratoObject();
                        get = (LanratoObject)lstRedo.Items[0];
                        obj = 0;
                        for (obj = 0; obj < lstObjects.Items.Count; obj++)
                        {
                            if (lstObjects.Items[obj].Text.StartsWith(get.ID.ToString() + "-"))
                            {
                                lstObjects.Items[obj].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                lanratoObject = (LanratoObject)ObjectsArr[obj];
                                lanratoObject2 = createBackUpForUnRedo(lanratoObject);
                                if (get.Process.PlotSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                }
                                else if (get.Process.HystoSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                    lanratoObject.Process.CopyHystoSettingFrom(get.Process.HystoSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                else if (get.Process.VarioSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                    lanratoObject.Process.CopyVarioSettingsFrom(get.Process.VarioSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                else if (get.Process.KrigingSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                    lanratoObject.Process.CopyKrigingSettingFrom(get.Process.KrigingSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                else if (get.Process.MultiModelSettings != null)
                                {
                                    lanratoObject.Process.CopyMultiModelSettingFrom(get.Process.MultiModelSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                lanratoObject.CopyOutComeFrom(get.OutCome);
                                lstObjects.Items[obj].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                break;
                            }
                        }
                        if (obj < lstObjects.Items.Count)
                        {
                            // Redo pushes the state it replaced back onto the undo stack, under
                            // the same 30-entry cap.
                            lstUndo.Items.Insert(0, lanratoObject2);
                            if (lstUndo.Items.Count > 30)
                                lstUndo.Items.RemoveAt(30);
                        }
                        lstRedo.Items.RemoveAt(0);
                        lanratoObject2 = null;
                    }
                    else if (lstRedo.Items[0].ToString() == "Lanrato.LanratoViewer")
                    {
                        LanratoViewer outCome = (LanratoViewer)lstRedo.Items[0];
                        LanratoObject lanratoObject3 = new LanratoObject();
                        obj = 0;
                        for (obj = 0; obj < lstObjects.Items.Count; obj++)
                        {
                            if (lstObjects.Items[obj].Text.StartsWith(outCome.OwnerID.ToString() + "-"))
                            {
                                lstObjects.Items[obj].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                lanratoObject = (LanratoObject)ObjectsArr[obj];
                                lanratoObject3.OutCome = new LanratoViewer();
                                lanratoObject3.OutCome.OwnerID = lanratoObject.ID;
                                lanratoObject3.CopyOutComeFrom(lanratoObject.OutCome);
                                lanratoObject.CopyOutComeFrom(outCome);
                                break;
                            }
                        }
                        if (obj < lstObjects.Items.Count)
                        {
                            lstUndo.Items.Insert(0, lanratoObject3.OutCome);
                            if (lstUndo.Items.Count > 30)
                                lstUndo.Items.RemoveAt(30);
                        }
                        lstRedo.Items.RemoveAt(0);
                        lanratoObject3 = null;
                    }
                    // Control 0 of the chart panel is taken to be the chart viewer, and it is
                    // redrawn so the restored settings show.
                    if (pnlCharts.Controls.Count != 0)
                    {
                        ChatViewer chatViewer = (ChatViewer)pnlCharts.Controls[0];
                        chatViewer.Redraw();
                    }
                }
                else
                {
                    mnRedo.Enabled = false;
                }
            }
            // Any undo or redo marks the project as changed, even when nothing was restored.
            Dirty = true;
        }
        private void mnUndo_Click(object sender, System.EventArgs e)
        {
            if (mainTab.SelectedIndex == 1)
            {
                if (lstUndo.Items.Count != 0)
                {
                    LanratoObject get;
                    int obj;
                    LanratoObject lanratoObject;
                    // Entries are told apart by comparing their ToString text with the full type
                    // name, so a whole-object snapshot and a chart-settings snapshot each take
                    // their own restore path.
                    if (lstUndo.Items[0].ToString() == "Lanrato.LanratoObject")
                    {
                        LanratoObject lanratoObject2 = new LanratoObject();
                        get = (LanratoObject)lstUndo.Items[0];
                        obj = 0;
                        for (obj = 0; obj < lstObjects.Items.Count; obj++)
                        {
                            // The owning object is found by the "ID-" prefix of its list text.
                            // This prefix must match the text written when the title changes in
                            // propertyGrid1_PropertyValueChanged.
                            if (lstObjects.Items[obj].Text.StartsWith(get.ID.ToString() + "-"))
                            {
                                lstObjects.Items[obj].Selected = true;
                                // The object is selected before the restore so the chart panel
                                // shows it, and selected again afterwards so the panel picks up
                                // the restored settings.
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                lanratoObject = (LanratoObject)ObjectsArr[obj];
                                // The current state is copied before it is overwritten, so the
                                // opposite stack can get it back.
                                lanratoObject2 = createBackUpForUnRedo(lanratoObject);
                                // Only one kind of process settings is restored, chosen by the
                                // first non-null kind in the snapshot. The multi-model branch
                                // leaves the data filter as it is.
                                if (get.Process.PlotSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                }
                                else if (get.Process.HystoSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                    lanratoObject.Process.CopyHystoSettingFrom(get.Process.HystoSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                else if (get.Process.VarioSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                    lanratoObject.Process.CopyVarioSettingsFrom(get.Process.VarioSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                else if (get.Process.KrigingSettings != null)
                                {
                                    lanratoObject.CopyDatafilterFrom(get.DataFilter);
                                    lanratoObject.Process.CopyKrigingSettingFrom(get.Process.KrigingSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                else if (get.Process.MultiModelSettings != null)
                                {
                                    lanratoObject.Process.CopyMultiModelSettingFrom(get.Process.MultiModelSettings);
                                    lanratoObject.Process.CopyProcessOutputFrom(get.Process.ProcessOutput);
                                }
                                lanratoObject.CopyOutComeFrom(get.OutCome);
                                lstObjects.Items[obj].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                break;
                            }
                        }
                        // The reverse entry is pushed only when the loop stopped early on a match.
                        // If no object matches, the entry is dropped and nothing takes its place.
                        if (obj < lstObjects.Items.Count)
                            lstRedo.Items.Insert(0, lanratoObject2);
                        lstUndo.Items.RemoveAt(0);
                        lanratoObject2 = null;
                    }
                    else if (lstUndo.Items[0].ToString() == "Lanrato.LanratoViewer")
                    {
                        LanratoViewer outCome = (LanratoViewer)lstUndo.Items[0];
                        LanratoObject lanratoObject3 = new LanratoObject();
                        obj = 0;
                        for (obj = 0; obj < lstObjects.Items.Count; obj++)
                        {
                            if (lstObjects.Items[obj].Text.StartsWith(outCome.OwnerID.ToString() + "-"))
                            {
                                lstObjects.Items[obj].Selected = true;
                                lstObjects_SelectedIndexChanged(lstObjects, null);
                                lanratoObject = (LanratoObject)ObjectsArr[obj];
                                lanratoObject3.OutCome = new LanratoViewer();
                                lanratoObject3.OutCome.OwnerID = lanratoObject.ID;
                                // The current chart settings are saved under the owner's ID before
                                // the snapshot overwrites them, so the reverse stack can restore
                                // them.
                                lanratoObject3.CopyOutComeFrom(lanratoObject.OutCome);
                                lanratoObject.CopyOutComeFrom(outCome);
                                break;
                            }
                        }
                        if (obj < lstObjects.Items.Count)
                            lstRedo.Items.Insert(0, lanratoObject3.OutCome);
                        lstUndo.Items.RemoveAt(0);
                        lanratoObject3 = null;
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
                // On the data tab the whole sheet is swapped as XML, and index 0 is the top of
                // each stack.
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
        private void mnPrint_Click(object sender, System.EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
            {
                // The sheet is copied into a temporary grid because the printer class works from a
                // DataGridView. Cell [j2, i2] of the sheet goes to row j2-1, column i2-1 of the
                // grid.
                System.Windows.Forms.DataGridView dataGridView = new System.Windows.Forms.DataGridView();
                dataGridView.Columns.Add("Column0", "");
                dataGridView.Rows.Add();
                for (int i2 = 1; i2 <= dataSheets.ActiveSheet.UsedRange.Columns.Count; i2++)
                {
                    if (dataGridView.Columns.Count < i2)
                        dataGridView.Columns.Add("Column" + i2.ToString(), "");
                    for (int j2 = 1; j2 <= dataSheets.ActiveSheet.UsedRange.Rows.Count; j2++)
                    {
                        // The grid keeps one spare new row at the end, so j2 rows of data need
                        // j2+1 rows in all.
                        if (dataGridView.Rows.Count < j2 + 1)
                            dataGridView.Rows.Add();
                        if (dataSheets.ActiveSheet.Cells[j2, i2].Value2 != null)
                            dataGridView.Rows[j2 - 1].Cells[i2 - 1].Value = dataSheets.ActiveSheet.Cells[j2, i2].Value2.ToString();
                        else
                            dataGridView.Rows[j2 - 1].Cells[i2 - 1].Value = "";
                        // Sheet colors are OLE color values and are turned into .NET colors here.
                        dataGridView.Rows[j2 - 1].Cells[i2 - 1].Style.BackColor = System.Drawing.ColorTranslator.FromOle((int)dataSheets.ActiveSheet.Cells[j2, i2].Interior.Color);
                        dataGridView.Rows[j2 - 1].Cells[i2 - 1].Style.ForeColor = System.Drawing.ColorTranslator.FromOle((int)dataSheets.ActiveSheet.Cells[j2, i2].Font.Color);
                        string name = dataSheets.ActiveSheet.Cells[j2, i2].Font.Name.ToString();
                        // The font size is cut to a whole number, so 10.5 prints as 10.
                        float num = (int)dataSheets.ActiveSheet.Cells[j2, i2].Font.Size;
                        System.Drawing.Font font = new System.Drawing.Font(name, num, System.Drawing.FontStyle.Regular);
                        if ((bool)dataSheets.ActiveSheet.Cells[j2, i2].Font.Bold)
                            font = new System.Drawing.Font(name, num, System.Drawing.FontStyle.Bold);
                        if ((bool)dataSheets.ActiveSheet.Cells[j2, i2].Font.Italic)
                            font = new System.Drawing.Font(name, num, font.Style | System.Drawing.FontStyle.Italic);
                        // Any underline style counts as underline.
                        if ((int)dataSheets.ActiveSheet.Cells[j2, i2].Font.Underline > 0)
                            font = new System.Drawing.Font(name, num, font.Style | System.Drawing.FontStyle.Underline);
                        dataGridView.Rows[j2 - 1].Cells[i2 - 1].Style.Font = font;
                        font.Dispose();
                    }
                }
                PSProject.PrintGrid printGrid = new PSProject.PrintGrid(dataGridView);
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
        private void propertyGrid1_Enter(object sender, System.EventArgs e)
        {
            if (pnlCharts.Controls.Count != 0 && lstObjects.SelectedItems.Count != 0)
            {
                // This takes a copy of the chart settings before the user edits them and keeps it
                // in Tag. PropertyValueChanged pushes that copy as the undo step.
                LanratoObject lanratoObject = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
                LanratoObject lanratoObject2 = new LanratoObject();
                lanratoObject2.OutCome = new LanratoViewer();
                lanratoObject2.CopyOutComeFrom(lanratoObject.OutCome);
                lanratoObject2.OutCome.OwnerID = lanratoObject.ID;
                propertyGrid1.Tag = lanratoObject2.OutCome;
                lanratoObject2 = null;
            }
        }
        private void propertyGrid1_Leave(object sender, System.EventArgs e)
        {
            propertyGrid1.Tag = null;
        }
        private void propertyGrid1_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            if (pnlCharts.Controls.Count != 0 && lstObjects.SelectedItems.Count != 0)
            {
                ChatViewer chatViewer = (ChatViewer)pnlCharts.Controls[0];
                // The chart panel is expected to hold the viewer at index 0 and a backing panel at
                // index 1. The backing panel takes the chart's back color.
                System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)pnlCharts.Controls[1];
                chatViewer.Redraw();
                panel.BackColor = chatViewer.Options.BackColor;
                if (e.ChangedItem.Label == "Title")
                {
                    LanratoObject lanratoObject = (LanratoObject)ObjectsArr[lstObjects.SelectedItems[0].Index];
                    // The list text keeps the "ID-" prefix that undo and redo search for.
                    lstObjects.SelectedItems[0].Text = lanratoObject.ID.ToString() + "-" + lanratoObject.OutCome.Title;
                }

                Dirty = true;

                // The copy taken before the edit becomes the undo step. A new edit clears the redo
                // stack, since redo entries no longer follow on from the current state.
                lstUndo.Items.Insert(0, propertyGrid1.Tag);
                lstRedo.Items.Clear();
                if (lstUndo.Items.Count > 30)
                    lstUndo.Items.RemoveAt(30);
                // A fresh copy is taken now so the next edit in the same session has its own
                // before-state.
                propertyGrid1_Enter(propertyGrid1, null);

            }
        }
        private void pnlCharts_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
        private bool passFilter(LanratoPoint pd, LanratoObject gd)
        {
            // When filtering is off, every point passes.
            if (!gd.OutCome.FilterUses)
                return true;

            // W is kept only when it lies between FilterValuesLessThan below and
            // FilterValuesGreaterThan above, both ends included. The border test runs only for
            // values that pass this range.
            if ((pd.W <= gd.OutCome.FilterValuesGreaterThan && pd.W >= gd.OutCome.FilterValuesLessThan))
            {
                // With no border file set, or one that does not exist, the value range alone
                // decides.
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
                    float minX = float.MinValue; float minX1 = float.MaxValue;
                    float minY = float.MinValue; float minY1 = float.MaxValue;
                    bool isOnsideBorder = true;
                    // The first line of the border file is a header and holds no point; each following
                    // line is "x,y" with anything after a second comma ignored. A file of one line
                    // gives an empty polygon.
                    string[] linesBorder = System.IO.File.ReadAllLines(gd.OutCome.FilterBorderFile);
                    System.Drawing.PointF[] points = new System.Drawing.PointF[linesBorder.Length - 1];

                    for (int i2 = 1; i2 < linesBorder.Length; i2++)
                    {
                        float xi = float.Parse(linesBorder[i2].Remove(linesBorder[i2].IndexOf(",")));
                        linesBorder[i2] = linesBorder[i2].Substring(linesBorder[i2].IndexOf(",") + 1);
                        float yi = 0;
                        if (linesBorder[i2].Contains(","))
                            yi = float.Parse(linesBorder[i2].Remove(linesBorder[i2].IndexOf(",")));
                        else
                            yi = float.Parse(linesBorder[i2]);

                        points[i2 - 1] = new System.Drawing.PointF(xi, yi);
                        // minX and minY collect the largest coordinates and minX1 and minY1 the
                        // smallest, so together they form the bounding box of the polygon.
                        if (minX < xi)
                            minX = xi;
                        if (minX1 > xi)
                            minX1 = xi;
                        if (minY < yi)
                            minY = yi;
                        if (minY1 > yi)
                            minY1 = yi;
                    }

                    // These scales map the bounding box onto 0..100 pixels. For x from 10 to 60, m is
                    // 100 / 50 = 2, so x = 35 lands on pixel 50.
                    float m = (100f / (minX - minX1));
                    float m1 = (100f / (minY - minY1));
                    for (int i2 = 0; i2 < points.Length; i2++)
                    {
                        points[i2] = new System.Drawing.PointF((points[i2].X - minX1) * m, (points[i2].Y - minY1) * m1);
                    }
                    graph.Dispose();
                    graph = System.Drawing.Graphics.FromImage(image);
                    using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
                        graph.FillPolygon(brush, points);
                    graph.Dispose();
                    // A header ending in "0" keeps points inside the polygon; any other ending keeps
                    // points outside it.
                    isOnsideBorder = linesBorder[0].EndsWith("0");

                    if (isOnsideBorder)
                        if (pd.X < minX1 || pd.Y < minY1 || pd.X > minX || pd.Y > minY)
                            return false;
                        else
                            return image.GetPixel(System.Math.Min(image.Width - 1, (int)((pd.X - minX1) * m)), System.Math.Min(image.Height - 1, (int)((pd.Y - minY1) * m1))).ToArgb() != 0;
                    else
                    {
                        // A point outside the bounding box cannot be inside the polygon, so it passes
                        // when the outside of the border is kept.
                        if (pd.X < minX1 || pd.Y < minY1 || pd.X > minX || pd.Y > minY)
                            return true;
                        else
                            return image.GetPixel(System.Math.Min(image.Width - 1, (int)((pd.X - minX1) * m)), System.Math.Min(image.Height - 1, (int)((pd.Y - minY1) * m1))).ToArgb() == 0;
                    }
                }
            }
            else
                return false;
        }

    }
}
