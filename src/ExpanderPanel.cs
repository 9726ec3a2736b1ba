using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LorvoTo;

/// <summary>
/// Panel with a header line (an arrow and Title) over a BorderPanel body that shows
/// BorderPanelDisplayText; a click on the header expands or collapses the body, and the panel's
/// height follows.
/// </summary>
[ToolboxItem(true)]
public class ExpanderPanel : Panel
{
    private string title = "";
    private bool expanded = false;
    private BorderPanel borderPanel = new BorderPanel();

    public ExpanderPanel()
    {
        this.DoubleBuffered = true;
        this.ResizeRedraw = true;
        borderPanel.BorderColor = Color.LightGray;
        borderPanel.Dock = DockStyle.Fill;
        this.Controls.Add(borderPanel);
        UpdateHeight();
    }

    [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string Title
    {
        get { return title; }
        set { title = value; this.Invalidate(); }
    }

    [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string BorderPanelDisplayText
    {
        get { return borderPanel.DisplayText; }
        set { borderPanel.DisplayText = value; }
    }

    // Size of the body text; the header text follows Font.
    public float PanelTextSize
    {
        get { return borderPanel.DisplayFont.Size; }
        set
        {
            borderPanel.DisplayFont = new Font(borderPanel.DisplayFont.FontFamily, value);
            UpdateHeight();
        }
    }

    private int HeaderHeight
    {
        get { return Font.Height + 10; }
    }

    // The body sits under the header through the top padding; collapsed, the panel is only
    // as high as the header, so the body gets no room. Expanded, the body is three text lines
    // high, and BorderPanel centres its line in it.
    private void UpdateHeight()
    {
        this.Padding = new Padding(0, HeaderHeight, 0, 0);
        this.Height = expanded ? HeaderHeight + borderPanel.DisplayFont.Height * 3 : HeaderHeight;
    }

    // The designer's resources may set a Size after the constructor; the height is put right
    // again before the panel is first shown.
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        UpdateHeight();
    }

    protected override void OnFontChanged(EventArgs e)
    {
        base.OnFontChanged(e);
        UpdateHeight();
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);
        if (e.Y < HeaderHeight)
        {
            expanded = !expanded;
            UpdateHeight();
            this.Invalidate();
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

        // Arrow: pointing right when collapsed, down when expanded.
        int size = Font.Height / 2;
        int x = 4;
        int y = (HeaderHeight - size) / 2;
        Point[] arrow = expanded
            ? new Point[] { new Point(x, y), new Point(x + size, y), new Point(x + size / 2, y + size) }
            : new Point[] { new Point(x, y), new Point(x + size, y + size / 2), new Point(x, y + size) };
        using (SolidBrush arrowBrush = new SolidBrush(ForeColor))
        {
            e.Graphics.FillPolygon(arrowBrush, arrow);
        }

        TextRenderer.DrawText(e.Graphics, title, Font, new Rectangle(x + size + 6, 0, Width - x - size - 6, HeaderHeight),
            ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
    }
}
