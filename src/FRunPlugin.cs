using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace VitalPoints
{
    /// <summary>
    /// Shows a plug-in before it runs and asks its parameters.
    /// </summary>
    public class FRunPlugin : Form
    {
        public string MainParameters;

        public FRunPlugin(string path)
        {
            // The path may come without .dll; the name as given is tried first.
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(File.Exists(path) ? path : path + ".dll");
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            // Description, comments and version take the first row of the middle column, and the
            // counter moves past it.
            table.Controls.Add(new Label { Text = info.FileDescription + Environment.NewLine + info.Comments + Environment.NewLine + info.FileVersion, AutoSize = true }, 1, table.RowCount++);
            TextBox parameters = AddRow(table, "Parameters");
            AddButtons(this, table);
            // Read on every close, so MainParameters is set even when the dialog is cancelled.
            FormClosing += (s, e) => MainParameters = parameters.Text;
            Text = Path.GetFileName(path);
        }

        internal static TextBox AddRow(TableLayoutPanel table, string caption)
        {
            TextBox box = new TextBox { Width = 260 };
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount);
            // The counter advances only after the box, so caption and box share a row and the next
            // caption starts below.
            table.Controls.Add(box, 1, table.RowCount++);
            return box;
        }

        // OK and Cancel under the table; the dialog's size follows the table.
        internal static void AddButtons(Form form, TableLayoutPanel table)
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // The buttons take the row after the last one, without advancing the counter.
            table.Controls.Add(buttons, 1, table.RowCount);
            form.Controls.Add(table);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            // 40 pixels plus 30 per counted row: a RowCount of 3 gives a height of 130.
            form.ClientSize = new System.Drawing.Size(420, 40 + 30 * table.RowCount);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
