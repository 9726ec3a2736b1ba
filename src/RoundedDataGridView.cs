/*
 * Borderless grid that paints its own column headers and a rounded-top outline. The constructor
 * turns off the built-in border and header styling and hooks cell events. CellPainting draws each
 * header cell with a background, text and a silver bottom rule, choosing the hover colour for the
 * cell whose column matches _hoveredColumnIndex. Mouse enter and leave on header cells update that
 * index and invalidate only the affected cell, so only that cell repaints. OnPaint lets the grid
 * paint first, then strokes a rounded outline over it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace LorvoTo;

public class RoundedDataGridView : DataGridView
{
    /// <summary>
    /// Each appearance property below stores its value and invalidates, so the next paint uses the
    /// new value.
    /// </summary>
    private Color _borderColor = Color.Blue;
    private int _borderThickness = 2;
    private int _cornerRadius = 10;
    private Color _headerBackgroundColor = Color.White;
    private Color _headerHoverColor = Color.Silver;
    private Font _headerFont = new Font("Microsoft PhagsPa", 12f);
    /// <summary>
    /// Shared between the mouse handlers, which write it, and CellPainting, which reads it.
    /// </summary>
    private int _hoveredColumnIndex = -1; // Track hovered column index

    public RoundedDataGridView()
    {
        this.BorderStyle = BorderStyle.None;
        // Header cell styles only take effect once visual styles for headers are off.
        this.EnableHeadersVisualStyles = false;
        this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        this.AdvancedColumnHeadersBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;

        // Only these three events are subscribed here.
        this.CellPainting += new DataGridViewCellPaintingEventHandler(RoundedDataGridView_CellPainting);
        this.CellMouseEnter += new DataGridViewCellEventHandler(RoundedDataGridView_CellMouseEnter);
        this.CellMouseLeave += new DataGridViewCellEventHandler(RoundedDataGridView_CellMouseLeave);
    }

    // Border color
    [Browsable(true)]
    [Category("Custom Appearance")]
    [Description("Set the border color of the DataGridView.")]
    public Color BorderColor
    {
        get { return _borderColor; }
        set
        {
            _borderColor = value;
            this.Invalidate();
        }
    }

    // Border thickness
    [Browsable(true)]
    [Category("Custom Appearance")]
    [Description("Set the border thickness of the DataGridView.")]
    public int BorderThickness
    {
        get { return _borderThickness; }
        set
        {
            _borderThickness = value;
            this.Invalidate();
        }
    }

    // Corner radius
    [Browsable(true)]
    [Category("Custom Appearance")]
    [Description("Set the corner radius of the DataGridView.")]
    public int CornerRadius
    {
        get { return _cornerRadius; }
        set
        {
            _cornerRadius = value;
            this.Invalidate();
        }
    }

    // Header background color
    [Browsable(true)]
    [Category("Custom Appearance")]
    [Description("Set the header cell background color.")]
    public Color HeaderBackgroundColor
    {
        get { return _headerBackgroundColor; }
        set
        {
            _headerBackgroundColor = value;
            this.Invalidate();
        }
    }

    // Header hover color
    [Browsable(true)]
    [Category("Custom Appearance")]
    [Description("Set the header cell hover color.")]
    public Color HeaderHoverColor
    {
        get { return _headerHoverColor; }
        set
        {
            _headerHoverColor = value;
            this.Invalidate();
        }
    }

    // Header font
    [Browsable(true)]
    [Category("Custom Appearance")]
    [Description("Set the header cell font.")]
    public Font HeaderFont
    {
        get { return _headerFont; }
        set
        {
            _headerFont = value;
            this.Invalidate();
        }
    }

    private void RoundedDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        // A RowIndex of -1 marks the column header row. All other rows keep the grid's default
        // painting.
        if (e.RowIndex == -1) // Header row
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Header background
            using (SolidBrush headerBrush = new SolidBrush(e.ColumnIndex == _hoveredColumnIndex ? _headerHoverColor : _headerBackgroundColor))
            {
                e.Graphics.FillRectangle(headerBrush, e.CellBounds);
            }

            // Header text
            string headerText = e.Value?.ToString();
            // Passing no horizontal flag draws the text flush left and centred vertically in the
            // cell.
            TextRenderer.DrawText(e.Graphics, headerText, _headerFont, e.CellBounds, Color.DimGray, TextFormatFlags.VerticalCenter);

            // Set during every header paint, this stops the user from dragging the header height.
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; // Prevent column header resizing

            using (Pen cellBorderPen = new Pen(Color.Silver, 1))
            {
                int borderX1 = e.CellBounds.Left;
                int borderX2 = e.CellBounds.Right;
                // Bottom is one past the cell, so a header from y 0 with height 30 gets its rule
                // at y 29.
                int borderY = e.CellBounds.Bottom - 1;
                e.Graphics.DrawLine(cellBorderPen, borderX1, borderY, borderX2, borderY);
            }

            // Marking the cell handled stops the grid from painting its own header over this one.
            e.Handled = true; // Custom painting done, prevent default painting
        }
    }

    private void RoundedDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex == -1) // Header row
        {
            // The index is stored before invalidating so the repaint picks up the hover colour.
            _hoveredColumnIndex = e.ColumnIndex;

            // Invalidate only the specific header cell region
            Rectangle headerCellRect = this.GetCellDisplayRectangle(e.ColumnIndex, -1, true);
            this.Invalidate(headerCellRect);
        }
    }

    private void RoundedDataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex == -1) // Header row
        {
            // The index is cleared first so the invalidated cell repaints with the normal
            // background.
            _hoveredColumnIndex = -1;

            // Invalidate only the specific header cell region
            Rectangle headerCellRect = this.GetCellDisplayRectangle(e.ColumnIndex, -1, true);
            this.Invalidate(headerCellRect);
        }
    }

    private void RoundedDataGridView_MouseMove(object sender, MouseEventArgs e)
    {
        // Only points inside the header band are hit-tested. HitTest reports a ColumnIndex of -1
        // where no column lies.
        if (e.Y < this.ColumnHeadersHeight)
        {
            var hitTestInfo = this.HitTest(e.X, e.Y);
            int hoveredColumnIndex = hitTestInfo.ColumnIndex;
            if (hoveredColumnIndex != _hoveredColumnIndex)
            {
                _hoveredColumnIndex = hoveredColumnIndex;

                // Invalidate only the header row region
                Rectangle headerRowRect = new Rectangle(0, 0, this.Width, this.ColumnHeadersHeight);
                // Unlike the cell handlers, this invalidates the whole header row, so the old and
                // new hovered cells both repaint.
                this.Invalidate(headerRowRect);
            }
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Parent must not be null. The parent's colour goes down first, and base painting then
        // draws the grid over it.
        e.Graphics.Clear(this.Parent.BackColor);
        base.OnPaint(e);

        // Ensure the control is properly initialized before painting
        if (!this.IsHandleCreated)
            return;

        // Antialiasing smooths the curved corners of the outline.
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        // Rounded border
        Rectangle rect = new Rectangle(_borderThickness / 2, _borderThickness / 2, this.Width - _borderThickness, this.Height - _borderThickness);
        // The rectangle is inset by half the thickness so the centred pen stays inside the
        // control. For thickness 2 on a 200 by 100 grid, the rectangle is (1,1,198,98).
        using (GraphicsPath path = GetRoundedRectanglePath(rect, _cornerRadius))
        using (Pen borderPen = new Pen(_borderColor, _borderThickness))
        {
            e.Graphics.DrawPath(borderPen, path);
        }
    }

    /// <summary>
    /// Only the top corners are rounded; the bottom corners are square. The caller owns the
    /// returned path and disposes it.
    /// </summary>
    private GraphicsPath GetRoundedRectanglePath(Rectangle rect, int radius)
    {
        GraphicsPath path = new GraphicsPath();
        // AddArc takes a bounding box, so the radius is doubled. Radius 10 gives 20-pixel arc
        // boxes.
        int diameter = radius * 2;
        Size size = new Size(diameter, diameter);

        path.AddArc(new Rectangle(rect.Location, size), 180, 90);
        // For rect (1,1,198,98) and radius 10, this arc box starts at x 199 - 20 = 179.
        path.AddArc(new Rectangle(new Point(rect.Right - diameter, rect.Top), size), 270, 90);
        // The right edge runs from the end of the top-right arc, at (199, 11), straight down to
        // the bottom corner at (199, 99).
        path.AddLine(new Point(rect.Right, rect.Top + radius), new Point(rect.Right, rect.Bottom));
        path.AddLine(new Point(rect.Right, rect.Bottom), new Point(rect.Left, rect.Bottom));
        // The left edge stops at the top-left arc's start height, and CloseFigure joins it to that
        // arc.
        path.AddLine(new Point(rect.Left, rect.Bottom), new Point(rect.Left, rect.Top + radius));
        path.CloseFigure();

        return path;
    }
}
