// Stand-in for the third-party NJFLib.Controls.CollapsibleSplitter, written from this project's
// callers: a Splitter that a click (a press and release without a drag) collapses, hiding the
// control set as ControlToHide, and a second click restores. It keeps the members the designers set.
using System.Drawing;
using System.Windows.Forms;

namespace NJFLib.Controls
{
    public enum VisualStyles
    {
        Mozilla
    }

    public class CollapsibleSplitter : Splitter
    {
        private Point pressedAt;

        public int AnimationDelay { get; set; }

        public int AnimationStep { get; set; }

        public Border3DStyle BorderStyle3D { get; set; }

        public Control ControlToHide { get; set; }

        public bool ExpandParentForm { get; set; }

        public bool UseAnimations { get; set; }

        public VisualStyles VisualStyle { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedAt = e.Location;
            // A collapsed control has nothing to resize, so no drag starts.
            if (ControlToHide == null || ControlToHide.Visible) base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ControlToHide != null && e.Button == MouseButtons.Left
                && System.Math.Abs(e.X - pressedAt.X) < 3 && System.Math.Abs(e.Y - pressedAt.Y) < 3)
            {
                ControlToHide.Visible = !ControlToHide.Visible;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, BorderStyle3D);
            // A short grip in the middle marks where to click.
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            Rectangle grip = vertical
                ? new Rectangle(0, Height / 2 - 20, Width, 40)
                : new Rectangle(Width / 2 - 20, 0, 40, Height);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, grip);
        }
    }
}
