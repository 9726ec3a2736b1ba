/*
 * A Windows Forms button that draws itself as a pill-shaped on/off switch. Each click flips the
 * toggled state, and setting that state invalidates the control so OnPaint redraws it. OnPaint
 * fills the outline built by GetRoundedRectPath with the on or off color, then draws a round knob
 * at the right end when toggled and the left end otherwise.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorvoTo.UserCtrlComponents
{
    [ToolboxItem(true)]
    public class ToggleButton : Button
    {
        private bool isToggled = false;

        public bool IsToggled
        {
            get { return isToggled; }
            set
            {
                // There is no equality check, so every set schedules a repaint.
                isToggled = value;
                this.Invalidate(); // Trigger repaint
            }
        }

        // Customizable properties
        public Color OnBackColor { get; set; } = Color.FromArgb(239, 123, 6);
        public Color OffBackColor { get; set; } = Color.Gray;
        public Color OnToggleColor { get; set; } = Color.White;
        public Color OffToggleColor { get; set; } = Color.White;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // base.OnClick raises Click first, so Click handlers still see the previous state.
            IsToggled = !IsToggled;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the parent's color hides the default button drawing, so the corners
            // outside the rounded shape blend in.
            g.Clear(Parent.BackColor);

            // Outer rectangle
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            // Half the height makes both ends full semicircles, e.g. Height 30 gives radius 15.
            int cornerRadius = Height / 2;

            using (GraphicsPath path = GetRoundedRectPath(rect, cornerRadius))
            using (Brush backgroundBrush = new SolidBrush(isToggled ? OnBackColor : OffBackColor))
            {
                g.FillPath(backgroundBrush, path);
            }

            // Inner toggle
            int toggleSize = Height - 4;
            // The knob is inset 2 pixels. With Width 60 and Height 30 it is 26 pixels wide, at X
            // 32 when on and X 2 when off.
            Rectangle toggleRect = new Rectangle(
                isToggled ? Width - toggleSize - 2 : 2,
                2,
                toggleSize,
                toggleSize
            );

            using (Brush toggleBrush = new SolidBrush(isToggled ? OnToggleColor : OffToggleColor))
            {
                g.FillEllipse(toggleBrush, toggleRect);
            }
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // One corner-sized arc box moves clockwise around the rectangle, and each 90-degree
            // sweep is joined to the previous one by a straight edge.
            int diameter = radius * 2;
            Size size = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(rect.Location, size);
            GraphicsPath path = new GraphicsPath();

            // Top left
            path.AddArc(arc, 180, 90);

            // Top right
            arc.X = rect.Right - diameter;
            path.AddArc(arc, 270, 90);

            // Bottom right
            arc.Y = rect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Bottom left
            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);

            // Closing adds the final left edge back to the first arc.
            path.CloseFigure();
            return path;
        }
    }
}
