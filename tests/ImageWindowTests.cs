/*
 * Tests the main window's image windows and the quality figures for an input and output image. Two
 * tests open a temporary PNG through the main form and call its private handlers through Ui. They
 * then check what lands in the image window, the preview box and the property grid. The last test
 * feeds small solid bitmaps to ImageProperty.CalculateImageInfo for each channel choice.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VPFilter;
using Xunit;

namespace VitalPixels.Tests
{
    public class ImageWindowTests
    {
        /// <summary>
        /// Returns a new bitmap cleared to one colour; the caller owns it.
        /// </summary>
        static Bitmap Fill(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
            return bmp;
        }

        [Fact]
        public void GridEditOfMainImageReplacesTheInputAndThePreview()
        {
            using (MDIMainForm main = MainFormTests.Start())
            {
                main.OpenFile(MainFormTests.Png("vp-grid.png", Color.Red), false);
                FImageSource source = (FImageSource)main.ActiveMdiChild;
                Bitmap edited = Fill(5, 5, Color.Green);
                // The grid edits displayImages; the handler is called with null sender and
                // arguments to carry the edit across.
                source.displayImages.MainImage = edited;
                Ui.Call(main, "propertyGridMain_PropertyValueChanged", null, null);
                Assert.Same(edited, source.pbInput.Image);
                Assert.Same(edited, Ui.Get<PictureBox>(main, "pbTinySource").Image);
            }
        }

        [Fact]
        public void CloseImageClearsThePreviewAndTheGridAndActivateFindsAnImage()
        {
            using (MDIMainForm main = MainFormTests.Start())
            {
                main.OpenFile(MainFormTests.Png("vp-close.png", Color.Red), false);
                main.new_Click(null, EventArgs.Empty);
                // After new_Click, the activate item makes an image window the active child again.
                Ui.Call(main, "activateImageToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.IsType<FImageSource>(main.ActiveMdiChild);
                // MenuClose takes no arguments; closing the image clears the preview box and the
                // grid's object.
                Ui.Call(main, "MenuClose");
                Assert.Null(Ui.Get<PictureBox>(main, "pbTinySource").Image);
                Assert.Null(Ui.Get<PropertyGrid>(main, "propertyGridMain").SelectedObject);
                Assert.Empty(main.MdiChildren.OfType<FImageSource>());
            }
        }

        [Fact]
        public void QualityFiguresOfIdenticalDifferentAndMissingOutputs()
        {
            Bitmap input = Fill(2, 1, Color.FromArgb(100, 100, 100));
            ImageProperty.ImageInfoResult same = ImageProperty.CalculateImageInfo(input, Fill(2, 1, Color.FromArgb(100, 100, 100)), ImageProperty.RGB.RGB);
            // Identical images give an infinite PSNR and one colour.
            Assert.True(double.IsPositiveInfinity(same.PSNR));
            Assert.Equal(1, same.NumberofColors);
            // One pixel's red is 10 lower: signal 2 * 100^2, noise 10^2, two red samples.
            Bitmap output = Fill(2, 1, Color.FromArgb(100, 100, 100));
            output.SetPixel(0, 0, Color.FromArgb(90, 100, 100));
            ImageProperty.ImageInfoResult red = ImageProperty.CalculateImageInfo(input, output, ImageProperty.RGB.R);
            // Signal 20000 over noise 100 gives 10 log10(200).
            Assert.Equal(10 * Math.Log10(200), red.SNR, 6);
            // PSNR uses the peak 255 squared for each of the 2 samples over the same noise of 100.
            Assert.Equal(10 * Math.Log10(255.0 * 255 * 2 / 100), red.PSNR, 6);
            Assert.Equal(2, red.NumberofColors);
            // Green is unchanged, so its noise is zero and the SNR is infinite.
            Assert.True(double.IsPositiveInfinity(ImageProperty.CalculateImageInfo(input, output, ImageProperty.RGB.G).SNR));
            ImageProperty.ImageInfoResult none = ImageProperty.CalculateImageInfo(input, null, ImageProperty.RGB.RGB);
            // A null output gives zeros rather than infinities.
            Assert.Equal(0, none.SNR);
            Assert.Equal(0, none.NumberofColors);
        }
    }
}
