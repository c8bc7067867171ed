/*
 * Copies the primary screen into a GDI+ Bitmap by blitting the desktop window's device context
 * into a compatible memory bitmap, then frees the GDI handles it made.
 */
using ClassLibrary.Win32;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static class ScreenHelper
    {
        public static Bitmap PrintScreen()
        {
            var resolution = Screen.PrimaryScreen.Bounds.Size;
            nint hscreendc = Api.GetDesktopWindow();
            nint hmemorydc = Api.GetWindowDC(hscreendc);
            nint hbitmap = Api.CreateCompatibleDC(hmemorydc);
            nint hbitmap1 = Api.CreateCompatibleBitmap(hmemorydc, resolution.Width, resolution.Height);
            // The previous object is reselected before DeleteObject, because GDI will not delete a
            // bitmap still selected into a DC.
            nint tp = Api.SelectObject(hbitmap, hbitmap1);
            // SRCCOPY | CAPTUREBLT
            Api.BitBlt(hbitmap, 0, 0, resolution.Width, resolution.Height, hmemorydc, 0, 0, 0x40CC0020u);
            Bitmap bmp = Image.FromHbitmap(hbitmap1);
            Api.SelectObject(hbitmap, tp);
            Api.DeleteObject(hbitmap1);
            Api.DeleteDC(hbitmap);
            Api.ReleaseDC(hscreendc, hmemorydc);
            return bmp;
        }
    }
}
