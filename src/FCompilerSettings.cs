using System.Drawing;
using System.Windows.Forms;
using VitalPixels.Properties;

namespace VitalPixels
{
    /// <summary>
    /// The assemblies CodeLab code is compiled against, separated by ';'.
    /// </summary>
    public class FCompilerSettings : Form
    {
        TextBox references;

        public FCompilerSettings()
        {
            InitializeComponent();
            // Shown from the saved value; only OK stores and saves an edited list.
            references.Text = Settings.Default.CompilerReferences;
        }

        private void InitializeComponent()
        {
            Text = "Compiler options";
            references = new TextBox { Dock = DockStyle.Top };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            ok.Click += (s, e) =>
            {
                Settings.Default.CompilerReferences = references.Text;
                Settings.Default.Save();
            };
            Controls.Add(ok);
            Controls.Add(references);
            Controls.Add(new Label { Text = "Assemblies to compile against (separated by ;):", Dock = DockStyle.Top });
            AcceptButton = ok;
            ClientSize = new Size(400, 75);
        }
    }
}
