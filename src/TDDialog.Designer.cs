using System;
namespace Lanrato
{
	public partial class TDDialog : System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

	private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoVals = new System.Windows.Forms.RadioButton();
            this.rdoLevels = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtZScale = new System.Windows.Forms.TextBox();
            this.btnCan = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkZLim = new System.Windows.Forms.CheckBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnForC = new System.Windows.Forms.Button();
            this.chkLegend = new System.Windows.Forms.CheckBox();
            this.cmbFontSiz = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkShadow = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoVals);
            this.groupBox1.Controls.Add(this.rdoLevels);
            this.groupBox1.Location = new System.Drawing.Point(5, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(120, 118);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Model Type";
            // 
            // rdoVals
            // 
            this.rdoVals.AutoSize = true;
            this.rdoVals.Location = new System.Drawing.Point(16, 51);
            this.rdoVals.Name = "rdoVals";
            this.rdoVals.Size = new System.Drawing.Size(89, 17);
            this.rdoVals.TabIndex = 1;
            this.rdoVals.TabStop = true;
            this.rdoVals.Text = "Values Model";
            this.rdoVals.UseVisualStyleBackColor = true;
            this.rdoVals.CheckedChanged += new System.EventHandler(this.rdoVals_CheckedChanged);
            // 
            // rdoLevels
            // 
            this.rdoLevels.AutoSize = true;
            this.rdoLevels.Location = new System.Drawing.Point(17, 25);
            this.rdoLevels.Name = "rdoLevels";
            this.rdoLevels.Size = new System.Drawing.Size(88, 17);
            this.rdoLevels.TabIndex = 0;
            this.rdoLevels.TabStop = true;
            this.rdoLevels.Text = "Levels Model";
            this.rdoLevels.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Z Scale Factor:";
            // 
            // txtZScale
            // 
            this.txtZScale.Location = new System.Drawing.Point(92, 137);
            this.txtZScale.Name = "txtZScale";
            this.txtZScale.Size = new System.Drawing.Size(33, 20);
            this.txtZScale.TabIndex = 2;
            this.txtZScale.Leave += new System.EventHandler(this.txtZScale_Leave);
            // 
            // btnCan
            // 
            this.btnCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCan.Location = new System.Drawing.Point(255, 198);
            this.btnCan.Name = "btnCan";
            this.btnCan.Size = new System.Drawing.Size(88, 24);
            this.btnCan.TabIndex = 5;
            this.btnCan.Text = "Cancel";
            this.btnCan.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(159, 198);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkZLim
            // 
            this.chkZLim.AutoSize = true;
            this.chkZLim.Checked = true;
            this.chkZLim.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkZLim.Location = new System.Drawing.Point(11, 163);
            this.chkZLim.Name = "chkZLim";
            this.chkZLim.Size = new System.Drawing.Size(190, 17);
            this.chkZLim.TabIndex = 3;
            this.chkZLim.Text = "Reduce Z Scale for a Cubic Model";
            this.chkZLim.UseVisualStyleBackColor = true;
            this.chkZLim.CheckedChanged += new System.EventHandler(this.chkZLim_CheckedChanged);
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Black;
            this.btnColor.ForeColor = System.Drawing.Color.White;
            this.btnColor.Location = new System.Drawing.Point(131, 18);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(70, 24);
            this.btnColor.TabIndex = 2;
            this.btnColor.Text = "Back Color";
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.BackColorChanged += new System.EventHandler(this.btnColor_BackColorChanged);
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnForC
            // 
            this.btnForC.BackColor = System.Drawing.Color.White;
            this.btnForC.Location = new System.Drawing.Point(130, 48);
            this.btnForC.Name = "btnForC";
            this.btnForC.Size = new System.Drawing.Size(71, 24);
            this.btnForC.TabIndex = 3;
            this.btnForC.Text = "Fore Color";
            this.btnForC.UseVisualStyleBackColor = false;
            this.btnForC.BackColorChanged += new System.EventHandler(this.btnForC_BackColorChanged);
            this.btnForC.Click += new System.EventHandler(this.btnForC_Click);
            // 
            // chkLegend
            // 
            this.chkLegend.AutoSize = true;
            this.chkLegend.Location = new System.Drawing.Point(15, 26);
            this.chkLegend.Name = "chkLegend";
            this.chkLegend.Size = new System.Drawing.Size(62, 17);
            this.chkLegend.TabIndex = 0;
            this.chkLegend.Text = "Legend";
            this.chkLegend.UseVisualStyleBackColor = true;
            this.chkLegend.CheckedChanged += new System.EventHandler(this.chkLegend_CheckedChanged);
            // 
            // cmbFontSiz
            // 
            this.cmbFontSiz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontSiz.FormattingEnabled = true;
            this.cmbFontSiz.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22"});
            this.cmbFontSiz.Location = new System.Drawing.Point(160, 82);
            this.cmbFontSiz.Name = "cmbFontSiz";
            this.cmbFontSiz.Size = new System.Drawing.Size(41, 21);
            this.cmbFontSiz.TabIndex = 10;
            this.cmbFontSiz.SelectedIndexChanged += new System.EventHandler(this.cmbFontSiz_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(103, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Font Size:";
            // 
            // chkShadow
            // 
            this.chkShadow.AutoSize = true;
            this.chkShadow.Location = new System.Drawing.Point(15, 48);
            this.chkShadow.Name = "chkShadow";
            this.chkShadow.Size = new System.Drawing.Size(70, 17);
            this.chkShadow.TabIndex = 1;
            this.chkShadow.Text = "Shadows";
            this.chkShadow.UseVisualStyleBackColor = true;
            this.chkShadow.CheckedChanged += new System.EventHandler(this.chkShadow_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnColor);
            this.groupBox2.Controls.Add(this.chkShadow);
            this.groupBox2.Controls.Add(this.btnForC);
            this.groupBox2.Controls.Add(this.chkLegend);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbFontSiz);
            this.groupBox2.Location = new System.Drawing.Point(131, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(212, 118);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Features";
            // 
            // TDDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCan;
            this.ClientSize = new System.Drawing.Size(355, 234);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtZScale);
            this.Controls.Add(this.chkZLim);
            this.Controls.Add(this.btnCan);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TDDialog";
            this.ShowInTaskbar = false;
            this.Text = "3D Model";
            this.Load += new System.EventHandler(this.TDDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rdoVals;
		private System.Windows.Forms.RadioButton rdoLevels;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtZScale;
		private System.Windows.Forms.Button btnCan;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.CheckBox chkZLim;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.Button btnForC;
		private System.Windows.Forms.CheckBox chkLegend;
		private System.Windows.Forms.ComboBox cmbFontSiz;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkShadow;
		private System.Windows.Forms.GroupBox groupBox2;
		#endregion
	}
}
