/*
 * Fills the model-settings form from Gd.DataFilter and Gd.Process, then keeps its previews and
 * inputs in step while the user edits. The load handler copies column choices, filter flags and
 * ranges into the controls. It then takes the first non-null settings object under Gd.Process
 * (plot, histogram, variogram or kriging), removes tabs and loads that branch's fields; the
 * kriging branch also puts three rose arrays in panel Tags. The paint handlers read those Tags,
 * track bars and radio buttons to draw previews, while the text handlers validate input, keep the
 * last good text in each box's Tag and trigger repaints. recVarVals scans UsedData pairwise to
 * suggest lag sizes, a lag tolerance and a lag count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Lanrato
{
    public partial class Model_Setting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Within the kriging branch, cmbKrgVarType.SelectedIndex is set near the top and tested
        /// near the end, so that assignment must stay before the enabling logic that reads it.
        /// </summary>
        private void Model_Setting_Load(object sender, System.EventArgs e)
        {
            this.chkHighsuspect.Checked = Gd.DataFilter.NoHighSuspected;
            this.chkSuspect.Checked = Gd.DataFilter.NoSuspected;
            this.Height = 476;
            // A null column list means no earlier choice: X, Y and W take the first three combo
            // entries, and cmbZCol keeps its designer setting.
            if (Gd.DataFilter.DataColumns == null)
            {
                this.cmbXCol.SelectedIndex = 0;
                this.cmbYCol.SelectedIndex = 1;
                this.cmbWCol.SelectedIndex = 2;
            }
            else
            {
                // DataColumns holds four combo indexes in the order X, Y, Z, W. A Z of -1 clears
                // cmbZCol's selection and marks the data as 2D, which the next line turns into an
                // unchecked chkIs3D.
                this.cmbXCol.SelectedIndex =Gd.DataFilter.DataColumns[0];
                this.cmbYCol.SelectedIndex = Gd.DataFilter.DataColumns[1];
                this.cmbZCol.SelectedIndex = Gd.DataFilter.DataColumns[2];
                this.cmbWCol.SelectedIndex =Gd.DataFilter.DataColumns[3];
                chkIs3D.Checked = Gd.DataFilter.DataColumns[2] == -1 ? false : true;
            }
            // The combo handler is run by hand for each column combo, with cmbZCol only in 3D
            // mode. Setting SelectedIndex above raises no event when the index did not change, so
            // this call is still needed in that case.
            this.cmbXCol_SelectedIndexChanged(this.cmbXCol, null);
            this.cmbXCol_SelectedIndexChanged(this.cmbYCol, null);
            if (chkIs3D.Checked) this.cmbXCol_SelectedIndexChanged(this.cmbZCol, null);
            this.cmbXCol_SelectedIndexChanged(this.cmbWCol, null);
            this.lblSheetNam.Text = Gd.DataFilter.DataSheetName;
            // Each range pair is shown only when low is strictly below up; equal values, such as
            // both 0, leave the text boxes as designed.
            if (Gd.DataFilter.XLowRange < Gd.DataFilter.XUpRange)
            {
                txtXLow.Text = Gd.DataFilter.XLowRange.ToString();
                txtXUp.Text = Gd.DataFilter.XUpRange.ToString();
            }
            if (Gd.DataFilter.YLowRange < Gd.DataFilter.YUpRange)
            {
                txtYLow.Text = Gd.DataFilter.YLowRange.ToString();
                txtYUp.Text = Gd.DataFilter.YUpRange.ToString();
            }
            if (Gd.DataFilter.ZLowRange < Gd.DataFilter.ZUpRange)
            {
                txtZLow.Text = Gd.DataFilter.ZLowRange.ToString();
                txtZUp.Text = Gd.DataFilter.ZUpRange.ToString();
            }
            if (Gd.DataFilter.WLowRange < Gd.DataFilter.WUpRange)
            {
                txtWLow.Text = Gd.DataFilter.WLowRange.ToString();
                txtWUp.Text = Gd.DataFilter.WUpRange.ToString();
            }
            // Only the first non-null settings object is used, in the order plot, histogram,
            // variogram, kriging. Each removal shifts later tabs left, so three RemoveAt(1) calls
            // drop the original tabs 1, 2 and 3 and keep tab 0 and any after.
            if (Gd.Process.PlotSettings != null)
            {
                this.Tabs.TabPages.RemoveAt(1);
                this.Tabs.TabPages.RemoveAt(1);
                this.Tabs.TabPages.RemoveAt(1);
            }
            else if (Gd.Process.HystoSettings != null)
            {
                // Two RemoveAt(2) calls drop the original tabs 2 and 3, keeping tabs 0 and 1.
                this.Tabs.TabPages.RemoveAt(2);
                this.Tabs.TabPages.RemoveAt(2);
                // Each HystogramType maps to a fixed cmbHistoType position from 0 to 5; a type not
                // listed leaves the selection unchanged.
                if (Gd.Process.HystoSettings.HystoType == HystogramType.Frequency) this.cmbHistoType.SelectedIndex = 0;
                else if (Gd.Process.HystoSettings.HystoType == HystogramType.CumulativeFrequency) this.cmbHistoType.SelectedIndex = 1;
                else if (Gd.Process.HystoSettings.HystoType == HystogramType.RelativeFrequency) this.cmbHistoType.SelectedIndex = 2;
                else if (Gd.Process.HystoSettings.HystoType == HystogramType.RelativeCumulativeFrequency) this.cmbHistoType.SelectedIndex = 3;
                else if (Gd.Process.HystoSettings.HystoType == HystogramType.ProbabilityPlot) this.cmbHistoType.SelectedIndex = 4;
                else if (Gd.Process.HystoSettings.HystoType == HystogramType.NormalizeProbabilityPlot) this.cmbHistoType.SelectedIndex = 5;
                    
                // A zero group count, or either probability-plot type, is replaced in
                // HystoSettings by ten times the base-10 log of the UsedData row count, truncated:
                // 100 rows give 20 groups, and 50 rows give 16.
                if (Gd.Process.HystoSettings.GroupsNo == 0 ||cmbHistoType.SelectedIndex==4||cmbHistoType.SelectedIndex==5) Gd.Process.HystoSettings.GroupsNo =(int) (Math.Log10(UsedData.GetLength(0)) *10);
                this.txtHisGroups.Text = Gd.Process.HystoSettings.GroupsNo.ToString();
            }
            else if (Gd.Process.VarioSettings != null)
            {
                // RemoveAt(1) then RemoveAt(2) drop the original tabs 1 and 3, because the second
                // index is taken after the first removal shifted the tabs; tabs 0 and 2 stay.
                this.Tabs.TabPages.RemoveAt(1);
                this.Tabs.TabPages.RemoveAt(2);
                this.txtHDirec.Text = Gd.Process.VarioSettings.HSearchDirect.ToString();
                this.txtHDirTol.Text = Gd.Process.VarioSettings.HSearchDirectTol.ToString();
                // A Z column of -1 means 2D data, so the vertical direction, tolerance and lag
                // boxes are disabled, and direction and tolerance show 0.
                if (Gd.DataFilter.DataColumns[2] == -1)
                {
                    this.txtVDirec.Enabled = false;
                    txtVDirTol.Enabled = false;
                    this.txtVLag.Enabled = false;
                    this.txtVDirec.Text = "0";
                    this.txtVDirTol.Text = "0";
                }
                else
                {
                    this.txtVDirec.Text = Gd.Process.VarioSettings.VSearchDirect.ToString();
                    this.txtVDirTol.Text = Gd.Process.VarioSettings.VSearchDirectTol.ToString();
                }
                this.txtHLag.Text = Gd.Process.VarioSettings.HSearchLag.ToString();
                this.txtVLag.Text = Gd.Process.VarioSettings.VSearchLag.ToString();
                this.txtLagTol.Text = Gd.Process.VarioSettings.SearchLagTol.ToString();
                this.txtLagNum.Text = Gd.Process.VarioSettings.MaxLagNum.ToString();
                this.chkNormalVar.Checked = Gd.Process.VarioSettings.ReadDataAsLog;
                this.chkStandard.Checked = Gd.Process.VarioSettings.Standardize;
                this.chkIndic.Checked = Gd.Process.VarioSettings.ReadDataAsIndic;
                // double.Equals treats NaN as equal to NaN, so this test is true only for a real
                // threshold. A NaN threshold leaves txtThrsh untouched and reruns the combo
                // handler for cmbWCol instead.
                if (!Gd.Process.VarioSettings.Thresh.Equals(double.NaN)) this.txtThrsh.Text = Gd.Process.VarioSettings.Thresh.ToString();
                else  this.cmbXCol_SelectedIndexChanged(cmbWCol, null);
 
                this.cmbVarType.SelectedIndex = Gd.Process.VarioSettings.ModelType;
                this.chkManualVar.Checked = Gd.Process.VarioSettings.Mannualomdel;
                this.txtC0.Text = Gd.Process.VarioSettings.C0.ToString();
                this.txtC.Text = Gd.Process.VarioSettings.C.ToString();
                this.txtA.Text = Gd.Process.VarioSettings.A.ToString();
                this.nudPreVar.Value = Gd.Process.VarioSettings.FittingPrecision;
                 // A stored horizontal lag of 0 is taken as not yet computed, and the recompute
                 // button's handler runs with a null sender and null arguments.
                 if (Gd.Process.VarioSettings.HSearchLag == 0) this.btnRecVar_Click(null,null);
             }
             else if (Gd.Process.KrigingSettings != null)
             {
                 // Removing index 1 twice drops the original tabs 1 and 2. The model indexes are
                 // also kept in the two combos' Tags alongside their selections.
                 this.Height = 476;
                 this.Tabs.TabPages.RemoveAt(1);
                 this.Tabs.TabPages.RemoveAt(1);
                this.cmbKrgVarType.SelectedIndex = Gd.Process.KrigingSettings.VarModel;
                this.cmbKrgType.SelectedIndex = Gd.Process.KrigingSettings.KrgModel;
                cmbKrgVarType.Tag = Gd.Process.KrigingSettings.VarModel;
                cmbKrgType.Tag = Gd.Process.KrigingSettings.KrgModel;
                this.nudKrgBlocX.Value = Gd.Process.KrigingSettings.BlockSize.X;
                this.nudKrgBlocY.Value = Gd.Process.KrigingSettings.BlockSize.Y;
                this.nudKrgMargin.Value = Gd.Process.KrigingSettings.Margin;
                this.chkKrgVarModel.Checked = Gd.Process.KrigingSettings.VarianceModel;
                this.chkKrgBakTrans.Checked = Gd.Process.KrigingSettings.BackTransform;
                this.chkKrgUseAll.Checked = Gd.Process.KrigingSettings.UseAllData;
                this.chkKrgStan.Checked = Gd.Process.KrigingSettings.Standardize;
                this.chkKrgCCoeff.Checked = Gd.Process.KrigingSettings.CoeffFromEllip;
                this.chkKrgOut.Checked = Gd.Process.KrigingSettings.RemoveOutlies;
                this.chkKrgRndThresh.Checked = Gd.Process.KrigingSettings.RandThresh;
                this.txtKrgData.Text = Gd.Process.KrigingSettings.DataInSectors.ToString();
                this.txtKrgSectors.Text = Gd.Process.KrigingSettings.SearchSectors.ToString();
                this.txtKrgBaseThrsh.Text = Gd.Process.KrigingSettings.BaseLeveL.ToString();
                rdoKrgVarFromHemo.Checked = Gd.Process.KrigingSettings.VarFromEllip;
                rdoKrgSeachFromHomo.Checked = Gd.Process.KrigingSettings.SearchFromEllip;
                // Each radio pair is set as the complement of its stored flag, so one button of
                // each pair is checked whatever the flags hold.
                rdoKrgVarFromModel.Checked = !rdoKrgVarFromHemo.Checked;
                rdoKrgRegulSearch.Checked = !rdoKrgSeachFromHomo.Checked;
                chkKrgCCoeff.Enabled = rdoKrgVarFromHemo.Checked;
                this.chkKrgVarModel.Visible = !Gd.Process.KrigingSettings.Simulation;
                this.chkKrgUseAll.Visible = !Gd.Process.KrigingSettings.Simulation;
                // Model 2 shows the indicator group and hides the variance-coefficient group;
                // every other model shows the reverse.
                this.gbxKrgInds.Visible = Gd.Process.KrigingSettings.KrgModel == 2;
                this.gbxKrgVatCo.Visible = !(Gd.Process.KrigingSettings.KrgModel == 2);
               

                this.txtKrgXFrom.Text =Gd.Process.KrigingSettings.ModelRectX1.ToString();
                this.txtKrgXTo.Text = Gd.Process.KrigingSettings.ModelRectX2.ToString();
                this.txtKrgYFrom.Text = Gd.Process.KrigingSettings.ModelRectY1.ToString();
                this.txtKrgYTo.Text = Gd.Process.KrigingSettings.ModelRectY2.ToString();
                if (Gd.Process.KrigingSettings.IndicVars != null)
                {
                    // Each indicator row is labelled with its position times ten, so rows 0, 1 and
                    // 5 read 0%, 10% and 50%. The label is followed by that LanratoPoint's X, Y, Z
                    // and W.
                    for (int i = 0; i < Gd.Process.KrigingSettings.IndicVars.Length; i++)
                        this.lstKrgIndVars.Items.Add(new ListViewItem(new string[] { (i * 10) + "%",Gd.Process.KrigingSettings.IndicVars[i].X.ToString(), Gd.Process.KrigingSettings.IndicVars[i].Y.ToString(), Gd.Process.KrigingSettings.IndicVars[i].Z.ToString(), Gd.Process.KrigingSettings.IndicVars[i].W.ToString() }));
                }
                if (!Gd.Process.KrigingSettings.Thresh.Equals(double.NaN))
                    this.txtKrgThrsh.Text =Gd.Process.KrigingSettings.Thresh.ToString();
                else this.cmbXCol_SelectedIndexChanged(cmbWCol, null);

                // The search radius, variogram values, all three ellipses, levels, grid and roses
                // are loaded only when AEllipse is set. The block also reads C0Ellipse and
                // CEllipse without a check, so they must be set whenever AEllipse is.
                if (Gd.Process.KrigingSettings.AEllipse != null)
                {
                    this.txtKrgSearchRad.Text = Gd.Process.KrigingSettings.SearchRadius.ToString();
                    this.txtKrgC0.Text = Gd.Process.KrigingSettings.C0.ToString();
                    this.txtKrgC.Text = Gd.Process.KrigingSettings.C.ToString();
                    this.txtKrgA.Text = Gd.Process.KrigingSettings.A.ToString();
                    this.txtAHemoA.Text = Gd.Process.KrigingSettings.AEllipse.A.ToString();
                    this.txtAHemoB.Text = Gd.Process.KrigingSettings.AEllipse.B.ToString();
                    this.txtAHemoC.Text = Gd.Process.KrigingSettings.AEllipse.C.ToString();
                    this.txtAHemoDir.Text = Gd.Process.KrigingSettings.AEllipse.Direction.ToString();
                    this.txtAHemoDip.Text = Gd.Process.KrigingSettings.AEllipse.Dip.ToString();
                    this.txtC0HemoA.Text = Gd.Process.KrigingSettings.C0Ellipse.A.ToString();
                    this.txtC0HemoB.Text = Gd.Process.KrigingSettings.C0Ellipse.B.ToString();
                    this.txtC0HemoC.Text = Gd.Process.KrigingSettings.C0Ellipse.C.ToString();
                    this.txtC0HemoDir.Text = Gd.Process.KrigingSettings.C0Ellipse.Direction.ToString();
                    this.txtC0HemoDip.Text = Gd.Process.KrigingSettings.C0Ellipse.Dip.ToString();
                    this.txtCHemoA.Text = Gd.Process.KrigingSettings.CEllipse.A.ToString();
                    this.txtCHemoB.Text = Gd.Process.KrigingSettings.CEllipse.B.ToString();
                    this.txtCHemoC.Text = Gd.Process.KrigingSettings.CEllipse.C.ToString();
                    this.txtCHemoDir.Text = Gd.Process.KrigingSettings.CEllipse.Direction.ToString();
                    this.txtCHemoDip.Text = Gd.Process.KrigingSettings.CEllipse.Dip.ToString();
                    // The level list is cleared first so a reload adds no duplicate entries; a
                    // null Levels array leaves it empty.
                    this.lstKrgLevels.Items.Clear();
                    if (Gd.Process.KrigingSettings.Levels != null)
                    {
                        for (int i = 0; i < Gd.Process.KrigingSettings.Levels.Length; i++)
                            this.lstKrgLevels.Items.Add(Gd.Process.KrigingSettings.Levels[i].ToString());
                    }
                    this.nudKrgGrdX.Value = Gd.Process.KrigingSettings.Grid.X;
                    this.nudKrgGrdY.Value = Gd.Process.KrigingSettings.Grid.Y;
                    this.nudKrgGrdZ.Value = Gd.Process.KrigingSettings.SectionsNo;
                    // The three rose arrays are parked in the panels' Tags, where the paint
                    // handlers read and clone them; a null Tag makes those handlers draw nothing.
                    this.pnlAHemo.Tag = Gd.Process.KrigingSettings.A_Rose;
                    this.pnlC0Hemo.Tag = Gd.Process.KrigingSettings.C0_Rose;
                    this.pnlCHemo.Tag = Gd.Process.KrigingSettings.C_Rose;
                }
                // 3D modelling enables the third axis and dip of each ellipse and the Z grid and
                // levels controls, and hides the base-level box. 2D does the reverse and relabels
                // label62 for the base level.
                if (Gd.DataFilter.Modelling3D)
                {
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
                else
                {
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
                // Variogram types 0 and 6 disable ellipse-based search and variance and force the
                // regular search and model radios on. Every control on the A tab is disabled, and
                // its text boxes, matched by the txt name prefix, are set to 0.
                if (cmbKrgVarType.SelectedIndex == 0 || cmbKrgVarType.SelectedIndex == 6)
                {
                    
                    this.rdoKrgSeachFromHomo.Enabled = false;
                    this.rdoKrgVarFromHemo.Enabled = false;
                    this.txtKrgA.Enabled = false;
                    this.rdoKrgRegulSearch.Checked = true;
                    this.rdoKrgVarFromModel.Checked = true;
                    for (int i = 0; i < this.tbpA.Controls.Count; i++)
                        {
                            this.tbpA.Controls[i].Enabled = false;
                            if (this.tbpA.Controls[i].Name.StartsWith("txt"))
                                this.tbpA.Controls[i].Text = "0";
                        }
                    }
                    else
                    {
                        // Other types re-enable the whole A tab, so its third axis and dip are set
                        // back to follow the 3D flag afterwards. Type 1 also keeps ellipse-based
                        // search off.
                        this.rdoKrgSeachFromHomo.Enabled = !(cmbKrgVarType.SelectedIndex == 1);
                        this.rdoKrgVarFromHemo.Enabled = true;
                    for (int i = 0; i < this.tbpA.Controls.Count; i++)
                        {
                            this.tbpA.Controls[i].Enabled = true;
                        }
                    this.txtAHemoC.Enabled = Gd.DataFilter.Modelling3D;
                    this.txtAHemoDip.Enabled = Gd.DataFilter.Modelling3D;
                    this.txtKrgA.Enabled = true;
                    }

                    // Type 1 labels its range parameter p instead of a, both on the label and on
                    // the tab.
                    if (!(cmbKrgVarType.SelectedIndex == 1))
                {
                    label26.Text = "a:";
                    this.tbpA.Text = "A";
                }
                else
                {
                    label26.Text = "p:";
                    this.tbpA.Text = "P";
                }
                // A section run disables the first child of the form's first control and the
                // method group. Which control that first child is depends on the order in which
                // the controls were added.
                this.Controls[0].Controls[0].Enabled = !Gd.Process.KrigingSettings.Section;
                gbxKrgMethod.Enabled = !Gd.Process.KrigingSettings.Section;
            }

        }
       
       
        private void pnlHyst_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Each repaint of the histogram panel reruns the combo handler for cmbWCol; nothing is
            // drawn here with the event's Graphics.
            cmbXCol_SelectedIndexChanged(this.cmbWCol, null);
        }
        private void pnlVars_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The search preview is drawn through pnlVars.CreateGraphics, with the direction and
            // tolerance boxes parsed as int. int.Parse throws if any of these boxes holds text
            // that is not an integer when the panel paints.
            DrawSys(30, 75, int.Parse(txtHDirec.Text), int.Parse(txtVDirec.Text), trackBar1.Value, 0, trackBar2.Value, int.Parse(txtHDirTol.Text), int.Parse(txtVDirTol.Text),int.Parse( txtLagTol.Text), int.Parse(txtLagTol.Text), pnlVars.CreateGraphics());
        }
        /// <summary>
        /// Draws a small sketch of the selected variogram model type, with its formula text from
        /// findFormul.
        /// </summary>
        private void pnlVarsMod_Paint(object sender,PaintEventArgs e)
        {
            // Fifteen samples of Gama, at distances 0 to 140 in steps of 10, become the curve
            // points; the first loop also finds the largest value for scaling.
            Point[] p = new Point[15];
            double[] g = new double[15];
            double maxGamma = 0;
            for (int i = 0; i < 150; i = i + 10)
            {
                p[i / 10].X = i;
                g[i / 10] = Gama(5, 60, i, 70, this.cmbVarType.SelectedIndex);
                if (maxGamma < g[i / 10])
                    maxGamma = g[i / 10];
            }
            for (int i = 0; i < 150; i = i + 10)
            {
                p[i / 10].X = p[i / 10].X + 5;
                // Values are scaled so that the largest sits at y 10 and zero at y 80: with
                // maxGamma 2, a value of 1 maps to 80 - 35 = 45. X moves 5 right so the curve
                // starts on the vertical axis drawn at x 5.
                p[i/10].Y=80-(int)(g[i/10]*70/maxGamma);
                // A negative y is placed at 82, just above the x axis drawn at 85.
                if (p[i / 10].Y < 0)
                    p[i / 10].Y = 82;
                // For types 0 and 1 the whole curve is lifted by 10 pixels.
                if (!(cmbVarType.SelectedIndex > 1))
                    p[i / 10].Y = p[i / 10].Y - 10;
            }
            // If setting antialiasing fails, the failure is ignored and the curve is drawn without
            // it.
            try
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            }
            catch
            { }
            // The 3, 4 offset shifts everything drawn after it, including axes, curve and labels.
            e.Graphics.TranslateTransform(3, 4);
            e.Graphics.Clear(SystemColors.Info);
            e.Graphics.DrawLine(new Pen(SystemColors.InfoText), 5, 0, 5, 90); e.Graphics.DrawLine(new Pen(SystemColors.InfoText), 0, 85, 150, 85);
            e.Graphics.DrawCurve(new Pen(SystemColors.InfoText), p);
            e.Graphics.DrawString(findFormul(cmbVarType.SelectedIndex), pnlVarsMod.Font, new SolidBrush(SystemColors.InfoText), 10, 70);
            e.Graphics.DrawString("Y", pnlVarsMod.Font, new SolidBrush(SystemColors.InfoText), 5, 1);
        }
        private void pnlVarsMod_MouseLeave(object sender, EventArgs e)
        {
            // The model preview hides as soon as the pointer leaves it.
            pnlVarsMod.Visible = false;
        }
        private void pnlHemo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Nothing is drawn until pnlAHemo.Tag holds a LanratoPoint array.
            if (pnlAHemo.Tag != null)
            {
            double xmax=0;
            bool hasNegative=false;
            // A copy of the Tag's rose is shifted, so the stored rose keeps its values.
            LanratoPoint[] all=(LanratoPoint[])((LanratoPoint[])pnlAHemo.Tag).Clone();
            
                    for (int i = 0; i < all.Length; i++)
                    {
                        // xmax is the largest absolute X and is passed to DrawLines as the scale.
                        // It stays 0 only when every X is 0 or the array is empty.
                        if (xmax < Math.Abs(all[i].X))
                            xmax = Math.Abs(all[i].X);
                        if (all[i].X < 0)
                            hasNegative = true;
                    }
                    // Adding 2|X| to a negative X turns it into |X|, and xmax is doubled, on every
                    // paint alike.
                    if (hasNegative)
                    {
                        for (int i = 0; i < all.Length; i++)
                        {
                            all[i] = new LanratoPoint(all[i].X + 2 * Math.Abs(all[i].X), all[i].Y, all[i].Z, all[i].W);
                        }
                        xmax += Math.Abs(xmax);
                    }
                    // By default the track bar value is the turn around Z. NZ uses 90 minus the
                    // value around Z plus a 90-degree tilt around X, and EZ uses 90 minus the
                    // value with no tilt. A track value of 30 gives AngZ 30, or 60 with NZ or EZ.
                    int AngZ = this.trkHomoA.Value;
                    int AngY = 0;
                    int AngX = 0;
                    if (this.rdoAHemoNZ.Checked)
                    {
                        AngZ = 90 - this.trkHomoA.Value;
                        AngX = 90;
                    }
                    else if (this.rdoAHemoEZ.Checked)
                        AngZ = 90 - this.trkHomoA.Value;
                    // txtHemoBDir is written by all three ellipse panels, so it shows the
                    // direction of whichever panel painted last.
                    txtHemoBDir.Text = dirBA.ToString();
                    // A rose whose X values are all zero has no scale, so an error message is
                    // painted instead of lines.
                    if (xmax != 0)
                        DrawLines(35, 50, AngZ, AngY, AngX, all, e.Graphics, xmax, "a");
                    else e.Graphics.DrawString("Variography error.", this.Font, new SolidBrush(Color.Red), 10, 10);
            }
        }
        /// <summary>
        /// Draws the same picture as the A panel, but for the C0 rose, using trkHomoC0, the C0
        /// radio buttons, dirBC0 and the c0 label.
        /// </summary>
        private void pnlC0Hemo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (pnlC0Hemo.Tag != null)
            {
                double xmax = 0;
                bool hasNegative = false;
                LanratoPoint[] all = (LanratoPoint[])((LanratoPoint[])pnlC0Hemo.Tag).Clone();

                for (int i = 0; i < all.Length; i++)
                {
                    if (xmax < Math.Abs(all[i].X))
                        xmax = Math.Abs(all[i].X);
                    if (all[i].X < 0)
                        hasNegative = true;
                }
                if (hasNegative)
                {
                    for (int i = 0; i < all.Length; i++)
                    {
                        all[i] = new LanratoPoint(all[i].X + 2 * Math.Abs(all[i].X), all[i].Y, all[i].Z, all[i].W);
                    }
                    xmax += Math.Abs(xmax);
                }
                int AngZ = this.trkHomoC0.Value;
                int AngY = 0;
                int AngX = 0;
                if (this.rdoC0HemoNZ.Checked)
                {
                    AngZ = 90 - this.trkHomoC0.Value;
                    AngX = 90;
                }
                else if (this.rdoC0HemoEZ.Checked)
                    AngZ = 90 - this.trkHomoC0.Value;
                txtHemoBDir.Text = dirBC0.ToString();
                if (xmax != 0)
                    DrawLines(35, 50, AngZ, AngY, AngX, all, e.Graphics, xmax, "c0");
                else e.Graphics.DrawString("Variography error.", this.Font, new SolidBrush(Color.Red), 10, 10);
              
            }
        }
        /// <summary>
        /// Draws the same picture as the A panel for the C rose, using trkHomoC, the C radio
        /// buttons, dirBC and the c label.
        /// </summary>
        private void pnlCHemo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (pnlCHemo.Tag != null)
            {
                double xmax = 0;
                bool hasNegative = false;
                LanratoPoint[] all = (LanratoPoint[])((LanratoPoint[])pnlCHemo.Tag).Clone();
                for (int i = 0; i < all.Length; i++)
                {
                    if (xmax < Math.Abs(all[i].X))
                        xmax = Math.Abs(all[i].X);
                    if (all[i].X<0)
                        hasNegative=true;
                }
                if (hasNegative)
                {
                    for (int i = 0; i < all.Length; i++)
                    {
                        all[i] = new LanratoPoint(all[i].X + 2 * Math.Abs(all[i].X), all[i].Y, all[i].Z, all[i].W);
                    }
                    xmax += Math.Abs(xmax);
                }
                int AngZ = this.trkHomoC.Value;
                int AngY = 0;
                int AngX = 0;
                if (this.rdoCHemoNZ.Checked)
                {
                    AngZ = 90 - this.trkHomoC.Value;
                    AngX = 90;
                }
                else if (this.rdoCHemoEZ.Checked)
                    AngZ = 90 - this.trkHomoC.Value;
                txtHemoBDir.Text = dirBC.ToString();
                if (xmax != 0)
                    DrawLines(35, 50, AngZ, AngY, AngX, all, e.Graphics, xmax, "c");
                else e.Graphics.DrawString("Variography error.", this.Font, new SolidBrush(Color.Red), 10, 10);
            }
        }
    
    /// <summary>
    /// Suggests a horizontal lag, a vertical lag, a relative lag tolerance and a lag count from
    /// UsedData, and writes them through the ref parameters. Every ordered pair of distinct rows is
    /// tested, so the cost grows with the square of the row count; columns 0 and 1 act as plan
    /// coordinates and column 2 as height.
    /// </summary>
    private void recVarVals(int h_direc,int dh_direc,int v_direc,int dv_direc,ref double hlag, ref double vlag,ref double dLag,ref int lagNo)
    {
        // For each row, these hold the planar distance and the height gap to its nearest
        // in-direction neighbour. A value of 0 means none found yet, so a pair at zero distance
        // never counts.
        double[] h_lags = new double[UsedData.GetLength(0)];
        double[] v_lags = new double[UsedData.GetLength(0)];
        double hAngle = 0;
            double vAngle = 0;
            double distance = 0;
            for (int r = 0; r < UsedData.GetLength(0); r++)
            {
                for (int c = 0; c < UsedData.GetLength(0); c++)
                    if (r != c)
                    {
                        hAngle = angleH(UsedData[r, 0], UsedData[r, 1], UsedData[r, 2], UsedData[c, 0], UsedData[c, 1], UsedData[c, 2]);
                        vAngle = angleV(UsedData[r, 0], UsedData[r, 1], UsedData[r, 2], UsedData[c, 0], UsedData[c, 1], UsedData[c, 2]);
                        // Pairs in the negative horizontal half are turned by 180 degrees and
                        // their vertical angle mirrored, so both halves share one direction
                        // range, 0 to 180, and one vertical sign, as the variogram takes them.
                        if (hAngle < 0)
                        {
                            vAngle = vAngle * -1;
                            hAngle = hAngle + 180;
                        }
                        // The angular gap is folded into 0 to 90 both ways. A pair at -30 becomes
                        // 150, and against a direction of 0 the gap of 150 folds to 30, so it
                        // passes a tolerance of 30 or more.
                        hAngle = Math.Abs(hAngle - h_direc); vAngle = Math.Abs(vAngle - v_direc);
                        if (hAngle > 90) hAngle = 180 - hAngle;
                        if (vAngle > 90) vAngle = 180 - vAngle;
                        if (hAngle <= dh_direc && vAngle <= dv_direc)
                        {
                            // The horizontal lag ignores height by passing 0 for both Z values;
                            // the vertical lag is the plain height difference.
                            distance = dist(UsedData[r, 0], UsedData[r, 1], 0, UsedData[c, 0], UsedData[c, 1], 0);
                            if (h_lags[r] == 0) h_lags[r] = distance;
                            else if (distance < h_lags[r]) h_lags[r] = distance;
                            distance = Math.Abs(UsedData[r, 2] - UsedData[c, 2]);
                            if (v_lags[r] == 0) v_lags[r] = distance;
                            else if (distance < v_lags[r]) v_lags[r] = distance;
                        }
                    }
            }
            //find suggestive of lags
            double average = 0; double min = 0; double max = 0;
            hlag = 0;
            vlag = 0;
            dLag = 0;
            int empty = 0;
            // The mean covers only rows that found a neighbour; empty counts the rows left at 0.
            for (int r = 0; r < h_lags.Length; r++)
                if (h_lags[r] != 0) average += h_lags[r];
                else empty++;
            average = Math.Round((average / (h_lags.Length - empty)), 3);

            // Row lags above five times the mean or below a fifth of it are replaced by the mean:
            // with a mean of 4, lags of 25 or 0.5 become 4.
            for (int r = 0; r < h_lags.Length; r++)
             if(h_lags[r]!=0&&(h_lags[r] > average * 5 || h_lags[r] < average / 5))
                    h_lags[r]=average;
            average = 0;
            // The mean is taken again after trimming; zero rows add nothing and are left out of
            // the count, and min skips zeros after the first row.
            for (int r = 0; r < h_lags.Length; r++)
            {
                average += h_lags[r];
                if (r == 0) min = h_lags[r];
                else if (min > h_lags[r]&&h_lags[r]!=0) min = h_lags[r];
                if (r == 0) max = h_lags[r];
                else if (max < h_lags[r]) max = h_lags[r];
            }
            average =Math.Round( (average / (h_lags.Length - empty)),3);
            // dLag is the larger relative spread of min or max from the mean, clamped to 0.1 to
            // 0.5. A mean of 10 with min 8 and max 13 gives 0.2 and 0.3, so dLag is 0.3.
            dLag = (average - min) / average;
            if ((average - min) / average < (max - average) / average) dLag = (max - average) / average;
            if(dLag>.5)dLag=.5;
            if(dLag<.1)dLag=.1;
            dLag=Math.Round(dLag,2);
            hlag = average;


            average = 0; empty = 0;min=0;max=0;
            for (int r = 0; r < v_lags.Length; r++)
                if (v_lags[r] != 0) average += v_lags[r];
                else empty++;
            // The vertical pass runs only if some row found a height gap; data with equal heights
            // everywhere skip it, and vlag stays 0.
            if (empty != v_lags.Length)
            {
            average = Math.Round((average / (v_lags.Length - empty)), 3);

            for (int r = 0; r < v_lags.Length; r++)
                if (v_lags[r] != 0 && (v_lags[r] > average * 5 || v_lags[r] < average / 5))
                    v_lags[r] = average;
            average = 0;
            for (int r = 0; r < v_lags.Length; r++)
            {
                average += v_lags[r];
                if (r == 0) min = v_lags[r];
                else if (min > v_lags[r]&&v_lags[r]!=0) min = v_lags[r];
                if (r == 0) max = v_lags[r];
                else if (max < v_lags[r]) max = v_lags[r];
            }
            average = Math.Round((average / (v_lags.Length - empty)), 3);
            // The vertical spread can only raise dLag, which is capped at 0.5 again; the 0.1 floor
            // from the horizontal pass still holds.
            if (dLag < (average - min) / average)dLag=(average - min) / average;
            if (dLag < (max - average) / average) dLag = (max - average) / average;
            if (dLag > .5) dLag = .5;
            dLag = Math.Round(dLag, 2);
            vlag = average;
            }

            // The lag count is the square root of the row count, rounded up: 50 rows give 8.
            lagNo = (int)Math.Ceiling(Math.Pow(UsedData.GetLength(0), 0.5));
            // A horizontal lag of 0 triggers a warning, but the computed values are still left in
            // the ref parameters.
            if (hlag == 0) MessageBox.Show("This variogram setting is not valid.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
    #region RADIO BUTTON EVENTS
     private void rdoHemoNE_CheckedChanged(object sender, System.EventArgs e)
    {
        // The panel is refreshed only when a rose is loaded, since its paint handler draws nothing
        // without one.
        if (pnlAHemo.Tag!=null)
        pnlAHemo.Refresh();
    }
    private void rdoC0HemoNE_CheckedChanged(object sender, System.EventArgs e)
    {
         // Unlike the A and C handlers, switching the C0 orientation also resets its track bar to
         // 0 before the repaint.
         trkHomoC0.Value=0;
        if(pnlC0Hemo.Tag!=null)
        pnlC0Hemo.Refresh();
    }
    private void rdoCHemoNE_CheckedChanged(object sender, System.EventArgs e)
    {
        if (pnlCHemo.Tag!=null)
        this.pnlCHemo.Refresh();
    }

        private void rdoKrgVarFromHemo_CheckedChanged(object sender, System.EventArgs e)
    {
        // The coefficient option applies only when the variance comes from the ellipse.
        chkKrgCCoeff.Enabled = rdoKrgVarFromHemo.Checked;
    }
         #region TEXT
        
        private void txtKrgIndA_Leave(object sender, System.EventArgs e)
        {
            // Writes the A, C0 and C boxes into sub-items 1 to 3 of the first selected row.
            // Sub-item 0, the percent label, and sub-item 4 are left as they were.
            if (this.lstKrgIndVars.SelectedItems.Count != 0)
            {
                this.lstKrgIndVars.SelectedItems[0].SubItems[1].Text = txtKrgIndA.Text;
                this.lstKrgIndVars.SelectedItems[0].SubItems[2].Text = txtKrgIndC0.Text;
                this.lstKrgIndVars.SelectedItems[0].SubItems[3].Text = txtKrgIndC.Text;
            }
        }
        private void txtKrgThrsh_Leave(object sender, System.EventArgs e)
        {
        }
        private void txtHisGroups_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Values below 1 become 1. Setting Text raises this handler again, and the second
                // pass accepts the 1.
                int x = int.Parse(txtHisGroups.Text);
                if (x < 1)
                    txtHisGroups.Text = "1";
            }
            catch
            {
                // Text that is not an integer, including an empty box, reverts to the last
                // accepted text held in Tag.
                this.txtHisGroups.Text = txtHisGroups.Tag.ToString(); ;
            }
            // Tag ends as the current text, which the next failed parse restores.
            this.txtHisGroups.Tag = this.txtHisGroups.Text;
        }
        private void txtLag_TextChanged(object sender, System.EventArgs e)
        {
            bool change = false;
            TextBox txt=(TextBox)sender;
            // A leading point gets a 0 in front, so '.5' becomes '0.5' and '-.5' becomes '-0.5'.
            // The caret is then moved back to the end, because rewriting Text moves it.
            if(txt.Text.StartsWith("."))
                txt.Text="0"+txt.Text;
            if(txt.Text.StartsWith("-."))
            {
                txt.Text=txt.Text.Insert(1,"0");
            }
            txt.Select(txt.Text.Length, 0);
            try
            {
                double p = double.Parse(txt.Text);
                // Lags, the range, the search radius, the indicator A and the A ellipse boxes
                // cannot be negative: '-3' is rewritten as '3'.
                if (txt.Name == "txtA" || txt.Name == "txtHLag" || txt.Name == "txtVLag" || txt.Name == "txtKrgSearchRad" || txt.Name == "txtKrgIndA" || txt.Name.StartsWith("txtAHemo"))
                    if (p < 0)
                        txt.Text = (-1 * p).ToString();
            }
            catch
            {
                // Text that cannot be parsed, such as an empty box or a lone minus sign, reverts
                // to the Tag.
                txt.Text = txt.Tag.ToString();
            }
            try
            {
                // A null Tag counts as a change.
                change = txt.Tag.ToString() != txt.Text;
            }
            catch
            {
                change = true;
            }
            // txtKrgThrsh's Tag is not updated here, so for that box a failed parse returns to the
            // Tag it already had, not to the last good text.
            if(txt.Name!= "txtKrgThrsh") txt.Tag = txt.Text;
            // Only an actual change to an ellipse box triggers a repaint, and only of the panel on
            // the currently selected tbHemo tab.
            if (txt.Name.Contains("Hemo") && change)
            {
                if (pnlAHemo.Tag != null && this.tbHemo.SelectedIndex==0)
                    this.pnlAHemo.Refresh();
                if (pnlC0Hemo.Tag != null && this.tbHemo.SelectedIndex == 1)
                    this.pnlC0Hemo.Refresh();
                if (pnlCHemo.Tag != null && this.tbHemo.SelectedIndex == 2)
                    this.pnlCHemo.Refresh();
            }
        }
        
        private void txtHDirec_TextChanged(object sender, System.EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            bool change = false;
            try
            {
                int x = int.Parse(txt.Text);
                // Negative integers are flipped to positive, except in txtVDirec and the dip
                // boxes, which may run from -90 to 90.
                if (x < 0&&txt.Name!="txtVDirec"&&!txt.Name.EndsWith("HemoDip"))
                    txt.Text = (-1 * x).ToString();
                // Each box has its own cap: lag tolerance 50, horizontal and ellipse directions
                // 180, and both tolerances 90. Each clamp sets Text and re-raises this handler, so
                // '-200' in txtHDirec becomes '200' and then '180'.
                if (txt.Name == "txtLagTol")
                    if (x > 50) txt.Text = "50";
                    if (txt.Name == "txtHDirec" || txt.Name.EndsWith("HemoDir"))
                    if (x > 180) txt.Text = "180";
                if (txt.Name == "txtVDirec" || txt.Name.EndsWith("HemoDip"))
                {   if ( x > 90) txt.Text = "90";
                        if (x < -90) txt.Text = "-90"; }
                if (txt.Name == "txtHDirTol")
                    if (x > 90) txt.Text = "90";
                if (txt.Name == "txtVDirTol")
                    if (x > 90) txt.Text = "90";
            }
            catch
            {
                // A failed parse restores the last accepted text from Tag.
                txt.Text = txt.Tag.ToString();
            }
            try
            {
                change = txt.Tag.ToString() != txt.Text;
            }
            catch
            {
                change = true;
            }
            txt.Tag = txt.Text;
            // The search preview is redrawn on every edit, whether or not the text changed,
            // because it reads these boxes directly.
            this.pnlVars.Refresh();
            if (txt.Name.Contains("Hemo") && change)
            {
                if (pnlAHemo.Tag != null && this.tbHemo.SelectedIndex == 0)
                    this.pnlAHemo.Refresh();
                if (pnlC0Hemo.Tag != null && this.tbHemo.SelectedIndex == 1)
                    this.pnlC0Hemo.Refresh();
                if (pnlCHemo.Tag != null && this.tbHemo.SelectedIndex == 2)
                    this.pnlCHemo.Refresh();
            }
        }
        
        #endregion
        #region SCROLL
        
        private void trackBar2_Scroll(object sender, System.EventArgs e)
        {
            // Redraws so that the preview picks up trackBar2's new value, which pnlVars_Paint
            // passes to DrawSys.
            this.pnlVars.Refresh();
        }
        #endregion
         #endregion
    }
}
