using System;
using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FBrightnes : Form
    {
        public enum TypeChange { AddNoise, Mosaic }
        public TrackBar brValue;
        public FBrightnes(Image image, TypeChange type) { throw new NotImplementedException(); }
    }
}
