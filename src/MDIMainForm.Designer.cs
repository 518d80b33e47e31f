using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using VPFilter;
using Compile;
using VitalPixels;
using UpdateVP;
using FastColoredTextBoxNS;

namespace VitalPixels
{
    public partial class MDIMainForm
    {

        private void undoTolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
            {
                ((FCodeChild)ActiveMdiChild).fctb1.Redo();
            }
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
            {
                ((FCodeChild)ActiveMdiChild).fctb1.Undo();
            }
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() == "CODESUBFORM") return;
            string s = ((FCodeChild)ActiveMdiChild).fctb1.SelectedText;
            if (ca170a96e4ddf2e6a9e8835c5eb439521 == null)
                ca170a96e4ddf2e6a9e8835c5eb439521 = new FFind((FCodeChild)ActiveMdiChild, s);
            if (s.Length > 0)
                ca170a96e4ddf2e6a9e8835c5eb439521.textBoxStringToFind.Text = ((FCodeChild)ActiveMdiChild).fctb1.SelectedText;
            DialogResult result = ca170a96e4ddf2e6a9e8835c5eb439521.ShowDialog();
        }

        private void goToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
            {
                ((FCodeChild)ActiveMdiChild).fctb1.ShowGoToDialog();
            }
        }

        private void quickFindToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void clearBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() == "CODESUBFORM") return;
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
            if (this.ce64c31a9d9046ecab3df0ca9caa96ca8 != null)
                this.ce64c31a9d9046ecab3df0ca9caa96ca8.Close();
        }

        // CLEANS up MDI child
        private void closeAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int i = 0;
            foreach (Form child in MdiChildren)
            {
                if ((child.Tag.ToString() != "CODESUBFORM") && (child.Tag.ToString() != "ImageSourceForm"))
                {
                    ((FCodeChild)child).closeToolStripMenuItem_Click(sender, e);
                    i++;
                }
            }
            MessageBox.Show(i.ToString() + " windows closed", "Windows", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripMenuItem15a_Click(object sender, EventArgs e)
        {
            UpdateVP.FUpdate oupdate = new UpdateVP.FUpdate(System.Windows.Forms.Application.ProductVersion.ToString());
            DialogResult result147 = oupdate.ShowDialog(); 
        }

        private void matlabSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FMatlabSettings fMatlabSettings = new FMatlabSettings();
            DialogResult result = fMatlabSettings.ShowDialog();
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
                        sFileContents = sFileContents + Environment.NewLine + "% [" + pName + "] = " + sVal + ";" + pName + "] = ";
                    }
                }
                sFileContents = sFileContents + Environment.NewLine + "% #END OF PARAMETER";
                sFileContents = sFileContents + Environment.NewLine + "% #END OF FILE";
            File.WriteAllText(sfd.FileName, sFileContents);
            DialogResult r = MessageBox.Show("File written to disk.", "Parameters saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
           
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
            
            
            foreach (PropertyInfo propInfo in propInfos)
            {
                string pName = "";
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
                    sFileContents = sFileContents + Environment.NewLine + "% [" + pName + "] = " + sVal + ";" + pName + "] = ";
                }
            }
            sFileContents = sFileContents + Environment.NewLine + "% #END OF PARAMETER";
            sFileContents = sFileContents + Environment.NewLine + "% #END OF FILE";
            File.WriteAllText(sfd.FileName, sFileContents);
            DialogResult r = MessageBox.Show("File written to disk.", "Parameters saved", MessageBoxButtons.OK, MessageBoxIcon.Information);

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
            mt = FilterImage.MixType.origin;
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
                pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.MixImage(pbTinySource.Image, Image.FromFile(ofb.FileName), mt);
                UndoMod();
            }
        }

        private void u16bbm555ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form ocandidate in this.MdiChildren)
            {
                if (ocandidate.Tag.ToString() == "ImageSourceForm")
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
            UndoMod();
        }

        private void ConvertTo24(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
                return;
            pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.ChangeImageType(pbTinySource.Image, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            UndoMod();
        }

        private void ConvertTo32(object sender, EventArgs e)
        {
            if (ActiveMdiChild.Tag.ToString() != "CODESUBFORM")
                return;
            pbTinySource.Image = ((FImageSource)ActiveMdiChild).pbInput.Image = FilterImage.ChangeImageType(pbTinySource.Image, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            UndoMod();
        }

        private void screengrabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Image newpic = FilterImage.GetScreenCapture();
            SaveFileDialog savefiledialog1 = new SaveFileDialog();
            savefiledialog1.Filter = "Images |*.TIF;*.JPG;*.BMP;*.PNG;";
            savefiledialog1.Title = "Select Layers";
            if (savefiledialog1.ShowDialog() == DialogResult.OK)
            {
                newpic.Save(savefiledialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
                FImageSource MDIChild = new FImageSource(savefiledialog1.FileName, this);
                MDIChild.MdiParent = this;
                MDIChild.Text = "file:\\\\" + savefiledialog1.FileName;
                MDIChild.Show();
                MDIChild.SetupRulers();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (cc38826190d2d94b5c7d65d7e5882f62e != null))
            {
                cc38826190d2d94b5c7d65d7e5882f62e.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
