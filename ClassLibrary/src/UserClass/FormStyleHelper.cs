/*
 * Extension methods for Form that change extended window styles through Win32 calls and paint a
 * per-pixel-alpha bitmap onto a layered window. UpdateLayeredWindow draws only on a window that
 * has the layered style, so SetWindowLayered(true) has to come first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ClassLibrary.Win32;

namespace ClassLibrary.UserClass
{
    public static class FormStyleHelper
    {
        public static void SetWindowLayered(this Form form, bool layered)
        {
            // Read-modify-write keeps the other extended style bits. OR sets the layered bit, and
            // AND with its complement clears it.
            long oldStyle = Api.GetWindowLong(form.Handle, Api.GWL_EXSTYLE);
            if (layered)
            {
                Api.SetWindowLong(form.Handle, Api.GWL_EXSTYLE, oldStyle | Api.WS_EX_LAYERED);
            }
            else
            {
                Api.SetWindowLong(form.Handle, Api.GWL_EXSTYLE, oldStyle & ~Api.WS_EX_LAYERED);
            }
        }

        /// <summary>
        /// WS_EX_TRANSPARENT lets mouse input pass through the window. The style is read and
        /// written in one expression, in the same way as in SetWindowLayered.
        /// </summary>
        public static void SetWindowTransparent(this Form form, bool transparent)
        {
            if (transparent)
            {
                Api.SetWindowLong(form.Handle, Api.GWL_EXSTYLE, Api.GetWindowLong(form.Handle, Api.GWL_EXSTYLE) | Api.WS_EX_TRANSPARENT);
            }
            else
            {
                Api.SetWindowLong(form.Handle, Api.GWL_EXSTYLE, Api.GetWindowLong(form.Handle, Api.GWL_EXSTYLE) & ~Api.WS_EX_TRANSPARENT);
            }
        }

        public static void UpdateLayeredWindow(this Form form, Bitmap bitmap)
        {
            // Nothing can be drawn before the window handle exists, so the method returns
            // silently.
            if (!form.IsHandleCreated)
            {
                return;
            }
            // Only canonical formats that carry alpha are accepted. For example, Format32bppArgb
            // passes, while Format24bppRgb fails the alpha test and throws.
            if (!Image.IsCanonicalPixelFormat(bitmap.PixelFormat) || !Image.IsAlphaPixelFormat(bitmap.PixelFormat))
            {
                throw new Exception("图片必须是32位带Alhpa通道的图片。");
            }
            IntPtr oldBits = IntPtr.Zero;
            IntPtr bits = IntPtr.Zero;
            IntPtr screenDC = Api.GetDC(IntPtr.Zero);
            // Despite its name, hBitmap is a memory DC compatible with the screen. The bitmap is
            // selected into it and serves as the source surface.
            IntPtr hBitmap = Api.CreateCompatibleDC(screenDC);
            try
            {
                Point topLoc = new Point(form.Location.X, form.Location.Y);
                Size bitMapSize = new Size(bitmap.Width, bitmap.Height);
                // GetHbitmap is given a fully transparent background color, so the GDI bitmap
                // keeps the image's alpha values.
                bits = bitmap.GetHbitmap(Color.FromArgb(0));
                // The previously selected object is kept so it can be restored before the GDI
                // bitmap is deleted.
                oldBits = Api.SelectObject(hBitmap, bits);
                Point srcLoc = Point.Empty;
                BLENDFUNCTION blend = new BLENDFUNCTION();
                blend.BlendOp = Api.AC_SRC_OVER;
                blend.BlendFlags = 0;
                // A constant alpha of 255 with AC_SRC_ALPHA means only the per-pixel alpha
                // controls transparency, with no extra overall fade.
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = Api.AC_SRC_ALPHA;
                // The window is placed at the form's current location and sized to the bitmap,
                // with the source read from (0,0).
                Api.UpdateLayeredWindow(form.Handle, screenDC, ref topLoc, ref bitMapSize, hBitmap, ref srcLoc, 0, ref blend, Api.ULW_ALPHA);
            }
            finally
            {
                // The GDI bitmap is deselected before it is deleted. The memory DC and the screen
                // DC are always released, even if the update threw.
                if (bits != IntPtr.Zero)
                {
                    Api.SelectObject(hBitmap, oldBits);
                    Api.DeleteObject(bits);
                }
                Api.DeleteDC(hBitmap);
                Api.ReleaseDC(IntPtr.Zero, screenDC);
            }
        }
    }
}
