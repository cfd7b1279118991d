// Stand-in for System.Web.DataVisualization: the chart control and its elements, the members the sites call.
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Drawing.Imaging;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{

    /// <summary>
    /// The chart control: areas, series, legends and titles, drawn into an image by SaveImage
    /// (titles on top, the first area's axes, grid, custom labels and strip lines, every series
    /// as lines, points, columns, bars or a radar polygon, value labels and the legends).
    /// </summary>
    public class Chart : WebControl
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public RenderType RenderType { get; set; }
        public ImageStorageMode ImageStorageMode { get; set; }
        public ChartImageType ImageType { get; set; }
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; } = 1;
        public Color BorderlineColor { get; set; }

        // Mono's libgdiplus fails on text drawn side by side (the massive reports draw their charts in parallel): one at a time.
        static readonly object Drawing = new object();

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            int w = Width.IsEmpty ? 300 : (int)Width.Value, h = Height.IsEmpty ? 300 : (int)Height.Value;
            lock (Drawing)
            using (var bmp = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(BackColor.IsEmpty ? Color.White : BackColor);
                float top = 5;
                foreach (var t in Titles)
                {
                    g.DrawString(t.Text ?? string.Empty, t.Font, new SolidBrush(t.ForeColor), new RectangleF(0, top, w, t.Font.Height + 4), new StringFormat { Alignment = StringAlignment.Center });
                    top += t.Font.Height + 4;
                }
                var legends = Legends.Where(l => l.Enabled).ToList();
                float bottom = h - 40 - (legends.Count > 0 ? 20 : 0);
                var plot = new RectangleF(70, top + 10, w - 100, Math.Max(10, bottom - top - 10));
                if (ChartAreas.Count > 0)
                    Renderer.Draw(g, ChartAreas[0], Series.Where(s => s.ChartArea == null || s.ChartArea == ChartAreas[0].Name || ChartAreas.Count == 1).ToList(), plot);
                float x = 10;
                // Every enabled legend is drawn in one row along the bottom edge whatever its
                // Docking, where the real Chart docks a legend at the right by default.
                foreach (var l in legends)
                {
                    var items = Series.Where(s => s.IsVisibleInLegend).Select(s => new LegendItem { Name = s.LegendText ?? s.Name, Color = s.Color }).Concat(l.CustomItems);
                    foreach (var i in items)
                    {
                        g.FillRectangle(new SolidBrush(i.Color.IsEmpty ? Color.Gray : i.Color), x, h - 25, 10, 10);
                        g.DrawString(i.Name ?? string.Empty, l.Font, Brushes.Black, x + 12, h - 27);
                        x += 16 + g.MeasureString(i.Name ?? string.Empty, l.Font).Width;
                    }
                }
                // ChartImageFormat values other than Jpeg, Bmp and Gif, such as Emf or Tiff, are
                // saved as PNG here, where the real Chart writes the format asked for.
                var imageFormat = format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : format == ChartImageFormat.Bmp ? ImageFormat.Bmp : format == ChartImageFormat.Gif ? ImageFormat.Gif : ImageFormat.Png;
                bmp.Save(imageStream, imageFormat);
            }
        }
    }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>Elements kept in order and found by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement, new()
    {
        public T this[string name] { get { return this.First(e => e.Name == name); } }

        public T Add(string item)
        {
            var e = new T { Name = item };
            Add(e);
            return e;
        }

        public T FindByName(string name) { return this.FirstOrDefault(e => e.Name == name); }

        public int IndexOf(string name) { return this.ToList().FindIndex(e => e.Name == name); }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { }
    public class SeriesCollection : ChartNamedElementCollection<Series> { }
    public class LegendCollection : ChartNamedElementCollection<Legend> { }
    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        public Title Add(string text) { var t = new Title(text); Add(t); return t; }
    }
}
