// Stand-in for System.Web.DataVisualization: draws one chart area and its series into a rectangle.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Web.UI.DataVisualization.Charting
{
    internal static class Renderer
    {
        /// <summary>
        /// A simple redraw rather than the library's renderer: each StackedBar series rises from
        /// the baseline instead of sitting on the series before it, as the library stacks them.
        /// </summary>
        public static void Draw(Graphics g, ChartArea area, List<Series> series, RectangleF plot)
        {
            var points = series.SelectMany(s => s.Points).Where(p => !p.IsEmpty).ToList();
            bool horizontal = series.Any(s => s.ChartType == SeriesChartType.Bar || s.ChartType == SeriesChartType.StackedBar);
            double xMin = Pick(area.AxisX.Minimum, points.Count == 0 ? 0 : points.Min(p => p.XValue) - 0.5);
            double xMax = Pick(area.AxisX.Maximum, points.Count == 0 ? 1 : points.Max(p => p.XValue) + 0.5);
            double yMin = Pick(area.AxisY.Minimum, Math.Min(0, points.Count == 0 ? 0 : points.Min(p => p.YValues[0])));
            double yMax = Pick(area.AxisY.Maximum, points.Count == 0 ? 1 : points.Max(p => p.YValues[0]) * 1.1);
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;

            // Position of an (x, y) pair: for bar charts x runs down the side and y across.
            Func<double, double, PointF> at = (x, y) => horizontal
                ? new PointF(plot.Left + (float)((y - yMin) / (yMax - yMin)) * plot.Width, plot.Bottom - (float)((x - xMin) / (xMax - xMin)) * plot.Height)
                : new PointF(plot.Left + (float)((x - xMin) / (xMax - xMin)) * plot.Width, plot.Bottom - (float)((y - yMin) / (yMax - yMin)) * plot.Height);

            g.FillRectangle(new SolidBrush(area.BackColor), plot);
            if (series.Any(s => s.ChartType == SeriesChartType.Radar))
            {
                DrawRadar(g, series, plot, yMin, yMax);
                return;
            }
            DrawGrid(g, area.AxisX, xMin, xMax, v => at(v, yMin), v => at(v, yMax));
            DrawGrid(g, area.AxisY, yMin, yMax, v => at(xMin, v), v => at(xMax, v));
            foreach (var strip in area.AxisY.StripLines.Concat(area.AxisY2.StripLines))
            {
                PointF a = at(xMin, strip.IntervalOffset), b = at(xMax, strip.IntervalOffset + strip.StripWidth);
                g.FillRectangle(new SolidBrush(strip.BackColor), Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Max(1, Math.Abs(b.Y - a.Y)));
            }
            g.DrawRectangle(new Pen(area.AxisX.LineColor, area.AxisX.LineWidth), plot.X, plot.Y, plot.Width, plot.Height);
            foreach (var l in area.AxisX.CustomLabels.Concat(area.AxisX2.CustomLabels))
                Text(g, l.Text, area.AxisX.LabelStyle.Font, horizontal ? new PointF(plot.Left - 4, at((l.FromPosition + l.ToPosition) / 2, yMin).Y) : new PointF(at((l.FromPosition + l.ToPosition) / 2, yMin).X, plot.Bottom + 4), !horizontal);
            foreach (var l in area.AxisY.CustomLabels.Concat(area.AxisY2.CustomLabels))
                Text(g, l.Text, area.AxisY.LabelStyle.Font, horizontal ? new PointF(at(xMin, (l.FromPosition + l.ToPosition) / 2).X, plot.Bottom + 4) : new PointF(plot.Left - 4, at(xMin, (l.FromPosition + l.ToPosition) / 2).Y), horizontal);
            if (!string.IsNullOrEmpty(area.AxisY.Title))
                g.DrawString(area.AxisY.Title, area.AxisY.TitleFont, Brushes.Black, 2, plot.Top);

            int barSeries = Math.Max(1, series.Count(s => s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.Bar));
            int barIndex = 0;
            foreach (var s in series)
            {
                var color = s.Color.IsEmpty ? Color.SteelBlue : s.Color;
                // Of the dash styles only Dash is kept, so Dot, DashDot and DashDotDot lines come
                // out solid, where the library draws each pattern.
                var pen = new Pen(color, Math.Max(1, s.BorderWidth)) { DashStyle = s.BorderDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid };
                var shown = s.Points.Where(p => !p.IsEmpty).ToList();
                switch (s.ChartType)
                {
                    case SeriesChartType.Column:
                    case SeriesChartType.Bar:
                    case SeriesChartType.StackedBar:
                        double width = 0.8 / (s.ChartType == SeriesChartType.StackedBar ? 1 : barSeries);
                        double offset = s.ChartType == SeriesChartType.StackedBar ? -0.4 : -0.4 + barIndex++ * width;
                        foreach (var p in shown)
                        {
                            PointF a = at(p.XValue + offset, Math.Max(yMin, 0)), b = at(p.XValue + offset + width, p.YValues[0]);
                            g.FillRectangle(new SolidBrush(color), Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y));
                        }
                        break;
                    case SeriesChartType.Line:
                        if (shown.Count > 1) g.DrawLines(pen, shown.Select(p => at(p.XValue, p.YValues[0])).ToArray());
                        break;
                }
                if (s.ChartType == SeriesChartType.Point || s.MarkerStyle != MarkerStyle.None)
                    foreach (var p in shown)
                        Marker(g, s.MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : s.MarkerStyle, s.MarkerColor.IsEmpty ? color : s.MarkerColor, at(p.XValue, p.YValues[0]), s.MarkerSize);
                if (s.IsValueShownAsLabel)
                    foreach (var p in shown)
                        g.DrawString(p.Label ?? p.YValues[0].ToString(string.IsNullOrEmpty(s.LabelFormat) ? "0.##" : s.LabelFormat), s.Font, Brushes.Black, at(p.XValue, p.YValues[0]));
            }
        }

        private static double Pick(double set, double otherwise) { return double.IsNaN(set) ? otherwise : set; }

        private static void DrawGrid(Graphics g, Axis axis, double min, double max, Func<double, PointF> from, Func<double, PointF> to)
        {
            double step = axis.MajorGrid.Interval > 0 ? axis.MajorGrid.Interval : axis.Interval;
            if (!axis.MajorGrid.Enabled || step <= 0 || (max - min) / step > 500) return;
            var pen = new Pen(axis.MajorGrid.LineColor, axis.MajorGrid.LineWidth);
            for (double v = min + axis.MajorGrid.IntervalOffset; v <= max; v += step)
                g.DrawLine(pen, from(v), to(v));
        }

        private static void Text(Graphics g, string text, Font font, PointF at, bool below)
        {
            var size = g.MeasureString(text ?? string.Empty, font);
            g.DrawString(text ?? string.Empty, font, Brushes.Black, below ? at.X - size.Width / 2 : at.X - size.Width, below ? at.Y : at.Y - size.Height / 2);
        }

        private static void Marker(Graphics g, MarkerStyle style, Color color, PointF at, int size)
        {
            var r = new RectangleF(at.X - size / 2f, at.Y - size / 2f, size, size);
            var brush = new SolidBrush(color);
            switch (style)
            {
                case MarkerStyle.Square: g.FillRectangle(brush, r); break;
                case MarkerStyle.Cross:
                    g.DrawLine(new Pen(color), r.Left, at.Y, r.Right, at.Y);
                    g.DrawLine(new Pen(color), at.X, r.Top, at.X, r.Bottom);
                    break;
                case MarkerStyle.Diamond:
                    g.FillPolygon(brush, new[] { new PointF(at.X, r.Top), new PointF(r.Right, at.Y), new PointF(at.X, r.Bottom), new PointF(r.Left, at.Y) });
                    break;
                // Triangle and the star styles fall through to a circle here, while the library
                // draws each as its own shape.
                default: g.FillEllipse(brush, r); break;
            }
        }

        /// <summary>Radar: one spoke per point, the value's distance from the centre along it.</summary>
        private static void DrawRadar(Graphics g, List<Series> series, RectangleF plot, double min, double max)
        {
            var centre = new PointF(plot.Left + plot.Width / 2, plot.Top + plot.Height / 2);
            float radius = Math.Min(plot.Width, plot.Height) / 2;
            foreach (var s in series)
            {
                int n = s.Points.Count;
                if (n < 3) continue;
                var poly = s.Points.Select((p, i) =>
                {
                    double angle = 2 * Math.PI * i / n - Math.PI / 2, r = radius * (p.YValues[0] - min) / (max - min);
                    return new PointF(centre.X + (float)(r * Math.Cos(angle)), centre.Y + (float)(r * Math.Sin(angle)));
                }).ToArray();
                g.DrawPolygon(new Pen(s.Color.IsEmpty ? Color.SteelBlue : s.Color, Math.Max(1, s.BorderWidth)), poly);
            }
        }
    }
}
