using System;
using System.Text;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : RichTextBox
    {
        public int LinesCount { get { throw new NotImplementedException(); } }
        public void ShowGoToDialog() { throw new NotImplementedException(); }
        public void UnbookmarkLine(int line) { throw new NotImplementedException(); }
        public void SaveToFile(string fileName, Encoding encoding) { throw new NotImplementedException(); }
    }
}
