using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;

namespace VPFilter
{
    /// <summary>
    /// The figures of one image window, shown in the main window's property grid.
    /// </summary>
    public class ImageProperty
    {
        public enum RGB { R, G, B, RGB }

        public struct ImageInfoResult
        {
            public double SNR;
            public double PSNR;
            public int NumberofColors;
        }

        /// <summary>
        /// The grid's name for _MyProperty, the figure that a CodeLab program reports.
        /// </summary>
        public static string MyCustomName = "Custom";

        [Category("Image")] public string FileName { get; set; }
        [Category("Image")] public Image MainImage { get; set; }
        [Category("Output")] public double _SNR { get; set; }
        [Category("Output")] public double _PSNR { get; set; }
        [Category("Output")] public int _ColorOutput { get; set; }
        [Category("Output")] public long _RunTime { get; set; }
        [Category("Output"), CustomName] public string _MyProperty { get; set; }

        class CustomNameAttribute : DisplayNameAttribute
        {
            public override string DisplayName { get { return MyCustomName; } }
        }

        /// <summary>
        /// Signal-to-noise and peak signal-to-noise ratio in dB of the output against the input,
        /// over the chosen channels of the area both share, and the number of distinct colours
        /// of the output. Identical images give infinite ratios; a null output gives zeros.
        /// </summary>
        public static ImageInfoResult CalculateImageInfo(Image input, Image output, RGB channel)
        {
            ImageInfoResult result = new ImageInfoResult();
            if (input == null || output == null) return result;
            int[] a = FilterImage.ToArgb(input), b = FilterImage.ToArgb(output);
            result.NumberofColors = b.Distinct().Count();
            double signal = 0, noise = 0, samples = 0;
            for (int y = 0; y < Math.Min(input.Height, output.Height); y++)
                for (int x = 0; x < Math.Min(input.Width, output.Width); x++)
                    for (int shift = 16; shift >= 0; shift -= 8)
                    {
                        if (channel != RGB.RGB && shift != 16 - 8 * (int)channel) continue;
                        int i = (a[y * input.Width + x] >> shift) & 255, o = (b[y * output.Width + x] >> shift) & 255;
                        signal += i * i;
                        noise += (i - o) * (i - o);
                        samples++;
                    }
            result.SNR = 10 * Math.Log10(signal / noise);
            result.PSNR = 10 * Math.Log10(255.0 * 255 * samples / noise);
            return result;
        }
    }
}
