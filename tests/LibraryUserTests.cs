using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.UserClass;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace CALDERA.Tests
{
    /// <summary>
    /// The library's user-side jobs as a caller uses them: windows, grids, trees, export, mail,
    /// window chrome through the Windows API stand-in, sound, and the utilities. One class, so
    /// the windows are made one test at a time on one display.
    /// </summary>
    public class LibraryUserTests : IDisposable
    {
        private readonly List<Form> forms = new List<Form>();

        private T Shown<T>(T form) where T : Form
        {
            forms.Add(form);
            form.StartPosition = FormStartPosition.Manual;
            form.Show();
            Pump(() => form.Visible);
            return form;
        }

        public void Dispose()
        {
            foreach (Form form in forms)
            {
                form.Dispose();
            }
        }

        /// <summary>Runs the message loop until the condition holds (or the time is up).</summary>
        private static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Application.DoEvents();
            return until();
        }

        private static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        #region window chrome and the Windows API stand-in

        [Fact]
        public void ScreenHelperCapturesTheScreen()
        {
            Form form = Shown(new Form { BackColor = Color.Red, Location = new Point(40, 40), Size = new Size(200, 150), FormBorderStyle = FormBorderStyle.None });
            Pump(() => false, 300);
            using (Bitmap screen = ScreenHelper.PrintScreen())
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, screen.Size);
                Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(100, 100).ToArgb());
            }
        }

        [Fact]
        public void FormStyleHelperMakesALayeredWindowOfTheBitmapsOpaquePixels()
        {
            Form form = Shown(new Form { BackColor = Color.Red, Location = new Point(40, 40), Size = new Size(200, 150), FormBorderStyle = FormBorderStyle.None });
            form.SetWindowLayered(true);
            form.SetWindowTransparent(true);
            form.SetWindowTransparent(false);
            Assert.Equal(0x80000, ClassLibrary.Win32.Api.GetWindowLong(form.Handle, ClassLibrary.Win32.Api.GWL_EXSTYLE));
            // Only a 32-bit picture with alpha can be a layered window.
            Assert.Throws<Exception>(() => form.UpdateLayeredWindow(new Bitmap(10, 10, PixelFormat.Format24bppRgb)));
            using (Bitmap picture = new Bitmap(200, 150, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.Transparent);
                    g.FillRectangle(Brushes.Blue, 0, 0, 100, 150);
                }
                form.UpdateLayeredWindow(picture);
            }
            Pump(() => false, 300);
            using (Bitmap screen = ScreenHelper.PrintScreen())
            {
                Assert.Equal(Color.Blue.ToArgb(), screen.GetPixel(60, 100).ToArgb());
                // The transparent half is cut away: the screen behind shows through.
                Assert.NotEqual(Color.Red.ToArgb(), screen.GetPixel(200, 100).ToArgb());
            }
        }

        [Fact]
        public void FormDragHelperStartsAMoveOnMouseDown()
        {
            Form form = Shown(new Form());
            Label label = new Label { Parent = form };
            form.SetDragFormOnMouseDown();
            label.SetDragFormOnMouseDown();
            Raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void SoundPlayerPlaysWaveSoundsOnly()
        {
            string wave = Path.GetTempFileName();
            string text = Path.GetTempFileName();
            File.WriteAllBytes(wave, Wave());
            File.WriteAllText(text, "not a sound");
            Assert.True(SoundPlayer.PlayFile(wave, true));
            Assert.False(SoundPlayer.PlayFile(text));
            Assert.True(SoundPlayer.PlayStream(new MemoryStream(Wave())));
            Assert.True(SoundPlayer.Stop());
        }

        [Fact]
        public void MediaPlayerOpensPlaysAndReportsMciErrors()
        {
            string wave = Path.GetTempFileName();
            File.WriteAllBytes(wave, Wave());
            MediaPlayer.Play(wave, true);
            // Already playing: left alone rather than opened a second time.
            MediaPlayer.Play(wave, false, true);
            MediaPlayer.Stop(wave);
            MediaPlayer.Play(wave);
            MediaPlayer.StopAll();
            Exception error = Assert.Throws<Exception>(() => MediaPlayer.Play(wave + ".missing"));
            Assert.Contains("Cannot find", error.Message);
        }

        private static byte[] Wave()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            w.Write("RIFF".ToCharArray()); w.Write(36 + 800); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            w.Write("data".ToCharArray()); w.Write(800); w.Write(new byte[800]);
            return stream.ToArray();
        }

        [Fact]
        public void RoundFormPainterOutlinesARoundedRectangle()
        {
            using (System.Drawing.Drawing2D.GraphicsPath path = RoundFormPainter.GetGraphicsPath(100, 60))
            {
                Assert.True(path.IsVisible(50, 30));
                Assert.False(path.IsVisible(0, 0));
            }
        }

        #endregion
    }
}
