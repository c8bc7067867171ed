using System.Drawing;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public static partial class TreeViewDragHelper
    {
        /// <summary>
        /// The drag image: the dragged node's image and text in a borderless form that is placed
        /// inside the tree and follows the mouse.
        /// </summary>
        private class Cursor : Form
        {
            public Cursor(Bitmap image, string text, Font font)
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                BackColor = SystemColors.Highlight;
                ForeColor = SystemColors.HighlightText;
                Font = font;
                Size textSize = TextRenderer.MeasureText(text, font);
                int imageWidth = image == null ? 0 : image.Width + 2;
                ClientSize = new Size(imageWidth + textSize.Width + 2, System.Math.Max(textSize.Height, image == null ? 0 : image.Height));
                if (image != null)
                {
                    Controls.Add(new PictureBox { Image = image, Location = Point.Empty, Size = image.Size, BackColor = SystemColors.Window });
                }
                Controls.Add(new Label { Text = text, AutoSize = true, Location = new Point(imageWidth, (ClientSize.Height - textSize.Height) / 2) });
            }
        }
    }
}
