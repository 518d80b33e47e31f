using System;
using System.Windows.Forms;

namespace VitalPoints.CodeLab
{
    public class FBuildPlugin : Form
    {
        public TextBox txTitle, txDescription, txProduct, txVersion, txIcon;
        public FBuildPlugin(string codePath) { throw new NotImplementedException(); }
    }
}
