using System;
using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FColorLab : Form
    {
        public FColorLab(Image image, bool grey) { throw new NotImplementedException(); }
    }
}
