// Stand-in for the ZedGraph charting library (not served by any registry): only the members this project calls.
using System;
using System.Drawing;

namespace ZedGraph
{
    public class Scale
    {
        private double min = 0;
        private double max = 1;

        public bool MinAuto { get; set; } = true;
        public bool MaxAuto { get; set; } = true;
        public bool MagAuto { get; set; } = true;
        public int Mag { get; set; }
        public string Format { get; set; } = "g4";
        public AlignP Align { get; set; } = AlignP.Center;
        public FontSpec FontSpec { get; } = new FontSpec(12f, false);

        // Setting a limit by hand turns its automatic range off, as in ZedGraph.
        public double Min
        {
            get { return min; }
            set
            {
                min = value;
                MinAuto = false;
            }
        }

        public double Max
        {
            get { return max; }
            set
            {
                max = value;
                MaxAuto = false;
            }
        }

        // Sets the range, leaving MinAuto and MaxAuto as they are.
        internal void SetRange(double newMin, double newMax)
        {
            min = newMin;
            max = newMax;
        }

        internal Scale Copy() => (Scale)MemberwiseClone();

        internal string FormatValue(double value) => value.ToString(string.IsNullOrEmpty(Format) ? "g4" : Format);
    }

    public class MajorGrid
    {
        public bool IsVisible { get; set; }
        public bool IsZeroLine { get; set; }
    }

    public class Tic
    {
        public bool IsOpposite { get; set; } = true;
        public bool IsInside { get; set; } = true;
    }

    public abstract class Axis
    {
        public GraphLabel Title { get; }
        public Scale Scale { get; } = new Scale();
        public MajorGrid MajorGrid { get; } = new MajorGrid();
        public Tic MajorTic { get; } = new Tic();
        public Tic MinorTic { get; } = new Tic();
        public Color Color { get; set; } = Color.Black;
        public bool IsVisible { get; set; } = true;

        protected Axis(string title)
        {
            Title = new GraphLabel(title, 14f, true);
        }

        internal virtual bool IsVertical => true;

        // Value to pixel in the chart rectangle, kept within a range GDI+ can draw.
        internal float ToPixel(RectangleF chart, double value)
        {
            double span = Scale.Max - Scale.Min;
            double fraction = (value - Scale.Min) / (span > 0 ? span : 1);
            double pixel = IsVertical ? chart.Bottom - fraction * chart.Height : chart.Left + fraction * chart.Width;
            return double.IsNaN(pixel) ? float.NaN : (float)Math.Max(-1e6, Math.Min(1e6, pixel));
        }

        internal double FromPixel(RectangleF chart, float pixel)
        {
            double fraction = IsVertical ? (chart.Bottom - pixel) / chart.Height : (pixel - chart.Left) / chart.Width;
            return Scale.Min + fraction * (Scale.Max - Scale.Min);
        }
    }

    public class XAxis : Axis
    {
        public XAxis(string title = "")
            : base(title)
        {
        }

        internal override bool IsVertical => false;
    }

    public class YAxis : Axis
    {
        public YAxis()
            : base(string.Empty)
        {
        }

        public YAxis(string title)
            : base(title)
        {
        }
    }

    public class Y2Axis : Axis
    {
        public Y2Axis(string title = "")
            : base(title)
        {
            IsVisible = false;
        }
    }
}
