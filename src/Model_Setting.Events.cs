/*
 * Event handlers for a model-settings dialog that keep its data-source, homoscedastic,
 * heteroscedastic and kriging controls in step. Several controls use their Tag as hidden state:
 * the tab strip keeps a snapshot of the chosen columns, the grid-count spinners keep the X, Y and
 * Z extents as boxed doubles, and text boxes keep their last accepted text so that bad input can
 * be reverted. Selecting the Kriging tab compares the column snapshot with the current columns,
 * resets the kriging settings if they differ, and fills in default grid counts. A change to any
 * grid count rebuilds the block-size label and, when needed, the list of Z levels. Editing the
 * level list clears the form's Accept and Cancel buttons so that Enter and Escape reach the list,
 * and restores them when editing ends.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanrato
{
    public partial class Model_Setting : Form
    {
        #region Tab Events

        // General Events
        #region General Events
        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 3D mode cannot stay on without a Z column, so it is turned off and its handler is
            // run so that dependent controls follow.
            if (cmbZCol.SelectedIndex == -1 && chkIs3D.Checked)
            {
                chkIs3D.Checked = false;
                chkIs3D_CheckedChanged(chkIs3D, null);
            }

            // The four column names are joined and stored when the Data Source tab is shown.
            // Tabs.Tag must be set before the Kriging tab is selected, or the ToString call below
            // fails.
            if (Tabs.SelectedTab.Text == "Data Source")
                Tabs.Tag = cmbXCol.Text + cmbYCol.Text + cmbZCol.Text + cmbWCol.Text;
            if (Tabs.SelectedTab.Text == "Kriging")
            {
                if (Tabs.Tag.ToString() != cmbXCol.Text + cmbYCol.Text + cmbZCol.Text + cmbWCol.Text)
                {
                    // The columns differ from the snapshot, so the ellipses are rebuilt, the
                    // indicator variables are cleared (and rebuilt only for kriging type 2), and
                    // the levels are cleared. Setting Z to 0 forces the default-grid block below
                    // to run.
                    homoEllips();
                    Gd.Process.KrigingSettings.IndicVars = null;
                    if (cmbKrgType.SelectedIndex == 2) indicVars();
                    lstKrgLevels.Items.Clear();
                    nudKrgGrdZ.Value = 0;
                    btnKrgCalcMarg_Click(null, null);
                }
                if (!chkIs3D.Checked)
                {
                    lstKrgLevels.Items.Clear();
                }
                // The Tags hold the extents as boxed doubles; the casts below need exactly that
                // type.
                if (nudKrgGrdX.Value == 0 || nudKrgGrdY.Value == 0 || nudKrgGrdZ.Value == 0)
                {
                    double x = (double)nudKrgGrdX.Tag;
                    double y = (double)nudKrgGrdY.Tag;
                    if (x != 0 && y != 0)
                    {
                        // The counts add up to about 100 and are shared by aspect ratio. For
                        // example, x=200 and y=100 give 200*2/300*50+1 = 67 and 100*2/300*50+1 =
                        // 34.
                        nudKrgGrdX.Value = (int)((x * 2.0 / (x + y) * 50.0) + 1);
                        nudKrgGrdY.Value = (int)((y * 2.0 / (x + y) * 50.0) + 1);

                        if (nudKrgGrdX.Value < 3) nudKrgGrdX.Value = 3;
                        if (nudKrgGrdY.Value < 3) nudKrgGrdY.Value = 3;
                    }
                    else
                    {
                        // When an extent is zero, both axes get 50 cells and the zero extent's Tag
                        // is copied from the other axis.
                        nudKrgGrdX.Value = 50;
                        nudKrgGrdY.Value = 50;
                        if (x == 0) nudKrgGrdX.Tag = nudKrgGrdY.Tag;
                        else nudKrgGrdY.Tag = nudKrgGrdX.Tag;
                    }
                    nudKrgGrdZ.Value = 1;
                    lstKrgLevels.Items.Clear();
                    if (Gd.DataFilter.Modelling3D)
                    {
                        // The Z count is the Z extent divided by the mean horizontal cell size,
                        // clamped to 3..8. With the 67x34 example and z=100, the cell sizes are
                        // about 2.99 and 2.94, so z is about 33.7 and the count becomes 8.
                        double z = (double)nudKrgGrdZ.Tag;
                        z /= ((x / (double)nudKrgGrdX.Value + y / (double)nudKrgGrdY.Value) / 2.0);
                        if (z > 8)
                            nudKrgGrdZ.Value = 8;
                        else if (z < 3)
                            nudKrgGrdZ.Value = 3;
                        else
                            nudKrgGrdZ.Value = (int)z;
                    }
                }
            }
        }
        #endregion

        // Model Setting Events
        #region Model Setting Events

        // Homoscedastic Events
        #region Homoscedastic Events

        private void trkHomoC0_Scroll(object sender, EventArgs e)
        {
            if (tbHemo.SelectedIndex == 0)
                pnlAHemo.Refresh();
            else if (tbHemo.SelectedIndex == 1)
                pnlC0Hemo.Refresh();
            else if (tbHemo.SelectedIndex == 2)
                pnlCHemo.Refresh();
        }

        #endregion

        #region Hemoscedastic Events

        private void trackBar3_Scroll(object sender, EventArgs e)
        {
            pnlAHemo.Refresh();
        }

        #endregion

        #endregion

        // Kriging Events
        #region Kriging Events
        private void nudKrgGrdX_ValueChanged(object sender, EventArgs e)
        {
            // One handler serves the X, Y and Z spinners. Each block size is the extent divided by
            // the count, and it stays 0 when the extent Tag is "0" or the count is 0.
            double tu = 0, blockX = 0, blockY = 0, blockZ = 0;
            if (nudKrgGrdX.Tag.ToString() != "0" && nudKrgGrdX.Value != 0)
                blockX = double.Parse(nudKrgGrdX.Tag.ToString()) / double.Parse(nudKrgGrdX.Value.ToString());
            if (nudKrgGrdY.Tag.ToString() != "0" && nudKrgGrdY.Value != 0)
                blockY = double.Parse(nudKrgGrdY.Tag.ToString()) / double.Parse(nudKrgGrdY.Value.ToString());
            // A single level has no step between levels: it lies at the base Z.
            if (nudKrgGrdZ.Tag.ToString() != "0" && nudKrgGrdZ.Value > 1)
                blockZ = double.Parse(nudKrgGrdZ.Tag.ToString()) / double.Parse((nudKrgGrdZ.Value-1).ToString());
            int zfir = 0;
            double Zfrom = 0;
            bool Changed = false;
            // The levels are rebuilt when the Z spinner's count no longer matches the list length,
            // or when no levels are stored yet.
            if (sender.Equals(nudKrgGrdZ))
            {
                if (Gd.Process.KrigingSettings.Levels != null)
                {
                    if ((int)nudKrgGrdZ.Value != lstKrgLevels.Items.Count)
                        Changed = true;
                }
            }
            if ((this.lblZStat.Text != "") && ((Gd.Process.KrigingSettings.Levels == null) || Changed))
            {
                // The base Z is the text after the last ": " in the Z statistics label. Levels run
                // upward from it in steps of blockZ.
                Zfrom = double.Parse(lblZStat.Text.Substring(lblZStat.Text.LastIndexOf(": ")+2));
                lstKrgLevels.Items.Clear();
                while (lstKrgLevels.Items.Count < nudKrgGrdZ.Value)
                {
                    tu = Zfrom + blockZ * lstKrgLevels.Items.Count;
                    // Keeps about three significant digits, clamped to 0..10 decimals. For
                    // example, 1234.56 gives 2-3=-1, clamped to 0, so it becomes 1235; 0.012345
                    // gives 2-(-2)=4, so it becomes 0.0123.
                    zfir = 2 - (int)(Math.Floor(Math.Log10(Math.Abs(tu))));
                    if (zfir < 0) zfir = 0;
                    if (zfir > 10) zfir = 10;
                    tu = Math.Round(tu, zfir);
                    lstKrgLevels.Items.Add(tu.ToString());
                }
            }
            // The same three-significant-digit rounding is applied to each block size for display
            // only.
            zfir = 2 - (int)(Math.Floor(Math.Log10(Math.Abs(blockX))));
            if (zfir < 0) zfir = 0;
            if (zfir > 10) zfir = 10;
            blockX = Math.Round(blockX, zfir);
            zfir = 2 - (int)(Math.Floor(Math.Log10(Math.Abs(blockY))));
            if (zfir < 0) zfir = 0;
            if (zfir > 10) zfir = 10;
            blockY = Math.Round(blockY, zfir);
            zfir = 2 - (int)(Math.Floor(Math.Log10(Math.Abs(blockZ))));
            if (zfir < 0) zfir = 0;
            if (zfir > 10) zfir = 10;
            blockZ = Math.Round(blockZ, zfir);

            lblKrgBlockSize.Text = "Block Size: " + blockX + " x " + blockY + " x " + blockZ;
        }

        private void chkKrgRndThresh_CheckedChanged(object sender, EventArgs e)
        {
            // A random threshold replaces the manual one, so the manual box is disabled.
            txtKrgThrsh.Enabled = !chkKrgRndThresh.Checked;
        }

        private void btnKrgLevels_Click(object sender, EventArgs e)
        {
            lstKrgLevels.Visible = true;
            // The Accept and Cancel buttons are cleared so that Enter and Escape go to the list
            // instead of closing the form. They are restored in lstKrgLevels_Leave and
            // lstKrgLevels_KeyDown.
            AcceptButton = null;
            CancelButton = null;
            lstKrgLevels.Select();
        }

        private void lstKrgLevels_Leave(object sender, EventArgs e)
        {
            // Focus moving to the edit box also fires Leave, so the list stays open while an item
            // is being edited.
            if (!txtKrgLevelEdit.Visible)
            {
                lstKrgLevels.Visible = false;
                AcceptButton = btnOk;
                CancelButton = btnCan;
            }
        }

        private void lstKrgLevels_DoubleClick(object sender, EventArgs e)
        {
            if (lstKrgLevels.SelectedItems.Count == 0) return;
            // Places the edit box over the selected row, at the selected index times the item
            // height below the list's top.
            txtKrgLevelEdit.Top = lstKrgLevels.Top + (lstKrgLevels.SelectedIndex * lstKrgLevels.ItemHeight);
            txtKrgLevelEdit.Text = lstKrgLevels.SelectedItem.ToString();
            txtKrgLevelEdit.Visible = true;
            txtKrgLevelEdit.BringToFront();
            txtKrgLevelEdit.Select();
            txtKrgLevelEdit.SelectAll();
        }

        private void txtKrgLevelEdit_Leave(object sender, EventArgs e)
        {
            txtKrgLevelEdit.Visible = false;
            lstKrgLevels.Select();
        }

        private void txtKrgLevelEdit_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void lstKrgLevels_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                AcceptButton = btnOk;
                CancelButton = btnCan;
                lstKrgLevels.Visible = false;
            }
        }

        private void txtKrgLevelEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter writes the edit box text into the selected item without parsing it; Escape
            // (27) drops the edit. Both mark the key handled, hide the box and return focus to the
            // list.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                lstKrgLevels.Items[lstKrgLevels.SelectedIndex] = txtKrgLevelEdit.Text;
                txtKrgLevelEdit.Visible = false;
                lstKrgLevels.Select();
            }
            if (e.KeyChar == 27)
            {
                e.Handled = true;
                txtKrgLevelEdit.Visible = false;
                lstKrgLevels.Select();
            }
        }

        #endregion

        #endregion

        #region Main Tab Events
        private void Tabs_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void Tabs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
                Ps.Tag = "cancel";
        }
        #endregion

        #region Ctrl Events

        private void cmbZCol_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void txtXLow_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry so that the Leave handlers can restore it if the new text
            // does not parse.
            TextBox txt = (TextBox)sender;
            txt.Tag = txt.Text;
        }

        private void txtXUp_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Only parseability is checked; the parsed value itself is not used.
            try
            {
                double a = double.Parse(txt.Text);
            }
            catch
            {
                txt.Text = txt.Tag.ToString();
            }
            // The combo handler is re-run for the axis that matches the box name, and always for
            // the W column afterward.
            if (txt.Name.Contains("txtX"))
                cmbXCol_SelectedIndexChanged(cmbXCol, null);
            else if (txt.Name.Contains("txtY"))
                cmbXCol_SelectedIndexChanged(cmbYCol, null);
            else if (txt.Name.Contains("txtZ"))
                cmbXCol_SelectedIndexChanged(cmbZCol, null);
            cmbXCol_SelectedIndexChanged(cmbWCol, null);
        }

        private void btnResX_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The last letter of the button name picks the axis. Its combo's Tag is set to -1
            // before the shared combo handler runs.
            if (btn.Name.EndsWith("X"))
            {
                cmbXCol.Tag = -1;
                cmbXCol_SelectedIndexChanged(cmbXCol, null);
            }
            else if (btn.Name.EndsWith("Y"))
            {
                cmbYCol.Tag = -1;
                cmbXCol_SelectedIndexChanged(cmbYCol, null);
            }
            else if (btn.Name.EndsWith("Z"))
            {
                cmbZCol.Tag = -1;
                cmbXCol_SelectedIndexChanged(cmbZCol, null);
            }
            else if (btn.Name.EndsWith("W"))
            {
                cmbWCol.Tag = -1;
                cmbXCol_SelectedIndexChanged(cmbWCol, null);
            }
        }

        private void txtKrgXFrom_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            try
            {
                double a = double.Parse(txt.Text);
            }
            catch
            {
                txt.Text = txt.Tag.ToString();
            }
        }

        private void btnKrgCalcMarg_Click(object sender, EventArgs e)
        {
            try
            {
                // Each bound is widened by margin percent of the search radius. For example, with
                // X 0..100, radius 50 and margin 20, the X range becomes -10..110. If any value
                // fails to parse, the raw data bounds are copied instead.
                double xlow = double.Parse(this.txtXLow.Text),
                    xup = double.Parse(this.txtXUp.Text),
                    ylow = double.Parse(this.txtYLow.Text),
                    yup = double.Parse(this.txtYUp.Text),
                    range;
                range = double.Parse(this.txtKrgSearchRad.Text);
                double margin = (double)this.nudKrgMargin.Value;

                this.txtKrgXFrom.Text = (xlow - range * margin / 100.0).ToString();
                this.txtKrgXTo.Text = (xup + range * margin / 100.0).ToString();
                this.txtKrgYFrom.Text = (ylow - range * margin / 100.0).ToString();
                this.txtKrgYTo.Text = (yup + range * margin / 100.0).ToString();
            }
            catch
            {
                this.txtKrgXFrom.Text = this.txtXLow.Text;
                this.txtKrgXTo.Text = this.txtXUp.Text;
                this.txtKrgYFrom.Text = this.txtYLow.Text;
                this.txtKrgYTo.Text = this.txtYUp.Text;
            }
        }

        private void txtC0_Leave(object sender, EventArgs e)
        {
            bool txtChange = false;
            TextBox txt = (TextBox)sender;
            // A leading dot gets a zero, so ".5" becomes "0.5" and "-.5" becomes "-0.5", before
            // parsing.
            if (txt.Text.StartsWith("."))
                txt.Text = "0" + txt.Text;
            if (txt.Text.StartsWith("-."))
                txt.Text = txt.Text.Insert(1, "0");
            try
            {
                double v = double.Parse(txt.Text);
                // These range and lag boxes take magnitudes, so negative input is stored as its
                // absolute value.
                if (txt.Name == "txtA" || txt.Name == "txtHLag" || txt.Name == "txtVLag" || txt.Name == "txtKrgSearchRad" || txt.Name == "txtKrgA" || txt.Name == "txtKrgIndA" || txt.Name.StartsWith("txtAHemo"))
                    if (v < 0)
                        txt.Text = (-1 * v).ToString();
            }
            catch
            {
                txt.Text = txt.Tag.ToString();
            }

            try
            {
                // A null Tag makes ToString throw, and that case counts as a change.
                txtChange = (txt.Tag.ToString() != txt.Text);
            }
            catch
            {
                txtChange = true;
            }

            // The threshold box's Tag is updated only after the user confirms below; declining
            // restores the old text.
            if (txt.Name != "txtKrgThrsh") txt.Tag = txt.Text;
            else
            {
                if (txtKrgThrsh.Tag.ToString() != txtKrgThrsh.Text)
                    if (MessageBox.Show("Homogeneity modeling would be done again. Do you want to continue?", "Lanrato Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        txtKrgThrsh.Tag = txtKrgThrsh.Text;
                        homoEllips();
                    }
                    else
                    {
                        txtKrgThrsh.Text = txtKrgThrsh.Tag.ToString();
                    }
            }
            // Only heteroscedastic boxes whose value actually changed redraw the visible panel,
            // and only if that panel's Tag is set.
            if (txt.Name.Contains("Hemo") && txtChange)
            {
                if (pnlAHemo.Tag != null && tbHemo.SelectedIndex == 0)
                    pnlAHemo.Refresh();
                if (pnlC0Hemo.Tag != null && tbHemo.SelectedIndex == 1)
                    pnlC0Hemo.Refresh();
                if (pnlCHemo.Tag != null && tbHemo.SelectedIndex == 2)
                    pnlCHemo.Refresh();
            }
        }

        private void chkIs3D_Leave(object sender, EventArgs e)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization, and
            // the base class is disposed last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
