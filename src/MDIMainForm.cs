/*
 * These handlers route the main window's menu commands to the active child window. Image windows
 * (FImageSource) get filters, printing and analysis dialogs. Code windows (FCodeChild) get save,
 * compile, test-run and plug-in build. Children are told apart by their type or by comparing their
 * Tag string with resource strings. Two pieces of state are shared: the small preview
 * pbTinySource, which mirrors the loaded image and feeds the dialogs and test runs, and
 * propertyGridMain, which shows that image's ImageProperty object. Each filter writes both the
 * preview and the child's input image, then calls ImageInfoRefresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VPCompile;
using VitalPoints.CodeLab;
using VitalPoints;
using System.Drawing.Imaging;
using System.Diagnostics;
using VPFilter;
using System.Linq;
using System.Diagnostics.Tracing;
using System.IO;
using System.Text;
using System.Drawing.Printing;

namespace VitalPixels
{
    public partial class MDIMainForm : Form
    {
        /// <summary>
        /// Draws a single page, since HasMorePages is never set. The input image is scaled into a
        /// 512×512 box at y=20. The output box starts at y=550 (20+512, plus an 18-unit gap). A
        /// caption sits above each box, and the window title and a label run vertically at x=750.
        /// It casts the active child to FImageSource, which printToolStripMenuItem_Click checks
        /// before opening the preview.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font(Res.GetString(Res.Source), 8);
            e.Graphics.DrawString(Res.GetString(Res.InputImage), font, Brushes.Gray, 20, 5, StringFormat.GenericDefault);
            e.Graphics.DrawString(Res.GetString(Res.OutputImage), font, Brushes.Gray, 20, 535, StringFormat.GenericDefault);
            e.Graphics.DrawImage(((FImageSource)ActiveMdiChild).pbInput.Image, 20, 20, 512, 512);
            // The second frame is drawn even when there is no output image, so an empty box still
            // appears.
            if (((FImageSource)ActiveMdiChild).pbOutput.Image != null) e.Graphics.DrawImage(((FImageSource)ActiveMdiChild).pbOutput.Image, 20, 550, 512, 512);
            e.Graphics.DrawRectangle(Pens.Gray, 20, 20, 512, 512);
            e.Graphics.DrawRectangle(Pens.Gray, 20, 550, 512, 512);
            StringFormat sf = new StringFormat(StringFormatFlags.DirectionVertical);
            font.Dispose();
            font = new Font(Res.GetString(Res.Loaded), 8, FontStyle.Bold);
            e.Graphics.DrawString(((FImageSource)ActiveMdiChild).Text + System.Environment.NewLine + Res.GetString(Res.Property), font, Brushes.Gray, 750, 20, sf);
            font.Dispose();
            sf.Dispose();
        }
        private void mnuCodeEdge_Click(object sender, EventArgs e)
        {
            // The Tag check lets only image windows through. When FindEdges returns null, the
            // image stays unchanged and a message is shown, but the info refresh below runs in
            // both cases.
            if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ImageSource)) return;
            Image img = FilterImage.FindEdges(((FImageSource)ActiveMdiChild).pbInput.Image);
            if (img != null) pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = img;
            else
            {
                MessageBox.Show(Res.GetString(Res.CantFindEdges));
            }
            ImageInfoRefresh();
        }

        private void MnuCodeAddNoise_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ImageSource)) return;
            // The FBrightnes dialog in AddNoise mode is given the preview image. On OK, its slider
            // value brValue is passed to FilterImage.AddNoise. Cancel changes nothing.
            FBrightnes fbr = new FBrightnes(pbTinySource.Image, FBrightnes.TypeChange.AddNoise);
            if (fbr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.AddNoise(((FImageSource)ActiveMdiChild).pbInput.Image, fbr.brValue.Value);
                ImageInfoRefresh();
            }
        }
        private void mnuMosiac_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ImageSource)) return;
            // Same pattern as the noise command: the dialog opens in Mosaic mode, and its slider
            // value becomes the second argument of FilterImage.Mosaic.
            FBrightnes fbrs = new FBrightnes(pbTinySource.Image, FBrightnes.TypeChange.Mosaic);
            if (fbrs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.Mosaic(((FImageSource)ActiveMdiChild).pbInput.Image, fbrs.brValue.Value);
                ImageInfoRefresh();
            }
        }

        private void mnuCodeBlur_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ImageSource)) return;
            // Blur has no dialog. The result is chained into both the preview and the child's
            // input image, so they stay the same object.
            pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.BlurImage(((FImageSource)ActiveMdiChild).pbInput.Image);
            ImageInfoRefresh();
        }

        private void mnuToolColorLab_Click(object sender, EventArgs e)
        {
            // The colour tools open only when the preview holds an image.
            if (pbTinySource.Image != null)
            {
                FColorLab flr = new FColorLab(pbTinySource.Image, false);
                flr.ShowDialog();
            }
        }

        private void mnuAllColor_Click(object sender, EventArgs e)
        {
            if (pbTinySource.Image != null)
            {
                FAllColors flr = new FAllColors(pbTinySource.Image);
                flr.ShowDialog();
            }
        }
        private void mnuToolChart_Click(object sender, EventArgs e)
        {
            // Unlike the colour tools, this has no null check, so FChart receives whatever the
            // preview holds, including null.
            FChart chart = new FChart(pbTinySource.Image);
            chart.ShowDialog();
        }

        #region CodeLab
        private void mnuSaveCode_Click(object sender, EventArgs e)
        {
            // A code window saves through its own handler. An image window asks for a path
            // instead.
            if (ActiveMdiChild is FCodeChild) ((FCodeChild)ActiveMdiChild).mnuSaveToolStrip_Click(sender, e);
            if (ActiveMdiChild is FImageSource)
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = Res.GetString(Res.VitalPixelsImage);
                sf.DefaultExt = Res.GetString(Res.vimg);
                // The image is written as PNG whatever extension the user types; the resource
                // DefaultExt only fills in a missing one.
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    ((FImageSource)ActiveMdiChild).pbInput.Image.Save(sf.FileName, ImageFormat.Png);
                }
            }
        }

        /// <summary>
        /// Saves first so the file on disk matches the editor, then compiles the editor text. A
        /// child tagged CompileSource goes through CompileSemiCode, which reports into sz. Any
        /// other code window is compiled in full to the TestOutput path under the startup folder.
        /// In both branches a true return is shown in red and false in blue.
        /// </summary>
        private void mnuCompileCode_Click(object sender, EventArgs e)
        {
            if (!(ActiveMdiChild is FCodeChild)) return;
            ((FCodeChild)ActiveMdiChild).txMessage.Text = Res.GetString(Res.StartCompile);
            mnuSaveCode_Click(sender, e);
            ((FCodeChild)ActiveMdiChild).SetMessage(Res.GetString(Res.Compiling), System.Drawing.Color.Black, true);
            StringBuilder sb = new StringBuilder(((FCodeChild)ActiveMdiChild).fctb1.Text);
            Compiler cp = new Compiler(sb, Properties.Settings.Default.MatLabImportFile);
            StringBuilder sz = new StringBuilder();
            System.Drawing.Color co = new System.Drawing.Color();
            if (ActiveMdiChild.Tag.ToString() == Res.GetString(Res.CompileSource))
            {
                if (cp.CompileSemiCode(ref sz, Res.GetString(Res.TestApp), Res.GetString(Res.TestDesc), "", Res.GetString(Res.Ver001), Res.GetString(Res.TestApp)))
                    co = System.Drawing.Color.Red;
                else co = System.Drawing.Color.Blue;
                ((FCodeChild)ActiveMdiChild).SetMessage(sz.ToString(), co, true);
            }
            else
            {
                // With the MatLab import setting on, three header lines are put before the user's
                // code. Each goes in at position 0, so the last insert ends up first. The final
                // order is MatLabImportHeader, then MatLabImportHeader4, then MatLabImportHeader5,
                // then the code.
                if (Properties.Settings.Default.MatLabImportFile)
                {
                    sb.Insert(0, Res.GetString(Res.MatLabImportHeader5) + System.Environment.NewLine);
                    sb.Insert(0, Res.GetString(Res.MatLabImportHeader4) + System.Environment.NewLine);
                    sb.Insert(0, Res.GetString(Res.MatLabImportHeader) + System.Environment.NewLine);
                }
                // sb is passed by ref, and whatever it holds after the call is shown as the
                // message.
                if (cp.CompileFullCode(ref sb, Application.StartupPath + Res.GetString(Res.TestOutput), Res.GetString(Res.TestApp), Res.GetString(Res.TestDesc), "", Res.GetString(Res.Ver001)))
                    co = System.Drawing.Color.Red;
                else co = System.Drawing.Color.Blue;
                ((FCodeChild)ActiveMdiChild).SetMessage(sb.ToString(), co, true);
            }
        }
        /// <summary>
        /// Test run. A code window is recompiled, and the run stops if no test executable appears.
        /// An image window uses a default Compiler. The run needs a grid selection, executes on the
        /// preview image, and returns message text and a custom result through txt and file.
        /// </summary>
        private void mnuTestCode_Click(object sender, EventArgs e)
        {
            string file = "";
            string txt = null;
            System.Drawing.Image imgout;
            System.Diagnostics.Stopwatch sw;
            Compiler cp;
            if (!(ActiveMdiChild is FCodeChild || ActiveMdiChild is FImageSource)) return;
            if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ImageSource))
            {
                ((FCodeChild)ActiveMdiChild).txMessage.Text = Res.GetString(Res.StartCheckCode);
                // The old executable is deleted before compiling, so the existence check that
                // follows proves this compile produced it and a stale build is never run.
                if (File.Exists(Application.StartupPath + Res.GetString(Res.TestExe))) File.Delete(Application.StartupPath + Res.GetString(Res.TestExe));
                mnuCompileCode_Click(sender, e);
                if (!File.Exists(Application.StartupPath + Res.GetString(Res.TestExe)))
                {
                    return;
                }
                StringBuilder sb = new StringBuilder(((FCodeChild)ActiveMdiChild).fctb1.Text);
                cp = new Compiler(sb, Properties.Settings.Default.MatLabImportFile);
                ((FCodeChild)ActiveMdiChild).SetMessage(string.Empty, new System.Drawing.Color(), true);
            }
            else cp = new Compiler();
            // In the code shown, SelectedObject is set when OpenFile loads an image and cleared by
            // MenuClose, so null here means no image to test on.
            if (propertyGridMain.SelectedObject == null)
            {
                MessageBox.Show(Res.GetString(Res.MessageSelectImage), Res.GetString(Res.InputError), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (ActiveMdiChild is FCodeChild) ((FCodeChild)ActiveMdiChild).SetMessage(Res.GetString(Res.MessageSelectImage), System.Drawing.Color.Red, true);
                return;
            }
            // The stopwatch wraps only the run call, so compile time is not counted in _RunTime.
            sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            imgout = cp.RunCodeLabProgram(Application.StartupPath + Res.GetString(Res.TestExe), pbTinySource.Image, ref txt, ref file);
            sw.Stop();
            if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ImageSource)) ((FCodeChild)ActiveMdiChild).timer.Enabled = true;
            System.Drawing.Color col;
            // A null output image marks the run red; any image marks it green.
            if (imgout == null) col = System.Drawing.Color.Red;
            else col = System.Drawing.Color.Green;
            if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ImageSource))
            {
                ((FCodeChild)ActiveMdiChild).SetMessage(txt, col, true);
                ((FCodeChild)ActiveMdiChild).pbOutput.Image = imgout;
                // Compares the preview (input) with the new output over RGB. SNR, PSNR, the output
                // colour count and the elapsed milliseconds go into the grid's ImageProperty.
                ImageProperty.ImageInfoResult iir = ImageProperty.CalculateImageInfo(pbTinySource.Image, ((FCodeChild)ActiveMdiChild).pbOutput.Image, ImageProperty.RGB.RGB);
                ((ImageProperty)propertyGridMain.SelectedObject)._SNR = iir.SNR;
                ((ImageProperty)propertyGridMain.SelectedObject)._PSNR = iir.PSNR;
                ((ImageProperty)propertyGridMain.SelectedObject)._ColorOutput = iir.NumberofColors;
                ((ImageProperty)propertyGridMain.SelectedObject)._RunTime = sw.ElapsedMilliseconds;
                // The program's custom result is split on '='. The text before the first '='
                // becomes the static MyCustomName, shared by all ImageProperty objects, and the
                // second piece becomes _MyProperty. "Area=42" gives name "Area" and value "42".
                // "Area" alone sets only the name. "a=b=c" keeps only "b".
                if (file.Trim().Length > 0)
                {
                    ((FCodeChild)ActiveMdiChild).SetMessage(file, System.Drawing.Color.DarkOrchid, false);
                    string[] sArr = file.Split('=');
                    ImageProperty.MyCustomName = sArr[0];
                    if (sArr.Length > 1) ((ImageProperty)propertyGridMain.SelectedObject)._MyProperty = sArr[1];
                }
                propertyGridMain.Refresh();
            }
            else
            {
                ((FImageSource)ActiveMdiChild).pbOutput.Image = imgout;
                ((FImageSource)ActiveMdiChild).SetInfo();
            }
        }

        /// <summary>
        /// Builds a plug-in DLL named after the title entered in FBuildPlugin, under the startup
        /// folder's PluginDir. If a DLL with that name exists, answering No to the overwrite
        /// question abandons the build. On success, the icon is copied next to the DLL and
        /// LoadPlugin runs again so the new entry appears in the menu.
        /// </summary>
        private void mnuBuildCode_Click(object sender, EventArgs e)
        {
            if (!(ActiveMdiChild is FCodeChild)) return;
            mnuSaveCode_Click(sender, e);
            StringBuilder sb = new StringBuilder();
            sb.Append(((FCodeChild)ActiveMdiChild).fctb1.Text);
            string sPath = ((FCodeChild)ActiveMdiChild).CodeFilePath;
            Compiler cp = new Compiler(sb, Properties.Settings.Default.MatLabImportFile);
            FBuildPlugin fbp = new FBuildPlugin(sPath);
            if (fbp.ShowDialog() == DialogResult.OK)
            {
                StringBuilder sz = new StringBuilder();
                bool cplr = false;
                string saveapp = Application.StartupPath + Res.GetString(Res.PluginDir) + fbp.txTitle.Text;
                if (File.Exists(saveapp + Res.GetString(Res.DllExt)))
                {
                    DialogResult dr = MessageBox.Show(Res.GetString(Res.confEx) + fbp.txTitle.Text.Trim() + Res.GetString(Res.confOv), Res.GetString(Res.conf), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No) return;
                }
                if (((FCodeChild)ActiveMdiChild).Tag.ToString() == Res.GetString(Res.CompileSource))
                {
                    cplr = cp.CompileSemiCode(ref sz, fbp.txTitle.Text, fbp.txDescription.Text, fbp.txProduct.Text, fbp.txVersion.Text, Application.StartupPath + Res.GetString(Res.PluginDir) + fbp.txTitle.Text);
                }
                else
                {
                    // For full code, the source is copied into sz, so the same builder carries the
                    // code in and the compiler's text back out.
                    sz.Append(sb);
                    cplr = cp.CompileFullCode(ref sz, Application.StartupPath + Res.GetString(Res.PluginDir) + fbp.txTitle.Text, fbp.txTitle.Text, fbp.txDescription.Text, fbp.txProduct.Text, fbp.txVersion.Text);
                }
                // As in mnuCompileCode_Click, true is the red outcome. The compiler text and the
                // ImageOut notice are both shown, and nothing is loaded.
                if (cplr)
                {
                    ((FCodeChild)ActiveMdiChild).SetMessage(sz.ToString(), System.Drawing.Color.Red, true);
                    ((FCodeChild)ActiveMdiChild).SetMessage(Res.GetString(Res.ImageOut), System.Drawing.Color.Red, true);
                }
                else
                {
                    ((FCodeChild)ActiveMdiChild).SetMessage(Res.GetString(Res.DllCreate) + saveapp, System.Drawing.Color.Green, true);
                    // Icon copy
                    if (File.Exists(fbp.txIcon.Text))
                        File.Copy(fbp.txIcon.Text, saveapp + Res.GetString(Res.PluginSmall), true);
                    LoadPlugin();
                    MessageBox.Show(Res.GetString(Res.PluginLoad) + System.Environment.NewLine + Res.GetString(Res.AsPlugin), Res.GetString(Res.Success), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion

        #region MainMDIForm
        private void MDIMainForm_Load(object sender, EventArgs e)
        {
            // Plug-in items are loaded first, then enabled or disabled by whether an image is
            // present.
            LoadPlugin();
            ReloadPlugin();
            // Open last enable
            if (Properties.Settings.Default.StartupReopen && File.Exists(Properties.Settings.Default.LastFile))
            {
                // remember is false, so reopening does not rewrite LastFile. FillEmptySample then
                // finds the preview filled and opens nothing.
                OpenFile(Properties.Settings.Default.LastFile, false);
                FillEmptySample();
            }
            else
            {
                OpenWelcome();
            }
            // Update enable
            if (Properties.Settings.Default.StartupUpdate)
            {
                UpdateVP.FUpdate fup = new UpdateVP.FUpdate(Application.ProductVersion);
                string ver = fup.CheckUpdate();
                // An empty version string from the update check asks nothing. Any other version
                // string that differs from the running one counts as new. No ordering comparison
                // is made.
                if (ver != "" && ver != Application.ProductVersion)
                {
                    DialogResult dr = MessageBox.Show(Res.GetString(Res.MessageThereIsNewVersion) + Application.ProductVersion + Res.GetString(Res.MessageToNew) + System.Environment.NewLine + Res.GetString(Res.MessageNewChange) + ver + Res.GetString(Res.MessageDownload), Res.GetString(Res.conf), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Yes opens the update page and exits the application.
                    if (dr == DialogResult.Yes)
                    {
                        Process.Start(Res.GetString(Res.PageUpdate));
                        Application.Exit();
                    }
                }
            }
            // Runs each time the message queue goes idle. The Save item and every Image menu item
            // are enabled only while the active child is not tagged ChildFrame. With no children
            // they are disabled. Any exception during the check, such as a child with a null Tag,
            // also disables them.
            Application.Idle += (c, ev) =>
            {
                try
                {
                    if (MdiChildren.Count() > 0)
                    {
                        if (ActiveMdiChild.Tag.ToString() != Res.GetString(Res.ChildFrame))
                        {
                            mnuImageSave.Enabled = true;
                            foreach (ToolStripItem ts in mnuImage.DropDownItems) ts.Enabled = true;
                        }
                        else
                        {
                            DropDownMenuDisable();
                            return;
                        }
                    }
                    else
                    {
                        DropDownMenuDisable();
                        return;
                    }
                }
                catch (Exception)
                {
                    DropDownMenuDisable();
                }
            };
        }
        private void OpenWelcome()
        {
            // The welcome form receives this window so it can call back into it. It stays open
            // only until ShowChild replaces it.
            FWelcomeForm fns = new FWelcomeForm(this);
            fns.MdiParent = this;
            fns.Show();
            statusStrip1.Text = Res.GetString(Res.NoImage);
        }
        public void FillEmptySample()
        {
            // Runs only when the setting is on and the preview is empty. Because the sample opens
            // with remember true, LastFile then points at the sample image.
            if (!Properties.Settings.Default.OpenSampleImage) return;
            if (pbTinySource.Image == null)
                if (File.Exists(strSamplePath))
                {
                    OpenFile(strSamplePath, true);
                    propertyGridMain.Refresh();
                }
        }
        /// <summary>
        /// Resolved once when the form is created: the Images folder under the startup path, file
        /// sample.png.
        /// </summary>
        private string strSamplePath = Path.Combine(Application.StartupPath, "Images", "sample.png");

        public MDIMainForm()
        {
            InitializeComponent();
            // InitiateSettings runs after InitializeComponent has created the controls.
            InitiateSettings();
        }
        /// <summary>
        /// Opens an image into a new image window, or a code file (by its extension) into a new
        /// code window. A file that does not exist opens nothing.
        /// </summary>
        public void OpenFile(string fileName, bool remember)
        {
            if (!File.Exists(fileName)) return;
            // The extension is lowercased, so ".CS" also opens as code. Every other extension,
            // including unknown ones, goes to FImageSource.
            string ext = Path.GetExtension(fileName).ToLower();
            if (ext == ".cs" || ext == ".txt")
                ShowChild(new FCodeChild(fileName));
            else
            {
                FImageSource source = new FImageSource(fileName, this);
                ShowChild(source);
                source.SetupRulers();
                // Only an image file changes the shared preview and the grid; opening a code file
                // leaves them as they were.
                pbTinySource.Image = source.pbInput.Image;
                propertyGridMain.SelectedObject = source.displayImages;
                ReloadPlugin();
            }
            if (remember)
            {
                // LastFile is saved at once rather than on exit.
                Properties.Settings.Default.LastFile = fileName;
                Properties.Settings.Default.Save();
            }
        }
        // A new child takes the place of the welcome screen.
        private void ShowChild(Form child)
        {
            // MdiChildren returns a fresh array, so closing forms inside the loop does not disturb
            // the enumeration.
            foreach (Form welcome in MdiChildren.OfType<FWelcomeForm>()) welcome.Close();
            child.MdiParent = this;
            child.Show();
        }
        public void OpenFileClick(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            // Image and code filters are joined with '|', so both file kinds can be picked from
            // one dialog.
            openDialog.Filter = FilterConstant.ImageFiles + "|" + FilterConstant.CompileCodePlugIn;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                OpenFile(openDialog.FileName, true);
                propertyGridMain.Refresh();
            }
        }
        public void new_Click(object sender, EventArgs e)
        {
            ShowChild(new FCodeChild(null));
        }
        /// <summary>
        /// After every change of an image, the active image window and the grid show its new
        /// figures.
        /// </summary>
        public void ImageInfoRefresh()
        {
            // Only image windows have SetInfo; the grid refreshes in every case.
            if (ActiveMdiChild is FImageSource source) source.SetInfo();
            propertyGridMain.Refresh();
        }
        private void MenuClose()
        {
            // Closes every image window but leaves code windows open. Clearing the preview makes
            // the ReloadPlugin call below disable the plug-in entries.
            foreach (Form child in MdiChildren.OfType<FImageSource>()) child.Close();
            pbTinySource.Image = null;
            propertyGridMain.SelectedObject = null;
            ReloadPlugin();
        }
        private void DropDownMenuDisable()
        {
            mnuImageSave.Enabled = false;
            foreach (ToolStripItem ts in mnuImage.DropDownItems) ts.Enabled = false;
        }
        // Plug-in entries (the items that carry a Tag) run only when an image is loaded.
        private void ReloadPlugin()
        {
            // Items without a Tag are left untouched. Tagged ones are enabled only while the
            // preview holds an image.
            foreach (ToolStripItem item in pluginsToolStripMenuItem.DropDownItems)
                if (item.Tag != null) item.Enabled = pbTinySource.Image != null;
        }
        private void pluginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the top-level Plugins item opens its drop-down.
            pluginsToolStripMenuItem.ShowDropDown();
        }
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preview is offered only for image windows, because pd_PrintPage casts the active
            // child to FImageSource.
            if (!(ActiveMdiChild is FImageSource)) return;
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.Document = new PrintDocument();
            preview.Document.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            preview.ShowDialog();
        }
        #endregion
    }
}
