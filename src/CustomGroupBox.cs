using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

/// <summary>
/// GroupBox drawn as a rounded card filled with BackgroundColor and outlined in BorderColor, with
/// its Text as a caption in ForeColor at the top left inside the card.
/// </summary>
[ToolboxItem(true)]
public class CustomGroupBox : GroupBox
{
    private Color backgroundColor = Color.White;
    private Color borderColor = Color.LightGray;
    private int borderRadius = 5;

    public CustomGroupBox()
    {
        this.DoubleBuffered = true;
        this.ResizeRedraw = true;
    }

    public Color BackgroundColor
    {
        get { return backgroundColor; }
        set { backgroundColor = value; this.Invalidate(); }
    }

    public Color BorderColor
    {
        get { return borderColor; }
        set { borderColor = value; this.Invalidate(); }
    }

    public int BorderRadius
    {
        get { return borderRadius; }
        set { borderRadius = value; this.Invalidate(); }
    }

    // base.OnPaint is not called: it would draw the standard frame and caption over the card.
    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

        // BackColor (painted by the base background) stays visible outside the rounded corners.
        Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
        using (GraphicsPath path = RoundedPanel.GetRoundedRectanglePath(rect, borderRadius))
        {
            using (SolidBrush backBrush = new SolidBrush(backgroundColor))
            {
                e.Graphics.FillPath(backBrush, path);
            }
            using (Pen borderPen = new Pen(borderColor))
            {
                e.Graphics.DrawPath(borderPen, path);
            }
        }

        TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 4), ForeColor, backgroundColor);
    }
}
