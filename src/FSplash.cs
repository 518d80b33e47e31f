using System.Drawing;
using System.Windows.Forms;

namespace VitalPixels
{
    /// <summary>
    /// The product's name and version on a borderless window that closes on a click.
    /// </summary>
    public class FSplash : Form
    {
        public FSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label { Text = Application.ProductName + "\nVersion " + Application.ProductVersion, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.White, Font = new Font(Font.FontFamily, 16) };
            label.Click += (s, e) => Close();
            Controls.Add(label);
            ClientSize = new Size(420, 200);
        }
    }
}
