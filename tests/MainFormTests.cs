/*
 * Tests the main window: opening files, startup reopening, the welcome screen, pane toggles,
 * saving, element property files, printing and handlers run with no window open. Png writes small
 * solid images to the temp folder, and Start builds and shows a main form that each test disposes.
 * Private handlers and fields are reached through Ui, and file and message dialogs are answered by
 * its timer. Several tests set Settings.Default first, since the form reads those settings while
 * it starts up.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VitalPixels.Properties;
using Xunit;

namespace VitalPixels.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Writes a 4 x 3 PNG of one colour to the temp folder, replacing any earlier file, and
        /// returns its path.
        /// </summary>
        internal static string Png(string name, Color color)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            using (Bitmap bmp = new Bitmap(4, 3))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(file);
            }
            return file;
        }

        /// <summary>
        /// Constructs and shows a main form; the caller disposes it.
        /// </summary>
        internal static MDIMainForm Start()
        {
            MDIMainForm main = new MDIMainForm();
            main.Show();
            return main;
        }

        [Fact]
        public void OpenFileShowsTheImageInThePreviewAndTheGrid()
        {
            using (MDIMainForm main = Start())
            {
                main.OpenFile(Png("vp-open.png", Color.Red), false);
                // The preview holds the opened image, whose height is 3 as Png made it.
                Assert.Equal(3, Ui.Get<PictureBox>(main, "pbTinySource").Image.Height);
                Assert.IsType<VPFilter.ImageProperty>(Ui.Get<PropertyGrid>(main, "propertyGridMain").SelectedObject);
                // Opening a missing path adds no second image window.
                main.OpenFile(Png("vp-open.png", Color.Red) + ".gone", false);
                Assert.Single(main.MdiChildren.OfType<FImageSource>());
            }
        }

        [Fact]
        public void StartReopensTheLastFileOrShowsTheWelcomeScreen()
        {
            // With reopening on and an existing last file, startup opens it as the only child.
            // Once that file is deleted, startup shows the welcome form instead.
            Settings.Default.StartupReopen = true;
            Settings.Default.LastFile = Png("vp-last.png", Color.Red);
            using (MDIMainForm main = Start()) Assert.IsType<FImageSource>(main.MdiChildren.Single());
            File.Delete(Settings.Default.LastFile);
            using (MDIMainForm main = Start()) Assert.IsType<FWelcomeForm>(main.MdiChildren.Single());
        }

        [Fact]
        public void WelcomeButtonsOpenTheSampleAndTheLastFile()
        {
            Settings.Default.StartupReopen = false;
            Settings.Default.OpenSampleImage = true;
            using (MDIMainForm main = Start())
            {
                string sample = Path.GetFullPath(Path.Combine("Images", "sample.png"));
                // Sets the private sample path after construction, before the welcome button reads
                // it.
                typeof(MDIMainForm).GetField("strSamplePath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, sample);
                Ui.Call(main.MdiChildren.Single(), "emptySampleButton_Click", null, EventArgs.Empty);
                // The sample button records the sample as the last file and opens it in an image
                // window.
                Assert.Equal(sample, Settings.Default.LastFile);
                Assert.Equal("sample.png", Path.GetFileName(main.MdiChildren.OfType<FImageSource>().Single().displayImages.FileName));
                Ui.Call(main, "OpenWelcome");
                // The last-file button opens that file a second time and closes the welcome form.
                Ui.Call(main.MdiChildren.OfType<FWelcomeForm>().Single(), "lastFileButton_Click", null, EventArgs.Empty);
                Assert.Equal(2, main.MdiChildren.OfType<FImageSource>().Count());
                Assert.Empty(main.MdiChildren.OfType<FWelcomeForm>());
            }
        }

        [Fact]
        public void ViewTogglesHideTheirPanesAndComeBackAfterARestart()
        {
            string[] toggles = { "propertiesWindowToolStripMenuItem", "previewWindowToolStripMenuItem", "outputWindowToolStripMenuItem" };
            using (MDIMainForm main = Start())
            {
                main.OpenFile(Png("vp-view.png", Color.Red), false);
                // Clicking each toggle hides the properties panel and collapses the output split
                // in the main form and in the image window.
                foreach (string toggle in toggles) Ui.Get<ToolStripMenuItem>(main, toggle).PerformClick();
                Assert.False(Ui.Get<Panel>(main, "panelProperties").Visible);
                Assert.True(Ui.Get<SplitContainer>(main, "splitContainer1").Panel2Collapsed);
                Assert.True(main.MdiChildren.OfType<FImageSource>().Single().splitContent.Panel2Collapsed);
                main.Close();
            }
            using (MDIMainForm main = Start())
            {
                // A new form starts with the output pane still collapsed and every toggle
                // unchecked, so the choices persisted across forms. Clicking each toggle then
                // turns it back.
                Assert.True(Ui.Get<SplitContainer>(main, "splitContainer1").Panel2Collapsed);
                foreach (string toggle in toggles)
                {
                    Assert.False(Ui.Get<ToolStripMenuItem>(main, toggle).Checked);
                    Ui.Get<ToolStripMenuItem>(main, toggle).PerformClick();
                }
                main.Close();
            }
        }

        // The welcome screen, then no window: items for image or code windows do nothing.
        [Fact]
        public void WindowItemsDoNothingWithoutAnImageOrCodeWindow()
        {
            Settings.Default.StartupReopen = false;
            // Each handler is called with a null sender: first while the welcome form is the only
            // child, then with no child at all.
            string[] items = { "showGridToolStripMenuItem_CheckedChanged", "showRulersToolStripMenuItem_CheckedChanged", "pasteToolStripMenuItem_Click",
                "copyToolStripMenuItem_Click", "undoToolStripMenuItem_Click", "saveToolStripMenuItem_Click", "mnuTestCode_Click", "closeAllToolStripMenuItem1_Click" };
            using (MDIMainForm main = Start())
            using (Ui.Answer(null))
                for (int pass = 0; pass < 2; pass++)
                {
                    // The second pass closes the welcome form, the single child, first.
                    if (pass == 1) main.MdiChildren.Single().Close();
                    foreach (string item in items) Ui.Call(main, item, null, EventArgs.Empty);
                }
        }

        [Fact]
        public void SaveAsWritesTheFormatOfTheNamesExtension()
        {
            string file = Path.Combine(Path.GetTempPath(), "vp-save.bmp");
            // Deletes any old file, so the header check can only read what this save wrote.
            File.Delete(file);
            using (MDIMainForm main = Start())
            using (Ui.Answer(file))
            {
                main.OpenFile(Png("vp-save.png", Color.Red), false);
                Ui.Call(main, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            // "BM" is the BMP signature, so the .bmp extension chose the format rather than the
            // PNG source.
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 2));
        }

        [Fact]
        public void ElementPropertiesAreSavedOneALineAndReadBackWithoutWriting()
        {
            // The dialog timer supplies this .vce name both to the save and to the open.
            string file = Path.Combine(Path.GetTempPath(), "vp-element.vce");
            File.Delete(file);
            using (MDIMainForm main = Start())
            using (Ui.Answer(file))
            {
                main.OpenFile(Png("vp-element.png", Color.Red), false);
                VPFilter.ImageProperty element = (VPFilter.ImageProperty)Ui.Get<PropertyGrid>(main, "propertyGridMain").SelectedObject;
                element._SNR = 2.5;
                element._MyProperty = "a";
                Ui.Call(main, "SaveAsCE");
                string saved = File.ReadAllText(file);
                // Each property is written on its own line as "% [name] = value;".
                Assert.Contains(Environment.NewLine + "% [_MyProperty] = a;" + Environment.NewLine, saved);
                element._SNR = 0;
                element._MyProperty = null;
                // Reading the file back restores both values, and the assert below shows the file
                // is unchanged.
                Ui.Call(main, "OpenCE");
                Assert.Equal(2.5, element._SNR);
                Assert.Equal("a", element._MyProperty);
                Assert.Equal(saved, File.ReadAllText(file));
            }
        }

        [Fact]
        public void PrintPageDrawsTheInputAndBothFrames()
        {
            // Draws one page onto an 850 x 1100 bitmap standing in for the printer.
            using (MDIMainForm main = Start())
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                main.OpenFile(Png("vp-print.png", Color.Red), false);
                g.Clear(Color.White);
                Rectangle bounds = new Rectangle(0, 0, 850, 1100);
                Ui.Call(main, "pd_PrintPage", null, new PrintPageEventArgs(g, bounds, bounds, null));
                // (270, 270) falls inside the drawn red input, (270, 800) stays white, and (20,
                // 800) has been drawn on.
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(270, 270).ToArgb());
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(270, 800).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), page.GetPixel(20, 800).ToArgb());
            }
        }
    }
}
