/*
 * Menu and toolbar handlers for an MDI parent form: they show or hide panes, save those choices to
 * application settings, build a plug-in menu from the DLLs in a Plug-Ins folder under the startup
 * path, run a chosen plug-in on the thumbnail image and report quality metrics, and route file,
 * clipboard and dialog commands to the active child. A child whose Tag is "Source" is treated as
 * the code editor, and any other child is cast to the image window. InitiateSettings restores the
 * toggles, and both the CheckedChanged handlers and FormClosing write them back, with the preview
 * flag stored inverted. LoadPlugin must run before any plug-in item can be clicked, because it
 * attaches plugin_LoadPlugin and stores each plug-in's name in the item Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using VPFilter;
using VPCompile;
using System.Diagnostics;
using VitalPoints;

namespace VitalPixels
{
    public partial class MDIMainForm : Form
    {
        /// <summary>
        /// Disables the abort, compile, preview and plug-in drop-down items, plus the open, new,
        /// recent-file, save and no-preview commands. This method never re-enables anything, so
        /// that has to happen elsewhere.
        /// </summary>
        private void SetStopStatus()
        {
            foreach (ToolStripItem toolControl in toolAbort.DropDownItems)
                toolControl.Enabled = false;

            foreach (ToolStripItem toolControl in abortToolStripMenuItem.DropDownItems)
                toolControl.Enabled = false;

            foreach (ToolStripItem toolControl in toolCompile.DropDownItems)
                toolControl.Enabled = false;

            foreach (ToolStripItem toolControl in toolPreview.DropDownItems)
                toolControl.Enabled = false;

            foreach (ToolStripItem toolControl in plugInsToolStripMenuItem.DropDownItems)
                toolControl.Enabled = false;

            openToolStripMenuItem.Enabled = false;
            newToolStripMenuItem.Enabled = false;
            newToolStripMenuItem1.Enabled = false;

            recentFilesToolStripMenuItem.Enabled = false;
            plugInsToolStripMenuItem1.Enabled = false;
            toolPlugIns.Enabled = false;
            toolOpen.Enabled = false;

            toolSave.Enabled = false;
            toolNo_Preview.Enabled = false;

        }

        /// <summary>
        /// Copies saved settings onto the view menu check marks and the preview split.
        /// WindowPreview stores the collapsed state, so the preview item is checked when the
        /// setting is false, and Panel2Collapsed takes the setting as it is.
        /// </summary>
        private void InitiateSettings()
        {
            outputWindowToolStripMenuItem.Checked = Properties.Settings.Default.WindowOuput;
            propertiesWindowToolStripMenuItem.Checked = Properties.Settings.Default.WindowPropertygrid;
            previewWindowToolStripMenuItem.Checked = !Properties.Settings.Default.WindowPreview;
            messagesWindowToolStripMenuItem.Checked = Properties.Settings.Default.WindowMessage;
            sourceWindowToolStripMenuItem.Checked =  Properties.Settings.Default.WindowSource;
            splitVerticalToolStripMenuItem.Checked = Properties.Settings.Default.ImageSplitVertical;
            showGridToolStripMenuItem.Checked = Properties.Settings.Default.ShowGrid;
            showRulersToolStripMenuItem.Checked = Properties.Settings.Default.ShowRulers;
           splitContainer1.Panel2Collapsed = Properties.Settings.Default.WindowPreview;
        }

        /// <summary>
        /// Rebuilds the plug-in menu and toolbar from scratch, so calling it again does not
        /// duplicate entries. The counter i numbers the plug-ins from 1 and is used only for the
        /// shortcut keys.
        /// </summary>
        public void LoadPlugin()           
        {
            int i = 1;

            // After the clear, the loader item and a separator are put back first, so plug-ins
            // always appear below them.
            pluginsToolStripMenuItem.DropDownItems.Clear();
            pluginsToolStripMenuItem.DropDownItems.Add(LoadPlugInToolStripMenuItem);
            pluginsToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

            try
            {
                string applicationPath = Application.StartupPath;

                // Creates the folder on first run, so the GetFiles call below has a folder to
                // search and does not fail.
                if (!Directory.Exists(applicationPath + "\\Plug-Ins\\"))
                {
                    Directory.CreateDirectory(applicationPath + "\\Plug-Ins\\");
                }
                

                toolPlugIns.Items.Clear();
                
                string[] pluginfiles = Directory.GetFiles(applicationPath + "\\Plug-Ins\\", "*.dll");

                foreach (string pluginfile in pluginfiles)
                {
                    FileInfo file = new FileInfo(pluginfile);

                    // Looks for an icon next to the DLL with the same base name. For example,
                    // Blur.dll looks for Blur.ico in the same folder. If that file is missing, the
                    // icon associated with the DLL is used.
                    string icoFilename = applicationPath + "\\Plug-Ins\\" + file.Name.Replace(file.Extension, ".ico");

                    Icon ico;

                    if (File.Exists(icoFilename))
                        ico = new Icon(icoFilename);
                    else
                        ico = Icon.ExtractAssociatedIcon(pluginfile);

                    ToolStripMenuItem pluginMenu = new ToolStripMenuItem();

                    FileVersionInfo fileinfo = FileVersionInfo.GetVersionInfo(pluginfile) ;

                    // Gives plug-ins Alt+numpad shortcuts in discovery order. The first plug-in (i
                    // = 1) gets Alt+NumPad0 and the second gets Alt+NumPad1.
                    pluginMenu.ShortcutKeys = Keys.Alt | (Keys.NumPad0 + (i - 1));

                    // plugin_LoadPlugin appends this Tag to the Plug-Ins path, so the DLL's
                    // InternalName version field must match its file name for the plug-in to be
                    // found.
                    pluginMenu.Tag = fileinfo.InternalName;
                    
                    pluginMenu.Click += new EventHandler(plugin_LoadPlugin);


                    // Uses the file description as the menu caption when it is non-blank, and the
                    // internal name otherwise. A null description is treated as blank.
                    if ((fileinfo.FileDescription ?? "").Trim().Length > 0)
                        pluginMenu.Text = fileinfo.FileDescription;
                    else
                        pluginMenu.Text = fileinfo.InternalName;

                    pluginMenu.Image = ico.ToBitmap();

                    // Menu entries start disabled. The toolbar buttons created below are left
                    // enabled.
                    pluginMenu.Enabled = false;

                    pluginsToolStripMenuItem.DropDownItems.Add(pluginMenu);

                    ToolStripItem toolPlugInItem = toolPlugIns.Items.Add(ico.ToBitmap());
                    // ToBitmap has already made separate bitmaps for the menu and the toolbar, so
                    // the icon can be disposed here.
                    ico.Dispose();

                    toolPlugInItem.Text = fileinfo.FileDescription ;

                    toolPlugInItem.Tag = fileinfo.InternalName ;
                    toolPlugInItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    toolPlugInItem.TextDirection = ToolStripTextDirection.Horizontal;

                    toolPlugInItem.Click += new EventHandler(plugin_LoadPlugin);

                    i = i + 1;

                    
                }

            }
            catch
            {
                // One exception anywhere stops the scan. Plug-ins added before the failure stay in
                // the menus, and the rest are skipped.
                MessageBox.Show("Error loading plugin");
            }
        }

        /// <summary>
        /// Runs a plug-in on the thumbnail image and writes the result to the active image window's
        /// output box. It does nothing unless the active child is an image window.
        /// </summary>
        private void plugin_LoadPlugin(object sender, EventArgs e)
        {
            if (!(ActiveMdiChild is FImageSource)) return;

            String pluginLocation = Application.StartupPath + "\\Plug-Ins\\";

            // The sender's Tag holds the plug-in's internal name, which LoadPlugin stored there.
            pluginLocation += ((ToolStripItem)sender).Tag.ToString();

            VPCompile.Compiler compiler = new VPCompile.Compiler();

            // The dialog gathers the plug-in's parameters. The plug-in runs only if the user
            // confirms with OK.
            FRunPlugin plugRun = new FRunPlugin(pluginLocation);

            if (plugRun.ShowDialog() == DialogResult.OK)
            {
                // RunCodePlugin reports failures through this ref string instead of throwing, and
                // the message is shown below.
                string Error = null;

                // The stopwatch covers the plug-in call, and it stops only after any error box is
                // closed.
                Stopwatch stopWatch = new Stopwatch();

                stopWatch.Start();

                ((FImageSource)ActiveMdiChild).pbOutput.Image = compiler.RunCodePlugin(pluginLocation, pbTinySource.Image, plugRun.MainParameters, ref Error);

                
                    if (Error.Length>0)
                    {
                    MessageBox.Show(Error);
                    }

                
                stopWatch.Stop();

                ((FImageSource)ActiveMdiChild).SetInfo();

                // Compares the thumbnail source with the new output to get SNR, PSNR and the
                // output colour count. These are written into the property grid's selected object,
                // which must be an ImageProperty for the casts to succeed.
                ImageProperty.ImageInfoResult infoResult = ImageProperty.CalculateImageInfo(pbTinySource.Image, ((FImageSource)ActiveMdiChild).pbOutput.Image, ImageProperty.RGB.RGB);

                ((ImageProperty)propertyGridMain.SelectedObject)._SNR = infoResult.SNR;
                ((ImageProperty)propertyGridMain.SelectedObject)._PSNR = infoResult.PSNR;
                ((ImageProperty)propertyGridMain.SelectedObject)._ColorOutput = infoResult.NumberofColors;
                ((ImageProperty)propertyGridMain.SelectedObject)._RunTime = stopWatch.ElapsedMilliseconds;         

                // Refresh makes the grid show the new values. Assigning fields directly does not
                // update the display.
                propertyGridMain.Refresh();
            }




        }

        /// <summary>
        /// Shows the plug-in manager modally and then rebuilds the plug-in menus whatever the
        /// dialog result, so added or removed DLLs show up at once.
        /// </summary>
        private void LoadPlugInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FPlugins pg = new FPlugins();

            pg.ShowDialog();

            LoadPlugin();
        }

        /// <summary>
        /// Saves the image window's input image in the format chosen from the file's extension, or
        /// saves the editor text. For any other kind of child, nothing is shown.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {

            SaveFileDialog window = new SaveFileDialog();

            if (ActiveMdiChild is FImageSource)
            {
                window.Filter = FilterConstant.ImageFiles;

                if (window.ShowDialog() == DialogResult.OK)
                    ((FImageSource)ActiveMdiChild).pbInput.Image.Save(window.FileName, FilterImage.FormatOf(window.FileName));

            }

            else if (ActiveMdiChild is FCodeChild)
            {
                // For a .cs file, filter 2 is selected in advance (FilterIndex counts from 1) so
                // the dialog suggests the matching type.
                window.Filter = FilterConstant.CompileCodePlugIn;

                FileInfo file = new FileInfo(((FCodeChild)ActiveMdiChild).CurrentFile);

                if (file.Extension.ToUpper() == ".CS")
                {
                    window.FilterIndex = 2;
                }

                // Text is written with ASCII encoding, so characters outside ASCII come out as
                // '?'.
                if (window.ShowDialog() == DialogResult.OK)
                    ((FCodeChild)ActiveMdiChild).fctb1.SaveToFile(window.FileName, Encoding.ASCII);
            }
        }

        private void newPluginFrameworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a help page with the system's default handler for the address.
            System.Diagnostics.Process.Start("http://www.plugin-docs.example/FAQ.htm#PlugIn");
        }

        /// <summary>
        /// Saves every view toggle when the form closes. The preview flag is inverted back to the
        /// collapsed state that InitiateSettings expects.
        /// </summary>
        private void MDIMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.WindowOuput = outputWindowToolStripMenuItem.Checked;
            Properties.Settings.Default.WindowPropertygrid = propertiesWindowToolStripMenuItem.Checked;
            Properties.Settings.Default.WindowPreview = !previewWindowToolStripMenuItem.Checked;
            Properties.Settings.Default.WindowMessage = messagesWindowToolStripMenuItem.Checked;
            Properties.Settings.Default.WindowSource = sourceWindowToolStripMenuItem.Checked;     
            Properties.Settings.Default.ImageSplitVertical = splitVerticalToolStripMenuItem.Checked;
            Properties.Settings.Default.ShowRulers = showRulersToolStripMenuItem.Checked;
            Properties.Settings.Default.ShowGrid = showGridToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Ticks the item as soon as the pointer moves over it, without a click.
        /// </summary>
        private void toolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Checked = true;
        }

        private void showPreviewToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            splitContainer1.Panel2Collapsed = !previewWindowToolStripMenuItem.Checked;
        }

        private void showPropertyToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            panelProperties.Visible = propertiesWindowToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Shows or hides the output pane (Panel2) of the active child. If both the source and
        /// output items end up unchecked, source is re-checked so at least one pane stays visible.
        /// </summary>
        private void showOutputToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if ((!sourceWindowToolStripMenuItem.Checked) && (!outputWindowToolStripMenuItem.Checked))
                sourceWindowToolStripMenuItem.Checked = true;

            // The empty catch absorbs a missing active child or a failed cast, so the setting
            // below is saved even when no window can be updated.
            try
            {
                if (ActiveMdiChild.Tag.ToString() != "Source")
                {
                    ((FImageSource)ActiveMdiChild).splitContent.Panel2Collapsed = !outputWindowToolStripMenuItem.Checked;

                    ((FImageSource)ActiveMdiChild).ImagePictureSizeMode();

                }
                else

                    ((FCodeChild)ActiveMdiChild).splitView.Panel2Collapsed = !outputWindowToolStripMenuItem.Checked;

            }
            catch { }

            Properties.Settings.Default.WindowOuput = outputWindowToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FAbout fa = new FAbout();

            fa.ShowDialog();
        }

        private void yourCommentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://feedback.example/");
        }

        /// <summary>
        /// After a property edit in an image window, the window's display image becomes the actual
        /// input, the input box and the thumbnail together. In every other case, the thumbnail is
        /// reloaded from the file name held by the ImageProperty.
        /// </summary>
        private void propertyGridMain_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {

            if (ActiveMdiChild.Tag.ToString() !="Source")
            {
                ((FImageSource)ActiveMdiChild).ActualInput = ((FImageSource)ActiveMdiChild).pbInput.Image = ((FImageSource)ActiveMdiChild).displayImages.MainImage;

                pbTinySource.Image = ((FImageSource)ActiveMdiChild).displayImages.MainImage;

                ((FImageSource)ActiveMdiChild).ImagePictureSizeMode();

              return ;
            }

            pbTinySource.Image = Image.FromFile(((ImageProperty)propertyGridMain.SelectedObject).FileName);

        }

        /// <summary>
        /// Mirror of the output handler for the source pane (Panel1). If both items are unchecked,
        /// output is re-checked.
        /// </summary>
        private void sourceWindowToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {

            if ((!sourceWindowToolStripMenuItem.Checked) && (!outputWindowToolStripMenuItem.Checked))
                outputWindowToolStripMenuItem.Checked = true;

            try
            {
                if (ActiveMdiChild.Tag.ToString() != "Source")
                {
                    ((FImageSource)ActiveMdiChild).splitContent.Panel1Collapsed = !sourceWindowToolStripMenuItem.Checked;

                    ((FImageSource)ActiveMdiChild).ImagePictureSizeMode();
                }

            }
            catch { }

            Properties.Settings.Default.WindowSource = sourceWindowToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reads the stored setting before it is overwritten at the end, so it still holds the
        /// previous state. If the view was not vertical before, it now becomes vertical. Saving
        /// first would invert this test.
        /// </summary>
        private void splitVerticalToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild.Tag.ToString() != "Source")
                {
                    if (!Properties.Settings.Default.ImageSplitVertical)
                        ((FImageSource)ActiveMdiChild).splitContent.Orientation = Orientation.Vertical;
                    else
                        ((FImageSource)ActiveMdiChild).splitContent.Orientation = Orientation.Horizontal;

                    ((FImageSource)ActiveMdiChild).ImagePictureSizeMode();

                }

            }
            catch { }

            Properties.Settings.Default.ImageSplitVertical = splitVerticalToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Only code editor children have the message box, so image windows are ignored and only
        /// the setting changes.
        /// </summary>
        private void showMessageToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (ActiveMdiChild.Tag.ToString() == "Source")
                    ((FCodeChild)ActiveMdiChild).txMessage.Visible = messagesWindowToolStripMenuItem.Checked;

            }
            catch { }

            Properties.Settings.Default.WindowMessage = messagesWindowToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FSettings fs = new FSettings();
            fs.ShowDialog();

        }
       
        private void pbTinySource_Click(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The toolbar button uses the same click handler as the plug-ins menu item.
        /// </summary>
        private void toolPlugins_Click(object sender, EventArgs e)
        {
            pluginsToolStripMenuItem_Click(sender, e);
        }

        private void pbTinySource_DoubleClick(object sender, EventArgs e)
        {
           
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Double-clicking the thumbnail opens it in a modal viewer. An empty thumbnail is ignored.
        /// </summary>
        private void pbTinySource_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (pbTinySource.Image == null) return;

            FShowImage showimg = new FShowImage(pbTinySource.Image);

            showimg.ShowDialog();
        }

        /// <summary>
        /// Opening an input image is allowed only with no active child or with a code editor
        /// active. An active image window blocks it.
        /// </summary>
        private void OpenInputFile(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
                if (ActiveMdiChild.Tag.ToString() != "Source") return;

            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Multiselect = false;

            openDialog.Filter = FilterConstant.ImageFiles;
            openDialog.Title = "Open Input Image File";

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                // After the file loads, the property grid is refreshed so it shows the new file's
                // properties.
                OpenFile(openDialog.FileName, true);

                propertyGridMain.Refresh();
            }
        }

        /// <summary>
        /// Before the File menu opens, its first close item is enabled only for a code editor
        /// child, and the second only while the thumbnail holds an image.
        /// </summary>
        private void fileDropDown_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (ActiveMdiChild.Tag.ToString() != "Source")
                {
                    closeToolStripMenuItem.Enabled = false;
                }
                else
                    closeToolStripMenuItem.Enabled = true;

                if (pbTinySource.Image != null)
                    closeToolStripMenuItem1.Enabled = true;
                else
                    closeToolStripMenuItem1.Enabled = false;
            }
            catch
            {
                // With no active child, reading Tag throws before the second item is set, so that
                // item keeps its previous state.
                closeToolStripMenuItem.Enabled = false;
            }


        }

        private void originalImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pbTinySource.Image == null) return; 

            FShowImage showimg = new FShowImage(pbTinySource.Image);

            showimg.ShowDialog();
        }
        
        /// <summary>
        /// Opens the colour tool on the thumbnail image, and only when there is one.
        /// </summary>
        private void showColorLabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pbTinySource.Image != null)
            {
                FColorLab colorLab = new FColorLab(pbTinySource.Image, true);

                colorLab.ShowDialog();
            }
        }

        private void showGridToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowGrid = showGridToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();

            // Grid and ruler settings are saved even when no image window is active. Only the
            // repaint is skipped.
            if (!(ActiveMdiChild is FImageSource)) return;

            ((FImageSource)ActiveMdiChild).pbInput.Refresh();
            ((FImageSource)ActiveMdiChild).pbOutput.Refresh();
        }

        /// <summary>
        /// Saves the ruler setting, then redraws the input and output panels of an image window.
        /// </summary>
        private void showRulersToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowRulers = showRulersToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();

            if (!(ActiveMdiChild is FImageSource)) return;

            ((FImageSource)ActiveMdiChild).panelInput.Refresh();
            ((FImageSource)ActiveMdiChild).panelOutput.Refresh();
        }

        private void ssss_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Opens the compiler options dialog modally.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FCompilerSettings fcs = new FCompilerSettings();
            fcs.ShowDialog();
        }

        private void donationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FDonate forms = new FDonate();

            forms.ShowDialog();
        }

        /// <summary>
        /// Select-all applies only to the code editor. Image windows are not affected.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FCodeChild)
                ((FCodeChild)ActiveMdiChild).fctb1.SelectAll();

        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ActiveMdiChild is FCodeChild)
            {
                ((FCodeChild)ActiveMdiChild).fctb1.Paste();
                return;
            }

            // With no image window or no image on the clipboard, pasting does nothing.
            if (!(ActiveMdiChild is FImageSource) || Clipboard.GetImage() == null) return; 

            // The clipboard image is drawn onto the existing input bitmap at its top-left corner,
            // so the bitmap changes in place and keeps its size. For example, pasting 1024x768
            // onto an 800x600 input keeps only the top-left 800x600 part. Graphics.FromImage
            // throws for indexed-pixel images.
            Image imgP = ((FImageSource)ActiveMdiChild).pbInput.Image;
            Graphics gImg = Graphics.FromImage(imgP);
            gImg.DrawImage(Clipboard.GetImage(), 0, 0);
            ((FImageSource)ActiveMdiChild).pbInput.Image = imgP;
            gImg.Dispose();
            // Updates the image statistics after the pixels change.
            ImageInfoRefresh();


        }

        /// <summary>
        /// An image window copies its whole input image, and a code editor copies its current text
        /// selection.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FImageSource)
            {
                Clipboard.SetImage(((FImageSource)ActiveMdiChild).pbInput.Image);


                return;
            }

            if (ActiveMdiChild is FCodeChild) ((FCodeChild)ActiveMdiChild).fctb1.Copy();
        }

     
        /// <summary>
        /// Cut applies only to the code editor. Image windows have no cut.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FCodeChild)
                ((FCodeChild)ActiveMdiChild).fctb1.Cut();

        }

      
    }
}
