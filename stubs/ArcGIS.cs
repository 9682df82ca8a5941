// Stand-in for the ArcGIS Engine controls (a GIS host and renderer, not served): the licence
// control is inert and grants no licence; the map control draws a longitude/latitude frame and the
// graphic elements handed to it (markers and lines in degrees, X the longitude, Y the latitude).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;

namespace ESRI.ArcGIS.Carto
{
    public interface IElement
    {
        string Name { get; }
    }

    /// <summary>
    /// Here an element is built directly from a name and degree coordinates. An ArcGIS Engine
    /// MarkerElement is created empty and is given its shape through IElement.Geometry.
    /// </summary>
    public class MarkerElement : IElement
    {
        public MarkerElement(string name, PointF position) { Name = name; Position = position; }
        public string Name { get; }
        public PointF Position { get; }
    }

    public class LineElement : IElement
    {
        public LineElement(string name, IList<PointF> points) { Name = name; Points = points; }
        public string Name { get; }
        public IList<PointF> Points { get; }
    }
}

namespace ESRI.ArcGIS.Controls
{
    /// <summary>Inert: it initialises and grants no licence.</summary>
    public class AxLicenseControl : Control, ISupportInitialize
    {
        public AxLicenseControl() { Visible = false; }
        public AxHost.State OcxState { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class AxMapControl : Control, ISupportInitialize
    {
        readonly List<IElement> elements = new List<IElement>();

        public AxMapControl()
        {
            DoubleBuffered = true;
            BackColor = Color.AliceBlue;
        }

        public IList<IElement> Elements { get { return elements.AsReadOnly(); } }

        public void AddElement(IElement element)
        {
            elements.Add(element);
            // This stub repaints on every add and delete. In ArcGIS Engine, changing graphic
            // elements does not redraw the map until the active view is refreshed.
            Invalidate();
        }

        public void DeleteElement(IElement element)
        {
            elements.Remove(element);
            Invalidate();
        }

        PointF ToScreen(RectangleF frame, PointF lonLat)
        {
            return new PointF(frame.Left + (lonLat.X + 180) / 360 * frame.Width, frame.Top + (90 - lonLat.Y) / 180 * frame.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            RectangleF frame = new RectangleF(30, 20, Width - 50, Height - 40);
            for (int lon = -180; lon <= 180; lon += 30)
            {
                PointF top = ToScreen(frame, new PointF(lon, 90));
                g.DrawLine(Pens.LightSteelBlue, top, ToScreen(frame, new PointF(lon, -90)));
                g.DrawString(lon.ToString(), Font, Brushes.Gray, top.X - 10, frame.Bottom + 2);
            }
            for (int lat = -90; lat <= 90; lat += 30)
            {
                PointF left = ToScreen(frame, new PointF(-180, lat));
                g.DrawLine(Pens.LightSteelBlue, left, ToScreen(frame, new PointF(180, lat)));
                g.DrawString(lat.ToString(), Font, Brushes.Gray, 2, left.Y - 6);
            }
            g.DrawRectangle(Pens.SteelBlue, frame.X, frame.Y, frame.Width, frame.Height);
            foreach (LineElement line in elements.FindAll(element => element is LineElement))
            {
                // A segment that crosses the 180° meridian is not drawn across the whole map.
                for (int i = 1; i < line.Points.Count; i++)
                    if (System.Math.Abs(line.Points[i].X - line.Points[i - 1].X) < 180)
                        g.DrawLine(Pens.DarkOrange, ToScreen(frame, line.Points[i - 1]), ToScreen(frame, line.Points[i]));
            }
            foreach (MarkerElement marker in elements.FindAll(element => element is MarkerElement))
            {
                PointF p = ToScreen(frame, marker.Position);
                g.FillEllipse(Brushes.Red, p.X - 4, p.Y - 4, 8, 8);
                g.DrawString(marker.Name, Font, Brushes.DarkRed, p.X + 5, p.Y - 6);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
