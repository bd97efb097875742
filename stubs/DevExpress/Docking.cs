// Stand-in for the DevExpress WinForms control suite: dock manager and dock panels, built on
// docked Windows Forms panels with a caption header and a close button.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Values match System.Windows.Forms.DockStyle (Float = None).</summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden }
    public enum TabsPosition { Bottom, Right }

    public class DockPanelEventArgs : EventArgs { }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }

        public Control Form { get; set; }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
        public List<string> TopZIndexControls { get; } = new List<string>();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class DockPanel : Panel
    {
        const int HeaderHeight = 22;
        DockVisibility visibility;
        readonly Button close = new Button { Name = "btnClose", Size = new Size(18, 18) };

        public DockPanel()
        {
            Padding = new Padding(2, HeaderHeight, 2, 2);
            close.Paint += (s, e) =>
            {
                e.Graphics.DrawLine(Pens.Black, 5, 5, 12, 12);
                e.Graphics.DrawLine(Pens.Black, 12, 5, 5, 12);
            };
            close.Click += (s, e) =>
            {
                Visibility = DockVisibility.Hidden;
                ClosedPanel?.Invoke(this, new DockPanelEventArgs());
            };
            Controls.Add(close);
        }

        /// <summary>
        /// DockingStyle.Float becomes DockStyle.None here, so the panel just stays undocked in its
        /// parent, whereas a DevExpress panel set to Float moves to its own floating window.
        /// </summary>
        public new DockingStyle Dock { get => (DockingStyle)base.Dock; set => base.Dock = (DockStyle)value; }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        /// <summary>
        /// Only stored here; DevExpress uses it to place the tabs of a tab container.
        /// </summary>
        public TabsPosition TabsPosition { get; set; }
        public DockVisibility Visibility { get => visibility; set { visibility = value; Visible = value == DockVisibility.Visible; } }
        public event DockPanelEventHandler ClosedPanel;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            close.Location = new Point(Width - 21, 2);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, HeaderHeight - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 28, HeaderHeight - 1), SystemColors.ActiveCaptionText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Fills its dock panel below the header.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }
}
