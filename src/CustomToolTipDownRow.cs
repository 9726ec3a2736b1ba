/*
 * Variant of the text tooltip that sits centred above a target control with an arrow pointing down
 * at it. ShowToolTip sets the text, sizes the control from the measured text, converts the
 * placement from screen to form coordinates, reparents the tooltip to the form and shows it.
 * OnPaint builds a rounded body that stops 10 pixels short of the bottom, adds a downward triangle
 * in the middle of that strip, and clips the control to the result through Region before filling
 * it and drawing the text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorvoTo;

public class CustomToolTipDownRow : UserControl
{
    private string _text = "Custom Tooltip";
    private Color _backgroundColor = Color.FromArgb(80, 80, 82);
    private Color _fontColor = Color.White; // Font color
    private Font _font = new Font("Microsoft PhagsPa", 9f);

    public CustomToolTipDownRow()
    {
        // The transparent BackColor set next is only accepted with SupportsTransparentBackColor
        // on. Double buffering cuts flicker while the shaped region repaints.
        SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        this.BackColor = Color.Transparent;
        this.AutoSize = false;
        this.Visible = false;
    }

    public string TooltipText
    {
        get => _text;
        set
        {
            _text = value;
            Invalidate();
        }
    }

    public Color BackgroundColor
    {
        get => _backgroundColor;
        set
        {
            _backgroundColor = value;
            Invalidate();
        }
    }

    public Color FontColor
    {
        get => _fontColor;
        set
        {
            _fontColor = value;
            Invalidate();
        }
    }

    public Font TooltipFont
    {
        get => _font;
        set
        {
            _font = value;
            Invalidate();
        }
    }

    public void ShowToolTip(Control control, string text)
    {
        TooltipText = text;
        Size textSize = TextRenderer.MeasureText(text, _font);
        // Text measuring 80 by 15 gives 110 by 45: 35 pixels of body height plus the 10-pixel
        // arrow strip reserved in OnPaint.
        this.Size = new Size(textSize.Width + 30, textSize.Height + 30); // Added padding for border

        // Determine tooltip position
        Point controlLocationOnForm = control.Parent.PointToScreen(control.Location);
        // The X offset centres the tooltip on the control. A 60-wide control and a 110-wide
        // tooltip give (60 - 110) / 2 = -25, so the tooltip extends 25 pixels left of the control.
        // The Y value puts the tooltip's bottom 20 pixels above the control's top.
        Point tooltipPos = this.FindForm().PointToClient(new Point(
            controlLocationOnForm.X + (control.Width - this.Width) / 2,
            controlLocationOnForm.Y - this.Height - 20 // 20 pixels above the control
        ));

        this.Location = tooltipPos;
        // FindForm is called on the tooltip, so it must already be on the form before the first
        // call. The form, as parent, lets it overlap any sibling.
        this.Parent = this.FindForm(); // Ensure tooltip is part of form
        this.BringToFront();
        this.Visible = true;
    }

    public void HideToolTip()
    {
        this.Visible = false;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

        int arrowWidth = 16;
        int arrowHeight = 10;
        int cornerRadius = 10;

        using (GraphicsPath path = new GraphicsPath())
        {
            int width = this.Width;
            // The bottom 10 pixels are kept for the arrow.
            int height = this.Height - arrowHeight; // Adjust height to account for arrow

            path.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90); // Top-left corner
            path.AddArc(width - cornerRadius, 0, cornerRadius, cornerRadius, 270, 90); // Top-right corner
            path.AddLine(width, cornerRadius, width, height - cornerRadius); // Right edge
            // The arc box is cornerRadius wide, so corners round with a 5-pixel radius. This arc
            // ends at (width - 5, height), and the next line's start is joined to it, forming the
            // bottom edge up to the arrow.
            path.AddArc(width - cornerRadius, height - cornerRadius, cornerRadius, cornerRadius, 0, 90); // Bottom-right corner

            // Arrow pointing down
            int arrowX = (width - arrowWidth) / 2;
            // This zero-length segment only moves the path to the arrow's right base. For width
            // 110, arrowX is (110 - 16) / 2 = 47, so the base runs from x 47 to 63 and the tip
            // sits at x 55 on the control's bottom edge.
            path.AddLine(arrowX + arrowWidth, height, arrowX + arrowWidth, height);
            path.AddLine(arrowX + arrowWidth, height, arrowX + arrowWidth / 2, height + arrowHeight);
            path.AddLine(arrowX + arrowWidth / 2, height + arrowHeight, arrowX, height);

            // The path joins the arrow's left base at (arrowX, height) to this arc's start at (5,
            // height). CloseFigure then joins the arc's end at (0, height - 5) back to the first
            // arc.
            path.AddArc(0, height - cornerRadius, cornerRadius, cornerRadius, 90, 90); // Bottom-left corner

            path.CloseFigure();

            this.Region = new Region(path);

            using (SolidBrush brush = new SolidBrush(_backgroundColor))
                e.Graphics.FillPath(brush, path);
        }

        // With Height 45 the box runs from y 5 to 30, inside the 35-pixel body, and the text is
        // centred vertically within it.
        TextRenderer.DrawText(e.Graphics, _text, _font, new Rectangle(10, 5, this.Width - 20, this.Height - 20), _fontColor, TextFormatFlags.VerticalCenter);
    }
}
