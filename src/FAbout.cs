using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    /// <summary>
    /// The product's name and version.
    /// </summary>
    public class FAbout : Form
    {
        public FAbout()
        {
            Text = "About";
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // Added before the OK button, so its Fill takes only the space left above the
            // bottom-docked button.
            Controls.Add(new Label { Text = Application.ProductName + "\nVersion " + Application.ProductVersion, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(420, 110);
        }
    }
}
