using System;
using System.IO;
using System.Windows.Forms;

namespace VitalPoints.CodeLab
{
    /// <summary>
    /// Asks the title, description, product, version and icon of a plug-in built from code.
    /// </summary>
    public class FBuildPlugin : Form
    {
        public TextBox txTitle, txDescription, txProduct, txVersion, txIcon;

        public FBuildPlugin(string codePath)
        {
            InitializeComponent();
            // The title starts as the code file's name without its extension, e.g. Edges for
            // Edges.cs.
            txTitle.Text = Path.GetFileNameWithoutExtension(codePath);
        }

        private void InitializeComponent()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            txTitle = FRunPlugin.AddRow(table, "Title");
            txDescription = FRunPlugin.AddRow(table, "Description");
            txProduct = FRunPlugin.AddRow(table, "Product");
            txVersion = FRunPlugin.AddRow(table, "Version");
            txVersion.Text = "1.0";
            txIcon = FRunPlugin.AddRow(table, "Icon");
            Button browse = new Button { Text = "..." };
            browse.Click += (s, e) =>
            {
                OpenFileDialog dialog = new OpenFileDialog { Filter = "Icons|*.ico" };
                if (dialog.ShowDialog() == DialogResult.OK) txIcon.Text = dialog.FileName;
            };
            table.Controls.Add(browse, 2, table.RowCount - 1);
            FRunPlugin.AddButtons(this, table);
            Text = "Build plug-in";
        }
    }
}
