/*
 * Combo box restricted to picking from its list. It owner-draws each item, using separate colours
 * for the selected item, and after Windows finishes each WM_PAINT it draws a border, a splitter
 * line and an arrow-button fill straight onto the window. Dropdown close and committed selection
 * both invalidate so the overlay is redrawn. Each index change closes the list and asks the parent
 * to take focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace LorvoTo;

[ToolboxItem(true)]
public class FlatCombo : ComboBox
{
    /// <summary>
    /// The system scroll-bar arrow width is used so the overlay's splitter lines up with the native
    /// arrow button.
    /// </summary>
    private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;
    private Color borderColor = Color.Blue;
    private Color selectedItemBackColor = Color.LightBlue;
    private Color selectedItemTextColor = Color.Black;
    /// <summary>
    /// A fully transparent brush paints nothing, so by default the native arrow stays visible under
    /// the overlay.
    /// </summary>
    private Color arrowButtonBackColor = Color.Transparent;
    private Color disabledBackColor = Color.White;
    private Color disabledBorderColor = Color.White;

    public FlatCombo()
    {
        this.DropDownStyle = ComboBoxStyle.DropDownList;
        // OwnerDrawFixed sends both list items and the closed box's selected item through
        // OnDrawItem.
        this.DrawMode = DrawMode.OwnerDrawFixed; // Enable custom drawing
        this.SelectedIndexChanged += new EventHandler(FlatCombo_SelectedIndexChanged);
    }

    public Color BorderColor
    {
        get { return borderColor; }
        set
        {
            borderColor = value;
            this.Invalidate();
        }
    }

    public Color SelectedItemBackColor
    {
        get { return selectedItemBackColor; }
        set
        {
            selectedItemBackColor = value;
            this.Invalidate();
        }
    }

    public Color SelectedItemTextColor
    {
        get { return selectedItemTextColor; }
        set
        {
            selectedItemTextColor = value;
            this.Invalidate();
        }
    }

    public Color DisabledBackColor
    {
        get { return disabledBackColor; }
        set
        {
            disabledBackColor = value;
            this.Invalidate(); // Redraw to update the disabled background color
        }
    }

    public Color DisabledBorderColor
    {
        get { return disabledBorderColor; }
        set
        {
            disabledBorderColor = value;
            this.Invalidate(); // Redraw to update the disabled border color
        }
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        // Index is -1 when there is no item to draw, for example with nothing selected in the
        // closed box.
        if (e.Index < 0)
            return;

        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

        // Selected is one bit in the State flags, so it is tested with a mask.
        using (Brush backgroundBrush = new SolidBrush(
            (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SelectedItemBackColor : this.BackColor))
        {
            e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
        }

        Color textColor = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SelectedItemTextColor : this.ForeColor;

        string itemText = Items[e.Index].ToString();
        // NoPadding puts the text flush with the item's left edge. Items[e.Index] must not be
        // null.
        TextRenderer.DrawText(e.Graphics, itemText, e.Font, e.Bounds, textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
    }

    const int WM_PAINT = 0x000F;
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        // The base call runs first so the native painting is finished. Drawing before it would be
        // painted over.
        base.WndProc(ref m);

        if (m.Msg == WM_PAINT)
        {
            // The window is drawn on directly after WM_PAINT has been handled, because no
            // PaintEventArgs is available here.
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                using (Pen border = new Pen(BorderColor))
                {
                    // Border rect
                    g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
                    // Arrow button splitter
                    int tweakInPopupStyle = FlatStyle == FlatStyle.Popup ? 1 : 0;
                    // If Width were 120 and buttonWidth 17, the splitter would sit at x 103, or at
                    // x 102 in Popup style.
                    g.DrawLine(border, Width - buttonWidth - tweakInPopupStyle, 0, Width - buttonWidth - tweakInPopupStyle, Height);
                }

                // The fill spans x = Width - buttonWidth to Width - 1. An opaque colour here would
                // therefore cover the splitter outside Popup style and the right border column,
                // since it is drawn after them.
                using (Brush b = new SolidBrush(arrowButtonBackColor))
                {
                    // Arrow button background
                    g.FillRectangle(b, Width - buttonWidth, 0, buttonWidth, Height);
                }
            }
        }
    }

    protected override void OnDropDownClosed(EventArgs e)
    {
        base.OnDropDownClosed(e);
        // Closing the list triggers a repaint, which sends a new WM_PAINT and redraws the overlay.
        this.Invalidate(); // Force repaint when dropdown closes
    }

    protected override void OnSelectionChangeCommitted(EventArgs e)
    {
        base.OnSelectionChangeCommitted(e);
        this.Invalidate(); // Repaint when selection change is committed
    }

    private void FlatCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.DroppedDown = false; // Close the dropdown
        this.Select();
        // This handler runs on every index change, including ones made in code. Parent must not be
        // null.
        this.Parent.Focus(); // Shift the focus to the parent control
    }
}
