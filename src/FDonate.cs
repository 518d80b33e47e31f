using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    /// <summary>
    /// Asks for a donation; it takes no payment.
    /// </summary>
    public class FDonate : Form
    {
        public FDonate()
        {
            Text = "Donation";
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Text = "If this program helps you, please consider a donation to its author.", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(close);
            // Escape closes the dialog through this button; with only Close, the result is always
            // Cancel.
            CancelButton = close;
            ClientSize = new Size(300, 110);
        }
    }
}
