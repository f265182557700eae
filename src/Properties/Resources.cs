using System.Drawing;

namespace Lanrato.Properties
{
    /// <summary>
    /// The program's pictures; their art is missing, so each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap blank()
        {
            return new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }

        internal static Bitmap copy
        {
            get { return blank(); }
        }

        internal static Bitmap @set
        {
            get { return blank(); }
        }

        internal static Bitmap new1
        {
            get { return blank(); }
        }
    }
}
