/*
 * Vertical segment with an x position and a top-to-bottom y range, sortable through IComparable.
 * Segments whose y ranges are apart are ordered by vertical position, and overlapping ones by x.
 */
using System;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    public class VerticalLine : IComparable
    {
        private int X { get; set; }
        private int Y1 { get; set; }
        private int Y2 { get; set; }
        public VerticalLine(Control control)
        {
            X = control.Left;
            Y1 = control.Top;
            // Y2 is the control's bottom edge, so Y1 ≤ Y2 whenever Height is non-negative.
            Y2 = control.Top + control.Height;
        }

        public VerticalLine(int x, int y1, int y2)
        {
            X = x;
            if (y1 < y2)
            {
                Y1 = y1;
                Y2 = y2;
            }
            else
            {
                Y1 = y2;
                Y2 = y1;
            }
        }

        private int CompareXTo(VerticalLine line)
        {
            return X - line.X;
        }

        /// <summary>
        /// Disjoint ranges return the signed gap: 0–10 against 20–30 gives 10 - 20 = -10. Ranges
        /// that meet at one end give -1 or 1, and any overlap gives 0.
        /// </summary>
        private int CompareYTo(VerticalLine line)
        {
            if (Y2 < line.Y1)
            {
                return Y2 - line.Y1;
            }
            if (Y2 == line.Y1)
            {
                return -1;
            }
            if (Y1 > line.Y2)
            {
                return Y1 - line.Y2;
            }
            if (Y1 == line.Y2)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Reachable only through IComparable, for example from Array.Sort; a null or
        /// non-VerticalLine argument throws ArgumentException.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            VerticalLine line = obj as VerticalLine;
            if (line == null)
            {
                throw new ArgumentException("参数obj无效", nameof(obj));
            }
            int iResult = CompareYTo(line);
            if (iResult != 0)
            {
                return iResult;
            }
            return CompareXTo(line);
        }
    }
}
