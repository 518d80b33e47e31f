using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FAbout : Form
    {
        public FAbout() { throw new NotImplementedException(); }
    }
}
