using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    /// <summary>
    /// The image at full size, scrollable.
    /// </summary>
    public class FShowImage : Form
    {
        public FShowImage(Image image)
        {
            AutoScroll = true;
            ClientSize = new Size(800, 600);
            Text = image.Width + " x " + image.Height;
            // The box takes the image's own size, one pixel larger, and the form scrolls over it.
            Controls.Add(new PictureBox { Image = image, Size = image.Size + new Size(1, 1) });
        }
    }
}
