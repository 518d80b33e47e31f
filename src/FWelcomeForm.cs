/*
 * A borderless, maximized start screen that passes each button click to the owning MDIMainForm,
 * which does the actual work. On load it checks the last file saved in settings: if it exists, its
 * shortened folder and name are added to the last-file button, otherwise that button is disabled
 * and a balloon tip appears over the empty-sample button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using VitalPixels;
using VitalPixels.Properties;

namespace VitalPixels
{
    public partial class FWelcomeForm : Form
    {
        /// <summary>
        /// Owning main form; every handler calls through it.
        /// </summary>
        MDIMainForm mdip;

        public FWelcomeForm(MDIMainForm mdip)
        {
            InitializeComponent();
            this.mdip = mdip;
        }

        private void emptySampleButton_Click(object sender, EventArgs e)
        {
            mdip.OpenFile(Application.StartupPath + StringTable.Get(23488), false);
            mdip.FillEmptySample();
        }
        private void logoPictureBox_Click(object sender, EventArgs e)
        {
        }

        private void sampleImageButton_Click(object sender, EventArgs e)
        {
            mdip.openSampleImageToolStripMenuItem_Click(sender, e);
        }

        private void openFileButton_Click(object sender, EventArgs e)
        {
            mdip.OpenFileClick(sender, e);
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            mdip.new_Click(sender, e);
        }

        private void FWelcomeForm_Load(object sender, EventArgs e)
        {
            string fn = Settings.Default.LastFile;
            if (File.Exists(fn))
            {
                FileInfo fi = new FileInfo(fn);
                string dir = fi.Directory.FullName;
                // The folder is cut to six characters, e.g. "C:\Images\Work" becomes "C:\Ima";
                // folders of six characters or fewer stay whole.
                lastFileButton.Text = lastFileButton.Text
                    + Environment.NewLine + (dir.Length > 6 ? dir.Remove(6) : dir) + StringTable.Get(23509) + fi.Name; 
            }
            else
            {
                lastFileButton.Enabled = false;
                toolTip.Show(StringTable.Get(23516) + Environment.NewLine + StringTable.Get(23603), 
                    emptySampleButton);
            }
        }

        private void lastFileButton_Click(object sender, EventArgs e)
        {
            string fn = Settings.Default.LastFile;
            // The file may have vanished since load; a missing file makes the click do nothing.
            if (File.Exists(fn))
                mdip.OpenFile(fn, false);
        }

        private void FWelcomeForm_Resize(object sender, EventArgs e)
        {
            // Any resize, including a restore, forces the window back to maximized.
            WindowState = FormWindowState.Maximized;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
