using System.Drawing;
using System.Windows.Forms;
using VitalPixels.Properties;

namespace VitalPixels
{
    /// <summary>
    /// Whether full code gets the MATLAB import headers before it is compiled.
    /// </summary>
    public class FMatlabSettings : Form
    {
        CheckBox import;

        public FMatlabSettings()
        {
            // The check box exists only after this, so the saved setting is loaded afterwards.
            InitializeComponent();
            import.Checked = Settings.Default.MatLabImportFile;
        }

        private void InitializeComponent()
        {
            Text = "MATLAB settings";
            import = new CheckBox { Text = "Import the MATLAB headers", Dock = DockStyle.Top };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) =>
            {
                Settings.Default.MatLabImportFile = import.Checked;
                Settings.Default.Save();
            };
            Controls.Add(import);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(300, 60);
        }
    }
}
