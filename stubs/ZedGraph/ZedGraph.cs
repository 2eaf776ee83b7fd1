// Stands in for the ZedGraph charting library, which no package registry here serves.
// It holds only the members that Filtr calls, and paints its one GraphPane with GDI+:
// frame, scale values, visible curves clipped to the frame, legend and visible titles.
// No zoom, scrolling, selection or printing: those properties only hold what is set.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZedGraph
{
    public enum SymbolType
    {
        None
    }

    public class PointPair
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class PointPairList : List<PointPair>
    {
        public void Add(double x, double y)
        {
            Add(new PointPair { X = x, Y = y });
        }
    }

    public class Label
    {
        public string Text { get; set; }
        public bool IsVisible { get; set; } = true;
    }

    public class FontSpec
    {
        public float Size { get; set; } = 10;
    }

    public class Scale
    {
        // NaN: left unset, for AxisChange to fit to the curves' points.
        public double Min { get; set; } = double.NaN;
        public double Max { get; set; } = double.NaN;
        public FontSpec FontSpec { get; } = new FontSpec();
    }

    public class Axis
    {
        public Axis(string title)
        {
            Title.Text = title;
        }

        public Label Title { get; } = new Label();
        public Scale Scale { get; } = new Scale();
    }

    public class Line
    {
        public Color Color { get; set; }
        public float Width { get; set; } = 1;
    }

    public class LineItem
    {
        public Label Label { get; } = new Label();
        public Line Line { get; } = new Line();
        public PointPairList Points { get; set; }
        public int YAxisIndex { get; set; }
        public bool IsVisible { get; set; } = true;
    }

    public class GraphPane
    {
        public Label Title { get; } = new Label();
        public Axis XAxis { get; } = new Axis("X Axis");
        public List<Axis> YAxisList { get; } = new List<Axis> { new Axis("Y Axis") };
        public List<LineItem> CurveList { get; } = new List<LineItem>();

        public int AddYAxis(string title)
        {
            YAxisList.Add(new Axis(title));
            return YAxisList.Count - 1;
        }

        /// <summary>
        /// The symbol type is ignored and no symbols are drawn here, while ZedGraph draws the
        /// chosen symbol at each point; with SymbolType.None, the only value this stub has, both
        /// draw a plain line.
        /// </summary>
        public LineItem AddCurve(string label, PointPairList points, Color color, SymbolType symbolType)
        {
            LineItem curve = new LineItem { Points = points };
            curve.Label.Text = label;
            curve.Line.Color = color;
            CurveList.Add(curve);
            return curve;
        }
    }

    public class ZedGraphControl : UserControl
    {
        const int MARGIN = 10;
        /// <summary>
        /// This stub always draws scale values at ten equal steps of the range, whereas ZedGraph
        /// chooses its major step from the range itself.
        /// </summary>
        const int DIVISIONS = 10;

        public bool IsAutoScrollRange { get; set; }
        public bool IsEnableSelection { get; set; }
        public double ScrollGrace { get; set; }
        public double ScrollMaxX { get; set; }
        public double ScrollMaxY { get; set; }
        public double ScrollMaxY2 { get; set; }
        public double ScrollMinX { get; set; }
        public double ScrollMinY { get; set; }
        public double ScrollMinY2 { get; set; }
        public bool UseExtendedPrintDialog { get; set; }
        public GraphPane GraphPane { get; } = new GraphPane();

        /// <summary>
        /// Fits an unset scale to exactly the smallest and largest point value, so an axis here can
        /// end on an uneven number; ZedGraph's AxisChange instead moves automatic ranges out to
        /// rounded values.
        /// </summary>
        public void AxisChange()
        {
            Fit(GraphPane.XAxis.Scale, GraphPane.CurveList.SelectMany(c => c.Points).Select(p => p.X).ToList());
            for (int i = 0; i < GraphPane.YAxisList.Count; i++)
            {
                int index = i;
                Fit(GraphPane.YAxisList[i].Scale,
                    GraphPane.CurveList.Where(c => c.YAxisIndex == index).SelectMany(c => c.Points).Select(p => p.Y).ToList());
            }
        }

        static void Fit(Scale scale, List<double> values)
        {
            if (values.Count == 0) return;
            if (double.IsNaN(scale.Min)) scale.Min = values.Min();
            if (double.IsNaN(scale.Max)) scale.Max = values.Max();
        }

        static float Map(double value, Scale scale, float from, float to)
        {
            return (float)(from + (value - scale.Min) / (scale.Max - scale.Min) * (to - from));
        }

        static string Value(Scale scale, int k)
        {
            return (scale.Min + k * (scale.Max - scale.Min) / DIVISIONS).ToString("G6");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            GraphPane pane = GraphPane;
            g.Clear(Color.White);
            float lineHeight = Font.GetHeight(g);
            float top = MARGIN;
            if (pane.Title.IsVisible)
            {
                g.DrawString(pane.Title.Text, Font, Brushes.Black, Width / 2f - g.MeasureString(pane.Title.Text, Font).Width / 2, top);
                top += lineHeight;
            }

            // Legend: a line sample and the text of each label that is visible.
            float legendX = MARGIN;
            foreach (LineItem curve in pane.CurveList.Where(c => c.Label.IsVisible))
            {
                using (Pen pen = new Pen(curve.Line.Color, curve.Line.Width))
                {
                    g.DrawLine(pen, legendX, top + lineHeight / 2, legendX + 30, top + lineHeight / 2);
                }
                g.DrawString(curve.Label.Text, Font, Brushes.Black, legendX + 35, top);
                legendX += 45 + g.MeasureString(curve.Label.Text, Font).Width;
            }
            top += lineHeight + MARGIN;

            Scale xScale = pane.XAxis.Scale;
            using (Font xFont = new Font(Font.FontFamily, xScale.FontSpec.Size))
            {
                float bottom = Height - MARGIN - xFont.GetHeight(g) - (pane.XAxis.Title.IsVisible ? lineHeight : 0);
                float left = MARGIN;
                List<Font> yFonts = pane.YAxisList.Select(a => new Font(Font.FontFamily, a.Scale.FontSpec.Size)).ToList();
                List<float> yWidths = new List<float>();
                for (int i = 0; i < pane.YAxisList.Count; i++)
                {
                    Scale yScale = pane.YAxisList[i].Scale;
                    yWidths.Add(Enumerable.Range(0, DIVISIONS + 1).Max(k => g.MeasureString(Value(yScale, k), yFonts[i]).Width));
                    left += yWidths[i] + 5 + (pane.YAxisList[i].Title.IsVisible ? lineHeight : 0);
                }
                float right = Width - MARGIN - g.MeasureString(Value(xScale, DIVISIONS), xFont).Width / 2;
                RectangleF frame = new RectangleF(left, top, right - left, bottom - top);

                // Scale values of the X axis, and of each Y axis from the frame outwards.
                for (int k = 0; k <= DIVISIONS; k++)
                {
                    string text = Value(xScale, k);
                    float x = frame.Left + k * frame.Width / DIVISIONS;
                    g.DrawLine(Pens.Black, x, frame.Bottom, x, frame.Bottom + 4);
                    g.DrawString(text, xFont, Brushes.Black, x - g.MeasureString(text, xFont).Width / 2, frame.Bottom + 4);
                }
                if (pane.XAxis.Title.IsVisible)
                {
                    g.DrawString(pane.XAxis.Title.Text, Font, Brushes.Black, frame.Left + frame.Width / 2, Height - MARGIN - lineHeight);
                }
                float axisRight = frame.Left;
                for (int i = 0; i < pane.YAxisList.Count; i++)
                {
                    Axis axis = pane.YAxisList[i];
                    for (int k = 0; k <= DIVISIONS; k++)
                    {
                        string text = Value(axis.Scale, k);
                        float y = frame.Bottom - k * frame.Height / DIVISIONS;
                        g.DrawLine(Pens.Black, axisRight - 4, y, axisRight, y);
                        g.DrawString(text, yFonts[i], Brushes.Black, axisRight - 4 - g.MeasureString(text, yFonts[i]).Width, y - yFonts[i].GetHeight(g) / 2);
                    }
                    axisRight -= yWidths[i] + 5;
                    if (axis.Title.IsVisible)
                    {
                        axisRight -= lineHeight;
                        using (StringFormat vertical = new StringFormat(StringFormatFlags.DirectionVertical))
                        {
                            g.DrawString(axis.Title.Text, Font, Brushes.Black, axisRight, frame.Top + frame.Height / 2, vertical);
                        }
                    }
                    yFonts[i].Dispose();
                }

                // Each visible curve, through the X scale and its own Y axis's scale, clipped to the frame.
                g.SetClip(frame);
                foreach (LineItem curve in pane.CurveList.Where(c => c.IsVisible && c.Points.Count > 1))
                {
                    Scale yScale = pane.YAxisList[curve.YAxisIndex].Scale;
                    PointF[] points = curve.Points.Select(p => new PointF(
                        Map(p.X, xScale, frame.Left, frame.Right), Map(p.Y, yScale, frame.Bottom, frame.Top))).ToArray();
                    using (Pen pen = new Pen(curve.Line.Color, curve.Line.Width))
                    {
                        g.DrawLines(pen, points);
                    }
                }
                g.ResetClip();
                g.DrawRectangle(Pens.Black, frame.X, frame.Y, frame.Width, frame.Height);
            }
        }
    }
}
