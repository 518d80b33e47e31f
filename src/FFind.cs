using System;
using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    /// <summary>
    /// Finds text in a code window's editor, from the caret on.
    /// </summary>
    public class FFind : Form
    {
        public TextBox textBoxStringToFind;
        readonly FCodeChild child;
        readonly Form main;

        public FFind(FCodeChild child, string text)
        {
            this.child = child;
            // Taken once here; a null MDI parent makes every search fall back to this window's
            // editor.
            main = child.MdiParent;
            InitializeComponent();
            textBoxStringToFind.Text = text;
        }

        private void InitializeComponent()
        {
            Text = "Find";
            textBoxStringToFind = new TextBox { Dock = DockStyle.Top };
            Button next = new Button { Text = "Find next", Dock = DockStyle.Left, Width = 100 };
            Button close = new Button { Text = "Close", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            next.Click += FindNext;
            Controls.Add(next);
            Controls.Add(close);
            Controls.Add(textBoxStringToFind);
            AcceptButton = next;
            CancelButton = close;
            ClientSize = new Size(260, 50);
        }

        // The main window keeps one FFind, so it searches the active code window.
        private void FindNext(object sender, EventArgs e)
        {
            RichTextBox box = ((main?.ActiveMdiChild as FCodeChild) ?? child).fctb1;
            string find = textBoxStringToFind.Text;
            // The search starts after the current selection, so each click moves to the next
            // match; it does not wrap, and empty text counts as no match.
            int i = find.Length == 0 ? -1 : box.Text.IndexOf(find, box.SelectionStart + box.SelectionLength, StringComparison.OrdinalIgnoreCase);
            if (i < 0) MessageBox.Show("No more matches of \"" + find + "\".", Text);
            else box.Select(i, find.Length);
        }
    }
}
