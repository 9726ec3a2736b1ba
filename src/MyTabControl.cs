/*
 * Tab control that paints itself completely. OnPaint fills the area below the header, lays the
 * tabs out left to right with widths taken from their measured text, fills and labels each tab,
 * and then draws a gray rule under the header and an orange underline under the selected tab. Each
 * tab rectangle is stored in tabRects during painting, and mouse handling hit-tests against that
 * list instead of the native tab layout. Clicks therefore only select tabs after a first paint,
 * and they follow the drawn positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

[ToolboxItem(true)]
class MyTabControl : TabControl
{
    /// <summary>
    /// Rebuilt on every paint with one entry per tab, in tab order, so index i matches TabPages[i].
    /// </summary>
    private List<Rectangle> tabRects = new List<Rectangle>();

    public MyTabControl()
    {
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        // ResizeRedraw repaints the whole control on resize, because the lower fill and the rule
        // span its full width.
        this.DoubleBuffered = this.ResizeRedraw = true;
    }

    public override Color BackColor
    {
        get { return Color.Transparent; }
        // The value passed in is ignored; the back colour is always transparent.
        set { base.BackColor = Color.Transparent; }
    }

    protected virtual void DrawTabRectangle(Graphics g, int index, Rectangle r)
    {
        if (index == 0)
        {
            // The first tab is widened 2 pixels to the left, so a tab at x 0 fills from x -2.
            r = new Rectangle(r.Left - 2, r.Top, r.Width + 2, r.Height);
        }

        if (index != this.SelectedIndex)
        {
            // Tabs that are not selected start 2 pixels lower, so the selected one stands taller.
            r = new Rectangle(r.Left, r.Top + 2, r.Width, r.Height - 2);
        }
        Color c;

        if (index == this.SelectedIndex)
        {
            c = Color.FromArgb(240, 242, 247);
        }
        else
        {
            // Both branches give the same colour as the lower-area fill. Selection is shown by the
            // height change, the text colour and the orange underline.
            c = Color.FromArgb(240, 242, 247);
        }

        using (SolidBrush sb = new SolidBrush(c))
            g.FillRectangle(sb, r);
    }

    protected virtual void DrawTab(Graphics g, Int32 index, Rectangle r)
    {
        // Shrinks the box by one pixel on each side, so a 60-wide tab lays its text out in 58
        // pixels.
        r.Inflate(-1, -1);
        Color tabTextColor = (index == this.SelectedIndex) ? Color.FromArgb(238, 120, 0) : Color.DarkGray;
        TextRenderer.DrawText(g, this.TabPages[index].Text, this.Font, r, tabTextColor,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Without tabs nothing is drawn, and tabRects keeps its previous contents.
        if (this.TabCount <= 0)
            return;

        Rectangle rClip = this.ClientRectangle;

        // Fill the lower area below the tabs
        int lowerAreaTop = this.GetTabRect(0).Bottom;
        using (SolidBrush sb = new SolidBrush(Color.FromArgb(240, 242, 247)))
        {
            // Subtracting lowerAreaTop from the full height makes the fill reach the client
            // bottom.
            e.Graphics.FillRectangle(sb, new Rectangle(rClip.Left, lowerAreaTop, rClip.Width, rClip.Height - lowerAreaTop));
        }

        tabRects.Clear();
        int tabOffset = 0;
        for (Int32 i = 0; i < this.TabCount; i++)
        {
            string tabText = this.TabPages[i].Text;
            Size textSize = TextRenderer.MeasureText(e.Graphics, tabText, this.Font);
            // Text measuring 40 gives a 60-pixel tab. Tabs of 60, 80 and 50 start at x 0, 60 and
            // 140.
            int tabWidth = textSize.Width + 20;
            int tabHeight = this.ItemSize.Height;

            rClip = new Rectangle(tabOffset, 0, tabWidth, tabHeight);
            tabOffset += tabWidth;

            tabRects.Add(rClip);
            this.DrawTabRectangle(e.Graphics, i, rClip);
            this.DrawTab(e.Graphics, i, rClip);
        }

        // Draw the border for the lower area
        using (Pen borderPen = new Pen(Color.DarkGray, 1))
        {
            // The rule sits at the bottom of the tab row, inset 5 pixels from each side.
            if (tabRects.Count > 0)
            {
                int yPos = tabRects[0].Bottom;
                e.Graphics.DrawLine(borderPen, 5, yPos, this.Width - 5, yPos);
            }
        }

        // Draw orange line indicating the selected tab
        if (this.SelectedIndex >= 0 && this.SelectedIndex < this.TabCount)
        {
            // Safe to index because the check above bounds SelectedIndex by TabCount, and tabRects
            // holds TabCount entries.
            Rectangle selectedTabRect = tabRects[this.SelectedIndex];
            using (Pen orangeLinePen = new Pen(Color.Orange, 2))
            {
                int yPos = selectedTabRect.Bottom;
                // An 80-wide tab at x 60 gets an underline from x 63 to 137.
                e.Graphics.DrawLine(orangeLinePen, selectedTabRect.Left + 3, yPos, selectedTabRect.Right - 3, yPos);
            }
        }
    }

    /// <summary>
    /// Reached only for buttons other than the left one, because WndProc consumes left-button-down
    /// before the base class could raise this. Those clicks select tabs the same way.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        for (int i = 0; i < tabRects.Count; i++)
        {
            if (tabRects[i].Contains(e.Location))
            {
                this.SelectedIndex = i;
                this.Invalidate();
                break;
            }
        }
    }
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        // Left-button-down never reaches the base class, so native tab selection does not run for
        // it.
        const int WM_LBUTTONDOWN = 0x0201;
        if (m.Msg == WM_LBUTTONDOWN)
        {
            // The current cursor position is converted to client coordinates and tested against
            // the drawn tab rectangles.
            Point mousePos = this.PointToClient(Cursor.Position);

            for (int i = 0; i < tabRects.Count; i++)
            {
                if (tabRects[i].Contains(mousePos))
                {
                    this.SelectedIndex = i;
                    this.Invalidate();
                    break;
                }
            }
        }
        else
        {
            base.WndProc(ref m);
        }
    }
}
