// Stand-in for System.Web.DataVisualization: chart areas, axes, series, points, legends and titles; the members the sites set.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Web.UI.DataVisualization.Charting
{
    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        /// <summary>
        /// Auto is read-only here and is true while Width or Height is zero or less. In the real
        /// ElementPosition it is a property that can be set, and it starts true.
        /// </summary>
        public bool Auto { get { return Width <= 0 || Height <= 0; } }
    }

    public class ChartArea3DStyle
    {
        public int Inclination { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public bool Enable3D { get; set; }
        public LightStyle LightStyle { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
    }

    public class TickMark : Grid
    {
        public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; }
    }

    public class CustomLabel
    {
        public CustomLabel() { }

        public CustomLabel(double fromPosition, double toPosition, string text, int labelRow, LabelMarkStyle markStyle)
        {
            FromPosition = fromPosition; ToPosition = toPosition; Text = text; RowIndex = labelRow; LabelMark = markStyle;
        }

        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
        public int RowIndex { get; set; }
        public LabelMarkStyle LabelMark { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            var l = new CustomLabel(fromPosition, toPosition, text, 0, LabelMarkStyle.None);
            Add(l);
            return l;
        }

        public CustomLabel Add(double fromPosition, double toPosition, string text, int rowIndex, LabelMarkStyle markStyle)
        {
            var l = new CustomLabel(fromPosition, toPosition, text, rowIndex, markStyle);
            Add(l);
            return l;
        }
    }

    public class StripLine
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Transparent;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string Text { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
    }

    public class StripLinesCollection : Collection<StripLine> { }

    public class Axis
    {
        public bool IsInterlaced { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
        public double Interval { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Crossing { get; set; } = double.NaN;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
        public StripLinesCollection StripLines { get; } = new StripLinesCollection();
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis { Enabled = AxisEnabled.False };
        public Axis AxisY2 { get; } = new Axis { Enabled = AxisEnabled.False };
        public Color BackColor { get; set; } = Color.White;
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color ShadowColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    /// <summary>Look of a point: what a series and its empty points share; extra named attributes by string index.</summary>
    public class DataPointCustomProperties : ChartNamedElement
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        public string this[string name]
        {
            get { string v; return attributes.TryGetValue(name, out v) ? v : null; }
            set { attributes[name] = value; }
        }

        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public int LabelAngle { get; set; }
        public ChartDashStyle LabelBorderDashStyle { get; set; }
        public string LabelFormat { get; set; }
        public string Label { get; set; }
        public string LegendText { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
        public int MarkerBorderWidth { get; set; } = 1;
        public Color MarkerColor { get; set; } = Color.Empty;
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public Color MarkerBorderColor { get; set; } = Color.Empty;
        public Color MarkerImageTransparentColor { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public string AxisLabel { get; set; }
        public string ToolTip { get; set; }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public DataPoint() { }
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[] { 0 };
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public DataPoint Add(double y)
        {
            var p = new DataPoint(Count + 1, y);
            Add(p);
            return p;
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            var p = new DataPoint(ToDouble(xValue, Count + 1), ToDouble(yValue.FirstOrDefault(), 0));
            p.IsEmpty = yValue.Length == 0 || yValue[0] == null || yValue[0] is DBNull;
            if (!(xValue is IConvertible) || xValue is string) p.AxisLabel = Convert.ToString(xValue);
            Add(p);
            return Count - 1;
        }

        public int AddY(params object[] yValue) { return AddXY(Count + 1, yValue); }

        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            // Only the first enumerable of yValues is read, so each point gets one Y value, where
            // the real DataBindXY fills a point's YValues from every enumerable given.
            var ys = yValues[0].Cast<object>().ToList();
            int i = 0;
            foreach (var x in xValue)
            {
                AddXY(x, i < ys.Count ? ys[i] : null);
                i++;
            }
        }

        private static double ToDouble(object v, double otherwise)
        {
            double d;
            return v != null && !(v is DBNull) && double.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : otherwise;
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series() { }
        public Series(string name) { Name = name; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public DataPointCollection Points { get; } = new DataPointCollection();
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public int MarkerStep { get; set; } = 1;
        public int ShadowOffset { get; set; }
        /// <summary>
        /// CustomProperties is kept apart from the string indexer here. In the real Series it is
        /// the same set of named attributes written as Name=Value pairs, so setting one shows in
        /// the other.
        /// </summary>
        public string CustomProperties { get; set; }
    }

    public class LegendItem
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public Color MarkerBorderColor { get; set; } = Color.Empty;
        public Color MarkerImageTransparentColor { get; set; }
        public Color BackImageTransparentColor { get; set; }
    }

    public class LegendItemsCollection : Collection<LegendItem>
    {
        public int Add(Color color, string text)
        {
            Add(new LegendItem { Color = color, Name = text });
            return Count - 1;
        }
    }

    public class Legend : ChartNamedElement
    {
        public Legend() { }
        public Legend(string name) { Name = name; }
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Empty;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public LegendItemsCollection CustomItems { get; } = new LegendItemsCollection();
        public Docking Docking { get; set; } = Docking.Right;
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
        public int ShadowOffset { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public Title() { }
        public Title(string text) { Text = text; }
        public string Text { get; set; }
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8);
        public Color ForeColor { get; set; } = Color.Black;
        public Docking Docking { get; set; } = Docking.Top;
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }
}
