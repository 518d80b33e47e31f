using System.Drawing;
using System.Windows.Forms;
using VPFilter;

namespace VitalPixels
{
    /// <summary>
    /// The image's red, green and blue channels side by side, in grey levels or each in its colour.
    /// </summary>
    public class FColorLab : Form
    {
        public FColorLab(Image image, bool grey)
        {
            Text = "Colour lab";
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            foreach (Bitmap channel in Channels(image, grey))
            {
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
                table.Controls.Add(new PictureBox { Image = channel, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
            }
            Controls.Add(table);
            ClientSize = new Size(900, 320);
        }

        /// <summary>
        /// The red, green and blue channels as three images; alpha is kept.
        /// </summary>
        public static Bitmap[] Channels(Image image, bool grey)
        {
            int[] argb = FilterImage.ToArgb(image);
            Bitmap[] channels = new Bitmap[3];
            for (int c = 0; c < 3; c++)
            {
                int shift = 16 - 8 * c;
                int[] pixels = new int[argb.Length];
                for (int i = 0; i < argb.Length; i++)
                {
                    int v = (argb[i] >> shift) & 255;
                    pixels[i] = (argb[i] >> 24 << 24) | (grey ? v * 0x10101 : v << shift);
                }
                channels[c] = FilterImage.FromArgb(pixels, image.Width, image.Height);
            }
            return channels;
        }
    }
}
