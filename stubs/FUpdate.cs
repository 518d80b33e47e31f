// Stand-in for the update server: the newest version is the text at the
// address in Settings.UpdateUrl, by default a version.txt beside the exe.
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using VitalPixels.Properties;

namespace UpdateVP
{
    public class FUpdate : Form
    {
        public FUpdate(string version)
        {
            Text = "Check for updates";
            Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Load += (s, e) =>
            {
                string newest = CheckUpdate();
                label.Text = "Running version: " + version + "\nNewest version: " + (newest == "" ? "none found" : newest);
            };
            Controls.Add(label);
            ClientSize = new Size(420, 100);
        }

        /// <summary>
        /// The version text at the update address (a file or URI; a relative one is taken beside
        /// the exe), trimmed; "" when there is none or it can't be read.
        /// </summary>
        public string CheckUpdate()
        {
            try
            {
                using (WebClient web = new WebClient())
                    return web.DownloadString(new Uri(new Uri(Application.StartupPath + "/"), Settings.Default.UpdateUrl)).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
