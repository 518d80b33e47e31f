using System.Reflection;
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
    }
}
