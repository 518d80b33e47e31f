using System;
using System.Windows.Forms;

namespace UpdateVP
{
    public class FUpdate : Form
    {
        public FUpdate(string version) { throw new NotImplementedException(); }
        public string CheckUpdate() { throw new NotImplementedException(); }
    }
}
