// Stand-in for the program's hidden resource strings. It decodes nothing:
// GetString returns the value from the embedded Res.restext, which holds only the values that
// must agree with other lines of the code, and for every other key the key's own name.
using System.Collections;
using System.Resources;

namespace VitalPixels
{
    internal static class Res
    {
        public const string AsPlugin = "AsPlugin";
        public const string CantFindEdges = "CantFindEdges";
        public const string ChildFrame = "ChildFrame";
        public const string CompileSource = "CompileSource";
        public const string Compiling = "Compiling";
        public const string DllCreate = "DllCreate";
        public const string DllExt = "DllExt";
        public const string ImageOut = "ImageOut";
        public const string ImageSource = "ImageSource";
        public const string InputError = "InputError";
        public const string InputImage = "InputImage";
        public const string Loaded = "Loaded";
        public const string MatLabImportHeader = "MatLabImportHeader";
        public const string MatLabImportHeader4 = "MatLabImportHeader4";
        public const string MatLabImportHeader5 = "MatLabImportHeader5";
        public const string MessageDownload = "MessageDownload";
        public const string MessageNewChange = "MessageNewChange";
        public const string MessageSelectImage = "MessageSelectImage";
        public const string MessageThereIsNewVersion = "MessageThereIsNewVersion";
        public const string MessageToNew = "MessageToNew";
        public const string NoImage = "NoImage";
        public const string OutputImage = "OutputImage";
        public const string PageUpdate = "PageUpdate";
        public const string PluginDir = "PluginDir";
        public const string PluginLoad = "PluginLoad";
        public const string PluginSmall = "PluginSmall";
        public const string Property = "Property";
        public const string Source = "Source";
        public const string StartCheckCode = "StartCheckCode";
        public const string StartCompile = "StartCompile";
        public const string Success = "Success";
        public const string TestApp = "TestApp";
        public const string TestDesc = "TestDesc";
        public const string TestExe = "TestExe";
        public const string TestOutput = "TestOutput";
        public const string Ver001 = "Ver001";
        public const string VitalPixelsImage = "VitalPixelsImage";
        public const string conf = "conf";
        public const string confEx = "confEx";
        public const string confOv = "confOv";
        public const string vimg = "vimg";

        static Hashtable values;

        public static string GetString(string name)
        {
            if (values == null)
            {
                values = new Hashtable();
                using (ResourceReader reader = new ResourceReader(typeof(Res).Assembly.GetManifestResourceStream("Res.resources")))
                    foreach (DictionaryEntry entry in reader) values[entry.Key] = entry.Value;
            }
            return (string)values[name] ?? name;
        }
    }
}
