/*
 * Image tooltip that is hidden until shown beside a control. ShowToolTip sizes it to 80 percent of
 * a caller-given width, keeps the image's aspect ratio for the height, places it 10 pixels to the
 * left of the control, centres it vertically, and moves it onto the control's form. OnPaint scales
 * the image to fit the current size and centres it, so the picture follows any later resize.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorvoTo;

public class CustomToolTipPic : UserControl
{
    private Image _image;

    public CustomToolTipPic()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        this.BackColor = Color.Transparent;
        this.AutoSize = false;
        this.Visible = false;
    }

    public Image TooltipImage
    {
        get => _image;
        set
        {
            _image = value;
            Invalidate();
        }
    }

    public void ShowToolTip(Control control, Image image, int width)
    {
        TooltipImage = image;
        // The image is stored before this check, so passing null clears it. In that case nothing
        // is resized, moved or shown.
        if (image == null) return;

        Form topForm = control.FindForm();
        if (topForm == null) return;

        int tooltipWidth = (int)(width * 0.8);
        float aspectRatio = (float)tooltipWidth / image.Width;
        // A width argument of 300 gives a tooltip width of 240. A 400 by 200 image then gives a
        // ratio of 0.6 and a height of 120.
        int tooltipHeight = (int)(image.Height * aspectRatio);

        this.Size = new Size(tooltipWidth, tooltipHeight);

        Point controlLocationOnForm = control.Parent.PointToScreen(control.Location);
        // For the 240-wide example, the tooltip's left edge lands 250 pixels left of the control,
        // so its right edge is 10 pixels short of the control. Near the form's left edge, X can go
        // negative.
        Point tooltipPos = topForm.PointToClient(new Point(
            controlLocationOnForm.X - this.Width - 10,
            controlLocationOnForm.Y + (control.Height - this.Height) / 2
        ));

        this.Location = tooltipPos;
        this.Parent = topForm; // This is crucial because UserControls are hidden behind their parents unless they're added to the top Form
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
        // Bicubic interpolation smooths the image when it is scaled down to tooltip size.
        e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

        if (_image != null)
        {
            int originalWidth = _image.Width;
            int originalHeight = _image.Height;
            int tooltipWidth = this.Width;
            int tooltipHeight = this.Height;

            // Scale the image to fit the tooltip while keeping the aspect ratio
            float scale = Math.Min((float)tooltipWidth / originalWidth, (float)tooltipHeight / originalHeight);

            int newWidth = (int)(originalWidth * scale);
            int newHeight = (int)(originalHeight * scale);

            // Calculate position to center the image
            int posX = (tooltipWidth - newWidth) / 2;
            // Truncation can leave the scaled image a pixel short, and this offset splits that gap
            // evenly.
            int posY = (tooltipHeight - newHeight) / 2;

            e.Graphics.DrawImage(_image, new Rectangle(posX, posY, newWidth, newHeight));
        }
    }
}
