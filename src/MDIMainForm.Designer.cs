using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using VPFilter;
using VPCompile;
using VitalPixels;
using UpdateVP;
using FastColoredTextBoxNS;

namespace VitalPixels
{
    public partial class MDIMainForm
    {

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FCodeChild)
            {
                ((FCodeChild)ActiveMdiChild).fctb1.Redo();
            }
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FCodeChild)
            {
                ((FCodeChild)ActiveMdiChild).fctb1.Undo();
            }
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(ActiveMdiChild is FCodeChild)) return;
            string s = ((FCodeChild)ActiveMdiChild).fctb1.SelectedText;
            if (findDialog == null)
                findDialog = new FFind((FCodeChild)ActiveMdiChild, s);
            if (s.Length > 0)
                findDialog.textBoxStringToFind.Text = ((FCodeChild)ActiveMdiChild).fctb1.SelectedText;
            findDialog.ShowDialog();
        }

        private void goToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FCodeChild)
            {
                ((FCodeChild)ActiveMdiChild).fctb1.ShowGoToDialog();
            }
        }

        private void quickFindToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void clearBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(ActiveMdiChild is FCodeChild)) return;
            for (int i = 0; i < ((FCodeChild)ActiveMdiChild).fctb1.LinesCount; i++)
            {
                ((FCodeChild)ActiveMdiChild).fctb1.UnbookmarkLine(i);
            }
        }
        private void aboutToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            FSplash fs = new FSplash();
            fs.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.activeCodeChild != null)
                this.activeCodeChild.Close();
        }

        // CLEANS up MDI child
        private void closeAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int i = 0;
            foreach (Form child in MdiChildren)
            {
                if (child is FCodeChild)
                {
                    ((FCodeChild)child).closeToolStripMenuItem_Click(sender, e);
                    i++;
                }
            }
            MessageBox.Show(i.ToString() + " windows closed", "Windows", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateVP.FUpdate oupdate = new UpdateVP.FUpdate(Application.ProductVersion);
            oupdate.ShowDialog();
        }

        private void matlabSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FMatlabSettings fMatlabSettings = new FMatlabSettings();
            fMatlabSettings.ShowDialog();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsCE();
        }

        private void SaveAsCE()
        {
                Object ppsELEMENT = propertyGridMain.SelectedObject;
                if (ppsELEMENT == null)
                {
                    MessageBox.Show("No selected optogenetic element!", "Buddy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                String sFileContents = "% -- Converted from xml by VitalPixels (Jane Doe)";
                sFileContents= sFileContents+ Environment.NewLine + "% created: ";
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "VCE Files|*.vce|All Files|*.*";
                sfd.DefaultExt = ".vce";
                sfd.Title = "Save converted Element properties (.vce)";
                sfd.FileName = "";
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                Type objType = ppsELEMENT.GetType();
                PropertyInfo[] propInfos = objType.GetProperties();
                foreach (PropertyInfo propInfo in propInfos)
                {
                    String pName = "";
                    string sVal;
                    try
                    {
                        pName = propInfo.Name;
                        sVal = propInfo.GetValue(ppsELEMENT).ToString();
                    }
                    catch
                    {
                        sVal = "null";
                    }
                    if (pName.ToUpper() == "xunits".ToUpper())
                    {
                        sFileContents = sFileContents + Environment.NewLine + "";
                        sFileContents = sFileContents + Environment.NewLine + "% [" + pName + "] = " + sVal + ";";
                    }
                    else
                    {
                        sFileContents = sFileContents + Environment.NewLine + "% [" + pName + "] = " + sVal + ";";
                    }
                }
                sFileContents = sFileContents + Environment.NewLine + "% #END OF PARAMETER";
                sFileContents = sFileContents + Environment.NewLine + "% #END OF FILE";
            File.WriteAllText(sfd.FileName, sFileContents);
            MessageBox.Show("File written to disk.", "Parameters saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
           
            return;
        }

        private void saveAsToolStripButton_Click(object sender, EventArgs e)
        {
            SaveAsCE();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenCE();
        }

        private void OpenCE()
        {
            Object ppsELEMENT = propertyGridMain.SelectedObject;
            if (ppsELEMENT == null)
            {
                MessageBox.Show("No selected optogenetic element!", "Buddy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            String sFileContents;
            OpenFileDialog sfd = new OpenFileDialog();
            sfd.Filter = "VCE Files|*.vce|All Files|*.*";
            sfd.DefaultExt = ".vce";
            sfd.Title = "Open Element properties (.vce)";
            sfd.Multiselect = false;
            sfd.FileName = "";
            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            sFileContents = File.ReadAllText(sfd.FileName, Encoding.ASCII);
            sFileContents = sFileContents.Replace("% #END OF FILE","")+Environment.NewLine;
            Type objType = ppsELEMENT.GetType();
            PropertyInfo[] propInfos = objType.GetProperties();
            
            
            // Each property takes the value of its "% [name] = value;" line, as SaveAsCE writes it.
            // A newline is appended above, so one ends every line.
            foreach (PropertyInfo propInfo in propInfos)
            {
                string sKey = "% [" + propInfo.Name + "] = ";
                int iStart = sFileContents.IndexOf(sKey);
                if (iStart < 0 || !propInfo.CanWrite) continue;
                iStart += sKey.Length;
                string sVal = sFileContents.Substring(iStart, sFileContents.IndexOf('\n', iStart) - iStart).TrimEnd('\r', ';');
                try
                {
                    if (sVal != "null") propInfo.SetValue(ppsELEMENT, System.ComponentModel.TypeDescriptor.GetConverter(propInfo.PropertyType).ConvertFromString(sVal));
                }
                catch
                {
                }
            }
            propertyGridMain.Refresh();
            MessageBox.Show("File read from disk.", "Parameters loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return;
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            OpenCE();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (propertyGridMain.SelectedObject == null)
                return;
            String fn = ((ImageProperty)(propertyGridMain.SelectedObject)).FileName;
            OpenFile(fn, false);
            
        }

        public void openSampleImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FOpenSampleImage opensamples = new FOpenSampleImage();
            if (opensamples.ShowDialog() == DialogResult.OK)
            {
                OpenFile(Application.StartupPath + @"\Images\" + opensamples.FileName, false);
            }
        }

        private void mix_bkg(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
                return;

            OpenFileDialog ofb = new OpenFileDialog();

            FilterImage.MixType mt = FilterImage.MixType.origin;
            string s = ((ToolStripMenuItem)sender).Text;
            if (s.ToUpper().Contains("WHITE"))
                mt = FilterImage.MixType.white;
            if (s.ToUpper().Contains("BLACK"))
                mt = FilterImage.MixType.black;
            if (s.ToUpper().Contains("SCREEN"))
                mt = FilterImage.MixType.screen;
            if (s.ToUpper().Contains("ORIGINAL"))
                mt = FilterImage.MixType.origin;
            if (s.ToUpper().Contains("MULTIPLY"))
                mt = FilterImage.MixType.multiply;
            if (s.ToUpper().Contains("OVERLAY"))
                mt = FilterImage.MixType.overlay;
            if (s.ToUpper().Contains("BURN"))
                mt = FilterImage.MixType.colorburn;
            if (s.ToUpper().Contains("HUE"))
                mt = FilterImage.MixType.hue;

            ofb.Multiselect = false;
            ofb.Filter = "Images |*.TIF;*.JPG;*.BMP;*.GIF;*.PNG;*.EMF;*.IMF;*.TIFF";
            ofb.Title = "Select Layer";
            if (ofb.ShowDialog() == DialogResult.OK)
            {
                using (Image layer = Image.FromFile(ofb.FileName))
                    pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.MixImage(pbTinySource.Image, layer, mt);
                ImageInfoRefresh();
            }
        }

        private void activateImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form ocandidate in this.MdiChildren)
            {
                if (ocandidate.Tag.ToString() == "CODESUBFORM")
                {
                    ocandidate.Activate();
                    return;
                }
            }
            MenuClose();
        }

        private void ConvertTo16555(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
                return;
            pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.ChangeImageType(pbTinySource.Image, System.Drawing.Imaging.PixelFormat.Format16bppArgb1555);
            ImageInfoRefresh();
        }

        private void ConvertTo24(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
                return;
            pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.ChangeImageType(pbTinySource.Image, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            ImageInfoRefresh();
        }

        private void ConvertTo32(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
                return;
            pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.ChangeImageType(pbTinySource.Image, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            ImageInfoRefresh();
        }

        private void screengrabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Image newpic = FilterImage.GetScreenCapture();
            SaveFileDialog savefiledialog1 = new SaveFileDialog();
            savefiledialog1.Filter = "Images |*.TIF;*.JPG;*.BMP;*.PNG;";
            savefiledialog1.Title = "Select Layers";
            if (savefiledialog1.ShowDialog() == DialogResult.OK)
            {
                newpic.Save(savefiledialog1.FileName, FilterImage.FormatOf(savefiledialog1.FileName));
                FImageSource MDIChild = new FImageSource(savefiledialog1.FileName, this);
                MDIChild.MdiParent = this;
                MDIChild.Text = "file:\\\\" + savefiledialog1.FileName;
                MDIChild.Show();
                MDIChild.SetupRulers();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.toolStrip1 = new ToolStrip();
            this.toolPlugIns = new ToolStrip();
            this.statusStrip1 = new StatusStrip();
            this.panelProperties = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.propertyGridMain = new PropertyGrid();
            this.pbTinySource = new PictureBox();
            // 
            // File
            // 
            this.newToolStripMenuItem = new ToolStripMenuItem("&New code", null, this.new_Click);
            this.openFileToolStripMenuItem = new ToolStripMenuItem("&Open...", null, this.OpenFileClick);
            this.openInputToolStripMenuItem = new ToolStripMenuItem("Open &input image...", null, this.OpenInputFile);
            this.openSampleImageToolStripMenuItem = new ToolStripMenuItem("Open &sample image...", null, this.openSampleImageToolStripMenuItem_Click);
            this.newToolStripMenuItem1 = new ToolStripMenuItem("New window");
            this.recentFilesToolStripMenuItem = new ToolStripMenuItem("Recent files");
            this.saveToolStripMenuItem = new ToolStripMenuItem("&Save as...", null, this.saveToolStripMenuItem_Click);
            this.mnuImageSave = new ToolStripMenuItem("Save &image (PNG)...", null, this.mnuSaveCode_Click);
            this.openToolStripMenuItem = new ToolStripMenuItem("Open element properties...", null, this.openToolStripMenuItem_Click);
            this.saveAsToolStripMenuItem = new ToolStripMenuItem("Save element properties...", null, this.saveAsToolStripMenuItem_Click);
            this.printToolStripMenuItem = new ToolStripMenuItem("&Print...", null, this.printToolStripMenuItem_Click);
            this.closeToolStripMenuItem = new ToolStripMenuItem("&Close code", null, this.closeToolStripMenuItem_Click);
            this.closeToolStripMenuItem1 = new ToolStripMenuItem("Close i&mage", null, (s, e) => MenuClose());
            this.fileToolStripMenuItem = new ToolStripMenuItem("&File", null, this.newToolStripMenuItem, this.openFileToolStripMenuItem, this.openInputToolStripMenuItem,
                this.openSampleImageToolStripMenuItem, this.newToolStripMenuItem1, this.recentFilesToolStripMenuItem, new ToolStripSeparator(), this.saveToolStripMenuItem,
                this.mnuImageSave, this.openToolStripMenuItem, this.saveAsToolStripMenuItem, new ToolStripSeparator(), this.printToolStripMenuItem,
                new ToolStripSeparator(), this.closeToolStripMenuItem, this.closeToolStripMenuItem1);
            this.fileToolStripMenuItem.DropDown.Opening += new System.ComponentModel.CancelEventHandler(this.fileDropDown_Opening);
            // 
            // Edit
            // 
            this.undoToolStripMenuItem = new ToolStripMenuItem("&Undo", null, this.undoToolStripMenuItem_Click);
            this.redoToolStripMenuItem = new ToolStripMenuItem("&Redo", null, this.redoToolStripMenuItem_Click);
            this.cutToolStripMenuItem = new ToolStripMenuItem("Cu&t", null, this.cutToolStripMenuItem_Click);
            this.copyToolStripMenuItem = new ToolStripMenuItem("&Copy", null, this.copyToolStripMenuItem_Click);
            this.pasteToolStripMenuItem = new ToolStripMenuItem("&Paste", null, this.pasteToolStripMenuItem_Click);
            this.selectAllToolStripMenuItem = new ToolStripMenuItem("Select &all", null, this.selectAllToolStripMenuItem_Click);
            this.findToolStripMenuItem = new ToolStripMenuItem("&Find...", null, this.findToolStripMenuItem_Click);
            this.goToToolStripMenuItem = new ToolStripMenuItem("&Go to line...", null, this.goToToolStripMenuItem_Click);
            this.clearBookmarkToolStripMenuItem = new ToolStripMenuItem("Clear &bookmarks", null, this.clearBookmarkToolStripMenuItem_Click);
            this.editToolStripMenuItem = new ToolStripMenuItem("&Edit", null, this.undoToolStripMenuItem, this.redoToolStripMenuItem, new ToolStripSeparator(),
                this.cutToolStripMenuItem, this.copyToolStripMenuItem, this.pasteToolStripMenuItem, this.selectAllToolStripMenuItem, new ToolStripSeparator(),
                this.findToolStripMenuItem, this.goToToolStripMenuItem, this.clearBookmarkToolStripMenuItem);
            // 
            // View
            // 
            this.outputWindowToolStripMenuItem = new ToolStripMenuItem("&Output window") { CheckOnClick = true };
            this.outputWindowToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showOutputToolStripMenuItem_CheckedChanged);
            this.propertiesWindowToolStripMenuItem = new ToolStripMenuItem("&Properties window") { CheckOnClick = true };
            this.propertiesWindowToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showPropertyToolStripMenuItem_CheckedChanged);
            this.previewWindowToolStripMenuItem = new ToolStripMenuItem("Pre&view window") { CheckOnClick = true };
            this.previewWindowToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showPreviewToolStripMenuItem_CheckedChanged);
            this.messagesWindowToolStripMenuItem = new ToolStripMenuItem("&Messages window") { CheckOnClick = true };
            this.messagesWindowToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showMessageToolStripMenuItem_CheckedChanged);
            this.sourceWindowToolStripMenuItem = new ToolStripMenuItem("&Source window") { CheckOnClick = true };
            this.sourceWindowToolStripMenuItem.CheckedChanged += new System.EventHandler(this.sourceWindowToolStripMenuItem_CheckedChanged);
            this.splitVerticalToolStripMenuItem = new ToolStripMenuItem("Split &vertical") { CheckOnClick = true };
            this.splitVerticalToolStripMenuItem.CheckedChanged += new System.EventHandler(this.splitVerticalToolStripMenuItem_CheckedChanged);
            // The grid and ruler handlers read ActiveMdiChild, so they follow the user's click
            // and not InitiateSettings, which runs with no child open.
            this.showGridToolStripMenuItem = new ToolStripMenuItem("Show &grid", null, this.showGridToolStripMenuItem_CheckedChanged) { CheckOnClick = true };
            this.showRulersToolStripMenuItem = new ToolStripMenuItem("Show &rulers", null, this.showRulersToolStripMenuItem_CheckedChanged) { CheckOnClick = true };
            this.originalImageToolStripMenuItem = new ToolStripMenuItem("Original &image...", null, this.originalImageToolStripMenuItem_Click);
            this.showColorLabToolStripMenuItem = new ToolStripMenuItem("Show &colour lab...", null, this.showColorLabToolStripMenuItem_Click);
            this.viewToolStripMenuItem = new ToolStripMenuItem("&View", null, this.outputWindowToolStripMenuItem, this.propertiesWindowToolStripMenuItem,
                this.previewWindowToolStripMenuItem, this.messagesWindowToolStripMenuItem, this.sourceWindowToolStripMenuItem, new ToolStripSeparator(),
                this.splitVerticalToolStripMenuItem, this.showGridToolStripMenuItem, this.showRulersToolStripMenuItem, new ToolStripSeparator(),
                this.originalImageToolStripMenuItem, this.showColorLabToolStripMenuItem);
            // 
            // Image
            // 
            this.mnuCodeEdge = new ToolStripMenuItem("Find &edges", null, this.mnuCodeEdge_Click);
            this.mnuCodeAddNoise = new ToolStripMenuItem("Add &noise...", null, this.MnuCodeAddNoise_Click);
            this.mnuMosiac = new ToolStripMenuItem("&Mosaic...", null, this.mnuMosiac_Click);
            this.mnuCodeBlur = new ToolStripMenuItem("&Blur", null, this.mnuCodeBlur_Click);
            this.mixToolStripMenuItem = new ToolStripMenuItem("Mi&x with layer");
            foreach (string mix in new[] { "Original", "White transparent", "Black transparent", "Screen", "Multiply", "Overlay", "Colour burn", "Hue" })
                this.mixToolStripMenuItem.DropDownItems.Add(mix + "...", null, this.mix_bkg);
            this.convertToolStripMenuItem = new ToolStripMenuItem("&Convert to", null, new ToolStripMenuItem("16 bpp ARGB 1555", null, this.ConvertTo16555),
                new ToolStripMenuItem("24 bpp RGB", null, this.ConvertTo24), new ToolStripMenuItem("32 bpp RGB", null, this.ConvertTo32));
            this.screengrabToolStripMenuItem = new ToolStripMenuItem("&Screen grab...", null, this.screengrabToolStripMenuItem_Click);
            this.mnuImage = new ToolStripMenuItem("&Image", null, this.mnuCodeEdge, this.mnuCodeAddNoise, this.mnuMosiac, this.mnuCodeBlur,
                this.mixToolStripMenuItem, this.convertToolStripMenuItem, new ToolStripSeparator(), this.screengrabToolStripMenuItem);
            // 
            // Code
            // 
            this.mnuSaveCode = new ToolStripMenuItem("&Save code", null, this.mnuSaveCode_Click);
            this.mnuCompileCode = new ToolStripMenuItem("&Compile", null, this.mnuCompileCode_Click);
            this.mnuTestCode = new ToolStripMenuItem("&Test", null, this.mnuTestCode_Click);
            this.mnuBuildCode = new ToolStripMenuItem("&Build plug-in...", null, this.mnuBuildCode_Click);
            this.abortToolStripMenuItem = new ToolStripMenuItem("&Abort");
            this.optionsToolStripMenuItem = new ToolStripMenuItem("Compiler &options...", null, this.optionsToolStripMenuItem_Click);
            this.matlabSettingsToolStripMenuItem = new ToolStripMenuItem("&MATLAB settings...", null, this.matlabSettingsToolStripMenuItem_Click);
            this.codeToolStripMenuItem = new ToolStripMenuItem("&Code", null, this.mnuSaveCode, this.mnuCompileCode, this.mnuTestCode, this.mnuBuildCode,
                this.abortToolStripMenuItem, new ToolStripSeparator(), this.optionsToolStripMenuItem, this.matlabSettingsToolStripMenuItem);
            // 
            // Plug-ins: LoadPlugin fills this menu.
            // 
            this.LoadPlugInToolStripMenuItem = new ToolStripMenuItem("&Manage plug-ins...", null, this.LoadPlugInToolStripMenuItem_Click);
            this.pluginsToolStripMenuItem = new ToolStripMenuItem("&Plug-ins");
            this.pluginsToolStripMenuItem.DropDownOpening += (s, e) => ReloadPlugin();
            // 
            // Tools
            // 
            this.mnuToolColorLab = new ToolStripMenuItem("&Colour lab...", null, this.mnuToolColorLab_Click);
            this.mnuAllColor = new ToolStripMenuItem("&All colours...", null, this.mnuAllColor_Click);
            this.mnuToolChart = new ToolStripMenuItem("C&hart...", null, this.mnuToolChart_Click);
            this.toolStripMenuItem13 = new ToolStripMenuItem("Open &element properties...", null, this.toolStripMenuItem13_Click);
            this.plugInsToolStripMenuItem = new ToolStripMenuItem("Plug-in runs");
            this.plugInsToolStripMenuItem1 = new ToolStripMenuItem("Plug-in tools");
            this.settingsToolStripMenuItem = new ToolStripMenuItem("&Settings...", null, this.settingsToolStripMenuItem_Click);
            this.toolsToolStripMenuItem = new ToolStripMenuItem("&Tools", null, this.mnuToolColorLab, this.mnuAllColor, this.mnuToolChart, new ToolStripSeparator(),
                this.toolStripMenuItem13, this.plugInsToolStripMenuItem, this.plugInsToolStripMenuItem1, new ToolStripSeparator(), this.settingsToolStripMenuItem);
            // 
            // Window
            // 
            this.activateImageToolStripMenuItem = new ToolStripMenuItem("Activate &image", null, this.activateImageToolStripMenuItem_Click);
            this.closeAllToolStripMenuItem1 = new ToolStripMenuItem("&Close all code windows", null, this.closeAllToolStripMenuItem1_Click);
            this.windowToolStripMenuItem = new ToolStripMenuItem("&Window", null, this.activateImageToolStripMenuItem, this.closeAllToolStripMenuItem1);
            // 
            // Help
            // 
            this.aboutToolStripMenuItem = new ToolStripMenuItem("&About...", null, this.aboutToolStripMenuItem_Click);
            this.aboutToolStripMenuItem2 = new ToolStripMenuItem("&Splash", null, this.aboutToolStripMenuItem2_Click);
            this.checkForUpdatesToolStripMenuItem = new ToolStripMenuItem("Check for &updates...", null, this.checkForUpdatesToolStripMenuItem_Click);
            this.yourCommentsToolStripMenuItem = new ToolStripMenuItem("Your &comments...", null, this.yourCommentsToolStripMenuItem_Click);
            this.newPluginFrameworkToolStripMenuItem = new ToolStripMenuItem("&Plug-in framework FAQ...", null, this.newPluginFrameworkToolStripMenuItem_Click);
            this.donationToolStripMenuItem = new ToolStripMenuItem("&Donation...", null, this.donationToolStripMenuItem_Click);
            this.helpToolStripMenuItem = new ToolStripMenuItem("&Help", null, this.aboutToolStripMenuItem, this.aboutToolStripMenuItem2, this.checkForUpdatesToolStripMenuItem,
                this.yourCommentsToolStripMenuItem, this.newPluginFrameworkToolStripMenuItem, this.donationToolStripMenuItem);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.editToolStripMenuItem, this.viewToolStripMenuItem,
                this.mnuImage, this.codeToolStripMenuItem, this.pluginsToolStripMenuItem, this.toolsToolStripMenuItem, this.windowToolStripMenuItem, this.helpToolStripMenuItem });
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            // 
            // toolStrip1
            // 
            this.toolOpen = new ToolStripButton("Open");
            this.toolSave = new ToolStripButton("Save");
            this.toolStripButton4 = new ToolStripButton("Reopen", null, this.toolStripButton4_Click);
            this.saveAsToolStripButton = new ToolStripButton("Save element", null, this.saveAsToolStripButton_Click);
            this.toolCompile = new ToolStripDropDownButton("Compile");
            this.toolPreview = new ToolStripDropDownButton("Preview");
            this.toolAbort = new ToolStripDropDownButton("Abort");
            this.toolNo_Preview = new ToolStripButton("No preview");
            this.toolPlugins = new ToolStripButton("Plug-ins", null, this.toolPlugins_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolOpen, this.toolSave, this.toolStripButton4, this.saveAsToolStripButton, new ToolStripSeparator(),
                this.toolCompile, this.toolPreview, this.toolAbort, this.toolNo_Preview, new ToolStripSeparator(), this.toolPlugins });
            // 
            // panelProperties: the property grid over the preview, docked right.
            // 
            this.propertyGridMain.Dock = DockStyle.Fill;
            this.propertyGridMain.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyGridMain_PropertyValueChanged);
            this.pbTinySource.Dock = DockStyle.Fill;
            this.pbTinySource.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTinySource.MouseDoubleClick += new MouseEventHandler(this.pbTinySource_MouseDoubleClick);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.propertyGridMain);
            this.splitContainer1.Panel2.Controls.Add(this.pbTinySource);
            this.splitContainer1.SplitterDistance = 300;
            this.panelProperties.Controls.Add(this.splitContainer1);
            this.panelProperties.Dock = DockStyle.Right;
            this.panelProperties.Width = 280;
            // 
            // MDIMainForm
            // 
            this.ClientSize = new Size(1100, 750);
            this.Controls.Add(this.panelProperties);
            this.Controls.Add(this.toolPlugIns);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "VitalPixels";
            this.Load += new System.EventHandler(this.MDIMainForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.MDIMainForm_FormClosing);
            this.MdiChildActivate += (s, e) => this.activeCodeChild = ActiveMdiChild as FCodeChild;
        }

        private System.ComponentModel.IContainer components;
        private FFind findDialog;
        private Form activeCodeChild;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1, toolPlugIns;
        private StatusStrip statusStrip1;
        private Panel panelProperties;
        private SplitContainer splitContainer1;
        private PropertyGrid propertyGridMain;
        private PictureBox pbTinySource;
        private ToolStripMenuItem fileToolStripMenuItem, newToolStripMenuItem, openFileToolStripMenuItem, openInputToolStripMenuItem, openSampleImageToolStripMenuItem,
            newToolStripMenuItem1, recentFilesToolStripMenuItem, saveToolStripMenuItem, mnuImageSave, openToolStripMenuItem, saveAsToolStripMenuItem,
            printToolStripMenuItem, closeToolStripMenuItem, closeToolStripMenuItem1;
        private ToolStripMenuItem editToolStripMenuItem, undoToolStripMenuItem, redoToolStripMenuItem, cutToolStripMenuItem, copyToolStripMenuItem,
            pasteToolStripMenuItem, selectAllToolStripMenuItem, findToolStripMenuItem, goToToolStripMenuItem, clearBookmarkToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem, outputWindowToolStripMenuItem, propertiesWindowToolStripMenuItem, previewWindowToolStripMenuItem,
            messagesWindowToolStripMenuItem, sourceWindowToolStripMenuItem, splitVerticalToolStripMenuItem, showGridToolStripMenuItem,
            showRulersToolStripMenuItem, originalImageToolStripMenuItem, showColorLabToolStripMenuItem;
        private ToolStripMenuItem mnuImage, mnuCodeEdge, mnuCodeAddNoise, mnuMosiac, mnuCodeBlur, mixToolStripMenuItem, convertToolStripMenuItem, screengrabToolStripMenuItem;
        private ToolStripMenuItem codeToolStripMenuItem, mnuSaveCode, mnuCompileCode, mnuTestCode, mnuBuildCode, abortToolStripMenuItem,
            optionsToolStripMenuItem, matlabSettingsToolStripMenuItem;
        private ToolStripMenuItem pluginsToolStripMenuItem, LoadPlugInToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem, mnuToolColorLab, mnuAllColor, mnuToolChart, toolStripMenuItem13, plugInsToolStripMenuItem,
            plugInsToolStripMenuItem1, settingsToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem, activateImageToolStripMenuItem, closeAllToolStripMenuItem1;
        private ToolStripMenuItem helpToolStripMenuItem, aboutToolStripMenuItem, aboutToolStripMenuItem2, checkForUpdatesToolStripMenuItem, yourCommentsToolStripMenuItem,
            newPluginFrameworkToolStripMenuItem, donationToolStripMenuItem;
        private ToolStripButton toolOpen, toolSave, toolStripButton4, saveAsToolStripButton, toolNo_Preview, toolPlugins;
        private ToolStripDropDownButton toolCompile, toolPreview, toolAbort;
    }
}
