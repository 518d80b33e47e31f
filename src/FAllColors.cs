using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VPFilter;

namespace VitalPixels
{
    /// <summary>
    /// Every distinct colour of the image with its pixel count, most first.
    /// </summary>
    public class FAllColors : Form
    {
        public FAllColors(Image image)
        {
            List<KeyValuePair<int, int>> colors = CountColors(image);
            Text = colors.Count + " colours";
            // Virtual mode builds each row only when RetrieveVirtualItem asks for it, so the list
            // size must equal colors.Count.
            ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, VirtualMode = true, VirtualListSize = colors.Count };
            list.Columns.Add("", 30);
            list.Columns.Add("Colour (ARGB)", 120);
            list.Columns.Add("Pixels", 80, HorizontalAlignment.Right);
            list.RetrieveVirtualItem += (s, e) =>
            {
                KeyValuePair<int, int> c = colors[e.ItemIndex];
                // X8 prints the signed ARGB as eight hex digits: opaque blue, -16776961, shows as
                // #FF0000FF. With UseItemStyleForSubItems on, the swatch colour below would be
                // ignored.
                e.Item = new ListViewItem(new[] { "", "#" + c.Key.ToString("X8"), c.Value.ToString() }) { UseItemStyleForSubItems = false };
                e.Item.SubItems[0].BackColor = Color.FromArgb(c.Key);
            };
            Controls.Add(list);
            ClientSize = new Size(260, 400);
        }

        /// <summary>
        /// The image's colours (ARGB) with their pixel counts, most first.
        /// </summary>
        public static List<KeyValuePair<int, int>> CountColors(Image image)
        {
            Dictionary<int, int> counts = new Dictionary<int, int>();
            foreach (int p in FilterImage.ToArgb(image))
            {
                // A colour not seen yet leaves n at 0, so its count starts at 1.
                counts.TryGetValue(p, out int n);
                counts[p] = n + 1;
            }
            return counts.OrderByDescending(c => c.Value).ToList();
        }
    }
}
