// Stand-in for the Google Earth plugin control FC.GEPluginCtrls.GEWebBrowser (the plugin is gone):
// a plain list that keeps the features handed to it and shows each one's name and coordinates.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FC.GEPluginCtrls
{
    /// <summary>A placemark (one coordinate) or a line string (several), in degrees.</summary>
    public class GEFeature
    {
        public GEFeature(string name, IList<PointF> coordinates) { Name = name; Coordinates = coordinates; }
        public string Name { get; }
        public IList<PointF> Coordinates { get; }

        public override string ToString()
        {
            List<string> text = new List<string>();
            foreach (PointF point in Coordinates) text.Add(point.X.ToString("0.00") + "," + point.Y.ToString("0.00"));
            return Name + "  " + string.Join(" ", text);
        }
    }

    public class GEWebBrowser : ListBox
    {
        public GEWebBrowser() { HorizontalScrollbar = true; }
        public void AddFeature(GEFeature feature) { Items.Add(feature); }
        public void RemoveFeature(GEFeature feature) { Items.Remove(feature); }
    }
}
