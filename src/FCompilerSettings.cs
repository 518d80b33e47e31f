using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FCompilerSettings : Form
    {
        public FCompilerSettings() { throw new NotImplementedException(); }
    }
}
