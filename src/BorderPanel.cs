using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

/// <summary>
/// Panel that draws a one-pixel border and a single line of DisplayText at the left edge.
/// </summary>
[ToolboxItem(true)]
public class BorderPanel : Panel
{
    private Color borderColor = Color.Black;

    public Color BorderColor
    {
        get { return borderColor; }
        set
        {
            borderColor = value;
            this.Invalidate(); // Redraw the panel when the border color changes
        }
    }

    private string displayText = "Default Text";
    [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string DisplayText
    {
        get { return displayText; }
        set
        {
            displayText = value;
            this.Invalidate(); // Invalidate the entire panel to trigger a repaint when the text changes
        }
    }

    /// <summary>
    /// Each property setter calls Invalidate, so any change shows up on the next paint without
    /// further calls.
    /// </summary>
    private Font displayFont = new Font("Microsoft PhagsPa", 9f);
    public Font DisplayFont
    {
        get { return displayFont; }
        set
        {
            displayFont = value;
            this.Invalidate(); // Redraw the panel when the font changes
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

        // Draw border directly as a rectangle
        using (Pen pen = new Pen(borderColor))
        {
            // Width - 1 and Height - 1 keep the right and bottom edges of the border inside the
            // client area.
            e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1); // Draw border around the panel
        }

        // Calculate text size
        Size textSize = TextRenderer.MeasureText(displayText, displayFont);

        int textX = 0; // Left alignment
        // DrawText is given a point here, not a rectangle, so VerticalCenter has no height to
        // centre in: the top is placed so that the text's own height is centred. Integer
        // division: a panel 41 pixels high with text 15 pixels high gives 13.
        int textY = (this.Height - textSize.Height) / 2; // Vertically centered

        // Draw the text with the calculated position
        TextRenderer.DrawText(e.Graphics, displayText, displayFont, new Point(textX, textY), Color.DimGray, TextFormatFlags.VerticalCenter);
    }
}
