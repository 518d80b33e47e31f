using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VitalPixels.Properties;
using VPFilter;

namespace VitalPixels
{
    /// <summary>
    /// An image window: the input over the output (or beside it, split vertical), each in a
    /// scrolling panel with rulers along its top and left edges.
    /// </summary>
    public class FImageSource : Form
    {
        const int Ruler = 20;
        public SplitContainer splitContent;
        public Panel panelInput, panelOutput;
        public PictureBox pbInput, pbOutput;
        public Image ActualInput;
        public ImageProperty displayImages;

        public FImageSource(string fileName, MDIMainForm parent)
        {
            InitializeComponent();
            Text = fileName;
            Tag = Res.GetString(Res.ImageSource);
            // Loaded from its bytes, so the file stays free and backslash paths are not needed.
            pbInput.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName)));
            displayImages = new ImageProperty { FileName = fileName };
            SetInfo();
        }

        private void InitializeComponent()
        {
            splitContent = new SplitContainer { Dock = DockStyle.Fill };
            panelInput = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            panelOutput = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            pbInput = new PictureBox { Location = new Point(Ruler, Ruler) };
            pbOutput = new PictureBox { Location = new Point(Ruler, Ruler) };
            panelInput.Controls.Add(pbInput);
            panelOutput.Controls.Add(pbOutput);
            panelInput.Paint += PaintRulers;
            panelOutput.Paint += PaintRulers;
            pbInput.Paint += PaintGrid;
            pbOutput.Paint += PaintGrid;
            splitContent.Panel1.Controls.Add(panelInput);
            splitContent.Panel2.Controls.Add(panelOutput);
            Controls.Add(splitContent);
            ClientSize = new Size(640, 560);
        }

        /// <summary>
        /// The window and the grid's MainImage follow the input picture.
        /// </summary>
        public void SetInfo()
        {
            ActualInput = displayImages.MainImage = pbInput.Image;
            ImagePictureSizeMode();
        }

        /// <summary>
        /// Both pictures show at full size beside the rulers; the panels scroll. Each picture is
        /// a pixel larger than its image: libgdiplus paints a 24 bpp image into a box of its own
        /// size (AutoSize) not at all.
        /// </summary>
        public void ImagePictureSizeMode()
        {
            foreach (PictureBox pb in new[] { pbInput, pbOutput })
                if (pb.Image != null) pb.Size = pb.Image.Size + new Size(1, 1);
            panelInput.Invalidate();
            panelOutput.Invalidate();
        }

        /// <summary>
        /// Applies the View settings to a new window.
        /// </summary>
        public void SetupRulers()
        {
            splitContent.Orientation = Settings.Default.ImageSplitVertical ? Orientation.Vertical : Orientation.Horizontal;
            splitContent.Panel1Collapsed = !Settings.Default.WindowSource;
            splitContent.Panel2Collapsed = !Settings.Default.WindowOuput;
            ImagePictureSizeMode();
        }

        // Ticks every 10 pixels, longer every 50 with the position, from the picture's corner.
        private void PaintRulers(object sender, PaintEventArgs e)
        {
            PictureBox pb = (PictureBox)((Panel)sender).Controls[0];
            if (!Settings.Default.ShowRulers || pb.Image == null) return;
            for (int i = 0; i <= Math.Max(pb.Width, pb.Height); i += 10)
            {
                int length = i % 50 == 0 ? Ruler / 2 : Ruler / 4;
                e.Graphics.DrawLine(Pens.Gray, pb.Left + i, Ruler - length, pb.Left + i, Ruler);
                e.Graphics.DrawLine(Pens.Gray, Ruler - length, pb.Top + i, Ruler, pb.Top + i);
                if (i % 50 == 0) e.Graphics.DrawString(i.ToString(), Font, Brushes.Gray, pb.Left + i, 0);
            }
        }

        private void PaintGrid(object sender, PaintEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (!Settings.Default.ShowGrid || pb.Image == null) return;
            for (int i = 0; i < Math.Max(pb.Width, pb.Height); i += 16)
            {
                e.Graphics.DrawLine(Pens.LightGray, i, 0, i, pb.Height);
                e.Graphics.DrawLine(Pens.LightGray, 0, i, pb.Width, i);
            }
        }
    }
}
