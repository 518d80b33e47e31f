using System;
using System.Windows.Forms;

namespace VitalPoints
{
    public class FPlugins : Form
    {
        public FPlugins() { throw new NotImplementedException(); }
    }
}
