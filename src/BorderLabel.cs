/*
 * Label that paints its own text and a rectangular outline. OnPaint turns the TextAlign value into
 * a StringFormat, draws Text with GDI+ inside the client rectangle, then strokes the border on
 * top. Colour, width and alignment are plain auto-properties, so changing them at run time does
 * not repaint the label until something else invalidates it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

[ToolboxItem(true)]
public class BorderLabel : Label
{
    [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public Color BorderColor { get; set; } = Color.Black;

    public int BorderSize { get; set; } = 2;

    [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;

    protected override void OnPaint(PaintEventArgs e)
    {
        // Set up string format for text alignment
        using StringFormat sf = new StringFormat();
        // The horizontal word picks Alignment (Left is Near, Center is Center, Right is Far) and
        // the vertical word picks LineAlignment the same way, so BottomRight gives Far and Far. A
        // value outside the nine cases leaves both at their default of Near, which is the
        // top-left.
        switch (TextAlign)
        {
            case ContentAlignment.TopLeft:
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Near;
                break;
            case ContentAlignment.TopCenter:
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Near;
                break;
            case ContentAlignment.TopRight:
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Near;
                break;
            case ContentAlignment.MiddleLeft:
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                break;
            case ContentAlignment.MiddleCenter:
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                break;
            case ContentAlignment.MiddleRight:
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                break;
            case ContentAlignment.BottomLeft:
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Far;
                break;
            case ContentAlignment.BottomCenter:
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Far;
                break;
            case ContentAlignment.BottomRight:
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Far;
                break;
        }

        // Draw text with the chosen alignment
        using (SolidBrush brush = new SolidBrush(ForeColor))
        {
            // With a layout rectangle, DrawString wraps long text at the label's width. Text goes
            // first so the border is drawn over any glyphs that touch the edges.
            e.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);
        }

        // Draw border
        using (Pen borderPen = new Pen(BorderColor, BorderSize))
        {
            // The last pixel column and row are Width - 1 and Height - 1, so a 100 by 30 label
            // gets a rectangle from (0,0) to (99,29). The pen is centred on those edges, so with
            // BorderSize 2 about one pixel of it falls outside the control and is clipped.
            e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
        }
    }
}
