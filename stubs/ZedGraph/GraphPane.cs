// Stand-in for the ZedGraph charting library (not served by any registry): only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace ZedGraph
{
    public class Chart
    {
        public Fill Fill { get; set; } = new Fill(Color.White);
        public RectangleF Rect { get; set; }
    }

    // Holds the single pane of a ZedGraphControl.
    public class MasterPane
    {
        private readonly GraphPane pane;

        internal MasterPane(GraphPane pane)
        {
            this.pane = pane;
        }

        public GraphPane FindChartRect(PointF mousePt) => pane.Chart.Rect.Contains(mousePt) ? pane : null;
    }

    // The axis ranges of a pane, saved so that ZoomOut can bring them back.
    public class ZoomState
    {
        private readonly List<KeyValuePair<Scale, Scale>> saved;

        public ZoomState(GraphPane pane)
        {
            saved = pane.AllAxes().Select(a => new KeyValuePair<Scale, Scale>(a.Scale, a.Scale.Copy())).ToList();
        }

        internal void Restore()
        {
            foreach (KeyValuePair<Scale, Scale> pair in saved)
            {
                pair.Key.SetRange(pair.Value.Min, pair.Value.Max);
                pair.Key.MinAuto = pair.Value.MinAuto;
                pair.Key.MaxAuto = pair.Value.MaxAuto;
            }
        }
    }

    public class GraphPane
    {
        // Fixed margins: title above the chart, X labels below, Y on the left, Y2 and one more Y axis on the right.
        private const float Left = 75f, Right = 130f, Top = 60f, Bottom = 55f;
        private const int Divisions = 5;

        private RectangleF rect;

        public GraphLabel Title { get; } = new GraphLabel(string.Empty, 16f, true);
        public Border Border { get; } = new Border(Color.Black, true);
        public Chart Chart { get; } = new Chart();
        public Legend Legend { get; } = new Legend();
        public XAxis XAxis { get; } = new XAxis();
        public List<YAxis> YAxisList { get; } = new List<YAxis> { new YAxis() };
        public List<Y2Axis> Y2AxisList { get; } = new List<Y2Axis> { new Y2Axis() };
        public List<LineItem> CurveList { get; } = new List<LineItem>();
        public List<GraphObj> GraphObjList { get; } = new List<GraphObj>();
        public Stack<ZoomState> ZoomStack { get; } = new Stack<ZoomState>();

        public YAxis YAxis => YAxisList[0];

        public Y2Axis Y2Axis => Y2AxisList[0];

        // The whole pane; setting it also lays out Chart.Rect inside it.
        public RectangleF Rect
        {
            get { return rect; }
            set
            {
                rect = value;
                LayOutChart(Top);
            }
        }

        // The chart inside the pane, below a title area of the given height.
        private void LayOutChart(float top)
        {
            Chart.Rect = new RectangleF(rect.X + Left, rect.Y + top, Math.Max(1f, rect.Width - Left - Right), Math.Max(1f, rect.Height - top - Bottom));
        }

        public GraphPane()
        {
            Rect = new RectangleF(0, 0, 500, 375);
        }

        public LineItem AddCurve(string label, PointPairList points, Color color, SymbolType symbolType)
        {
            LineItem curve = new LineItem(label, points, color, symbolType);
            CurveList.Add(curve);
            return curve;
        }

        public void ReverseTransform(PointF pt, out double x, out double y)
        {
            x = XAxis.FromPixel(Chart.Rect, pt.X);
            y = YAxis.FromPixel(Chart.Rect, pt.Y);
        }

        // On each axis still on automatic range: Min = the smaller of 0 and the data minimum, Max = the data maximum.
        public void AxisChange()
        {
            foreach (Axis axis in AllAxes())
            {
                bool isX = axis == XAxis;
                List<double> values = CurveList.Where(c => isX || AxisOf(c) == axis)
                    .SelectMany(c => c.Points.Select(p => isX ? p.X : p.Y))
                    .Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
                if (values.Count > 0)
                {
                    Scale s = axis.Scale;
                    double min = s.MinAuto ? Math.Min(0, values.Min()) : s.Min;
                    double max = s.MaxAuto ? values.Max() : s.Max;
                    // The stub keeps the bare data limits. ZedGraph widens an automatic range to
                    // round values and picks its step, so labels here can fall on uneven numbers.
                    s.SetRange(min, s.MaxAuto && max <= min ? min + 1 : max);
                }
            }
        }

        internal IEnumerable<Axis> AllAxes() => new Axis[] { XAxis }.Concat(YAxisList).Concat(Y2AxisList);

        internal Axis AxisOf(LineItem curve)
        {
            int i = curve.YAxisIndex;
            if (curve.IsY2Axis)
            {
                return i >= 0 && i < Y2AxisList.Count ? Y2AxisList[i] : Y2Axis;
            }
            return i >= 0 && i < YAxisList.Count ? YAxisList[i] : YAxis;
        }

        internal PointF Transform(CoordType frame, double x, double y)
        {
            RectangleF chart = Chart.Rect;
            switch (frame)
            {
                case CoordType.ChartFraction:
                    return new PointF((float)(chart.X + x * chart.Width), (float)(chart.Y + y * chart.Height));
                case CoordType.PaneFraction:
                    return new PointF((float)(rect.X + x * rect.Width), (float)(rect.Y + y * rect.Height));
                default:
                    return new PointF(XAxis.ToPixel(chart, x), (frame == CoordType.AxisXY2Scale ? (Axis)Y2Axis : YAxis).ToPixel(chart, y));
            }
        }

        public void Draw(Graphics g)
        {
            // A pane larger than a screen's (an image to print) is drawn at a screen's size, enlarged.
            float zoom = Math.Max(1f, Math.Min(rect.Width / 900f, rect.Height / 700f));
            RectangleF whole = rect;
            g.ScaleTransform(zoom, zoom);
            rect = new RectangleF(whole.X / zoom, whole.Y / zoom, whole.Width / zoom, whole.Height / zoom);
            DrawPane(g);
            rect = whole;
            g.ScaleTransform(1 / zoom, 1 / zoom);
        }

        private void DrawPane(Graphics g)
        {
            // The chart gives the title the room it needs above it.
            float top = Top;
            if (Title.IsVisible && !string.IsNullOrEmpty(Title.Text))
            {
                using (Font font = Title.FontSpec.MakeFont())
                {
                    top = Math.Max(Top, g.MeasureString(Title.Text, font, (int)Math.Max(1, rect.Width - 10)).Height + 15);
                }
            }
            LayOutChart(top);
            RectangleF chart = Chart.Rect;
            g.FillRectangle(Brushes.White, rect);
            Border.Draw(g, new RectangleF(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
            Chart.Fill?.Paint(g, chart);
            // Objects ordered behind all or behind the chart fill are drawn here on top of that
            // fill; ZedGraph draws them beneath it.
            DrawObjects(g, ZOrder.F_BehindGrid, ZOrder.H_BehindAll);
            using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dot })
            {
                foreach (Axis axis in AllAxes().Where(a => a.IsVisible && a.MajorGrid.IsVisible))
                {
                    // Grid lines always split each axis into five equal parts, while ZedGraph
                    // places them at a major step chosen from the range.
                    for (int i = 1; i < Divisions; i++)
                    {
                        float p = axis.ToPixel(chart, axis.Scale.Min + i * (axis.Scale.Max - axis.Scale.Min) / Divisions);
                        if (axis.IsVertical)
                        {
                            g.DrawLine(pen, chart.Left, p, chart.Right, p);
                        }
                        else
                        {
                            g.DrawLine(pen, p, chart.Top, p, chart.Bottom);
                        }
                    }
                }
            }
            DrawObjects(g, ZOrder.E_BehindCurves, ZOrder.E_BehindCurves);
            DrawCurves(g, chart);
            // A_InFront objects are drawn before the legend and axis labels, so the legend can
            // cover them; ZedGraph draws them last, over everything.
            DrawObjects(g, ZOrder.A_InFront, ZOrder.D_BehindAxis);
            g.DrawRectangle(Pens.Black, chart.X, chart.Y, chart.Width, chart.Height);
            if (Legend.IsVisible)
            {
                DrawLegend(g, chart);
            }

            // Labels at each division; Y on the left, then Y2 and the extra Y axes on the right, each further out.
            DrawAxis(g, chart, XAxis, chart.Left, false);
            DrawAxis(g, chart, YAxis, chart.Left, false);
            float x = chart.Right;
            foreach (Axis axis in Y2AxisList.Cast<Axis>().Concat(YAxisList.Skip(1)).Where(a => a.IsVisible))
            {
                using (Pen pen = new Pen(axis.Color))
                {
                    g.DrawLine(pen, x, chart.Top, x, chart.Bottom);
                }
                DrawAxis(g, chart, axis, x, true);
                x += 65f;
            }

            if (Title.IsVisible && !string.IsNullOrEmpty(Title.Text))
            {
                RectangleF area = new RectangleF(rect.X + 5, rect.Y + 5, Math.Max(1, rect.Width - 10), top);
                DrawText(g, Title.Text, Title.FontSpec, area, Title.FontSpec.StringAlignment, StringAlignment.Near);
            }
        }

        private void DrawObjects(Graphics g, ZOrder front, ZOrder back)
        {
            foreach (GraphObj obj in GraphObjList.Where(o => o.IsVisible && o.ZOrder >= front && o.ZOrder <= back))
            {
                if (obj.IsClippedToChartRect)
                {
                    g.SetClip(Chart.Rect);
                }
                obj.Draw(g, this);
                g.ResetClip();
            }
        }

        private void DrawCurves(Graphics g, RectangleF chart)
        {
            g.SetClip(chart);
            foreach (LineItem curve in CurveList)
            {
                Axis yAxis = AxisOf(curve);
                PointF[] pts = curve.Points.Select(p => new PointF(XAxis.ToPixel(chart, p.X), yAxis.ToPixel(chart, p.Y)))
                    .Where(p => !float.IsNaN(p.X) && !float.IsNaN(p.Y)).ToArray();
                g.SmoothingMode = curve.Line.IsAntiAlias ? SmoothingMode.AntiAlias : SmoothingMode.None;
                using (Pen pen = curve.Line.MakePen())
                {
                    if (pts.Length > 1 && curve.Line.IsSmooth)
                    {
                        g.DrawCurve(pen, pts, 0.5f);
                    }
                    else if (pts.Length > 1)
                    {
                        g.DrawLines(pen, pts);
                    }
                }
                foreach (PointF p in pts)
                {
                    curve.Symbol.Draw(g, p, curve.Line.Color);
                }
            }
            g.SmoothingMode = SmoothingMode.None;
            g.ResetClip();
        }

        // In the chart's top right corner, a row for each labelled curve: a sample of its line and symbol, then its label.
        private void DrawLegend(Graphics g, RectangleF chart)
        {
            List<LineItem> curves = CurveList.Where(c => !string.IsNullOrEmpty(c.Label.Text)).ToList();
            if (curves.Count == 0)
            {
                return;
            }
            const float sample = 30f;
            float row = 0, width = 0;
            foreach (LineItem curve in curves)
            {
                using (Font font = curve.Label.FontSpec.MakeFont())
                {
                    SizeF size = g.MeasureString(curve.Label.Text, font);
                    row = Math.Max(row, size.Height + 4);
                    width = Math.Max(width, size.Width + sample + 15);
                }
            }
            RectangleF box = new RectangleF(chart.Right - width - 5, chart.Top + 5, width, row * curves.Count);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
            for (int i = 0; i < curves.Count; i++)
            {
                float y = box.Top + row * i + row / 2;
                using (Pen pen = curves[i].Line.MakePen())
                {
                    g.DrawLine(pen, box.Left + 5, y, box.Left + 5 + sample, y);
                }
                curves[i].Symbol.Draw(g, new PointF(box.Left + 5 + sample / 2, y), curves[i].Line.Color);
                DrawText(g, curves[i].Label.Text, curves[i].Label.FontSpec, new RectangleF(box.Left + sample + 10, y - row / 2, width, row), StringAlignment.Near);
            }
        }

        private static void DrawAxis(Graphics g, RectangleF chart, Axis axis, float x, bool onRight)
        {
            if (!axis.IsVisible)
            {
                return;
            }
            Scale s = axis.Scale;
            for (int i = 0; i <= Divisions; i++)
            {
                double value = s.Min + i * (s.Max - s.Min) / Divisions;
                float p = axis.ToPixel(chart, value);
                RectangleF area = !axis.IsVertical ? new RectangleF(p - 50, chart.Bottom + 3, 100, 20)
                    : new RectangleF(onRight ? x + 3 : x - 63, p - 10, 60, 20);
                DrawText(g, s.FormatValue(value), s.FontSpec, area, !axis.IsVertical ? StringAlignment.Center : onRight ? StringAlignment.Near : StringAlignment.Far);
            }
            if (!axis.Title.IsVisible || string.IsNullOrEmpty(axis.Title.Text))
            {
                return;
            }
            if (!axis.IsVertical)
            {
                DrawText(g, axis.Title.Text, axis.Title.FontSpec, new RectangleF(chart.Left, chart.Bottom + 25, chart.Width, 25), StringAlignment.Center);
                return;
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(onRight ? x + 45 : x - 60, chart.Top + chart.Height / 2);
            g.RotateTransform(onRight ? 90 : -90);
            DrawText(g, axis.Title.Text, axis.Title.FontSpec, new RectangleF(-chart.Height / 2, -12, chart.Height, 24), StringAlignment.Center);
            g.Restore(state);
        }

        // Text in an area (centred vertically unless told otherwise), spilling over its edges when it does not fit.
        private static void DrawText(Graphics g, string text, FontSpec spec, RectangleF area, StringAlignment alignment, StringAlignment lineAlignment = StringAlignment.Center)
        {
            using (Font font = spec.MakeFont())
            using (Brush brush = spec.MakeBrush())
            using (StringFormat format = new StringFormat(StringFormatFlags.NoClip) { Alignment = alignment, LineAlignment = lineAlignment })
            {
                g.DrawString(text, font, brush, area, format);
            }
        }
    }
}
