// Stand-in for the Win32 layered-window calls (user32/gdi32) that AlphaWindow/Splash.cs makes
// through APIHelp; Mono on Linux has no user32. A plain stand-in: device contexts are handles it
// counts out, and UpdateLayeredWindow paints the bitmap selected into the source context on the
// window as its background picture, with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlphaWindow
{
    public class APIHelp
    {
        public const byte AC_SRC_OVER = 0;
        public const byte AC_SRC_ALPHA = 1;
        public const int ULW_ALPHA = 2;
        public const int WS_EX_LAYERED = 0x80000;
        public const int WM_NCHITTEST = 0x84;
        public const int HTCAPTION = 2;

        private static readonly Dictionary<IntPtr, IntPtr> selected = new Dictionary<IntPtr, IntPtr>();
        private static int lastDc;

        [StructLayout(LayoutKind.Sequential)]
        public struct Size
        {
            public int cx;
            public int cy;

            public Size(int cx, int cy)
            {
                this.cx = cx;
                this.cy = cy;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Point
        {
            public int x;
            public int y;

            public Point(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        public static IntPtr GetDC(IntPtr hWnd)
        {
            return new IntPtr(++lastDc);
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return 1;
        }

        public static IntPtr CreateCompatibleDC(IntPtr hDC)
        {
            return new IntPtr(++lastDc);
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            return selected.Remove(hdc);
        }

        /// <summary>
        /// Selects an object into a context and gives back the one it replaces.
        /// </summary>
        public static IntPtr SelectObject(IntPtr hDC, IntPtr hObject)
        {
            IntPtr old;
            selected.TryGetValue(hDC, out old);
            selected[hDC] = hObject;
            return old;
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            return true;
        }

        public static bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc,
            ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags)
        {
            IntPtr bitmap;
            Control window = Control.FromHandle(hwnd);
            if (window == null || !selected.TryGetValue(hdcSrc, out bitmap) || bitmap == IntPtr.Zero)
                return false;
            window.BackgroundImage = Image.FromHbitmap(bitmap);
            window.Refresh();
            return true;
        }
    }
}
