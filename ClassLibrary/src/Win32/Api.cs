/*
 * Declares P/Invoke signatures and the constants, blend structure and sound flags they need, with
 * no logic of its own. Callers own every handle these calls return and must free it with the
 * matching call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace ClassLibrary.Win32
{
    /// <summary>
    /// The Windows API calls that the helpers make: user32 for window styles, capture and scroll
    /// bars, gdi32 for device contexts and bitmaps, winmm for sound and media.
    /// </summary>
    public static class Api
    {
        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to reach the extended window style,
        /// where the layered and transparent bits below are set.
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        public const long WS_EX_LAYERED = 0x80000;
        public const long WS_EX_TRANSPARENT = 0x20;
        public const byte AC_SRC_OVER = (byte)AlphaChannel.AC_SRC_OVER;
        public const byte AC_SRC_ALPHA = (byte)AlphaChannel.AC_SRC_ALPHA;
        /// <summary>
        /// Tells UpdateLayeredWindow to blend with the BLENDFUNCTION it is given.
        /// </summary>
        public const int ULW_ALPHA = 2;

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, long dwNewLong);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("user32.dll")]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern bool PlaySound(string pszSound, IntPtr hmod, uint fdwSound);
        [DllImport("winmm.dll")]
        public static extern bool PlaySound(IntPtr pszSound, IntPtr hmod, uint fdwSound);
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, uint uReturnLength, IntPtr hwndCallback);
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern bool mciGetErrorString(int fdwError, StringBuilder lpszErrorText, uint cchErrorText);
    }

    /// <summary>
    /// Sequential layout with Pack = 1 keeps the four bytes in the order and size the native
    /// structure expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BLENDFUNCTION
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }

    /// <summary>
    /// Flags lets values be combined: SND_FILENAME | SND_ASYNC is 0x20001.
    /// </summary>
    [Flags]
    public enum SoundFlags : uint
    {
        SND_ASYNC = 0x0001,
        SND_MEMORY = 0x0004,
        SND_LOOP = 0x0008,
        SND_NOSTOP = 0x0010,
        SND_PURGE = 0x0040,
        SND_ALIAS = 0x00010000,
        SND_FILENAME = 0x00020000
    }
}
