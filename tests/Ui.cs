using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The windows, libgdiplus and the settings file are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VitalPixels.Tests
{
    // Runs a window's own (private) handlers and reads its fields, as the program joins them.
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, All).Invoke(target, args);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        // While it runs, a user answers the file dialog with a name and closes message boxes.
        public static Timer Answer(string fileName)
        {
            Timer timer = new Timer { Interval = 100, Enabled = true };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) box.Close();
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog == null) return;
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            return timer;
        }
    }
}
