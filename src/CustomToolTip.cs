/*
 * Speech-bubble tooltip control that stays hidden until ShowToolTip is called. ShowToolTip sizes
 * it to the measured text, places it to the right of a target control and centres it vertically on
 * that control, moves it onto the form and shows it. OnPaint builds a rounded outline with a
 * left-pointing arrow, makes that outline the control's Region so only the bubble shows, fills it
 * and draws the text. HideToolTip only hides the control, which stays on the form for the next
 * call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorvoTo;

public class CustomToolTip : UserControl
{
    private string _text = "Custom Tooltip";
    private Color _backgroundColor = Color.FromArgb(80, 80, 82);
    private Color _fontColor = Color.White;
    private Font _font = new Font("Microsoft PhagsPa", 9f);

    public CustomToolTip()
    {
        // SupportsTransparentBackColor has to be on before the Transparent BackColor below is set,
        // because WinForms rejects that colour otherwise. UserPaint hands all drawing to OnPaint.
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
        // The extra 30 covers the 10-pixel arrow strip plus 10 pixels of padding on each side, and
        // the extra 20 covers 10 above and 10 below. These match the text rectangle in OnPaint, so
        // text measuring 80 by 15 gives a 110 by 35 tooltip.
        this.Size = new Size(textSize.Width + 30, textSize.Height + 20); // Add padding

        int offset = 10; // Space between control and tooltip
        // Location is relative to the control's parent, so the parent converts it to screen
        // coordinates; control.Parent must not be null. The form then converts the point back to
        // its own client space. For a 50-high control and a 35-high tooltip, the Y offset is (50 -
        // 35) / 2 = 7.
        Point controlLocationOnForm = control.Parent.PointToScreen(control.Location);
        Point tooltipPos = this.FindForm().PointToClient(new Point(
            controlLocationOnForm.X + control.Width + offset,
            controlLocationOnForm.Y + (control.Height - this.Height) / 2
        ));

        this.Location = tooltipPos;
        // FindForm runs on the tooltip itself, so the tooltip must already sit on the form before
        // the first call. Reparenting to the form lets it overlap sibling controls, and the
        // Location set above is already in form coordinates.
        this.Parent = this.FindForm(); // Set parent to form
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

        int arrowWidth = 10;  // Width of the arrow sticking out
        // This value is the arc's bounding-box size, so the corners are rounded with a 5-pixel
        // radius.
        int cornerRadius = 10;

        using (GraphicsPath path = new GraphicsPath())
        {
            // Start from top-left, move clockwise
            path.AddArc(arrowWidth, 0, cornerRadius, cornerRadius, 180, 90); // Top-left rounded corner
            path.AddArc(this.Width - cornerRadius, 0, cornerRadius, cornerRadius, 270, 90); // Top-right rounded corner
            path.AddArc(this.Width - cornerRadius, this.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90); // Bottom-right rounded corner
            path.AddArc(arrowWidth, this.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90); // Bottom-left rounded corner
            path.AddLine(arrowWidth, this.Height - cornerRadius, arrowWidth, this.Height / 2 + arrowWidth / 2); // Line before arrow
            // GraphicsPath joins each added piece to the previous end point, so the edge down to
            // the tip at (0, Height/2) is implied. With Height 35 the arrow runs from y 22 through
            // a tip at 17 to y 12, and CloseFigure then returns to the start of the top-left arc.
            path.AddLine(0, this.Height / 2, arrowWidth, this.Height / 2 - arrowWidth / 2); // Arrow pointing towards control
            path.CloseFigure();

            // Apply rounded shape
            this.Region = new Region(path);

            // Draw background
            using (SolidBrush brush = new SolidBrush(_backgroundColor))
                e.Graphics.FillPath(brush, path);
        }

        // Draw text with padding from left
        TextRenderer.DrawText(e.Graphics, _text, _font, new Rectangle(arrowWidth + 10, 10, this.Width - arrowWidth - 20, this.Height - 20), _fontColor, TextFormatFlags.VerticalCenter);
    }
}
