using System;
using System.Windows.Forms;

namespace VitalPoints
{
    public class FRunPlugin : Form
    {
        public string MainParameters;
        public FRunPlugin(string path) { throw new NotImplementedException(); }
    }
}
