// Stand-in for the third-party Outlook-style panels that the library imports as namespace
// OutlookControls, which no package registry serves. Only the members the library calls: a list
// that stacks captioned panels and keeps one of them open (accordion style), the panels with a
// caption image and text, and the custom colour sets they are drawn with.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OutlookControls
{
    /// <summary>
    /// Captioned panels drawn with their CustomColors: an OutlookPanelList stacks its OutlookPanel
    /// children at 25 pixels each and gives all remaining height to the one whose Expand is set,
    /// and setting Expand clears it on the sibling panels. An OutlookExpandablePanel folds to its
    /// caption on a caption click and returns to the height it had before. The ColorScheme property
    /// is stored but never read here.
    /// </summary>
    public enum ColorScheme
    {
        Professional,
        Custom
    }

    public class OutlookPanelColors
    {
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color CaptionCheckedGradientBegin { get; set; }
        public Color CaptionCheckedGradientEnd { get; set; }
        public Color CaptionCheckedGradientMiddle { get; set; }
        public Color CaptionCloseIcon { get; set; }
        public Color CaptionExpandIcon { get; set; }
        public Color CaptionGradientBegin { get; set; } = SystemColors.ControlLightLight;
        public Color CaptionGradientEnd { get; set; } = SystemColors.ControlDark;
        public Color CaptionGradientMiddle { get; set; } = SystemColors.Control;
        public Color CaptionPressedGradientBegin { get; set; }
        public Color CaptionPressedGradientEnd { get; set; }
        public Color CaptionPressedGradientMiddle { get; set; }
        public Color CaptionSelectedGradientBegin { get; set; } = SystemColors.ControlLightLight;
        public Color CaptionSelectedGradientEnd { get; set; } = SystemColors.ControlDark;
        public Color CaptionSelectedGradientMiddle { get; set; }
        public Color CaptionSelectedText { get; set; } = SystemColors.ControlText;
        public Color CaptionText { get; set; } = SystemColors.ControlText;
        public Color FlatCaptionGradientBegin { get; set; }
        public Color FlatCaptionGradientEnd { get; set; }
        public Color InnerBorderColor { get; set; }
    }

    public class OutlookExpandablePanelColors
    {
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color CaptionCloseIcon { get; set; }
        public Color CaptionExpandIcon { get; set; }
        public Color CaptionGradientBegin { get; set; } = SystemColors.ControlLightLight;
        public Color CaptionGradientEnd { get; set; } = SystemColors.ControlDark;
        public Color CaptionGradientMiddle { get; set; }
        public Color CaptionSelectedGradientBegin { get; set; }
        public Color CaptionSelectedGradientEnd { get; set; }
        public Color CaptionText { get; set; } = SystemColors.ControlText;
        public Color CollapsedCaptionText { get; set; } = SystemColors.ControlText;
        public Color ContentGradientBegin { get; set; } = SystemColors.Control;
        public Color ContentGradientEnd { get; set; } = SystemColors.Control;
        public Color InnerBorderColor { get; set; }
    }

    /// <summary>A panel with a caption bar; its children sit below the caption.</summary>
    public abstract class CaptionPanel : Panel
    {
        protected const int CaptionHeight = 25;

        public ColorScheme ColorScheme { get; set; }

        protected CaptionPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                return new Rectangle(Padding.Left, CaptionHeight + Padding.Top,
                    System.Math.Max(0, Width - Padding.Horizontal), System.Math.Max(0, Height - CaptionHeight - Padding.Vertical));
            }
        }

        protected void PaintCaption(Graphics g, Image image, Color begin, Color end, Color text, Color border)
        {
            Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
            if (caption.Width <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(caption, begin, end, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, caption);
            }
            int x = 4;
            if (image != null)
            {
                g.DrawImage(image, x, (CaptionHeight - 16) / 2, 16, 16);
                x += 20;
            }
            TextRenderer.DrawText(g, Text, Font, new Rectangle(x, 0, Width - x, CaptionHeight), text, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (Pen pen = new Pen(border))
            {
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                g.DrawLine(pen, 0, CaptionHeight - 1, Width, CaptionHeight - 1);
            }
        }
    }

    /// <summary>One panel of an OutlookPanelList; clicking its caption opens it.</summary>
    public class OutlookPanel : CaptionPanel
    {
        private bool expand;

        public OutlookPanelColors CustomColors { get; } = new OutlookPanelColors();

        public Image Image { get; set; }

        public bool Expand
        {
            get { return expand; }
            set
            {
                expand = value;
                if (value && Parent != null)
                {
                    foreach (Control sibling in Parent.Controls)
                    {
                        OutlookPanel panel = sibling as OutlookPanel;
                        if (panel != null && panel != this) panel.expand = false;
                    }
                }
                if (Parent != null) Parent.PerformLayout();
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < CaptionHeight) Expand = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(CustomColors.BackColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintCaption(e.Graphics, Image,
                expand ? CustomColors.CaptionSelectedGradientBegin : CustomColors.CaptionGradientBegin,
                expand ? CustomColors.CaptionSelectedGradientEnd : CustomColors.CaptionGradientEnd,
                expand ? CustomColors.CaptionSelectedText : CustomColors.CaptionText,
                CustomColors.BorderColor);
        }
    }

    /// <summary>Stacks its OutlookPanels: each shows its caption, the open one takes the rest of the height.</summary>
    public class OutlookPanelList : Panel
    {
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int open = Height - Controls.Count * 25;
            int top = 0;
            foreach (Control panel in Controls)
            {
                bool expanded = panel is OutlookPanel && ((OutlookPanel)panel).Expand;
                int height = expanded ? 25 + System.Math.Max(0, open) : 25;
                panel.SetBounds(0, top, Width, height);
                top += height;
            }
        }
    }

    /// <summary>A single panel that folds to its caption when the caption is clicked.</summary>
    public class OutlookExpandablePanel : CaptionPanel
    {
        private int expandedHeight;

        public OutlookExpandablePanelColors CustomColors { get; } = new OutlookExpandablePanelColors();

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y >= CaptionHeight) return;
            if (Height > CaptionHeight)
            {
                expandedHeight = Height;
                Height = CaptionHeight;
            }
            else if (expandedHeight > 0)
            {
                Height = expandedHeight;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle content = ClientRectangle;
            if (content.Width <= 0 || content.Height <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(content, CustomColors.ContentGradientBegin, CustomColors.ContentGradientEnd, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, content);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool collapsed = Height <= CaptionHeight;
            PaintCaption(e.Graphics, null, CustomColors.CaptionGradientBegin, CustomColors.CaptionGradientEnd,
                collapsed ? CustomColors.CollapsedCaptionText : CustomColors.CaptionText, CustomColors.BorderColor);
        }
    }
}
