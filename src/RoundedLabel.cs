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
        using (GraphicsPath path = RoundedPanel.GetRoundedRectanglePath(rect, cornerRadius))
        using (SolidBrush innerBrush = new SolidBrush(innerColor))
        {
            e.Graphics.FillPath(innerBrush, path);
        }

        TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
    }
}
