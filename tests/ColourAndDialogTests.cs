/*
 * Tests colour counting, per-channel histograms, channel splitting, the sample image list and the
 * startup update question. The first three tests share a 2 x 2 picture built from raw ARGB values.
 * The update theory writes a version file beside the program and points the settings at it. It
 * then shows the main window while a WinForms timer closes any question box and records whether
 * one appeared.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VPFilter;
using Xunit;

namespace VitalPixels.Tests
{
    public class ColourAndDialogTests
    {
        /// <summary>
        /// C has channels 10, 100 and 200, so none of its histogram bins overlap red's 255, 0 and
        /// 0.
        /// </summary>
        static readonly int R = Color.Red.ToArgb(), C = Color.FromArgb(10, 100, 200).ToArgb();

        // 2 x 2: three red pixels and one C.
        static readonly Image Picture = FilterImage.FromArgb(new[] { R, R, R, C }, 2, 2);

        [Fact]
        public void AllColoursCountsEachColourMostFirst()
        {
            // Flattens each colour and count into one sequence: R comes first because 3 is more
            // than 1.
            Assert.Equal(new[] { R, 3, C, 1 }, FAllColors.CountColors(Picture).SelectMany(c => new[] { c.Key, c.Value }));
        }

        [Fact]
        public void ChartCountsEachLevelPerChannelOrNone()
        {
            int[][] h = FChart.Histogram(Picture);
            // Index 0 is red, 1 green and 2 blue; the three red pixels add 3 at 255, 0 and 0, and
            // C adds 1 at 10, 100 and 200.
            Assert.Equal(new[] { 3, 1, 3, 1, 3, 1 }, new[] { h[0][255], h[0][10], h[1][0], h[1][100], h[2][0], h[2][200] });
            // A null picture still yields a histogram array, and every bin in it is zero.
            Assert.Equal(0, FChart.Histogram(null).Sum(c => c.Sum()));
        }

        [Fact]
        public void ColourLabShowsChannelsInGreyOrColour()
        {
            // Pixel (1, 1) is C, the fourth value in row order. Its green 100 appears as grey 100
            // in each channel when the flag is true, and alone in green when it is false.
            Assert.Equal(Color.FromArgb(100, 100, 100), FColorLab.Channels(Picture, true)[1].GetPixel(1, 1));
            Assert.Equal(Color.FromArgb(0, 100, 0), FColorLab.Channels(Picture, false)[1].GetPixel(1, 1));
        }

        [Fact]
        public void SampleListShowsTheImagesFolder()
        {
            string folder = Path.Combine(Application.StartupPath, "Images"), file = Path.Combine(folder, "vp.png");
            // Records whether the Images folder was missing, so that only a folder this test
            // created is deleted.
            bool made = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "");
            var samples = new FOpenSampleImage();
            Ui.Get<ListBox>(samples, "list").SelectedItem = "vp.png";
            // The window reads the folder when it is constructed, so the file can go before the
            // assert.
            File.Delete(file);
            if (made) Directory.Delete(folder);
            Assert.Equal("vp.png", samples.FileName);
        }

        // No version.txt or the same version asks nothing; another version asks, and a timer
        // closes the question (not Yes). Load hooks Idle (raised by hand) in each case.
        [Theory]
        [InlineData(null)]
        [InlineData("same")]
        [InlineData("9.9")]
        public void StartupUpdateAsksOnlyForAnotherVersion(string version)
        {
            // Reaches the program's Settings.Default through reflection, using its
            // assembly-qualified type name.
            var settings = (ApplicationSettingsBase)Type.GetType("VitalPixels.Properties.Settings, VitalPixels").GetProperty("Default").GetValue(null);
            string file = Path.Combine(Application.StartupPath, "version.txt");
            // "same" writes the running ProductVersion, so only "9.9" differs from it; null leaves
            // no file at all.
            if (version != null) File.WriteAllText(file, (version == "same" ? Application.ProductVersion : version) + "\n");
            bool asked = false;
            using (MDIMainForm main = new MDIMainForm())
            using (Timer timer = new Timer { Interval = 300, Enabled = true })
            {
                timer.Tick += (s, e) =>
                {
                    // The question box is found by its title, "conf".
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "conf");
                    asked |= box != null;
                    box?.Close();
                };
                // Changed after the constructor saved them; Reload undoes it.
                settings["UpdateUrl"] = "version.txt";
                settings["StartupUpdate"] = true;
                main.Show();
                settings.Reload();
                File.Delete(file);
                var save = Ui.Get<ToolStripMenuItem>(main, "mnuImageSave");
                // Disables Save so that the Idle handler is seen to re-enable it whichever case
                // ran.
                save.Enabled = false;
                Application.RaiseIdle(EventArgs.Empty);
                Assert.Equal(version == "9.9", asked);
                Assert.True(save.Enabled);
            }
        }
    }
}
