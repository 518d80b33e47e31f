using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static VPFilter.FilterImage;

namespace VitalPixels.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Opaque black, 0xFF000000, as a signed int; -1 is opaque white.
        /// </summary>
        const int Black = -16777216;

        /// <summary>
        /// The height follows from the pixel count: 9 values at width 3 give 3 rows.
        /// </summary>
        static Bitmap Pic(int w, params int[] argb) => FromArgb(argb, w, argb.Length / w);

        // Black 3x3, white centre.
        static Bitmap Dot() => Pic(3, Black, Black, Black, Black, -1, Black, Black, Black, Black);

        [Fact]
        public void FindEdgesMarksTheDotsEdgeAndNoneOnABlankImage()
        {
            // In the result the centre and its four side neighbours are white, and the corners
            // stay black. A blank 4 x 4 bitmap makes FindEdges return null.
            Assert.Equal(new[] { Black, -1, Black, -1, -1, -1, Black, -1, Black }, ToArgb(FindEdges(Dot())));
            Assert.Null(FindEdges(new Bitmap(4, 4)));
        }

        [Fact]
        public void BlurAveragesTheNeighboursInside()
        {
            int[] p = ToArgb(BlurImage(Dot()));
            // Multiplying by 0x10101 copies one byte into red, green and blue, so this is grey 64
            // at the corner and grey 28 at the centre.
            Assert.Equal(Black | 64 * 0x10101, p[0]);
            Assert.Equal(Black | 28 * 0x10101, p[4]);
        }

        [Fact]
        public void MosaicFillsEachBlockWithItsAverage()
        {
            // With block size 2, the left 2 x 2 block averages blue (0x10 + 0x20 + 0x30 + 0x40) /
            // 4 = 0x28 and red 0x10 / 4 = 0x04. The third column is a block of its own and stays
            // white.
            int a = Black | 0x040028;
            Assert.Equal(new[] { a, a, -1, a, a, -1 }, ToArgb(Mosaic(Pic(3, Black | 0x10, Black | 0x20, -1, Black | 0x100030, Black | 0x40, -1), 2)));
        }

        [Fact]
        public void NoiseStaysWithinItsStrength()
        {
            // A 20 x 20 field of grey 128 with strength 10 must keep green within 118 to 138, and
            // at least one pixel must change.
            int[] p = ToArgb(AddNoise(Pic(20, Enumerable.Repeat(Black | 0x808080, 400).ToArray()), 10));
            Assert.All(p, c => Assert.InRange(Color.FromArgb(c).G, 118, 138));
            Assert.Contains(p, c => c != (Black | 0x808080));
        }

        [Theory]
        [InlineData(MixType.origin, 0x6699FF, 0x6699FF)]
        [InlineData(MixType.white, 0xFFFFFF, 0x33CC66)]
        [InlineData(MixType.black, 0, 0x33CC66)]
        [InlineData(MixType.screen, 0x6699FF, 0x85EBFF)]
        [InlineData(MixType.multiply, 0x6699FF, 0x147A66)]
        [InlineData(MixType.overlay, 0x6699FF, 0x29D6CC)]
        [InlineData(MixType.colorburn, 0x6699FF, 0xAA66)]
        [InlineData(MixType.hue, 0x6699FF, 0x3366CC)]
        public void MixBlendsByTheModesFormula(MixType type, int layer, int expected)
        {
            // Base 0x33CC66 under a 1 x 1 layer. For screen, red is 255 - (204 * 153) / 255 =
            // 132.6, which becomes 0x85. For multiply, red is 51 * 102 / 255 = 20.4, which becomes
            // 0x14.
            Assert.Equal(Black | expected, ToArgb(MixImage(Pic(1, Black | 0x33CC66), Pic(1, Black | layer), type))[0]);
        }

        [Fact]
        public void ConvertTo1555KeepsItsDepth()
        {
            // Each channel keeps five bits: green 200 becomes 25 of 31 and reads back as 206
            // (0xCE). The second pixel's alpha of 100 leaves the single alpha bit clear.
            int[] p = ToArgb(ChangeImageType(Pic(2, Black | 0x0DC84D, 0x640DC84D), PixelFormat.Format16bppArgb1555));
            Assert.Equal(Black | 0x08CE4A, p[0]);
            Assert.Equal(0, Color.FromArgb(p[1]).A);
        }

        [Fact]
        public void ScreenCaptureHasTheScreensSize()
        {
            // The capture has the primary screen's size.
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, GetScreenCapture().Size);
        }

        [Fact]
        public void BlurAndConvertTo24ReplaceTheActiveImage()
        {
            // Saves the dot to a PNG so that it goes through the normal open path.
            string file = Path.Combine(Path.GetTempPath(), "vp-dot.png");
            Dot().Save(file);
            using (MDIMainForm main = MainFormTests.Start())
            {
                main.OpenFile(file, false);
                // Runs the blur handler, then ConvertTo24, on the active image window.
                Ui.Call(main, "mnuCodeBlur_Click", null, EventArgs.Empty);
                Ui.Call(main, "ConvertTo24", null, EventArgs.Empty);
                Image input = ((FImageSource)main.ActiveMdiChild).pbInput.Image;
                // The converted image is also the one shown in the preview box, and its centre
                // keeps the blur value of 28 from the test above.
                Assert.Same(input, Ui.Get<PictureBox>(main, "pbTinySource").Image);
                Assert.Equal(PixelFormat.Format24bppRgb, input.PixelFormat);
                Assert.Equal(Black | 28 * 0x10101, ToArgb(input)[4]);
            }
        }
    }
}
