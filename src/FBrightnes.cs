using System;
using System.Drawing;
using System.Windows.Forms;
using VPFilter;

namespace VitalPixels
{
    /// <summary>
    /// Asks for the noise strength or the mosaic's block size, with a preview of the effect.
    /// </summary>
    public class FBrightnes : Form
    {
        public enum TypeChange { AddNoise, Mosaic }
        public TrackBar brValue;
        PictureBox pbPreview;
        readonly Image image;
        readonly TypeChange type;

        public FBrightnes(Image image, TypeChange type)
        {
            this.image = image;
            this.type = type;
            InitializeComponent();
            // ValueChanged fires only when the slider moves, so the first preview is drawn here.
            ShowPreview(null, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            bool noise = type == TypeChange.AddNoise;
            pbPreview = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            brValue = new TrackBar { Dock = DockStyle.Bottom, Minimum = noise ? 0 : 2, Maximum = noise ? 100 : 32, Value = noise ? 20 : 8, TickFrequency = noise ? 10 : 2 };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            brValue.ValueChanged += ShowPreview;
            Controls.AddRange(new Control[] { pbPreview, brValue, buttons });
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 360);
        }

        private void ShowPreview(object sender, EventArgs e)
        {
            Image old = pbPreview.Image;
            pbPreview.Image = type == TypeChange.AddNoise ? FilterImage.AddNoise(image, brValue.Value) : FilterImage.Mosaic(image, brValue.Value);
            // Disposed only after the box holds the new preview, so it never paints a disposed
            // image.
            old?.Dispose();
            Text = type + ": " + brValue.Value;
        }
    }
}
