using System.Windows.Forms;
using VitalPixels.Properties;

namespace VitalPixels
{
    /// <summary>
    /// The startup options; OK saves them.
    /// </summary>
    public class FSettings : Form
    {
        public FSettings()
        {
            Text = "Settings";
            CheckBox reopen = new CheckBox { Text = "Reopen the last file at start", Checked = Settings.Default.StartupReopen, AutoSize = true };
            CheckBox update = new CheckBox { Text = "Check for updates at start", Checked = Settings.Default.StartupUpdate, AutoSize = true };
            CheckBox sample = new CheckBox { Text = "Open the sample image", Checked = Settings.Default.OpenSampleImage, AutoSize = true };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            // Only OK stores the three choices; Cancel or closing the window leaves the saved
            // settings unchanged.
            ok.Click += (s, e) =>
            {
                Settings.Default.StartupReopen = reopen.Checked;
                Settings.Default.StartupUpdate = update.Checked;
                Settings.Default.OpenSampleImage = sample.Checked;
                // This Save rewrites every setting, read or not, so the others keep their values.
                Settings.Default.Save();
            };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            flow.Controls.AddRange(new Control[] { reopen, update, sample, ok, cancel });
            Controls.Add(flow);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(240, 170);
        }
    }
}
