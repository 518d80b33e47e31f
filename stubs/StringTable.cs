// Stand-in for the program's hidden string table. It decodes nothing: every
// string shows as a placeholder made from its id.
namespace VitalPixels
{
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return "#" + id;
        }
    }
}
