using System;
using System.Drawing;
using System.Windows.Forms;
using FastColoredTextBoxNS;

namespace VitalPixels
{
    public class FCodeChild : Form
    {
        public FastColoredTextBox fctb1;
        public RichTextBox txMessage;
        public PictureBox pbOutput;
        public SplitContainer splitView;
        public Timer timer;
        public string CodeFilePath, CurrentFile;
        public FCodeChild(string fileName) { throw new NotImplementedException(); }
        public void SetMessage(string text, Color color, bool clear) { throw new NotImplementedException(); }
        public void mnuSaveToolStrip_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void closeToolStripMenuItem_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
