using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FMatlabSettings : Form
    {
        public FMatlabSettings() { throw new NotImplementedException(); }
    }
}
