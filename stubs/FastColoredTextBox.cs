// A stand-in for the outside editor control FastColoredTextBox, which no registry here serves.
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// A plain monospaced text box with the few members the program calls.
    /// </summary>
    public class FastColoredTextBox : RichTextBox
    {
        public FastColoredTextBox()
        {
            Font = new Font(FontFamily.GenericMonospace, 10);
            WordWrap = false;
            HideSelection = false;
        }

        public int LinesCount
        {
            get { return Lines.Length; }
        }

        /// <summary>
        /// Asks a line number and puts the caret at the start of that line.
        /// </summary>
        public void ShowGoToDialog()
        {
            TextBox line = new TextBox { Dock = DockStyle.Top };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Form prompt = new Form { Text = "Go to line", ClientSize = new Size(200, 50), AcceptButton = ok, StartPosition = FormStartPosition.CenterParent };
            prompt.Controls.Add(line);
            prompt.Controls.Add(ok);
            if (prompt.ShowDialog(FindForm()) == DialogResult.OK && int.TryParse(line.Text, out int n) && n > 0 && n <= LinesCount)
            {
                Select(GetFirstCharIndexFromLine(n - 1), 0);
                ScrollToCaret();
                Focus();
            }
        }

        // The stand-in keeps no bookmarks, so there is none to remove.
        public void UnbookmarkLine(int line) { }

        public void SaveToFile(string fileName, Encoding encoding)
        {
            File.WriteAllText(fileName, Text, encoding);
        }
    }
}
