using System;
using System.Windows.Forms;

namespace VitalPixels
{
    public class FSplash : Form
    {
        public FSplash() { throw new NotImplementedException(); }
    }
}
