using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FOpenSampleImage : Form
    {
        public string FileName;
        public FOpenSampleImage() { throw new NotImplementedException(); }
    }
}
