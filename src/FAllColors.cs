using System;
using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FAllColors : Form
    {
        public FAllColors(Image image) { throw new NotImplementedException(); }
    }
}
