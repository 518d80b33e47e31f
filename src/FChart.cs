using System;
using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FChart : Form
    {
        public FChart(Image image) { throw new NotImplementedException(); }
    }
}
