using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FFind : Form
    {
        public TextBox textBoxStringToFind;
        public FFind(FCodeChild child, string text) { throw new NotImplementedException(); }
    }
}
