using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VitalPixels.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void OpenFileShowsTheImageInThePreviewAndTheGrid()
        {
            string file = Path.Combine(Path.GetTempPath(), "vp-open.png");
            new Bitmap(4, 3).Save(file);
            using (MDIMainForm main = new MDIMainForm())
            {
                main.Show();
                main.OpenFile(file, false);
                Assert.Equal(3, Ui.Get<PictureBox>(main, "pbTinySource").Image.Height);
                Assert.IsType<VPFilter.ImageProperty>(Ui.Get<PropertyGrid>(main, "propertyGridMain").SelectedObject);
            }
        }
    }
}
