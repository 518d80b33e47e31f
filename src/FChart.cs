using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VPFilter;

namespace VitalPixels
{
    /// <summary>
    /// The red, green and blue histograms of the image as three lines; empty for no image.
    /// </summary>
    public class FChart : Form
    {
        private readonly int[][] histogram;

        public FChart(Image image)
        {
            histogram = Histogram(image);
            Text = "Chart";
            Panel panel = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            panel.Paint += PaintChart;
            panel.Resize += (s, e) => panel.Invalidate();
            Controls.Add(panel);
            ClientSize = new Size(530, 300);
        }

        /// <summary>
        /// Pixel counts per level (0..255) of red, green and blue; all zero for a null image.
        /// </summary>
        public static int[][] Histogram(Image image)
        {
            int[][] h = { new int[256], new int[256], new int[256] };
            if (image == null) return h;
            foreach (int p in FilterImage.ToArgb(image))
                for (int c = 0; c < 3; c++) h[c][(p >> (16 - 8 * c)) & 255]++;
            return h;
        }

        // The highest count of the three reaches the top of the panel.
        private void PaintChart(object sender, PaintEventArgs e)
        {
            Panel panel = (Panel)sender;
            float max = Math.Max(1, histogram.Max(h => h.Max())), bottom = panel.Height - 1;
            Pen[] pens = { Pens.Red, Pens.Green, Pens.Blue };
            for (int c = 0; c < 3; c++)
            {
                PointF[] line = new PointF[256];
                for (int i = 0; i < 256; i++)
                    line[i] = new PointF(i * (panel.Width - 1) / 255f, bottom - histogram[c][i] * bottom / max);
                e.Graphics.DrawLines(pens[c], line);
            }
        }
    }
}
