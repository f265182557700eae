/*
 * Shows a report built from four lists of text lines and up to three images, and lets the user
 * rescale the main image, change the body font, print with page setup and preview, or export to a
 * new Word document. The constructor fills labels that are docked one under another inside panel1
 * and places each histogram panel beside its data or result label. The zoom handler resizes the
 * main image and re-aligns those panels, since the labels below it move. Printing walks a section
 * counter kept across page callbacks and reset when each run begins. Export rebuilds the same
 * order in Word by pasting clipboard text and images at the selection.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using rp = Microsoft.Office.Interop.Word;

namespace Lanrato
{
	public class Reporter : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox imgRes;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Label lblSet;
        private System.Windows.Forms.PictureBox imgData;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblMain;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlResImg;
        private System.Windows.Forms.Panel pnlDatImg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox imgMain;
        private System.Windows.Forms.Panel pnlMainImg;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolBtnFont;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolBtnPrint;
        private System.Windows.Forms.ToolStripButton toolBtnExp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Index of the next section pDoc_PrintPage will draw; it persists between page callbacks
        /// of one run so an unfitted section resumes on the next page.
        /// </summary>
        private int nextSection = 0;
        /// <summary>
        /// Pages produced in the current run; pDoc_PrintPage cancels the job once this passes 10.
        /// </summary>
        private int pages = 0;

		private void drawRep( Graphics g)
		{
		}

        /// <summary>
        /// All four lists must be non-null, and mainimg is read when the zoom is set below, so it
        /// needs to be non-null too; a null Datimg or resImg only hides that histogram panel.
        /// </summary>
        public Reporter(ArrayList textLines,ArrayList dataSourceLines, ArrayList settingsLines, 
            ArrayList resultLines, Image mainimg, Image Datimg, Image resImg)
        {
	
            InitializeComponent();
            // Each list becomes one label text framed by blank lines, e.g. items "a","b" give
            // "\r\na\r\nb\r\n\r\n".
            lblMain.Text = "\r\n";
	        for( int i=0;i<textLines.Count;i++)
		        lblMain.Text+= textLines[i].ToString()+"\r\n";
            lblMain.Text+= "\r\n";
            lblData.Text = "\r\n";
	        for( int i=0;i<dataSourceLines.Count;i++)
		        lblData.Text+= dataSourceLines[i].ToString()+"\r\n";
            lblData.Text+= "\r\n";

            lblSet.Text = "\r\n";
	        for( int i=0;i<settingsLines.Count;i++)
		        lblSet.Text+= settingsLines[i].ToString()+"\r\n";
            lblSet.Text+= "\r\n";

            lblRes.Text = "\r\n";
	        for( int i=0;i<resultLines.Count;i++)
		        lblRes.Text+= resultLines[i].ToString()+"\r\n";
            lblRes.Text+= "\r\n";

            imgMain.Image = mainimg;
            if (Datimg != null)
            imgData.Image = Datimg;
            else pnlDatImg.Visible = false;
            if (resImg != null)

            imgRes.Image = resImg;
            else pnlResImg.Visible = false;
            // The histogram panels are not docked, so they are moved to the current top of the
            // label they sit beside.
            pnlDatImg.Top = lblData.Top;
            pnlResImg.Top = lblRes.Top;
            // The designer starts the control at 10, so changing it to 75 raises ValueChanged and
            // the main image is sized to 75% before the form is shown.
            nudZoom.Value = 75;
        }

        private void Reporter_Load(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reporter));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDatImg = new System.Windows.Forms.Panel();
            this.imgData = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlResImg = new System.Windows.Forms.Panel();
            this.imgRes = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.lblSet = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.lblMain = new System.Windows.Forms.Label();
            this.pnlMainImg = new System.Windows.Forms.Panel();
            this.imgMain = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolBtnFont = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolBtnExp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.panel1.SuspendLayout();
            this.pnlDatImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgData)).BeginInit();
            this.pnlResImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRes)).BeginInit();
            this.pnlMainImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlDatImg);
            this.panel1.Controls.Add(this.pnlResImg);
            this.panel1.Controls.Add(this.lblRes);
            this.panel1.Controls.Add(this.lblSet);
            this.panel1.Controls.Add(this.lblData);
            this.panel1.Controls.Add(this.lblMain);
            this.panel1.Controls.Add(this.pnlMainImg);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 555);
            this.panel1.TabIndex = 1;
            // 
            // pnlDatImg
            // 
            this.pnlDatImg.Controls.Add(this.imgData);
            this.pnlDatImg.Controls.Add(this.label1);
            this.pnlDatImg.Location = new System.Drawing.Point(399, 339);
            this.pnlDatImg.Name = "pnlDatImg";
            this.pnlDatImg.Size = new System.Drawing.Size(120, 133);
            this.pnlDatImg.TabIndex = 23;
            // 
            // imgData
            // 
            this.imgData.BackColor = System.Drawing.Color.White;
            this.imgData.Dock = System.Windows.Forms.DockStyle.Top;
            this.imgData.Location = new System.Drawing.Point(0, 0);
            this.imgData.Name = "imgData";
            this.imgData.Size = new System.Drawing.Size(120, 100);
            this.imgData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgData.TabIndex = 15;
            this.imgData.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(1, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 31);
            this.label1.TabIndex = 16;
            this.label1.Text = "Dataset distribution histogram";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pnlResImg
            // 
            this.pnlResImg.Controls.Add(this.imgRes);
            this.pnlResImg.Controls.Add(this.label2);
            this.pnlResImg.Location = new System.Drawing.Point(399, 352);
            this.pnlResImg.Name = "pnlResImg";
            this.pnlResImg.Size = new System.Drawing.Size(120, 133);
            this.pnlResImg.TabIndex = 22;
            // 
            // imgRes
            // 
            this.imgRes.BackColor = System.Drawing.Color.White;
            this.imgRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.imgRes.Location = new System.Drawing.Point(0, 0);
            this.imgRes.Name = "imgRes";
            this.imgRes.Size = new System.Drawing.Size(120, 100);
            this.imgRes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgRes.TabIndex = 16;
            this.imgRes.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(1, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 31);
            this.label2.TabIndex = 17;
            this.label2.Text = "Model values distribution histogram";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRes
            // 
            this.lblRes.AutoSize = true;
            this.lblRes.BackColor = System.Drawing.Color.White;
            this.lblRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRes.Location = new System.Drawing.Point(0, 125);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(37, 13);
            this.lblRes.TabIndex = 21;
            this.lblRes.Text = "Result";
            // 
            // lblSet
            // 
            this.lblSet.AutoSize = true;
            this.lblSet.BackColor = System.Drawing.Color.White;
            this.lblSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSet.Location = new System.Drawing.Point(0, 112);
            this.lblSet.Name = "lblSet";
            this.lblSet.Size = new System.Drawing.Size(23, 13);
            this.lblSet.TabIndex = 20;
            this.lblSet.Text = "Set";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.BackColor = System.Drawing.Color.White;
            this.lblData.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblData.Location = new System.Drawing.Point(0, 99);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(28, 13);
            this.lblData.TabIndex = 19;
            this.lblData.Text = "data";
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;
            this.lblMain.BackColor = System.Drawing.Color.White;
            this.lblMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMain.Location = new System.Drawing.Point(0, 86);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(30, 13);
            this.lblMain.TabIndex = 18;
            this.lblMain.Text = "Main";
            // 
            // pnlMainImg
            // 
            this.pnlMainImg.Controls.Add(this.imgMain);
            this.pnlMainImg.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMainImg.Location = new System.Drawing.Point(0, 26);
            this.pnlMainImg.Name = "pnlMainImg";
            this.pnlMainImg.Size = new System.Drawing.Size(582, 60);
            this.pnlMainImg.TabIndex = 24;
            // 
            // imgMain
            // 
            this.imgMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.imgMain.Location = new System.Drawing.Point(0, 0);
            this.imgMain.Name = "imgMain";
            this.imgMain.Size = new System.Drawing.Size(413, 28);
            this.imgMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgMain.TabIndex = 15;
            this.imgMain.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(78, 26);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "Lanrato report\r\n " +
                " \r\n";
            // 
            // nudZoom
            // 
            this.nudZoom.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudZoom.Location = new System.Drawing.Point(200, 5);
            this.nudZoom.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.nudZoom.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(40, 20);
            this.nudZoom.TabIndex = 2;
            this.nudZoom.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudZoom.ValueChanged += new System.EventHandler(this.nudZoom_ValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBtnFont,
            this.toolStripSeparator1,
            this.toolBtnPrint,
            this.toolBtnExp,
            this.toolStripSeparator2,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(582, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolBtnFont
            // 
            this.toolBtnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnFont.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnFont.Image")));
            this.toolBtnFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnFont.Name = "toolBtnFont";
            this.toolBtnFont.Size = new System.Drawing.Size(28, 28);
            this.toolBtnFont.Text = "toolStripButton1";
            this.toolBtnFont.ToolTipText = "Font";
            this.toolBtnFont.Click += new System.EventHandler(this.toolBtnFont_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolBtnPrint
            // 
            this.toolBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnPrint.Image")));
            this.toolBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnPrint.Name = "toolBtnPrint";
            this.toolBtnPrint.Size = new System.Drawing.Size(28, 28);
            this.toolBtnPrint.Text = "toolStripButton2";
            this.toolBtnPrint.ToolTipText = "Print";
            this.toolBtnPrint.Click += new System.EventHandler(this.toolBtnPrint_Click);
            // 
            // toolBtnExp
            // 
            this.toolBtnExp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolBtnExp.Image = ((System.Drawing.Image)(resources.GetObject("toolBtnExp.Image")));
            this.toolBtnExp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBtnExp.Name = "toolBtnExp";
            this.toolBtnExp.Size = new System.Drawing.Size(28, 28);
            this.toolBtnExp.Text = "toolStripButton3";
            this.toolBtnExp.ToolTipText = "Export to Word";
            this.toolBtnExp.Click += new System.EventHandler(this.toolBtnExp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(102, 28);
            this.toolStripLabel1.Text = "Image Scaling (%): ";
            // 
            // Reporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(582, 586);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nudZoom);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Reporter";
            this.Text = "Reporter";
            this.Load += new System.EventHandler(this.Reporter_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDatImg.ResumeLayout(false);
            this.pnlDatImg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgData)).EndInit();
            this.pnlResImg.ResumeLayout(false);
            this.pnlResImg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRes)).EndInit();
            this.pnlMainImg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void label1_Click(object sender, System.EventArgs e)
        {
        }

        private void nudZoom_ValueChanged(object sender, System.EventArgs e)
        {
            // Sizes come from the image's own pixels, not the box's current size, so repeated
            // changes don't compound; the multiply happens before the integer divide, e.g. a
            // 400x40 image at 75% gives 300x30. The panel height follows so the labels docked
            // beneath it shift.
            pnlMainImg.Height = imgMain.Image.Height * (int)(nudZoom.Value) / 100;
            imgMain.Height = imgMain.Image.Height * (int) (nudZoom.Value) / 100;
            imgMain.Width = imgMain.Image.Width * (int)(nudZoom.Value) / 100;
            // The labels moved with the panel height, so the histogram panels are re-aligned with
            // them.
            pnlDatImg.Top = lblData.Top;
            pnlResImg.Top = lblRes.Top;
        }

        private void toolBtnFont_Click(object sender, System.EventArgs e)
        {
            FontDialog fd = new FontDialog();
            // The dialog starts from panel1's font, which the docked labels without their own font
            // inherit.
            fd.Font = panel1.Font;
            if (fd.ShowDialog() == DialogResult.OK)
                panel1.Font = fd.Font;
            // These run even when the dialog is cancelled: captions are reset to 7 point in the
            // form's family, and the title is rebuilt bold from panel1's current face and size.
            label1.Font = new Font(this.Font.FontFamily, 7, System.Drawing.FontStyle.Regular);
            label2.Font = new Font(this.Font.FontFamily, 7, System.Drawing.FontStyle.Regular);
            lblTitle.Font = new Font(panel1.Font.FontFamily, panel1.Font.Size, System.Drawing.FontStyle.Bold);
            
        }

        private void toolBtnPrint_Click(object sender, System.EventArgs e)
        {

            PrintDocument pDoc = new PrintDocument();

            pDoc.PrintPage +=
              new PrintPageEventHandler(pDoc_PrintPage);
            // Every run of the document, the preview's and then its print, starts at the title
            // on page one.
            pDoc.BeginPrint += (s, a) => { nextSection = 0; pages = 0; };

            // The setup dialog edits pDoc's page settings, which the preview and any print from it
            // then use.
            PageSetupDialog pSetupDialog = new
                                  PageSetupDialog();

            pSetupDialog.Document = pDoc;

            // Cancelling page setup ends here without a preview.
            if (pSetupDialog.ShowDialog() == DialogResult.OK)
            {
                PrintPreviewDialog ppvDialog = new
                                   PrintPreviewDialog();
                ppvDialog.Document = pDoc;
                // The preview renders by running the document, which fires BeginPrint and then
                // PrintPage once per page.
                ppvDialog.ShowDialog();
                ppvDialog.Dispose();
            }

            pSetupDialog.Dispose();
        }





        /// <summary>
        /// Called once per printed page; nextSection records which section (0 title, 1 main image,
        /// 2 main text, 3 data, 4 settings, 5 result) comes next, so a section that does not fit is
        /// retried at the top of the following page. Both start again at each run of the document.
        /// </summary>
        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            pages++;
            // When a section is taller than a whole page it never fits and HasMorePages would be
            // set on every page; this cap ends such a run.
            if (pages > 10)
                e.Cancel = true;
            // Running vertical position on the page, starting at the top margin and advanced by
            // each drawn section's on-screen height.
            int lastY = e.MarginBounds.Top;
            SolidBrush myBrush = new SolidBrush(Color.Black);

            // Title and main image are drawn without a fit check, so they always land on the first
            // page.
            if (nextSection == 0)
            {
                e.Graphics.DrawString(lblTitle.Text, lblTitle.Font, myBrush, e.MarginBounds.Left, lastY);
                nextSection++;
                lastY += lblTitle.Height;
            }

            if (nextSection == 1)
            {
                e.Graphics.DrawImage(imgMain.Image, e.MarginBounds.Left, lastY,imgMain.Width,imgMain.Height);
                nextSection++;
                lastY += imgMain.Height;
            }
            // Later sections are drawn only if they fit above the bottom margin; otherwise
            // HasMorePages asks for another page and nextSection stays put, so every following
            // section test also fails on this page, e.g. a failed section 2 leaves 3, 4 and 5 for
            // the next call.
            if (nextSection == 2)
                if (lastY + lblMain.Height < e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lblMain.Text, lblMain.Font, myBrush, e.MarginBounds.Left, lastY);
                    nextSection++;
                    lastY += lblMain.Height;
                }
                else
                {
                    e.HasMorePages = true;
                } if (nextSection == 3)
                    if (lastY + lblData.Height < e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lblData.Text, lblData.Font, myBrush, e.MarginBounds.Left, lastY);
                    if (pnlDatImg.Visible)
                    {
                        // The histogram is placed at the panel's on-screen left offset and the
                        // section's top, with its caption at label1's offset inside the panel.
                        e.Graphics.DrawImage(imgData.Image,pnlDatImg.Left+e.MarginBounds.Left, lastY);
                        e.Graphics.DrawString(label1.Text, label1.Font, myBrush, pnlDatImg.Left+e.MarginBounds.Left, label1.Top+lastY);
                    }
                    nextSection++;
                    lastY += lblData.Height;
                }
                else
                {
                    e.HasMorePages = true;
                } if (nextSection == 4)

                    if (lastY + lblSet.Height < e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lblSet.Text, lblSet.Font, myBrush, e.MarginBounds.Left, lastY);
                    nextSection++;
                    lastY += lblSet.Height;
                }
                else
                {
                    e.HasMorePages = true;
                } if (nextSection == 5)
                    if (lastY + lblRes.Height < e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lblRes.Text, lblRes.Font, myBrush, e.MarginBounds.Left, lastY);
                    if (pnlResImg.Visible)
                    {
                        // Same layout as the data histogram, using the result panel's offsets.
                        e.Graphics.DrawImage(imgRes.Image, pnlResImg.Left+e.MarginBounds.Left, lastY);
                        e.Graphics.DrawString(label2.Text, label2.Font, myBrush, pnlResImg.Left+e.MarginBounds.Left, label2.Top+lastY);
                    }
                    nextSection++;
                    lastY += lblRes.Height;
                }
                else
                {
                    e.HasMorePages = true;
                }
            // When every section has been drawn, HasMorePages stays false and the run ends.
            myBrush.Dispose();
        }

        /// <summary>
        /// Builds the Word copy by placing each piece on the clipboard and pasting at the
        /// selection, so the user's clipboard is replaced; any exception shows one message and
        /// leaves whatever had been pasted already.
        /// </summary>
        private void toolBtnExp_Click(object sender, System.EventArgs e)
        {
          
            try
            {
                // Missing.Value fills the optional COM parameters so Word applies its defaults.
                object missing = System.Reflection.Missing.Value;
                rp.ApplicationClass apc = new rp.ApplicationClass();
                rp.Document doc;
                apc.Visible = true;
                doc = apc.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                // Sets the selection to left-to-right run and paragraph direction before any
                // content is added.
                apc.Selection.LtrRun();
                apc.Selection.LtrPara();

                // sending the title
                Clipboard.SetText(lblTitle.Text + "\r\n");
                apc.Selection.Paste();
                // Selects the just-pasted title to bold it, then collapses to an insertion point
                // past it and turns bold off there.
                apc.Selection.SetRange(0, lblTitle.Text.Length);
                apc.Selection.Font.Bold = 1;
                apc.Selection.SetRange(lblTitle.Text.Length + 1, lblTitle.Text.Length + 1);
                apc.Selection.Font.Bold = 0;
                Clipboard.SetImage(imgMain.Image);
                apc.Selection.Paste();
               apc.Selection.TypeText("\r\n");
         

                Clipboard.SetText(lblMain.Text+"\r\n");
                apc.Selection.Paste();

                Clipboard.SetText(lblData.Text + "\r\n");
                apc.Selection.Paste();
                if (pnlDatImg.Visible)
                {
                    Clipboard.SetImage(imgData.Image);
                    apc.Selection.Paste();
                    apc.Selection.TypeText("\r\n");
                    Clipboard.SetText(label1.Text + "\r\n");
                    // The caption is pasted with the selection's size lowered by two points, and
                    // the size is restored for what follows.
                    float size = apc.Selection.Font.Size;
                    apc.Selection.Font.Size = size - 2;
                    apc.Selection.Paste();
                    apc.Selection.Font.Size = size;
                    apc.Selection.TypeText("\r\n");
                }

                Clipboard.SetText(lblSet.Text + "\r\n");
                apc.Selection.Paste();

                Clipboard.SetText(lblRes.Text + "\r\n");
                apc.Selection.Paste();
                if (pnlResImg.Visible)
                {
                    Clipboard.SetImage(imgRes.Image);
                    apc.Selection.Paste();
                    apc.Selection.TypeText("\r\n");
                    Clipboard.SetText(label2.Text + "\r\n");
                    // Same smaller-caption step as the data histogram, for the result caption.
                    float size = apc.Selection.Font.Size;
                    apc.Selection.Font.Size = size - 2;
                    apc.Selection.Paste();
                    apc.Selection.Font.Size = size;
                    apc.Selection.TypeText("\r\n");

                }
            }

            catch
            {
                MessageBox.Show("Lanrato can not open MS Word.", "Lanrato Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }






	}
}
