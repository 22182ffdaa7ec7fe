// Stand-in for ZedGraph (the charting library): the members the add-in's XSVisualizer and RPVisualizer call.
// A ZedGraphControl draws its GraphPane: the pane title, the X and Y axes with their titles, scales fitted to
// the curves by AxisChange (10 % grace, round steps), and each curve as a line through its points with symbols.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace ZedGraph
{
    public enum SymbolType
    {
        Diamond,
        TriangleDown
    }

    public class PointPair
    {
        public double X;
        public double Y;

        public PointPair(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class PointPairList : List<PointPair>
    {
        public void Add(double x, double y)
        {
            Add(new PointPair(x, y));
        }

        public void Add(double[] x, double[] y)
        {
            for (int i = 0; i < x.Length && i < y.Length; i++)
                Add(new PointPair(x[i], y[i]));
        }
    }

    public class GapLabel
    {
        public string Text { get; set; }
    }

    public class AxisLabel
    {
        public string Text { get; set; }
    }

    public class LineItem
    {
        internal LineItem(string label, PointPairList points, Color color, SymbolType symbolType)
        {
            Label = label;
            Points = points;
            Color = color;
            SymbolType = symbolType;
        }

        internal string Label;
        internal PointPairList Points;
        internal Color Color;
        internal SymbolType SymbolType;
    }

    public class CurveList : List<LineItem>
    {
    }

    public class Scale
    {
        internal double Min = 0, Max = 1, Step = 0.2;

        // Fits [min, max] of the data with 10 % grace on each side and rounds the ends to a 1-2-5 step.
        internal void Fit(double dataMin, double dataMax)
        {
            if (double.IsInfinity(dataMin) || double.IsInfinity(dataMax))
            {
                dataMin = 0;
                dataMax = 1;
            }
            double range = dataMax - dataMin;
            if (range <= 0)
                range = Math.Abs(dataMax) > 0 ? Math.Abs(dataMax) * 0.2 : 1;
            double lo = dataMin - 0.1 * range, hi = dataMax + 0.1 * range;
            double rough = (hi - lo) / 7;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double norm = rough / mag;
            Step = (norm < 1.5 ? 1 : norm < 3 ? 2 : norm < 7 ? 5 : 10) * mag;
            Min = Math.Floor(lo / Step) * Step;
            Max = Math.Ceiling(hi / Step) * Step;
        }
    }

    public class Axis
    {
        public Axis()
        {
            Title = new AxisLabel();
            Scale = new Scale();
        }

        public AxisLabel Title { get; }

        public Scale Scale { get; }
    }

    public class GraphPane
    {
        public GraphPane()
        {
            Title = new GapLabel();
            XAxis = new Axis();
            YAxis = new Axis();
            CurveList = new CurveList();
        }

        public GapLabel Title { get; }
        public Axis XAxis { get; }
        public Axis YAxis { get; }
        public CurveList CurveList { get; }

        public LineItem AddCurve(string label, PointPairList points, Color color, SymbolType symbolType)
        {
            LineItem curve = new LineItem(label, points, color, symbolType);
            CurveList.Add(curve);
            return curve;
        }

        internal void AxisChange()
        {
            double xMin = double.PositiveInfinity, xMax = double.NegativeInfinity;
            double yMin = double.PositiveInfinity, yMax = double.NegativeInfinity;
            foreach (LineItem curve in CurveList)
                foreach (PointPair p in curve.Points)
                {
                    xMin = Math.Min(xMin, p.X); xMax = Math.Max(xMax, p.X);
                    yMin = Math.Min(yMin, p.Y); yMax = Math.Max(yMax, p.Y);
                }
            XAxis.Scale.Fit(xMin, xMax);
            YAxis.Scale.Fit(yMin, yMax);
        }

        internal void Draw(Graphics g, Rectangle bounds, Font font)
        {
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Font titleFont = new Font(font.FontFamily, font.Size * 1.4f, FontStyle.Bold))
            using (Font axisFont = new Font(font.FontFamily, font.Size * 1.1f, FontStyle.Bold))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                int titleH = (int)titleFont.GetHeight(g) + 8;
                int axisH = (int)axisFont.GetHeight(g) + 4;
                int tickH = (int)font.GetHeight(g) + 4;
                float yTickW = 0;
                for (double v = YAxis.Scale.Min; v <= YAxis.Scale.Max + YAxis.Scale.Step / 2; v += YAxis.Scale.Step)
                    yTickW = Math.Max(yTickW, g.MeasureString(Format(v), font).Width);

                Rectangle plot = Rectangle.FromLTRB(bounds.Left + 8 + axisH + (int)yTickW + 6, bounds.Top + titleH,
                    bounds.Right - 16, bounds.Bottom - 8 - axisH - tickH - 4);
                if (plot.Width < 10 || plot.Height < 10)
                    return;

                g.DrawString(Title.Text ?? "", titleFont, Brushes.Black, new RectangleF(bounds.Left, bounds.Top, bounds.Width, titleH), center);
                g.DrawString(XAxis.Title.Text ?? "", axisFont, Brushes.Black, new RectangleF(plot.Left, bounds.Bottom - 8 - axisH, plot.Width, axisH), center);
                GraphicsState state = g.Save();
                g.TranslateTransform(bounds.Left + 4 + axisH / 2f, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(YAxis.Title.Text ?? "", axisFont, Brushes.Black, new RectangleF(-plot.Height / 2f, -axisH / 2f, plot.Height, axisH), center);
                g.Restore(state);

                g.DrawRectangle(Pens.Black, plot);
                Scale xs = XAxis.Scale, ys = YAxis.Scale;
                Func<double, float> px = x => (float)(plot.Left + (x - xs.Min) / (xs.Max - xs.Min) * plot.Width);
                Func<double, float> py = y => (float)(plot.Bottom - (y - ys.Min) / (ys.Max - ys.Min) * plot.Height);
                for (double v = xs.Min; v <= xs.Max + xs.Step / 2; v += xs.Step)
                {
                    float x = px(v);
                    g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom - 5);
                    g.DrawString(Format(v), font, Brushes.Black, new RectangleF(x - 50, plot.Bottom + 2, 100, tickH), center);
                }
                StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                for (double v = ys.Min; v <= ys.Max + ys.Step / 2; v += ys.Step)
                {
                    float y = py(v);
                    g.DrawLine(Pens.Black, plot.Left, y, plot.Left + 5, y);
                    g.DrawString(Format(v), font, Brushes.Black, new RectangleF(plot.Left - yTickW - 8, y - tickH / 2f, yTickW + 4, tickH), right);
                }

                g.SetClip(plot);
                foreach (LineItem curve in CurveList)
                {
                    using (Pen pen = new Pen(curve.Color, 1))
                    {
                        PointF[] pts = new PointF[curve.Points.Count];
                        for (int i = 0; i < pts.Length; i++)
                            pts[i] = new PointF(px(curve.Points[i].X), py(curve.Points[i].Y));
                        if (pts.Length > 1)
                            g.DrawLines(pen, pts);
                        foreach (PointF p in pts)
                            DrawSymbol(g, pen, curve.SymbolType, p);
                    }
                }
                g.ResetClip();
            }
        }

        private static void DrawSymbol(Graphics g, Pen pen, SymbolType type, PointF p)
        {
            const float s = 3.5f;
            PointF[] shape = type == SymbolType.Diamond
                ? new[] { new PointF(p.X, p.Y - s), new PointF(p.X + s, p.Y), new PointF(p.X, p.Y + s), new PointF(p.X - s, p.Y) }
                : new[] { new PointF(p.X - s, p.Y - s), new PointF(p.X + s, p.Y - s), new PointF(p.X, p.Y + s) };
            g.FillPolygon(Brushes.White, shape);
            g.DrawPolygon(pen, shape);
        }

        private static string Format(double v)
        {
            return (Math.Abs(v) < 1e-9 ? 0 : v).ToString("G6", CultureInfo.CurrentCulture);
        }
    }

    public class ZedGraphControl : UserControl
    {
        public ZedGraphControl()
        {
            GraphPane = new GraphPane();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public GraphPane GraphPane { get; set; }

        // Scroll ranges of the real control's scroll bars (set by the designer; this control does not scroll).
        public double ScrollGrace { get; set; }
        public double ScrollMaxX { get; set; }
        public double ScrollMaxY { get; set; }
        public double ScrollMaxY2 { get; set; }
        public double ScrollMinX { get; set; }
        public double ScrollMinY { get; set; }
        public double ScrollMinY2 { get; set; }

        public void AxisChange()
        {
            GraphPane.AxisChange();
            Invalidate();
        }

        // Back to the automatic scales fitted to the curves.
        public void RestoreScale(GraphPane pane)
        {
            pane.AxisChange();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            GraphPane.Draw(e.Graphics, ClientRectangle, Font);
        }
    }
}
