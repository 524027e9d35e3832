// Stand-in for the ZedGraph charting library (not served by any registry): only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZedGraph
{
    public enum SymbolType { Square, Diamond, Triangle, Circle, XCross, Plus, Star, Default, None }

    public enum ZOrder { A_InFront, B_BehindLegend, C_BehindChartBorder, D_BehindAxis, E_BehindCurves, F_BehindGrid, G_BehindChartFill, H_BehindAll }

    public enum CoordType { AxisXYScale, AxisXY2Scale, ChartFraction, PaneFraction }

    public enum AlignP { Inside, Center, Outside }

    public struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class PointPair
    {
        public double X { get; set; }
        public double Y { get; set; }

        public PointPair(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class PointPairList : List<PointPair>
    {
        public void Add(double x, double y) => Add(new PointPair(x, y));
    }

    public class Border
    {
        public Color Color { get; set; }
        public float Width { get; set; } = 1f;
        public bool IsVisible { get; set; }

        public Border(Color color, bool isVisible)
        {
            Color = color;
            IsVisible = isVisible;
        }

        // Outlines the path when given, else the rectangle.
        internal void Draw(Graphics g, RectangleF rect, GraphicsPath path = null)
        {
            if (!IsVisible || Width <= 0 || Color.IsEmpty || rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            using (Pen pen = new Pen(Color, Width))
            {
                if (path != null)
                {
                    g.DrawPath(pen, path);
                }
                else
                {
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
        }
    }

    public class Fill
    {
        public Color Color { get; set; }
        public Color SecondColor { get; set; }
        public float Angle { get; set; }
        public bool IsVisible { get; set; } = true;

        public Fill(Color color)
            : this(color, Color.Empty, 0f)
        {
        }

        public Fill(Color color, Color secondColor, float angle)
        {
            Color = color;
            SecondColor = secondColor;
            Angle = angle;
        }

        // Fills the path when given, else the rectangle; a gradient runs across the rectangle.
        internal void Paint(Graphics g, RectangleF rect, GraphicsPath path = null)
        {
            if (!IsVisible || Color.IsEmpty || rect.Width < 1 || rect.Height < 1)
            {
                return;
            }
            using (Brush brush = SecondColor.IsEmpty ? new SolidBrush(Color) : (Brush)new LinearGradientBrush(rect, Color, SecondColor, Angle))
            {
                if (path != null)
                {
                    g.FillPath(brush, path);
                }
                else
                {
                    g.FillRectangle(brush, rect);
                }
            }
        }
    }

    public class FontSpec
    {
        public float Size { get; set; }
        public Color FontColor { get; set; } = Color.Black;
        public bool IsBold { get; set; }
        public StringAlignment StringAlignment { get; set; } = StringAlignment.Center;
        public Border Border { get; } = new Border(Color.Black, false);

        public FontSpec(float size, bool isBold)
        {
            Size = size;
            IsBold = isBold;
        }

        internal Font MakeFont() => new Font(FontFamily.GenericSansSerif, Math.Max(1f, Size), IsBold ? FontStyle.Bold : FontStyle.Regular);

        internal Brush MakeBrush() => new SolidBrush(FontColor);
    }

    // A text with its font: pane, axis and curve titles.
    public class GraphLabel
    {
        public string Text { get; set; }
        public bool IsVisible { get; set; } = true;
        public FontSpec FontSpec { get; }

        public GraphLabel(string text, float size, bool isBold)
        {
            Text = text;
            FontSpec = new FontSpec(size, isBold);
        }
    }

    public class Legend
    {
        public bool IsVisible { get; set; } = true;
    }

    public class Line
    {
        public Color Color { get; set; }
        public float Width { get; set; } = 1f;
        public DashStyle Style { get; set; }
        public bool IsSmooth { get; set; }
        public bool IsAntiAlias { get; set; }

        internal Pen MakePen() => new Pen(Color, Width) { DashStyle = Style };
    }

    public class Symbol
    {
        private const float Size = 7f;

        public SymbolType Type { get; set; }
        public Fill Fill { get; set; } = new Fill(Color.White);

        // Centred on the point: a Diamond, a Circle or else a Square, filled with Fill and outlined in the curve's colour.
        internal void Draw(Graphics g, PointF p, Color color)
        {
            if (Type == SymbolType.None)
            {
                return;
            }
            RectangleF box = new RectangleF(p.X - Size / 2, p.Y - Size / 2, Size, Size);
            using (GraphicsPath path = new GraphicsPath())
            {
                if (Type == SymbolType.Diamond)
                {
                    path.AddPolygon(new[] { new PointF(p.X, box.Top), new PointF(box.Right, p.Y), new PointF(p.X, box.Bottom), new PointF(box.Left, p.Y) });
                }
                else if (Type == SymbolType.Circle)
                {
                    path.AddEllipse(box);
                }
                else
                {
                    path.AddRectangle(box);
                }
                Fill?.Paint(g, box, path);
                new Border(color, true).Draw(g, box, path);
            }
        }
    }

    public class LineItem
    {
        public GraphLabel Label { get; }
        public PointPairList Points { get; set; }
        public Line Line { get; } = new Line();
        public Symbol Symbol { get; } = new Symbol();
        public bool IsY2Axis { get; set; }
        public int YAxisIndex { get; set; }

        public LineItem(string label, PointPairList points, Color color, SymbolType symbolType)
        {
            Label = new GraphLabel(label, 12f, false);
            Points = points ?? new PointPairList();
            Line.Color = color;
            Symbol.Type = symbolType;
        }
    }

    public class Location
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public CoordType CoordinateFrame { get; set; } = CoordType.AxisXYScale;
    }

    public abstract class GraphObj
    {
        public Location Location { get; set; }
        public ZOrder ZOrder { get; set; } = ZOrder.A_InFront;
        public bool IsClippedToChartRect { get; set; }
        public bool IsVisible { get; set; } = true;

        protected GraphObj(double x, double y, double width, double height)
        {
            Location = new Location { X = x, Y = y, Width = width, Height = height };
        }

        internal abstract void Draw(Graphics g, GraphPane pane);

        internal PointF ToPixel(GraphPane pane, double x, double y) => pane.Transform(Location.CoordinateFrame, x, y);
    }

    // Top-left corner at Location X, Y; extends Width to the right and Height downwards.
    public class BoxObj : GraphObj
    {
        public Fill Fill { get; set; }
        public Border Border { get; set; }

        public BoxObj(double x, double y, double width, double height, Color borderColor, Color fillColor)
            : base(x, y, width, height)
        {
            Fill = new Fill(fillColor);
            Border = new Border(borderColor, !borderColor.IsEmpty);
        }

        internal override void Draw(Graphics g, GraphPane pane)
        {
            PointF a = ToPixel(pane, Location.X, Location.Y);
            PointF b = ToPixel(pane, Location.X + Location.Width, Location.Y - Location.Height);
            RectangleF rect = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            if (IsClippedToChartRect)
            {
                rect.Intersect(pane.Chart.Rect);
            }
            Fill?.Paint(g, rect);
            Border?.Draw(g, rect);
        }
    }

    // Text centred on Location X, Y.
    public class TextObj : GraphObj
    {
        public string Text { get; set; }
        public FontSpec FontSpec { get; set; } = new FontSpec(12f, false);

        public TextObj()
            : this(string.Empty, 0, 0)
        {
        }

        public TextObj(string text, double x, double y)
            : base(x, y, 0, 0)
        {
            Text = text;
            FontSpec.Border.IsVisible = true;
        }

        internal override void Draw(Graphics g, GraphPane pane)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }
            PointF p = ToPixel(pane, Location.X, Location.Y);
            // Every line is centred whatever FontSpec.StringAlignment holds, whereas ZedGraph
            // aligns the lines of a text by that property.
            using (Font font = FontSpec.MakeFont())
            using (Brush brush = FontSpec.MakeBrush())
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
            {
                SizeF size = g.MeasureString(Text, font);
                RectangleF rect = new RectangleF(p.X - size.Width / 2, p.Y - size.Height / 2, size.Width, size.Height);
                if (FontSpec.Border.IsVisible)
                {
                    g.FillRectangle(Brushes.White, rect);
                    FontSpec.Border.Draw(g, rect);
                }
                g.DrawString(Text, font, brush, rect, format);
            }
        }
    }

    // From Location (X, Y) to (X + Width, Y + Height).
    public class LineObj : GraphObj
    {
        public Line Line { get; set; } = new Line();

        public LineObj(Color color, double x1, double y1, double x2, double y2)
            : base(x1, y1, x2 - x1, y2 - y1)
        {
            Line.Color = color;
        }

        internal override void Draw(Graphics g, GraphPane pane)
        {
            using (Pen pen = Line.MakePen())
            {
                g.DrawLine(pen, ToPixel(pane, Location.X, Location.Y), ToPixel(pane, Location.X + Location.Width, Location.Y + Location.Height));
            }
        }
    }

    public class PolyObj : GraphObj
    {
        public PointD[] Points { get; set; }
        public Fill Fill { get; set; }
        public Border Border { get; set; }

        public PolyObj(PointD[] points, Color borderColor, Color fillColor)
            : base(0, 0, 1, 1)
        {
            Points = points;
            Fill = new Fill(fillColor);
            Border = new Border(borderColor, !borderColor.IsEmpty);
        }

        internal override void Draw(Graphics g, GraphPane pane)
        {
            if (Points == null || Points.Length < 3)
            {
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(Array.ConvertAll(Points, p => ToPixel(pane, p.X, p.Y)));
                RectangleF bounds = path.GetBounds();
                Fill?.Paint(g, bounds, path);
                Border?.Draw(g, bounds, path);
            }
        }
    }
}
