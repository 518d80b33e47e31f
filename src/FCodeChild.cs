using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using VitalPixels.Properties;
using VPFilter;

namespace VitalPixels
{
    /// <summary>
    /// A CodeLab code window: the editor beside the output picture, messages below.
    /// </summary>
    public class FCodeChild : Form
    {
        public FastColoredTextBox fctb1;
        public RichTextBox txMessage;
        public PictureBox pbOutput;
        public SplitContainer splitView;
        public Timer timer;
        public string CodeFilePath, CurrentFile;

        public FCodeChild(string fileName)
        {
            InitializeComponent();
            Tag = "Source";
            Text = "New code";
            if (fileName != null)
            {
                fctb1.Text = File.ReadAllText(fileName);
                // Both paths point at the opened file, so saving writes back to it without asking.
                CodeFilePath = CurrentFile = fileName;
                Text = Path.GetFileName(fileName);
            }
            txMessage.Visible = Settings.Default.WindowMessage;
            // The output pane starts collapsed when the saved setting turns it off.
            splitView.Panel2Collapsed = !Settings.Default.WindowOuput;
        }

        private void InitializeComponent()
        {
            fctb1 = new FastColoredTextBox { Dock = DockStyle.Fill };
            pbOutput = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            txMessage = new RichTextBox { Dock = DockStyle.Bottom, Height = 110, ReadOnly = true, BackColor = SystemColors.Window };
            splitView = new SplitContainer { Dock = DockStyle.Fill };
            timer = new Timer();
            splitView.Panel1.Controls.Add(fctb1);
            splitView.Panel2.Controls.Add(pbOutput);
            ClientSize = new Size(760, 520);
            Controls.Add(splitView);
            Controls.Add(txMessage);
            splitView.SplitterDistance = 440;
        }

        /// <summary>
        /// Appends the text on its own line in the colour, after emptying the pane when clear.
        /// </summary>
        public void SetMessage(string text, Color color, bool clear)
        {
            if (clear) txMessage.Clear();
            int start = txMessage.TextLength;
            txMessage.AppendText(text + Environment.NewLine);
            // Only the text just appended is selected, so only it takes the colour.
            txMessage.Select(start, txMessage.TextLength - start);
            txMessage.SelectionColor = color;
            // The caret moves to the end with nothing selected, so later appends are not coloured
            // with this line.
            txMessage.Select(txMessage.TextLength, 0);
        }

        public void mnuSaveToolStrip_Click(object sender, EventArgs e)
        {
            // A new window has no path yet, so its first save asks for one; cancelling writes
            // nothing.
            if (CodeFilePath == null)
            {
                SaveFileDialog dialog = new SaveFileDialog { Filter = FilterConstant.CompileCodePlugIn };
                if (dialog.ShowDialog() != DialogResult.OK) return;
                CodeFilePath = CurrentFile = dialog.FileName;
                Text = Path.GetFileName(CodeFilePath);
            }
            File.WriteAllText(CodeFilePath, fctb1.Text);
        }

        public void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
