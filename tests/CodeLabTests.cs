using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VPCompile;
using VPFilter;
using Xunit;

namespace VitalPixels.Tests
{
    public class CodeLabTests
    {
        static readonly string Temp = Path.GetTempPath();

        static bool Compile(string body, string output, out string msg)
        {
            StringBuilder sb = new StringBuilder();
            // CompileSemiCode returns true when there are errors and writes its messages into sb.
            bool errors = new Compiler(new StringBuilder(body), false).CompileSemiCode(ref sb, "T", "D", "P", "Ver001", output);
            msg = sb.ToString();
            return errors;
        }

        [Fact]
        public void AWorkingBodyRunsOnTheInputAndReportsItsFigure()
        {
            string exe = Path.Combine(Temp, "vp-cl-invert.exe");
            // The body sees input, parameters and result, and returns the output image.
            Assert.False(Compile("Console.Write(\"hi\");\nresult = \"n=\" + parameters.Length;\n"
                + "Bitmap b = new Bitmap(input);\nb.SetPixel(0, 0, Color.FromArgb(255 - input.GetPixel(0, 0).R, 0, 0));\nreturn b;", exe, out string msg), msg);
            Bitmap input = new Bitmap(2, 1);
            input.SetPixel(0, 0, Color.FromArgb(55, 0, 0));
            string txt = null, file = "";
            // Console output comes back in txt and result in file; with no parameters, Length is
            // 0, so file is "n=0".
            Bitmap output = (Bitmap)new Compiler().RunCodeLabProgram(exe, input, ref txt, ref file);
            // The red of 55 is inverted: 255 - 55 = 200.
            Assert.Equal(200, output.GetPixel(0, 0).R);
            Assert.Equal("hi", txt);
            Assert.Equal("n=0", file);
        }

        [Fact]
        public void ABrokenBodyReportsTheErrorOnTheUsersLine()
        {
            Assert.True(Compile("Bitmap b = new Bitmap(input);\nreturn bb;", Path.Combine(Temp, "vp-cl-broken.exe"), out string msg));
            Assert.StartsWith("Line 2: ", msg);
        }

        [Fact]
        public void APluginIsBuiltListedInTheMenuAndRunWithItsParameters()
        {
            // Where mnuBuildCode_Click puts it: the Plug-Ins folder beside the program.
            string plugin = Application.StartupPath + "\\Plug-Ins\\vp-cl-plugin";
            // Built without an extension; the menu finds it by file name in Tag and shows its
            // title, T.
            Assert.False(Compile("return new Bitmap(int.Parse(parameters), 1);", plugin, out string msg), msg);
            using (MDIMainForm main = MainFormTests.Start())
            {
                ToolStripItem entry = Ui.Get<ToolStripMenuItem>(main, "pluginsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => "vp-cl-plugin".Equals(i.Tag));
                Assert.Equal("T", entry.Text);
                // A plug-in entry stays disabled until an image is open.
                Assert.False(entry.Enabled);
                main.OpenFile(MainFormTests.Png("vp-cl-plugin.png", Color.Red), false);
                Assert.True(entry.Enabled);
            }
            string error = null;
            // The plug-in's width is its parameter, so "3" gives 3; the path works with or without
            // .dll.
            Assert.Equal(3, new Compiler().RunCodePlugin(plugin, new Bitmap(1, 1), "3", ref error).Width);
            Assert.Equal("", error);
            Assert.Equal(5, new Compiler().RunCodePlugin(plugin + ".dll", new Bitmap(1, 1), "5", ref error).Width);

            Assert.False(Compile("throw new Exception(\"broken plug-in\");", plugin, out msg), msg);
            // A plug-in that throws gives null, and its message comes back in error.
            Assert.Null(new Compiler().RunCodePlugin(plugin, new Bitmap(1, 1), "", ref error));
            Assert.Equal("broken plug-in", error);
            // Removed so later runs and the menu start without this plug-in.
            File.Delete(Path.Combine(Application.StartupPath, "Plug-Ins", "vp-cl-plugin.dll"));
        }

        [Fact]
        public void TestCodeShowsTheOutputAndPutsTheProgramsFigureInTheGrid()
        {
            string code = Path.Combine(Temp, "vp-cl-code.txt");
            File.WriteAllText(code, "result = \"Edges=42\";\nreturn new Bitmap(input);");
            using (MDIMainForm main = MainFormTests.Start())
            {
                main.OpenFile(MainFormTests.Png("vp-cl-in.png", Color.Red), false);
                FCodeChild child = new FCodeChild(code);
                Ui.Call(main, "ShowChild", child);
                child.Activate();
                Ui.Call(main, "mnuTestCode_Click", null, EventArgs.Empty);
                Assert.Equal(3, child.pbOutput.Image.Height);
                ImageProperty figures = (ImageProperty)Ui.Get<PropertyGrid>(main, "propertyGridMain").SelectedObject;
                // The result "Edges=42" is split at '=': Edges is the name and 42 the value shown
                // in the grid.
                Assert.Equal("42", figures._MyProperty);
                Assert.Equal("Edges", ImageProperty.MyCustomName);
                // With the image window active, the program runs on it and shows its output there.
                FImageSource image = main.MdiChildren.OfType<FImageSource>().Single();
                image.Activate();
                Ui.Call(main, "mnuTestCode_Click", null, EventArgs.Empty);
                Assert.Equal(3, image.pbOutput.Image.Height);
                // An image window without figures in the grid (a screen grab's) only says so.
                Ui.Get<PropertyGrid>(main, "propertyGridMain").SelectedObject = null;
                using (Ui.Answer("")) Ui.Call(main, "mnuTestCode_Click", null, EventArgs.Empty);
                // The test host's StartupPath is the SDK's test host folder: the program is removed.
                File.Delete(Path.Combine(Application.StartupPath, "TestApp.exe"));
            }
        }
    }
}
