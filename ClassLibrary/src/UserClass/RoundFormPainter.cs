/*
 * Gives a form clipped corners. GetGraphicsPath builds a polygon over a width × height rectangle
 * with each corner cut away in small steps, and the Paint extensions, which have paint-handler
 * signatures, set the form's Region to that polygon so pixels outside it are not shown. The
 * overload that takes a Pen also strokes the same outline just inside the edges.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 圆角窗口绘图工具集
    /// </summary>
    public static class RoundFormPainter
    {
        /// <summary>
        /// 绘制GraphicsPath对象
        /// </summary>
        /// <returns></returns>
        public static GraphicsPath GetGraphicsPath(int width, int height)
        {
            // Each corner is a staircase cut 5 pixels deep. The top-left corner runs (0,5), (1,5),
            // (1,3), (2,3), (2,2), (3,2), (3,1), (5,1), (5,0), and the other three corners mirror
            // it.
            Point[] points =
            {
                new Point(0, 5),new Point(1, 5),new Point(1, 3),new Point(2, 3),new Point(2, 2),new Point(3, 2),new Point(3, 1),new Point(5, 1),new Point(5, 0),
                new Point(width - 5, 0),new Point(width - 5, 1),new Point(width - 3, 1),new Point(width - 3, 2),new Point(width - 2, 2),new Point(width - 2, 3),new Point(width - 1, 3),new Point(width - 1, 5),new Point(width, 5),
                new Point(width, height - 5),new Point(width - 1, height - 5),new Point(width - 1, height - 3),new Point(width - 2, height - 3),new Point(width - 2, height - 2),new Point(width - 3, height - 2),new Point(width - 3, height - 1),new Point(width - 5, height - 1),new Point(width - 5, height),
                new Point(5, height),new Point(5, height - 1),new Point(3, height - 1),new Point(3, height - 2),new Point(2, height - 2),new Point(2, height - 3),new Point(1, height - 3),new Point(1, height - 5),new Point(0, height - 5)
            };
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(points);
            return path;
        }



        /// <summary>
        /// 绘制窗口
        /// </summary>
        public static void Paint(this object sender, PaintEventArgs e)
        {
            Form form = (Form)sender;
            int width = form.Width;
            int height = form.Height;
            form.Region = new Region(GetGraphicsPath(width, height));
        }



        /// <summary>
        /// 绘制窗口
        /// </summary>
        public static void Paint(this object sender, PaintEventArgs e, Pen pen)
        {
            Form form = (Form)sender;
            int width = form.Width;
            int height = form.Height;
            // Using width − 1 and height − 1 puts the one-pixel outline on the last visible row
            // and column. For a 300 × 200 form the outline reaches (299, 199).
            e.Graphics.DrawPath(pen, GetGraphicsPath(width - 1, height - 1));
            form.Region = new Region(GetGraphicsPath(width, height));
        }
    }
}
