using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FDonate : Form
    {
        public FDonate() { throw new NotImplementedException(); }
    }
}
