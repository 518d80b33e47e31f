using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FSettings : Form
    {
        public FSettings() { throw new NotImplementedException(); }
    }
}
