// Stand-in for the DockPanelSuite theme packages (ThemeVS2005 and the like), which no package registry
// serves. DockPanelSuite 3.x shows no window until DockPanel.Theme holds a theme that makes every part
// of the panel; this one makes them plainly, drawn in the colours of its Skin: document and tool window
// tabs, pane captions with a close button, the auto-hide strips, splitters, and the indicators that
// show where a dragged window will dock.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class VS2005Theme : ThemeBase
    {
        public VS2005Theme()
        {
            Skin = new DockPanelSkin();
            Factory factory = new Factory();
            Extender.AutoHideStripFactory = factory;
            Extender.AutoHideWindowFactory = factory;
            Extender.DockIndicatorFactory = factory;
            Extender.DockOutlineFactory = factory;
            Extender.DockPaneCaptionFactory = factory;
            Extender.DockPaneSplitterControlFactory = factory;
            Extender.DockPaneStripFactory = factory;
            Extender.DockWindowFactory = factory;
            Extender.PaneIndicatorFactory = factory;
            Extender.PanelIndicatorFactory = factory;
            Extender.WindowSplitterControlFactory = factory;
        }

        /// <summary>Fills a rectangle with a skin gradient and, when given, writes centred text on it.</summary>
        private static void Fill(Graphics g, Rectangle r, DockPanelGradient gradient, string text = null, Font font = null, bool vertical = false)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, gradient.StartColor, gradient.EndColor, gradient.LinearGradientMode))
            {
                g.FillRectangle(brush, r);
            }
            if (text == null) return;
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            Color color = gradient is TabGradient ? ((TabGradient)gradient).TextColor : SystemColors.ControlText;
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (SolidBrush brush = new SolidBrush(color))
            {
                if (vertical) format.FormatFlags = StringFormatFlags.DirectionVertical;
                g.DrawString(text, font, brush, r, format);
            }
        }

        private static int TextWidth(string text, Font font)
        {
            return TextRenderer.MeasureText(text ?? "", font).Width + 16;
        }

        private class Factory : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory, DockPanelExtender.IWindowSplitterControlFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler); }
            public DockOutlineBase CreateDockOutline() { return new Outline(); }
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new Window(dockPanel, dockState); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new Indicator(DockStyle.Fill); }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new Indicator(style); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
        }

        private class Window : DockWindow
        {
            public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                PlaceMdiClient();
            }

            protected override void OnLocationChanged(System.EventArgs e)
            {
                base.OnLocationChanged(e);
                PlaceMdiClient();
            }

            /// <summary>
            /// Under DockingMdi the documents are children of the form's MDI area, which the panel
            /// shows through a hole cut with its Region; Mono's controls take no holes, so the MDI
            /// area is laid over the document window instead, below the tabs.
            /// </summary>
            private void PlaceMdiClient()
            {
                Form form = DockPanel.FindForm();
                if (DockState != DockState.Document || DockPanel.DocumentStyle != DocumentStyle.DockingMdi || form == null) return;
                MdiClient client = form.Controls.OfType<MdiClient>().FirstOrDefault();
                if (client == null) return;
                Point location = Point.Empty;
                for (Control control = this; control != form; control = control.Parent) location.Offset(control.Location);
                int tabs = Font.Height + 8;
                client.Dock = DockStyle.None;
                client.Bounds = new Rectangle(location.X, location.Y + tabs, Width, System.Math.Max(0, Height - tabs));
                client.BringToFront();
            }
        }

        /// <summary>The tabs of a pane, left to right, the active one in the active-tab colours.</summary>
        private class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane) { }

            private DockPaneStripGradient Gradient
            {
                get
                {
                    DockPaneStripSkin skin = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin;
                    return Appearance == DockPane.AppearanceStyle.Document ? skin.DocumentGradient : skin.ToolWindowGradient;
                }
            }

            private Rectangle TabBounds(int index)
            {
                int left = 2;
                for (int i = 0; i < index; i++) left += TextWidth(Tabs[i].Content.DockHandler.TabText, Font);
                return new Rectangle(left, 2, TextWidth(Tabs[index].Content.DockHandler.TabText, Font), Height - 2);
            }

            protected override int MeasureHeight() { return Font.Height + 8; }
            protected override void EnsureTabVisible(IDockContent content) { Invalidate(); }
            protected override void OnRefreshChanges() { Invalidate(); }
            protected override Rectangle GetTabBounds(Tab tab) { return TabBounds(Tabs.IndexOf(tab)); }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (TabBounds(i).Contains(point)) return i;
                }
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(TabBounds(index)));
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Fill(e.Graphics, ClientRectangle, Gradient.DockStripGradient);
                for (int i = 0; i < Tabs.Count; i++)
                {
                    IDockContent content = Tabs[i].Content;
                    TabGradient gradient = content == DockPane.ActiveContent ? Gradient.ActiveTabGradient : Gradient.InactiveTabGradient;
                    Fill(e.Graphics, TabBounds(i), gradient, content.DockHandler.TabText, Font);
                }
            }
        }

        /// <summary>The title bar of a tool window pane; the cross at its right end closes the active window.</summary>
        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }

            private Rectangle CloseBounds { get { return new Rectangle(Width - Height, 0, Height, Height); } }

            protected override int MeasureHeight() { return Font.Height + 6; }
            protected override void OnRefreshChanges() { Invalidate(); }

            protected override void OnPaint(PaintEventArgs e)
            {
                DockPaneStripToolWindowGradient gradient = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient;
                TabGradient caption = DockPane.IsActivated ? gradient.ActiveCaptionGradient : gradient.InactiveCaptionGradient;
                Fill(e.Graphics, ClientRectangle, caption, DockPane.CaptionText, Font);
                Fill(e.Graphics, CloseBounds, caption, "×", Font);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (e.Button == MouseButtons.Left && CloseBounds.Contains(e.Location)) DockPane.CloseActiveContent();
            }
        }

        /// <summary>The strips along the panel's edges with a tab for each auto-hidden window.</summary>
        private class AutoHideStrip : AutoHideStripBase
        {
            private static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

            public AutoHideStrip(DockPanel panel) : base(panel) { }

            private static bool Vertical(DockState state)
            {
                return state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
            }

            /// <summary>Each tab with its bounds and whether it stands on a left or right strip.</summary>
            private System.Collections.Generic.IEnumerable<(Tab Tab, Rectangle Bounds, bool Vertical)> LayoutTabs()
            {
                foreach (DockState state in States)
                {
                    Rectangle strip = GetTabStripRectangle(state);
                    int position = Vertical(state) ? strip.Top : strip.Left;
                    foreach (Pane pane in GetPanes(state))
                    {
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            int length = TextWidth(tab.Content.DockHandler.TabText, Font);
                            yield return (tab, Vertical(state) ? new Rectangle(strip.Left, position, strip.Width, length) : new Rectangle(position, strip.Top, length, strip.Height), Vertical(state));
                            position += length + 2;
                        }
                    }
                }
            }

            protected override int MeasureHeight() { return Font.Height + 8; }

            /// <summary>The strip spans the whole panel and is cut to its edges by a Region, which Mono ignores, so it stays behind the dock windows.</summary>
            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1) SendToBack();
            }

            protected override Rectangle GetTabBounds(Tab tab) { return LayoutTabs().FirstOrDefault(t => t.Tab.Content == tab.Content).Bounds; }
            protected override IDockContent HitTest(Point point) { return LayoutTabs().FirstOrDefault(t => t.Bounds.Contains(point)).Tab?.Content; }

            protected override void OnPaint(PaintEventArgs e)
            {
                AutoHideStripSkin skin = DockPanel.Theme.Skin.AutoHideStripSkin;
                Fill(e.Graphics, ClientRectangle, skin.DockStripGradient);
                foreach (var tab in LayoutTabs()) Fill(e.Graphics, tab.Bounds, skin.TabGradient, tab.Tab.Content.DockHandler.TabText, skin.TextFont, tab.Vertical);
            }
        }

        /// <summary>A square shown while a window is dragged; dropping on it docks the window at its side of the panel, or into the pane under it for Fill.</summary>
        private class Indicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            private readonly DockStyle style;

            public Indicator(DockStyle style)
            {
                this.style = style;
                Size = new Size(24, 24);
                BackColor = SystemColors.Highlight;
            }

            public DockStyle Status { get; set; }
            public DockPane DockPane { private get; set; }
            public DockPanel DockPanel { private get; set; }

            public GraphicsPath DisplayingGraphicsPath
            {
                get
                {
                    GraphicsPath path = new GraphicsPath();
                    path.AddRectangle(ClientRectangle);
                    return path;
                }
            }

            public DockStyle HitTest(Point pt)
            {
                return Visible && RectangleToScreen(ClientRectangle).Contains(pt) ? style : DockStyle.None;
            }
        }

        /// <summary>Where a dragged window would go is taken from the indicators; no outline is drawn.</summary>
        private class Outline : DockOutlineBase
        {
            protected override void OnShow() { }
            protected override void OnClose() { }
        }
    }
}
