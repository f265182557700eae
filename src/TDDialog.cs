/*
 * Runs a settings dialog for a 3D model: Z scale, levels or values model, Z limit, legend,
 * shadows, back and fore colors, and font size. Each property setter writes both a field and its
 * control, and event handlers copy user edits back into the fields. On Load the controls are
 * overwritten from a per-user registry key, or defaults are written there if reading fails, so
 * values set through properties before showing are replaced. OK parses the controls into the
 * properties and saves them to the same key, and callers read the properties afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Registry;
namespace Lanrato
{
	public partial class TDDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		double zscale=1;
		int fontSize=8;
		bool valueModel=false;
		Color backColor=Color.Black;
		Color foreColor = Color.White;
		bool zLimit = true;
		bool showLegend = true;
		bool shadow = true;

		public TDDialog()
		{
		InitializeComponent();
		}
		public double ZScale
		{
			get { return zscale; }
			set
			{
				this.txtZScale.Text = value.ToString();
				zscale = value;
			}
		}
		public int FontSize
		{
			get { return fontSize; }
			set 
			{ 
				this.cmbFontSiz.SelectedItem=value.ToString();
				fontSize = value;
			}
		}
		/// <summary>
		/// Setting true checks rdoVals and lets the group box uncheck rdoLevels. Setting false only
		/// unchecks rdoVals, which leaves neither radio checked.
		/// </summary>
		public bool ValueModel
		{
			get { return valueModel; }
			set 
			{ 
				valueModel = value;
				this.rdoVals.Checked = value;
			}
		}
		public Color BackCol
		{
			get { return backColor; }
			set 
			{
				this.backColor = value;
				this.btnColor.BackColor = backColor;
			}
		}
		public Color ForeCol
		{
			get { return foreColor; }
			set
			{
				this.foreColor = value;
				this.btnForC.BackColor = foreColor;
			}
		}
		public bool ZLimited
		{
			get { return zLimit; }
			set { this.zLimit = value; this.chkZLim.Checked = value; }
		}
		public bool ShowLegend
		{
			get { return showLegend; }
			set
			{
				this.showLegend = value;
				this.chkLegend.Checked = value;
			}
		}
		public bool Shadow
		{
			get { return shadow; }
			set
			{
				this.shadow = value;
				this.chkShadow.Checked = value;
			}
		}

		private void rdoVals_CheckedChanged(object sender, EventArgs e)
		{
			valueModel = rdoVals.Checked;
		}

		/// <summary>
		/// Unparsable text is replaced by the last good value; for example, typing "abc" over 1
		/// puts "1" back.
		/// </summary>
		private void txtZScale_Leave(object sender, EventArgs e)
		{
			try
			{
			zscale = double.Parse(this.txtZScale.Text);

			}
			catch
			{
				this.txtZScale.Text = zscale.ToString();
			}
		}

		/// <summary>
		/// Any failure while reading, such as a missing key or value, goes to the catch, which
		/// recreates the key and writes default values, and selects the default font size. Controls
		/// set before the failure keep the values already read.
		/// </summary>
		private void TDDialog_Load(object sender, EventArgs e)
		{
			QuickRegistry qr = new QuickRegistry();
			try
			{
				qr.OpenKey("HKEY_CURRENT_USER", "SoftWare\\Cynevan\\Lanrato2\\TDialog\\", true);
				this.txtZScale.Text = qr.GetValue("zscale").ToString();
				// Flags are stored as "1" or "0", and colors as ARGB integers in text form.
				this.rdoLevels.Checked = (qr.GetValue("levels").ToString() == "1");
				this.chkZLim.Checked = (qr.GetValue("cubic").ToString() == "1");
				this.chkLegend.Checked = (qr.GetValue("legend").ToString() == "1");
				this.chkShadow.Checked = (qr.GetValue("shadow").ToString() == "1");
				this.cmbFontSiz.SelectedItem = qr.GetValue("fontsize").ToString();
				this.btnColor.BackColor = Color.FromArgb(int.Parse(qr.GetValue("backcolor").ToString()));
				this.btnForC.BackColor = Color.FromArgb(int.Parse(qr.GetValue("forecolor").ToString()));
				// rdoVals is set to the opposite of rdoLevels because unchecking rdoLevels alone
				// would leave neither radio checked.
				this.rdoVals.Checked = !this.rdoLevels.Checked;

			}
			catch
			{
				qr.CreateKey("HKEY_CURRENT_USER", "SoftWare\\Cynevan\\Lanrato2\\TDialog\\");
				qr.SetValue("zscale", "1");
				qr.SetValue("levels", "1");
				qr.SetValue("cubic", "1");
				qr.SetValue("legend", "1");
				qr.SetValue("shadow", "0");
				qr.SetValue("backcolor", this.btnColor.BackColor.ToArgb().ToString());
				qr.SetValue("forecolor", this.btnForC.BackColor.ToArgb().ToString());
				qr.SetValue("fontsize", "8");
				this.cmbFontSiz.SelectedItem = "8";
			}
			qr.Close(true);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Each setter also writes the value back into its control, and text that double.Parse
			// rejects throws here before anything is saved.
			this.ZScale = double.Parse(this.txtZScale.Text);
			this.ValueModel = this.rdoVals.Checked;
			this.ZLimited = this.chkZLim.Checked;
			this.ShowLegend = this.chkLegend.Checked;
			this.Shadow = this.chkShadow.Checked;
			BackCol = this.btnColor.BackColor;
			this.ForeCol = this.btnForC.BackColor;
            FontSize = int.Parse(this.cmbFontSiz.SelectedItem.ToString());

			QuickRegistry qr = new QuickRegistry();
			qr.OpenKey("HKEY_CURRENT_USER", "SoftWare\\Cynevan\\Lanrato2\\TDialog\\", true);
			qr.SetValue("zscale", this.txtZScale.Text);
			if (rdoLevels.Checked) qr.SetValue("levels", "1"); else qr.SetValue("levels", "0");
			if (chkZLim.Checked) qr.SetValue("cubic", "1"); else qr.SetValue("cubic", "0");
			if (chkLegend.Checked) qr.SetValue("legend", "1"); else qr.SetValue("legend", "0");
			if (chkShadow.Checked) qr.SetValue("shadow", "1"); else qr.SetValue("shadow", "0");
			qr.SetValue("backcolor", this.btnColor.BackColor.ToArgb().ToString());
			qr.SetValue("forecolor", this.btnForC.BackColor.ToArgb().ToString());
            // FontSize was set just above, so this field matches the selected item.
            qr.SetValue("fontsize", fontSize.ToString());
			qr.Close(true);
		}

		private void chkZLim_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The color dialog starts from the stored color; OK only recolors the button, and its
		/// BackColorChanged handler then updates the field.
		/// </summary>
		private void btnColor_Click(object sender, EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
			cd.Color = this.backColor;
			if (cd.ShowDialog() == DialogResult.OK) this.btnColor.BackColor = cd.Color;
		}

		/// <summary>
		/// Sets the caption to a contrasting color by adding 120 to each channel and wrapping by
		/// 255. For example, black gives (120,120,120), 255 gives 120 and 200 gives 65, so each
		/// channel stays within 0 to 255.
		/// </summary>
		private void btnColor_BackColorChanged(object sender, EventArgs e)
		{
			this.backColor = this.btnColor.BackColor;
			int R, G, B;
			R = this.backColor.R + 120;
			if (R > 255) R-=255; 
			G = this.backColor.G + 120;
			if (G > 255) G-=255; 
			B = this.backColor.B + 120;
			if (B > 255) B-=255;
			this.btnColor.ForeColor = Color.FromArgb(R,G,B);

		}

		private void btnForC_Click(object sender, EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
			cd.Color = this.foreColor;
			if (cd.ShowDialog() == DialogResult.OK) this.btnForC.BackColor = cd.Color;


		}

		private void btnForC_BackColorChanged(object sender, EventArgs e)
		{
			this.foreColor = this.btnForC.BackColor;
			int R, G, B;
			R = this.foreColor.R + 120;
			if (R > 255) R -= 255;
			G = this.foreColor.G + 120;
			if (G > 255) G -= 255;
			B = this.foreColor.B + 120;
			if (B > 255) B -= 255;
			this.btnForC.ForeColor = Color.FromArgb(R,G,B);

		}

		private void chkLegend_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Also fires when Load or the FontSize setter selects an item, which keeps fontSize in
		/// step with the list.
		/// </summary>
		private void cmbFontSiz_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.fontSize = int.Parse(this.cmbFontSiz.SelectedItem.ToString());
			
		}

		private void chkShadow_CheckedChanged(object sender, EventArgs e)
		{
			shadow = chkShadow.Checked;
		}
	}
}
