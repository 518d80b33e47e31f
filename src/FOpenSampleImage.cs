using System.IO;
using System.Windows.Forms;

namespace VitalPixels
{
    /// <summary>
    /// Lists the files of the Images folder beside the exe; FileName is the chosen one's name.
    /// </summary>
    public class FOpenSampleImage : Form
    {
        public string FileName;
        private ListBox list;

        public FOpenSampleImage()
        {
            Text = "Open sample image";
            list = new ListBox { Dock = DockStyle.Fill };
            string folder = Path.Combine(Application.StartupPath, "Images");
            // A missing Images folder leaves the list empty and FileName null.
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder)) list.Items.Add(Path.GetFileName(file));
            // FileName follows the selection and holds the name only, not the full path.
            list.SelectedIndexChanged += (s, e) => FileName = (string)list.SelectedItem;
            list.DoubleClick += (s, e) => DialogResult = DialogResult.OK;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { list, ok, cancel });
            // The first file is preselected, so OK without a click still sets FileName.
            if (list.Items.Count > 0) list.SelectedIndex = 0;
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
