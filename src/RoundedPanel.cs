using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

/// <summary>
/// Panel drawn as a rounded card in BackColor with a border and a soft shadow; the shadow*
/// values are the widths of the shadow band on each side, and the card sits inside them.
/// </summary>
[ToolboxItem(true)]
public class RoundedPanel : Panel
{
    private Color borderColor = Color.Silver;
    private int borderWidth = 1;
    private int cornerRadius = 5;
    private Color shadowColor = Color.Gray;
    private int _shadowTop = 0;
    private int _shadowBottom = 0;
    private int _shadowLeft = 0;
    private int _shadowRight = 0;

    public RoundedPanel()
    {
        // Repaint the whole card on resize, otherwise only the new strip is drawn.
        this.DoubleBuffered = true;
        this.ResizeRedraw = true;
    }

    public Color BorderColor
    {
        get { return borderColor; }
        set { borderColor = value; this.Invalidate(); }
    }

    public int BorderWidth
    {
        get { return borderWidth; }
        set { borderWidth = value; this.Invalidate(); }
    }

    public int CornerRadius
    {
        get { return cornerRadius; }
        set { cornerRadius = value; this.Invalidate(); }
    }

    public Color ShadowColor
    {
        get { return shadowColor; }
        set { shadowColor = value; this.Invalidate(); }
    }

    public int shadowTop
    {
        get { return _shadowTop; }
        set { _shadowTop = value; this.Invalidate(); }
    }

    public int shadowBottom
    {
        get { return _shadowBottom; }
        set { _shadowBottom = value; this.Invalidate(); }
    }

    public int shadowLeft
    {
        get { return _shadowLeft; }
        set { _shadowLeft = value; this.Invalidate(); }
    }

    public int shadowRight
    {
        get { return _shadowRight; }
        set { _shadowRight = value; this.Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // The parent's colour shows outside the rounded corners and under the shadow.
        e.Graphics.Clear(this.Parent.BackColor);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

        Rectangle card = new Rectangle(_shadowLeft, _shadowTop,
            Width - _shadowLeft - _shadowRight - 1, Height - _shadowTop - _shadowBottom - 1);

        // Shadow: layers from the outer edge inwards, each a faint fill, so the overlaps grow
        // darker towards the card. Layer i reaches i/n of each side's band.
        int layers = Math.Max(Math.Max(_shadowTop, _shadowBottom), Math.Max(_shadowLeft, _shadowRight));
        for (int i = layers; i > 0; i--)
        {
            Rectangle layer = Rectangle.FromLTRB(
                card.Left - _shadowLeft * i / layers, card.Top - _shadowTop * i / layers,
                card.Right + _shadowRight * i / layers, card.Bottom + _shadowBottom * i / layers);
            using (GraphicsPath path = GetRoundedRectanglePath(layer, cornerRadius + i))
            using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(20, shadowColor)))
            {
                e.Graphics.FillPath(shadowBrush, path);
            }
        }

        using (GraphicsPath path = GetRoundedRectanglePath(card, cornerRadius))
        {
            using (SolidBrush backBrush = new SolidBrush(BackColor))
            {
                e.Graphics.FillPath(backBrush, path);
            }
            using (Pen borderPen = new Pen(borderColor, borderWidth))
            {
                e.Graphics.DrawPath(borderPen, path);
            }
        }

        base.OnPaint(e);
    }

    internal static GraphicsPath GetRoundedRectanglePath(Rectangle rect, int radius)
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
