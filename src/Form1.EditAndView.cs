using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Owc11;

namespace Lanrato
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private Hashtable toolOfMenu;

        private void mnExit_Click(object sender, EventArgs e)
        {
            // Closing goes through Form1_FormClosing, which keeps the layout and asks to save.
            Close();
        }

        private void mnAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Lanrato\nGeostatistics\nVersion " + Application.ProductVersion, "About Lanrato", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void mnHelp_Click(object sender, EventArgs e)
        {
            mnAbout_Click(sender, e);
        }

        private void mnCut_Click(object sender, EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
                dataSheets.Selection.Cut();
        }

        private void mnCopy_Click(object sender, EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
                dataSheets.Selection.Copy();
            else if (pnlCharts.Controls.Count != 0)
            {
                // The chart is copied as its own copy button does: one pixel larger for the border.
                ChatViewer chv = (ChatViewer)pnlCharts.Controls[0];
                Bitmap b = new Bitmap(chv.Width + 1, chv.Height + 1);
                Graphics g = Graphics.FromImage(b);
                chv.GetImage(g);
                Clipboard.SetImage(b);
                g.Dispose();
                b.Dispose();
            }
        }

        private void mnPaste_Click(object sender, EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
                dataSheets.Selection.Paste();
        }

        private void mnSelectAll_Click(object sender, EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
                dataSheets.ActiveSheet.Cells.Select();
        }

        /// <summary>
        /// On the data tab a copy of the active sheet; on the chart tab a whole copy of the selected
        /// model, made through the BinaryFormatter that Save uses, under a new ID.
        /// </summary>
        private void mnDuplic_Click(object sender, EventArgs e)
        {
            if (mainTab.SelectedIndex == 0)
            {
                Worksheet source = dataSheets.ActiveSheet;
                Range used = source.UsedRange;
                string name = source.Name + "(2)";
                for (int n = 1; n <= dataSheets.ActiveWorkbook.Sheets.Count; n++)
                    if (((Worksheet)dataSheets.ActiveWorkbook.Worksheets[n]).Name == name)
                    {
                        name += "I";
                        n = 0;
                    }
                dataSheets.ActiveWorkbook.Sheets.Add(System.Type.Missing, System.Type.Missing, 1, System.Type.Missing);
                dataSheets.ActiveSheet.Name = name;
                for (int r = used.Row; r < used.Row + used.Rows.Count; r++)
                    for (int c = used.Column; c < used.Column + used.Columns.Count; c++)
                        dataSheets.ActiveSheet.Cells[r, c] = source.Cells[r, c];
                Dirty = true;
            }
            else if (lstObjects.SelectedItems.Count != 0)
            {
                ListViewItem item = lstObjects.SelectedItems[0];
                System.IO.MemoryStream copyStream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(copyStream, ObjectsArr[item.Index]);
                copyStream.Position = 0;
                LanratoObject copy = (LanratoObject)bf.Deserialize(copyStream);
                copy.ID = lastID;
                lastID++;
                ObjectsArr.Add(copy);
                lstObjects.Items.Add(copy.ID + "-" + copy.OutCome.Title, item.ImageIndex);
                lstObjects.Items[lstObjects.Items.Count - 1].Selected = true;
                Dirty = true;
            }
        }

        /// <summary>
        /// View > Show Models / Show Datasheet: the other tab of mainTab.
        /// </summary>
        private void mnTabsView_Click(object sender, EventArgs e)
        {
            mainTab.SelectedIndex = mainTab.SelectedIndex == 0 ? 1 : 0;
        }

        private void viewBar_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            item.Checked = !item.Checked;
        }

        /// <summary>
        /// Shows or hides the bar of the View item whose check changed, as Form1_Load applies them.
        /// </summary>
        private void viewBar_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == mnPropertyBar)
                splitContainer2.Panel2.Visible = mnPropertyBar.Checked;
            else if (sender == mnExplorBar)
                splitContainer1.Panel1Collapsed = !mnExplorBar.Checked;
            else if (sender == mnToolBar)
                toolStandard.Visible = mnToolBar.Checked;
            else if (sender == mnDataTool)
                dataSheets.DisplayToolbar = mnDataTool.Checked;
            else if (sender == mnModellingTool)
                toolModelling.Visible = mnModellingTool.Checked;
            else if (sender == mnInquiryTool)
                toolTool.Visible = mnInquiryTool.Checked;
            else if (sender == mnModelTool)
            {
                mnModelToolbar.Checked = mnModelTool.Checked;
                if (pnlCharts.Controls.Count != 0)
                    ((ChatViewer)pnlCharts.Controls[0]).DisplayToolbar(mnModelTool.Checked);
            }
        }

        private void mnModelToolbar_Click(object sender, EventArgs e)
        {
            mnModelTool.Checked = !mnModelTool.Checked;
        }

        /// <summary>
        /// The 16, 24 and 32 pixel items: each toolbar button takes the picture whose index its
        /// text holds from the image list of that size.
        /// </summary>
        private void toolSize_Click(object sender, EventArgs e)
        {
            mntool16.Checked = sender == mntool16;
            mntool24.Checked = sender == mntool24;
            mntool32.Checked = sender == mntool32;
            ImageList images = mntool16.Checked ? imageList16 : mntool24.Checked ? imageList24 : imageList32;
            foreach (ToolStrip bar in new ToolStrip[] { toolStandard, toolModelling, toolTool })
            {
                bar.ImageScalingSize = images.ImageSize;
                foreach (ToolStripItem item in bar.Items)
                {
                    int index;
                    if (int.TryParse(item.Text, out index) && index < images.Images.Count)
                        item.Image = images.Images[index];
                }
            }
        }

        /// <summary>
        /// A pick button does what the menu item its Tag names does.
        /// </summary>
        private void toolBtnPick_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string name = (string)button.Tag;
            ToolStripMenuItem item = name == "mnPixelData" ? mnPixelData : name == "mnXYZVals" ? mnXYZVals : name == "mnXYInVal" ? mnXYInVal : mnXYExVal;
            pickMode_Click(item, e);
            button.Checked = item.Checked;
        }

        /// <summary>
        /// The status bar tells what the toolbar button under the pointer does.
        /// </summary>
        private void toolButton_MouseMove(object sender, MouseEventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            statusLabel.Text = item != null ? item.ToolTipText : "Ready";
        }

        /// <summary>
        /// A toolbar button follows the Enabled of its menu item.
        /// </summary>
        private void menuItem_EnabledChanged(object sender, EventArgs e)
        {
            if (toolbtnNew == null) return;
            if (toolOfMenu == null)
            {
                toolOfMenu = new Hashtable();
                object[] pairs = { mnNew, toolbtnNew, mnOpen, toolbtnOpen, mnSave, toolbtnSave, mnSaveas, toolbtnSaveas,
                    mnPrint, toolbtnPrint, reportToolStripMenuItem, toolbtnReport, mnCut, toolBtnCut, mnCopy, toolBtnCopy,
                    mnPaste, toolBtnPaste, mnUndo, toolBtnUndo, mnRedo, toolBtnRedo, mnSetting1, toolbtnSet,
                    mnPost, toolBtnPost, mnHisto, toolBtnHist, mnVario, toolBtnVar, krigingToolStripMenuItem, toolBtnEst,
                    mnSimul, toolBtnSim, modelsCombinationToolStripMenuItem, toolBtnMult, mnPixelData, toolBtnGetpix,
                    mnXYZVals, toolBtnGetVal, mnXYInVal, toolBtnGetInt, mnXYExVal, toolBtnGetex, mnGetDist, toolbtnGetDist };
                for (int i = 0; i < pairs.Length; i += 2)
                    toolOfMenu[pairs[i]] = pairs[i + 1];
            }
            ToolStripItem tool = (ToolStripItem)toolOfMenu[sender];
            if (tool != null)
                tool.Enabled = ((ToolStripItem)sender).Enabled;
        }

        /// <summary>
        /// Moving the current cell changes nothing in the sheet: dataSheets_StartEdit and
        /// CommandBeforeExecute take the undo snapshot before a change.
        /// </summary>
        private void dataSheets_SelectionChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sheet as it is before a command (a paste, a cut, a clear), which CommandExecute
        /// keeps for undo as dataSheets_EndEdit does after an edit.
        /// </summary>
        private void dataSheets_CommandBeforeExecute(object sender, AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_CommandBeforeExecuteEvent e)
        {
            dataSheetsXML = dataSheets.XMLData;
        }

        private void dataSheets_CommandExecute(object sender, AxMicrosoft.Office.Interop.Owc11.ISpreadsheetEventSink_CommandExecuteEvent e)
        {
            dataSheets_EndEdit(sender, null);
        }
    }
}
