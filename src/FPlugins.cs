using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VitalPoints
{
    /// <summary>
    /// The plug-in manager: the DLLs of the Plug-Ins folder, where one is added or removed.
    /// </summary>
    public class FPlugins : Form
    {
        readonly string folder = Path.Combine(Application.StartupPath, "Plug-Ins");
        ListBox list;

        public FPlugins()
        {
            list = new ListBox { Dock = DockStyle.Fill };
            Button add = new Button { Text = "Add...", Dock = DockStyle.Bottom };
            Button remove = new Button { Text = "Remove", Dock = DockStyle.Bottom };
            add.Click += (s, e) =>
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = "Plug-ins|*.dll" };
                // A plug-in of the same name is overwritten; the list refreshes even when the
                // dialog is cancelled.
                if (dialog.ShowDialog() == DialogResult.OK) File.Copy(dialog.FileName, Path.Combine(folder, Path.GetFileName(dialog.FileName)), true);
                FillList();
            };
            remove.Click += (s, e) =>
            {
                if (list.SelectedItem == null) return;
                // The list holds names without extension, so each file is found by appending it;
                // File.Delete does nothing for a missing icon.
                File.Delete(Path.Combine(folder, list.SelectedItem + ".dll"));
                File.Delete(Path.Combine(folder, list.SelectedItem + ".ico"));
                FillList();
            };
            Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { list, add, remove, close });
            CancelButton = close;
            Text = "Plug-ins";
            FillList();
        }

        private void FillList()
        {
            // The Plug-Ins folder must exist beside the program, or GetFiles throws.
            list.DataSource = Directory.GetFiles(folder, "*.dll").Select(Path.GetFileNameWithoutExtension).ToList();
        }
    }
}
