using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

/// <summary>
/// Label drawn as a rounded pill filled with InnerColor, with its text centred in ForeColor; with
/// a Transparent BackColor only the pill shows.
/// </summary>
[ToolboxItem(true)]
public class RoundedLabel : Label
{
    private int cornerRadius = 10;
    private Color innerColor = Color.DarkGray;

    public int CornerRadius
    {
        get { return cornerRadius; }
        set { cornerRadius = value; this.Invalidate(); }
    }

    public Color InnerColor
    {
        get { return innerColor; }
        set { innerColor = value; this.Invalidate(); }
    }

    // base.OnPaint is not called: it would draw the text a second time.
    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

        Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
        using (GraphicsPath path = GetRoundedRectanglePath(rect, cornerRadius))
        using (SolidBrush innerBrush = new SolidBrush(innerColor))
        {
            e.Graphics.FillPath(innerBrush, path);
        }

        TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
    }

    private GraphicsPath GetRoundedRectanglePath(Rectangle rect, int radius)
    {
        GraphicsPath path = new GraphicsPath();
        int diameter = radius * 2;
        Size size = new Size(diameter, diameter);

        // Clockwise from the top-left corner; the figure is closed with straight edges.
        path.AddArc(new Rectangle(rect.Location, size), 180, 90);
        path.AddArc(new Rectangle(new Point(rect.Right - diameter, rect.Top), size), 270, 90);
        path.AddArc(new Rectangle(new Point(rect.Right - diameter, rect.Bottom - diameter), size), 0, 90);
        path.AddArc(new Rectangle(new Point(rect.Left, rect.Bottom - diameter), size), 90, 90);
        path.CloseFigure();

        return path;
    }
}
