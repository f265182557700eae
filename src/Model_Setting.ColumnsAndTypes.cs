/*
 * Event handlers for the model settings form that link the column pickers, data filters and
 * kriging options. One shared handler serves the X, Y, Z and value column boxes. It filters the
 * loaded rows into UsedData using the typed bounds and quartile-based outlier limits, then shows
 * statistics, fills empty bound boxes, switches between 2D and 3D layouts and redraws the
 * histogram. Each column box's Tag holds its last accepted index, so a changed column clears its
 * bound boxes and a refused choice can be rolled back. The kriging type and variogram type boxes
 * record their index on Enter and ask for confirmation on Leave before homogeneity modelling is
 * rerun.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using InputLanguage = System.Windows.Forms.InputLanguage;

namespace Lanrato
{
	public partial class Model_Setting : System.Windows.Forms.Form
	{
        /// <summary>
        /// Compares the index stored in Tag by cmbKrgVarType_Enter with the current one, so the
        /// prompt appears only when focus leaves after a real change. Yes makes the new index the
        /// baseline and reruns homoEllips. No writes the old index back, which raises
        /// SelectedIndexChanged but not Leave again.
        /// </summary>
        private void cmbKrgVarType_Leave(object sender, EventArgs e)
        {
            if ((int)cmbKrgVarType.Tag != cmbKrgVarType.SelectedIndex)
                if(System.Windows.Forms.MessageBox.Show("Homogeneity modeling would be done again. Do you want to continue?", "Lanrato Project", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Updating Tag before homoEllips means a later Leave with no further change
                    // does not prompt again.
                    cmbKrgVarType.Tag = cmbKrgVarType.SelectedIndex;
                    homoEllips();
                }
                else
                    this.cmbKrgVarType.SelectedIndex = (int)cmbKrgVarType.Tag;
        }

        /// <summary>
        /// Hovering or entering shows pnlVarsMod; MouseLeave and a new selection hide it again.
        /// </summary>
        private void cmbVarType_MouseHover(object sender, EventArgs e)
        {
            this.pnlVarsMod.Visible = true;
        }

        private void cmbKrgVarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Tag holds the index at focus time; cmbKrgType_Leave compares against it to decide
        /// whether to prompt.
        /// </summary>
        private void cmbKrgType_Enter(object sender, EventArgs e)
        {
            this.cmbKrgType.Tag = this.cmbKrgType.SelectedIndex;
        }

        private void cmbKrgVarType_Enter(object sender, EventArgs e)
        {
            this.cmbKrgVarType.Tag = this.cmbKrgVarType.SelectedIndex;
        }

        /// <summary>
        /// Index 1 shows the standardising and back-transform options and checks chkNormalVar.
        /// Index 2 shows the indicator group and, unless Simulation is set, the threshold controls.
        /// Every other index shows the variable group instead. Example: index 2 with Simulation
        /// true shows gbxKrgInds but hides txtKrgThrsh and its label.
        /// </summary>
        private void cmbKrgType_SelectedIndexChanged(object sender, EventArgs e)
        {
                this.chkKrgStan.Visible = cmbKrgType.SelectedIndex == 1;
                this.chkKrgRndThresh.Visible = cmbKrgType.SelectedIndex == 2 && !this.Gd.Process.KrigingSettings.Simulation;
               this.txtKrgThrsh.Visible = cmbKrgType.SelectedIndex == 2 && !this.Gd.Process.KrigingSettings.Simulation;
                this.label43.Visible = cmbKrgType.SelectedIndex == 2 && !this.Gd.Process.KrigingSettings.Simulation;
                this.chkKrgBakTrans.Visible = cmbKrgType.SelectedIndex == 1;
                // Setting Checked raises chkNormalVar_CheckedChanged only when the value changes.
                // That handler either sets the same index again or leaves it alone, so the two
                // handlers do not loop.
                this.chkNormalVar.Checked = cmbKrgType.SelectedIndex == 1;
                this.gbxKrgInds.Visible = this.cmbKrgType.SelectedIndex == 2;
                this.gbxKrgVatCo.Visible = !(cmbKrgType.SelectedIndex == 2);
        }

        /// <summary>
        /// Same confirm-or-roll-back pattern as cmbKrgVarType_Leave. Changes made in code, such as
        /// by chkNormalVar_CheckedChanged or the skewness check, do not raise this prompt by
        /// themselves.
        /// </summary>
        private void cmbKrgType_Leave(object sender, EventArgs e)
        {
            if ((int)cmbKrgType.Tag != cmbKrgType.SelectedIndex)
                if (System.Windows.Forms.MessageBox.Show("Homogeneity modeling would be done again. Do you want to continue?", "Lanrato Project", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    cmbKrgType.Tag = cmbKrgType.SelectedIndex;
                    homoEllips();
                    // Indicator variables are built only the first time indicator kriging (index
                    // 2) is confirmed; existing IndicVars are kept.
                    if (Gd.Process.KrigingSettings.IndicVars == null && cmbKrgType.SelectedIndex == 2)
                        indicVars();
                }
                else
                    this.cmbKrgType.SelectedIndex = (int)cmbKrgType.Tag;
        }

        private void cmbVarType_Click(object sender, EventArgs e)
        {

        }

        private void cmbVarType_MouseEnter(object sender, EventArgs e)
        {
            this.pnlVarsMod.Visible = true;
        }

        private void cmbVarType_MouseLeave(object sender, EventArgs e)
        {
            this.pnlVarsMod.Visible = false;
        }

        /// <summary>
        /// Index 1 labels the parameter "p" and every other index "a"; the panel closes once a
        /// choice is made.
        /// </summary>
        private void cmbVarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbVarType.SelectedIndex == 1)
                label20.Text = "p";
            else
                label20.Text = "a";
            this.pnlVarsMod.Visible = false;
        }

        /// <summary>
        /// Shared by the X, Y, Z and value column boxes, and called directly by the outlier check
        /// boxes with cmbWCol as sender. The sender's Name decides which statistics are refreshed.
        /// An index beyond DataRange's columns is refused and reset from the sender's Tag; -1
        /// passes this test.
        /// </summary>
        private void cmbXCol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cmbCol = ((ComboBox)sender);
            if (cmbCol.SelectedIndex < this.DataRange.GetLength(1))
            {
                // Nothing is filtered until the X, Y and value columns are chosen, because the
                // filters and the value limits below read them.
                if (cmbWCol.SelectedIndex != -1 && cmbXCol.SelectedIndex != -1 && cmbYCol.SelectedIndex != -1)
                {
                    #region Filter data
                    //gives filter columns
                    Gd.DataFilter.DataColumns = new int[4] { cmbXCol.SelectedIndex, cmbYCol.SelectedIndex, cmbZCol.SelectedIndex, cmbWCol.SelectedIndex };
                    int NoOfData = 0;
                    //find the number of the data in selected columns by applying filter
                    #region Find statistical parameter of property column
                    double[] W = new double[DataRange.GetLength(0)]; for (int i = 0; i < DataRange.GetLength(0); i++)
                        W[i] = DataRange[i, Gd.DataFilter.DataColumns[3]];
                    // The value limits start from statistics of the whole, unfiltered value
                    // column.
                    StatisticParam StatWDef = new StatisticParam(W);
                    double max = StatWDef.Max;
                    double min = StatWDef.Min;
                    // Outlier cut-offs extend each outer quartile by a multiple of its distance
                    // from the median. With Val25 = 2, Val50 = 4 and Val75 = 7, this rule keeps 2
                    // - 3*2 = -4 up to 7 + 3*3 = 16.
                    if (Gd.DataFilter.NoHighSuspected == true)
                    {
                        max = StatWDef.Val75 + 3 * (StatWDef.Val75 - StatWDef.Val50);
                        min = StatWDef.Val25 - 3 * (StatWDef.Val50 - StatWDef.Val25);
                    }
                    // This check runs after the high-suspect rule, so when both flags are set
                    // these narrower limits win: the same quartiles give 2 - 1.5*2 = -1 up to 7 +
                    // 1.5*3 = 11.5.
                    if (Gd.DataFilter.NoSuspected == true)
                    {
                        max = StatWDef.Val75 + 1.5 * (StatWDef.Val75 - StatWDef.Val50);
                        min = StatWDef.Val25 - 1.5 * (StatWDef.Val50 - StatWDef.Val25);
                    }
                    #endregion

                    // Bounds start at the extremes of double, so an empty box filters nothing on
                    // that axis.
                    double? xu = double.MaxValue;
                    double? xl = double.MinValue;
                    double? yu = double.MaxValue;
                    double? yl = double.MinValue;
                    double? zu = double.MaxValue;
                    double? zl = double.MinValue;
                    double? vu = double.MaxValue;
                    double? vl = double.MinValue;
                    // The sender's Tag holds the index of its last completed pass. A different
                    // index means a new column, so that axis's bound boxes are cleared and
                    // refilled below from the new column's statistics, when there is one.
                    // int.Parse needs Tag to be set beforehand.
                    if (cmbCol.SelectedIndex != int.Parse(cmbCol.Tag.ToString()))
                    {
                        if (((ComboBox)sender).Name == "cmbXCol")
                        {
                            txtXUp.Text = "";
                            txtXLow.Text = "";
                        }
                        if (((ComboBox)sender).Name == "cmbYCol")
                        {
                            txtYUp.Text = "";
                            txtYLow.Text = "";
                        }
                        if (((ComboBox)sender).Name == "cmbZCol")
                        {
                            txtZUp.Text = "";
                            txtZLow.Text = "";
                            // Z bounds are editable only in 3D mode with a Z column chosen.
                            this.txtZLow.Enabled = this.chkIs3D.Checked && this.cmbZCol.SelectedIndex != -1;
                            this.txtZUp.Enabled = this.chkIs3D.Checked && this.cmbZCol.SelectedIndex != -1;
                            this.btnResZ.Enabled = this.chkIs3D.Checked && this.cmbZCol.SelectedIndex != -1;
                        }
                        if (((ComboBox)sender).Name == "cmbWCol")
                        {
                            txtWUp.Text = "";
                            txtWLow.Text = "";
                        }
                    }

                    // A limit box whose text is not a number leaves its bound open, as an empty
                    // one does.
                    double typed;
                    if (double.TryParse(txtXUp.Text, out typed))
                        xu = typed;
                    if (double.TryParse(txtXLow.Text, out typed))
                        xl = typed;
                    if (double.TryParse(txtYUp.Text, out typed))
                        yu = typed;
                    if (double.TryParse(txtYLow.Text, out typed))
                        yl = typed;

                    if (double.TryParse(txtWUp.Text, out typed))
                        vu = typed;
                    if (double.TryParse(txtWLow.Text, out typed))
                        vl = typed;
                    // Z bounds are read only in 3D mode with a Z column; otherwise they stay open.
                    if (chkIs3D.Checked == true && cmbZCol.SelectedIndex != -1)
                    {
                        if (double.TryParse(txtZUp.Text, out typed))
                            zu = typed;
                        if (double.TryParse(txtZLow.Text, out typed))
                            zl = typed;
                    }
                    // The value filter is the intersection of the outlier limits and the typed
                    // value bounds, so typed bounds can only narrow it. Example: an outlier max of
                    // 11.5 with txtWUp = 10 gives 10; with txtWUp = 20 it stays 11.5.
                    if(max > vu)
                        max = (double)vu;
                    if (min < vl)
                        min = (double)vl;


                    //updates NoOfData based on fillter
                    if (chkIs3D.Checked == true && cmbZCol.SelectedIndex != -1)
                    {
                        // Bounds are inclusive at both ends. A NaN cell fails every comparison, so
                        // its row is dropped.
                        for (int i = 0; i < this.DataRange.GetLength(0); i++)
                            if (this.DataRange[i, Gd.DataFilter.DataColumns[0]] <= xu && this.DataRange[i, Gd.DataFilter.DataColumns[0]] >= xl && this.DataRange[i, Gd.DataFilter.DataColumns[1]] <= yu && this.DataRange[i, Gd.DataFilter.DataColumns[1]] >= yl && this.DataRange[i, Gd.DataFilter.DataColumns[2]] <= zu && this.DataRange[i, Gd.DataFilter.DataColumns[2]] >= zl && this.DataRange[i, Gd.DataFilter.DataColumns[3]] <= max && this.DataRange[i, Gd.DataFilter.DataColumns[3]] >= min)
                                NoOfData += 1;
                    }
                    else
                    {
                        // In 2D the Z column takes no part in the test.
                        for (int i = 0; i < this.DataRange.GetLength(0); i++)
                            if (this.DataRange[i, Gd.DataFilter.DataColumns[0]] <= xu && this.DataRange[i, Gd.DataFilter.DataColumns[0]] >= xl && this.DataRange[i, Gd.DataFilter.DataColumns[1]] <= yu && this.DataRange[i, Gd.DataFilter.DataColumns[1]] >= yl && this.DataRange[i, Gd.DataFilter.DataColumns[3]] <= max && this.DataRange[i, Gd.DataFilter.DataColumns[3]] >= min)
                                NoOfData += 1;
                    }

                    StatWDef = null;
                    // Both passes over DataRange apply the same test. The first pass counts rows
                    // so that UsedData is sized exactly; the second copies them, with m ending at
                    // NoOfData.
                    UsedData = new double[NoOfData, 4];
                    int m = 0;

                    //saves filtered data
                    if (chkIs3D.Checked == true && cmbZCol.SelectedIndex != -1)
                    {
                        for (int i = 0; i < this.DataRange.GetLength(0); i++)
                            if (this.DataRange[i, Gd.DataFilter.DataColumns[0]] <= xu && this.DataRange[i, Gd.DataFilter.DataColumns[0]] >= xl && this.DataRange[i, Gd.DataFilter.DataColumns[1]] <= yu && this.DataRange[i, Gd.DataFilter.DataColumns[1]] >= yl && this.DataRange[i, Gd.DataFilter.DataColumns[2]] <= zu && this.DataRange[i, Gd.DataFilter.DataColumns[2]] >= zl && this.DataRange[i, Gd.DataFilter.DataColumns[3]] <= max && this.DataRange[i, Gd.DataFilter.DataColumns[3]] >= min)
                            {
                                // Slots run X, Y, Z, value in that order. An unchosen column (-1)
                                // leaves its slot at 0, so without a Z column UsedData column 2 is
                                // all zeros.
                                for (int j = 0; j < 4; j++)
                                    if (Gd.DataFilter.DataColumns[j] != -1)
                                        UsedData[m, j] = this.DataRange[i, Gd.DataFilter.DataColumns[j]];

                                m++;
                            }
                    }
                    else
                    {
                        for (int i = 0; i < this.DataRange.GetLength(0); i++)
                            if (this.DataRange[i, Gd.DataFilter.DataColumns[0]] <= xu && this.DataRange[i, Gd.DataFilter.DataColumns[0]] >= xl && this.DataRange[i, Gd.DataFilter.DataColumns[1]] <= yu && this.DataRange[i, Gd.DataFilter.DataColumns[1]] >= yl && this.DataRange[i, Gd.DataFilter.DataColumns[3]] <= max && this.DataRange[i, Gd.DataFilter.DataColumns[3]] >= min)
                            {
                                // If a Z column is chosen while 3D is off, its values are still
                                // copied here; they are only left unfiltered.
                                for (int j = 0; j < 4; j++)
                                    if (Gd.DataFilter.DataColumns[j] != -1)
                                        UsedData[m, j] = this.DataRange[i, Gd.DataFilter.DataColumns[j]];
                                m++;
                            }
                    }
                    #endregion
                    #region Statistical parameter of selected columns
                    // Statistics come from UsedData, the rows that passed every filter, not from
                    // the raw column.
                    if (((ComboBox)sender).Name == "cmbXCol" && cmbXCol.SelectedIndex != -1)
                    {
                        //find statistical parameters of 'X' separately
                        double[] StatX = new double[UsedData.GetLength(0)]; for (int i = 0; i < UsedData.GetLength(0); i++) StatX[i] = UsedData[i, 0];
                        StatisticParam StatXDef = new StatisticParam(StatX);
                        lblXStat.Text = "Max: " + StatXDef.Max.ToString() + ", Min: " + StatXDef.Min.ToString();
                        // Bounds are filled only when the lower box is empty, as after a column
                        // change, so bounds typed for the same column survive later passes.
                        if (this.txtXLow.Text == "")
                        {
                            txtXLow.Text = StatXDef.Min.ToString();
                            txtXUp.Text = StatXDef.Max.ToString();
                        }
                        // The filtered extent is kept in nudKrgGrdX.Tag; for example, X from 1000
                        // to 1250 stores 250.
                        this.nudKrgGrdX.Tag = StatXDef.Max - StatXDef.Min;
                        StatXDef = null;
                    }
                    else if (((ComboBox)sender).Name == "cmbYCol" && cmbYCol.SelectedIndex != -1)
                    {
                        //find statistical parameters of 'Y' separately
                        double[] StatY = new double[UsedData.GetLength(0)]; for (int i = 0; i < UsedData.GetLength(0); i++) StatY[i] = UsedData[i, 1];
                        StatisticParam StatYDef = new StatisticParam(StatY);
                        lblYStat.Text = "Max: " + StatYDef.Max.ToString() + ", Min: " + StatYDef.Min.ToString();
                        if (this.txtYLow.Text == "")
                        {
                            txtYLow.Text = StatYDef.Min.ToString();
                            txtYUp.Text = StatYDef.Max.ToString();
                        }
                        this.nudKrgGrdY.Tag = StatYDef.Max - StatYDef.Min;
                        StatYDef = null;
                    }
                    else if (((ComboBox)sender).Name == "cmbZCol")
                    {
                        // A cleared Z column has no statistics; the 2D settings below still follow.
                        if (cmbZCol.SelectedIndex != -1)
                        {
                            // Modelling3D is set here and cleared by chkIs3D_CheckedChanged when
                            // 3D is switched off.
                            this.Gd.DataFilter.Modelling3D = true;
                            //find statistical parameters of 'Z' separately
                            double[] StatZ = new double[UsedData.GetLength(0)]; for (int i = 0; i < UsedData.GetLength(0); i++) StatZ[i] = UsedData[i, 2];
                            StatisticParam StatZDef = new StatisticParam(StatZ);
                            lblZStat.Text = "Max: " + StatZDef.Max.ToString() + ", Min: " + StatZDef.Min.ToString();
                            if (this.txtZLow.Text == "")
                            {
                                txtZLow.Text = StatZDef.Min.ToString();
                                txtZUp.Text = StatZDef.Max.ToString();
                            }
                            this.nudKrgGrdZ.Tag = StatZDef.Max - StatZDef.Min;
                            StatZDef = null;
                        }
                       
                        // The layout follows DataColumns[2], which is -1 whenever no Z column is
                        // chosen. 2D disables the vertical direction, dip and third-axis
                        // homogeneity inputs, and shows a base level instead of Z grid levels.
                        if (Gd.DataFilter.DataColumns[2] == -1)
                        {
                            this.txtVDirec.Enabled = false;
                            this.txtVDirTol.Enabled = false;
                            this.txtVLag.Enabled = false;
                            this.txtVDirec.Text = "0";
                            this.txtVDirTol.Text = "0";
                            this.gbxHemo.Text = "Homogeneity Ellipse";
                            this.rdoKrgRegulSearch.Text = "Obtain An Circle By the Radius:";
                            this.txtAHemoC.Enabled = false;
                            this.txtC0HemoC.Enabled = false;
                            this.txtCHemoC.Enabled = false;
                            this.txtAHemoDip.Enabled = false;
                            this.txtC0HemoDip.Enabled = false;
                            this.txtCHemoDip.Enabled = false;
                            this.txtKrgBaseThrsh.Visible = true;
                            this.nudKrgGrdZ.Visible = false;
                            this.btnKrgLevels.Visible = false;
                            this.label62.Text = "Base Level";
                        }
                        else
                        {
                            // The vertical inputs also depend on chkIs3D. When this runs from
                            // chkIs3D_CheckedChanged, the tolerance of 90 set here is overwritten
                            // with 0 by that handler afterwards.
                            this.txtVDirec.Enabled = chkIs3D.Checked;
                            this.txtVDirTol.Enabled = chkIs3D.Checked;
                            this.txtVLag.Enabled = chkIs3D.Checked;
                            this.txtVDirec.Text = "0";
                            this.txtVDirTol.Text = "90";
                            btnRecVar_Click(null, null);
                            this.gbxHemo.Text = "Homogeneity Ellipsoid";
                            this.rdoKrgRegulSearch.Text = "Obtain An Spheroid By the Radius:";
                            this.txtAHemoC.Enabled = true;
                            this.txtC0HemoC.Enabled = true;
                            this.txtCHemoC.Enabled = true;
                            this.txtAHemoDip.Enabled = true;
                            this.txtC0HemoDip.Enabled = true;
                            this.txtCHemoDip.Enabled = true;
                            this.txtKrgBaseThrsh.Visible = false;
                            this.nudKrgGrdZ.Visible = true;
                            this.btnKrgLevels.Visible = true;
                            this.label62.Text = "x";
                        }
                    }
                    else if (((ComboBox)sender).Name == "cmbWCol")
                    {
                        //find statistical parameters of 'Value' separately
                        double[] StatW = new double[UsedData.GetLength(0)]; for (int i = 0; i < UsedData.GetLength(0); i++) StatW[i] = UsedData[i, 3];
                        // StatWDef is reused, now over the filtered values, so the n and quartiles
                        // shown can differ from the unfiltered ones behind the outlier limits.
                        StatWDef = new StatisticParam(StatW);
                        lblWStat.Text = "n: " + StatWDef.N +
                            "\nMax: " + StatWDef.Max +
                            "\nMin: " + StatWDef.Min +
                            "\nAverage: " + StatWDef.Average +
                            "\nStandard deviation: " + StatWDef.StdDev +
                            "\nSkewness: " + StatWDef.Sqewness +
                            "\nKurtosis: " + StatWDef.Kurtosis +
                            "\nCV: " + StatWDef.CV +
                            "\n25%: " + StatWDef.Val25 +
                            "\n50%: " + StatWDef.Val50 +
                            "\n75%: " + StatWDef.Val75;
                        if (txtWLow.Text == "")
                        {
                            txtWLow.Text = StatWDef.Min.ToString();
                            txtWUp.Text = StatWDef.Max.ToString();
                        }
                        // A threshold that does not parse, or lies on or outside the filtered
                        // minimum and maximum, is replaced by the upper quartile. Example: with
                        // min 0.2 and max 9, a threshold of 9 becomes Val75.
                        try
                        {
                            if (double.Parse(txtThrsh.Text) <= StatWDef.Min || double.Parse(txtThrsh.Text) >= StatWDef.Max)
                                txtThrsh.Text = StatWDef.Val75.ToString();
                        }
                        catch
                        {
                            txtThrsh.Text = StatWDef.Val75.ToString();
                        }
                        this.txtThrsh.Tag = txtKrgThrsh.Text;
                        try
                        {
                            // Same rule for the kriging threshold; the text it ends with is then
                            // kept in its own Tag.
                            if (double.Parse(txtKrgThrsh.Text) <= StatWDef.Min || double.Parse(txtKrgThrsh.Text) >= StatWDef.Max)
                                txtKrgThrsh.Text = StatWDef.Val75.ToString();
                        }
                        catch
                        {
                            txtKrgThrsh.Text = StatWDef.Val75.ToString();
                        }
                        this.txtKrgThrsh.Tag = txtKrgThrsh.Text;
                        // Only when Tabs.Tag is "0" does skewness pick the kriging type. A
                        // magnitude above 1, such as 1.4 or -1.2, selects type 1 with chkNormalVar
                        // checked, while 0.8 selects type 0. These settings raise
                        // cmbKrgType_SelectedIndexChanged but not its Leave prompt.
                        if (this.Tabs.Tag.ToString() == "0")
                            if (Math.Abs(StatWDef.Sqewness) > 1)
                            {
                                this.cmbKrgType.SelectedIndex = 1;
                                chkNormalVar.Checked = true;}
                            else
                            {
                                this.cmbKrgType.SelectedIndex = 0;
                                chkNormalVar.Checked = false;
                        }
                        else
                        {
                            
                        }
                        StatWDef = null;

                        // The box plot is drawn from the filtered value array StatW.
                        drawBox(StatW, this.pnlBox.CreateGraphics());
                    }
                    #endregion

                    #region Hystogram
                    //Draw hystogram
                    LanratoObject gd = new LanratoObject();
                    // A separate LanratoObject holds the histogram, so its output does not touch
                    // Gd.Process.
                    gd.Process = new LanratoProcessor();
                    //Set Hystogram Settings
                    gd.Process.HystoSettings = new LanratoHystogram();
                    // The histogram uses a fresh LanratoObject with 10 groups built from UsedData.
                    // drawParam reads gd.Process.ProcessOutput.OutDots after the Hystogram
                    // constructor has run on gd by reference.
                    gd.Process.HystoSettings.GroupsNo = 10;
                    new Hystogram(this.UsedData, ref gd);

                    drawParam(gd.Process.ProcessOutput.OutDots, pnlHyst.CreateGraphics());
                    // Tag is updated only at the end of a full pass. While X, Y or the value
                    // column is unchosen, Tag keeps its older index and the next pass still treats
                    // the column as changed.
                    cmbCol.Tag = cmbCol.SelectedIndex;
                    #endregion
                }
            }
            else
            {
                // Rolling back to the last accepted index raises this handler again with that
                // index.
                System.Windows.Forms.MessageBox.Show("Selected column does not contain any data.", "Failed to read Data", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                cmbCol.SelectedIndex = (int)cmbCol.Tag;
            }
        }

        /// <summary>
        /// Switching 3D on restores the Z column remembered in Tag, if any, through the column
        /// handler. Switching it off clears the selection, keeps the old index in Tag and marks the
        /// model as 2D. In both cases the vertical direction boxes end at 0, and the Z bound
        /// controls follow whether a Z column is chosen.
        /// </summary>
        private void chkIs3D_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cmbZCol.Enabled = this.chkIs3D.Checked;
            if (chkIs3D.Checked)
            {
                if (this.cmbZCol.Tag.ToString() != "-1")
                {
                    // Setting SelectedIndex raises cmbXCol_SelectedIndexChanged for cmbZCol, which
                    // re-filters and applies the 3D layout. The cast needs Tag to hold a boxed
                    // int.
                    this.cmbZCol.SelectedIndex = (int)cmbZCol.Tag;
                    btnRecVar_Click(null, null);
                }
            }
            else
            {
                this.txtVDirec.Enabled = chkIs3D.Checked;
                this.txtVDirTol.Enabled = chkIs3D.Checked;
                this.txtVLag.Enabled = chkIs3D.Checked;
                int z = this.cmbZCol.SelectedIndex;
                // Clearing the selection sets SelectedIndex to -1. The Z limit boxes below are
                // then disabled because they depend on it. The column handler it runs keeps -1
                // in the Tag, so the Z column is remembered after it.
                this.cmbZCol.SelectedItem = null;
                this.cmbZCol.Tag = z;
                Gd.DataFilter.Modelling3D = false;
                btnRecVar_Click(null, null);
            }
            // These run after any column handler raised above, so they override the values that
            // handler set.
            this.txtVDirec.Text = "0";
            this.txtVDirTol.Text = "0";
            // Z bounds are editable only with 3D on and a Z column chosen.
            this.txtZLow.Enabled = this.chkIs3D.Checked && this.cmbZCol.SelectedIndex != -1;
            this.txtZUp.Enabled = this.chkIs3D.Checked && this.cmbZCol.SelectedIndex != -1;
            this.btnResZ.Enabled = this.chkIs3D.Checked && this.cmbZCol.SelectedIndex != -1;
        }

        /// <summary>
        /// Reruns the shared handler as the value column so limits, statistics and histogram follow
        /// the new flag. The value column's index equals its Tag, so its bound boxes are not
        /// cleared and typed value bounds stay in force.
        /// </summary>
        private void chkHighsuspect_CheckedChanged(object sender, System.EventArgs e)
        {
            Gd.DataFilter.NoHighSuspected = chkHighsuspect.Checked;
            cmbXCol_SelectedIndexChanged(this.cmbWCol, null);
        }

        /// <summary>
        /// Same as chkHighsuspect_CheckedChanged, for the 1.5 rule, which takes precedence when
        /// both boxes are checked.
        /// </summary>
        private void chkSuspect_CheckedChanged(object sender, System.EventArgs e)
        {
            Gd.DataFilter.NoSuspected = chkSuspect.Checked;
            cmbXCol_SelectedIndexChanged(this.cmbWCol, null);
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Copies the value statistics as shown, one per line.
            Clipboard.SetText(this.lblWStat.Text);
        }

        /// <summary>
        /// chkNormalVar and chkIndic exclude each other. Checking chkNormalVar forces kriging type
        /// 1; unchecking it moves type 1 back to 0 and leaves other types alone. chkStandard is
        /// usable only while chkNormalVar is checked.
        /// </summary>
        private void chkNormalVar_CheckedChanged(object sender, EventArgs e)
        {
            this.chkStandard.Enabled = this.chkNormalVar.Checked;
            if (this.chkNormalVar.Checked)
            {
                this.chkIndic.Checked = false;
                this.cmbKrgType.SelectedIndex = 1;
            }
            else if (this.cmbKrgType.SelectedIndex == 1)
                this.cmbKrgType.SelectedIndex = 0;
        }

        /// <summary>
        /// Checking the indicator box unchecks chkNormalVar, whose handler then moves a type-1
        /// kriging setting back to 0. txtThrsh is editable only while the indicator box is checked.
        /// </summary>
        private void chkIndic_CheckedChanged(object sender, EventArgs e)
        {
            this.txtThrsh.Enabled = this.chkIndic.Checked;
            if (this.chkIndic.Checked)
            {
                this.chkNormalVar.Checked = false;
            }
        }
	}
}
