using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlphaWindow
{
	internal class Splash : Form
	{
        /// <summary>
        /// Constructor : A description about layered
        /// Windows. 
        /// </summary>
        public Splash(Bitmap bitmap)
        {
            TopMost = true;
            ShowInTaskbar = false;
            Size = bitmap.Size;
            this.Enabled = false;
            StartPosition = FormStartPosition.CenterScreen;
            // The window must exist and be centred before SelectBitmap, which reads Handle and
            // Left/Top to place the layered image.
            Show();
            // Select our image into our window
            this.SelectBitmap(bitmap);
        }

        /// <summary>
        /// Draws the bitmap onto the layered window.
        /// </summary>
        public void SelectBitmap(Bitmap bitmap)
        {
            // Make sure it contains an alpha-channel
            if(bitmap.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                // UpdateLayeredWindow with AC_SRC_ALPHA uses per-pixel alpha, which only this
                // pixel format carries.
                throw new ApplicationException(
                    "The bitmap must be 32bpp with alpha-channel.");
            }
            
            // Get device contexts
            IntPtr screenDc = APIHelp.GetDC(IntPtr.Zero);
            IntPtr memDc = APIHelp.CreateCompatibleDC(screenDc);
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr hOldBitmap = IntPtr.Zero;
            Color nullColor = Color.FromArgb(0);
            try
            {
                // Get handle to the bitmap and select it into the current
                // device context.
                hBitmap = bitmap.GetHbitmap(nullColor);
                hOldBitmap = APIHelp.SelectObject(memDc, hBitmap);
                APIHelp.Size newSize = new APIHelp.Size(bitmap.Width, bitmap.Height);
                APIHelp.Point sourceLocation = new APIHelp.Point(0, 0);
                APIHelp.Point newLocation = new APIHelp.Point(this.Left, this.Top);
                APIHelp.BLENDFUNCTION blend = new APIHelp.BLENDFUNCTION();
                blend.BlendOp = APIHelp.AC_SRC_OVER;
                blend.BlendFlags = 0;
                // 255 leaves transparency entirely to the per-pixel alpha.
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = APIHelp.AC_SRC_ALPHA;
                APIHelp.UpdateLayeredWindow(Handle, screenDc, ref newLocation, ref newSize,
                    memDc, ref sourceLocation, 0, ref blend, APIHelp.ULW_ALPHA);
            }
            finally
            {
                // This runs even when a call above throws, so the screen DC and memory DC are
                // always released.
                APIHelp.ReleaseDC(IntPtr.Zero, screenDc);
                if (hBitmap != IntPtr.Zero)
                {
                    // The previous bitmap is selected back before the GDI bitmap is deleted,
                    // because an object still selected into a DC cannot be deleted.
                    APIHelp.SelectObject(memDc, hOldBitmap);
                    APIHelp.DeleteObject(hBitmap);
                }
                APIHelp.DeleteDC(memDc);
            }
        }

        /// <summary>
        /// Specifies the CreateParams used when creating the window.
        /// When creating a layered window we must set the extended
        /// window style to WS_EX_LAYERED.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get 
            {
                CreateParams cp = base.CreateParams;
                // Without WS_EX_LAYERED, UpdateLayeredWindow has no effect on this window.
                cp.ExStyle |= APIHelp.WS_EX_LAYERED;
                return cp;
            }
        }

        /// <summary>
        /// I need a non-client mouse hit to drag my window, so I am trapping and filtering the
        /// WM_NCHITTEST message and always return HTCAPTION meaning that the window is the title
        /// </summary>
        /// <param name="message">Windows message</param>
        protected override void WndProc(ref Message message)
        {
            if(message.Msg == APIHelp.WM_NCHITTEST)
            {
                // Reporting every point as caption lets the borderless window be dragged from
                // anywhere on its image.
                message.Result = (IntPtr)APIHelp.HTCAPTION;
                return;
            }
            base.WndProc(ref message);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Splash
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.Enabled = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.Text = "text";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
	}
}
