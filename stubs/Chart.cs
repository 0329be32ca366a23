// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart, because Mono's
// System.Windows.Forms.DataVisualization throws NotImplementedException. Written from what
// IXTEVEL (FrmMain, FrmMain.Designer, FrmCalibration) needs, not from Microsoft's sources.
//
// The chart draws the first chart area only: a legend of series names at the top, the plot area
// placed by ChartArea.Position, the X and Y axes with major grid lines, tick labels and titles,
// every series as a line through its points, and the cursor lines. A left-button drag across the
// plot zooms the axes whose cursor allows selection. HitTest and Axis.PixelPositionToValue use the
// same layout as the drawing (ChartLayout).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The stub lays out and draws only ChartAreas[0] and uses only Legends[0] for the legend's
    /// font and back colour, while the real Chart lays out every chart area. It also declares no
    /// events, so zooming raises nothing like the real Chart's SelectionRangeChanged or
    /// AxisViewChanged.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        internal static readonly Font DefaultTextFont = new Font("Microsoft Sans Serif", 8F);

        /// <summary>
        /// HitTest finds a series whose line passes within this many pixels of the point.
        /// </summary>
        internal const double HitTolerance = 5;

        private bool selecting;
        private Point selectFrom;
        private Point selectTo;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Legends = new ChartElementCollection<Legend>(this);
            Series = new SeriesCollection(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartElementCollection<Legend> Legends { get; private set; }
        public SeriesCollection Series { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        /// <summary>
        /// BackGradientStyle, BackSecondaryColor and Palette are only stored here and never read by
        /// the drawing code. The real Chart paints the gradient background from them and gives
        /// series with no colour of their own a colour from the palette.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        /// <summary>
        /// BeginInit does nothing here, and EndInit only repaints.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>
        /// The series drawn at this client point: the last drawn series whose line (or lone
        /// point) lies within HitTolerance pixels of it inside the plot area. Series is null if none.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only Series is filled in, found by distance to the drawn line. The real HitTest also
            // reports the element type, such as an axis, the legend or a data point, and the point
            // index.
            HitTestResult result = new HitTestResult();
            ChartLayout layout = ComputeLayout();
            if (layout.Area == null || !layout.Plot.Contains(x, y))
            {
                return result;
            }
            for (int i = Series.Count - 1; i >= 0; i--)
            {
                Series series = Series[i];
                if (!ChartLayout.IsDrawn(series))
                {
                    continue;
                }
                double lastX = double.NaN;
                double lastY = double.NaN;
                foreach (DataPoint point in series.Points)
                {
                    double px = layout.XToPixel(point.XValue);
                    double py = layout.YToPixel(point.YValues[0]);
                    if (double.IsNaN(px) || double.IsNaN(py))
                    {
                        lastX = double.NaN;
                        continue;
                    }
                    if (double.IsNaN(lastX))
                    {
                        lastX = px;
                        lastY = py;
                    }
                    if (SegmentDistance(x, y, lastX, lastY, px, py) <= HitTolerance)
                    {
                        result.Series = series;
                        return result;
                    }
                    lastX = px;
                    lastY = py;
                }
            }
            return result;
        }

        /// <summary>
        /// Saves the chart as drawn, at the control's size, in this format.
        /// </summary>
        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Render(g);
                }
                bitmap.Save(imageFileName, format);
            }
        }

        /// <summary>
        /// A left-button press inside the plot, where a cursor allows selection, starts a zoom
        /// selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            ChartLayout layout = ComputeLayout();
            if (e.Button == MouseButtons.Left && layout.Area != null && layout.Plot.Contains(e.Location)
                && (layout.Area.CursorX.IsUserSelectionEnabled || layout.Area.CursorY.IsUserSelectionEnabled))
            {
                selecting = true;
                selectFrom = e.Location;
                selectTo = e.Location;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (selecting)
            {
                selectTo = e.Location;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Ends a selection: each axis whose cursor allows selection zooms to the selected span
        /// inside the plot, if it spans at least two pixels.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The selection zooms the axes at once on release. The real Chart raises its selection
            // and view-changed events around this step, and this stub has no such events.
            if (selecting && e.Button == MouseButtons.Left)
            {
                selecting = false;
                selectTo = e.Location;
                ChartLayout layout = ComputeLayout();
                RectangleF span = Selection(layout);
                if (layout.Area.CursorX.IsUserSelectionEnabled && span.Width >= 2)
                {
                    layout.Area.AxisX.ScaleView.Zoom(layout.PixelToX(span.Left), layout.PixelToX(span.Right));
                }
                if (layout.Area.CursorY.IsUserSelectionEnabled && span.Height >= 2)
                {
                    layout.Area.AxisY.ScaleView.Zoom(layout.PixelToY(span.Bottom), layout.PixelToY(span.Top));
                }
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        private RectangleF Selection(ChartLayout layout)
        {
            return RectangleF.Intersect(layout.Plot, RectangleF.FromLTRB(Math.Min(selectFrom.X, selectTo.X),
                Math.Min(selectFrom.Y, selectTo.Y), Math.Max(selectFrom.X, selectTo.X), Math.Max(selectFrom.Y, selectTo.Y)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics);
            base.OnPaint(e);
        }

        internal ChartLayout ComputeLayout()
        {
            return new ChartLayout(this);
        }

        private static double SegmentDistance(double x, double y, double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            double lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared > 0 ? ((x - x1) * dx + (y - y1) * dy) / lengthSquared : 0;
            t = Math.Max(0, Math.Min(1, t));
            double ex = x1 + t * dx - x;
            double ey = y1 + t * dy - y;
            return Math.Sqrt(ex * ex + ey * ey);
        }

        private void Render(Graphics g)
        {
            g.Clear(BackColor);
            ChartLayout layout = ComputeLayout();
            DrawLegend(g, layout);
            if (layout.Area == null)
            {
                return;
            }
            ChartArea area = layout.Area;
            RectangleF plot = layout.Plot;
            Axis axisX = area.AxisX;
            Axis axisY = area.AxisY;

            using (SolidBrush brush = new SolidBrush(area.BackColor))
            {
                g.FillRectangle(brush, plot);
            }

            using (Pen pen = new Pen(axisX.MajorGrid.LineColor))
            {
                foreach (double tick in layout.XTicks)
                {
                    float px = (float)layout.XToPixel(tick);
                    g.DrawLine(pen, px, plot.Top, px, plot.Bottom);
                }
            }
            using (Pen pen = new Pen(axisY.MajorGrid.LineColor))
            {
                foreach (double tick in layout.YTicks)
                {
                    float py = (float)layout.YToPixel(tick);
                    g.DrawLine(pen, plot.Left, py, plot.Right, py);
                }
            }

            DrawSeries(g, layout);
            DrawCursors(g, layout);
            if (selecting)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(60, Color.Gray)))
                {
                    g.FillRectangle(brush, Selection(layout));
                }
            }

            using (Pen pen = new Pen(axisX.LineColor))
            {
                g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
            using (Pen pen = new Pen(axisY.LineColor))
            {
                g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }

            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                using (Pen pen = new Pen(axisX.MajorTickMark.LineColor))
                {
                    StringFormat below = new StringFormat();
                    below.Alignment = StringAlignment.Center;
                    for (int i = 0; i < layout.XTicks.Count; i++)
                    {
                        float px = (float)layout.XToPixel(layout.XTicks[i]);
                        g.DrawLine(pen, px, plot.Bottom, px, plot.Bottom + ChartLayout.TickLength);
                        g.DrawString(layout.XLabels[i], ChartLayout.LabelFont, textBrush,
                            px, plot.Bottom + ChartLayout.TickLength + 1, below);
                    }
                }
                using (Pen pen = new Pen(axisY.MajorTickMark.LineColor))
                {
                    StringFormat left = new StringFormat();
                    left.Alignment = StringAlignment.Far;
                    left.LineAlignment = StringAlignment.Center;
                    for (int i = 0; i < layout.YTicks.Count; i++)
                    {
                        float py = (float)layout.YToPixel(layout.YTicks[i]);
                        g.DrawLine(pen, plot.Left - ChartLayout.TickLength, py, plot.Left, py);
                        g.DrawString(layout.YLabels[i], ChartLayout.LabelFont, textBrush,
                            plot.Left - ChartLayout.TickLength - 1, py, left);
                    }
                }

                StringFormat centered = new StringFormat();
                centered.Alignment = StringAlignment.Center;
                centered.LineAlignment = StringAlignment.Center;
                if (axisX.Title.Length > 0)
                {
                    g.DrawString(axisX.Title, axisX.TitleFont, textBrush,
                        plot.Left + plot.Width / 2, layout.XTitleCenterY, centered);
                }
                if (axisY.Title.Length > 0)
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(layout.YTitleCenterX, plot.Top + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(axisY.Title, axisY.TitleFont, textBrush, 0, 0, centered);
                    g.Restore(state);
                }
            }
        }

        private void DrawSeries(Graphics g, ChartLayout layout)
        {
            GraphicsState state = g.Save();
            g.SetClip(layout.Plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            List<PointF> run = new List<PointF>();
            foreach (Series series in Series)
            {
                if (!ChartLayout.IsDrawn(series))
                {
                    continue;
                }
                using (Pen pen = new Pen(series.Color))
                {
                    foreach (DataPoint point in series.Points)
                    {
                        double px = layout.XToPixel(point.XValue);
                        double py = layout.YToPixel(point.YValues[0]);
                        if (double.IsNaN(px) || double.IsNaN(py))
                        {
                            DrawRun(g, pen, run);
                            continue;
                        }
                        // Far-off points are pulled in so GDI+ gets sane coordinates; the clip
                        // hides them either way.
                        run.Add(new PointF(Clamp(px), Clamp(py)));
                    }
                    DrawRun(g, pen, run);
                }
            }
            g.Restore(state);
        }

        private static float Clamp(double pixel)
        {
            return (float)Math.Max(-100000, Math.Min(100000, pixel));
        }

        private static void DrawRun(Graphics g, Pen pen, List<PointF> run)
        {
            if (run.Count > 1)
            {
                g.DrawLines(pen, run.ToArray());
            }
            run.Clear();
        }

        private static void DrawCursors(Graphics g, ChartLayout layout)
        {
            RectangleF plot = layout.Plot;
            Cursor cursorX = layout.Area.CursorX;
            Cursor cursorY = layout.Area.CursorY;
            double px = layout.XToPixel(cursorX.Position);
            if (px >= plot.Left && px <= plot.Right)
            {
                using (Pen pen = new Pen(cursorX.LineColor))
                {
                    g.DrawLine(pen, (float)px, plot.Top, (float)px, plot.Bottom);
                }
            }
            double py = layout.YToPixel(cursorY.Position);
            if (py >= plot.Top && py <= plot.Bottom)
            {
                using (Pen pen = new Pen(cursorY.LineColor))
                {
                    g.DrawLine(pen, plot.Left, (float)py, plot.Right, (float)py);
                }
            }
        }

        private void DrawLegend(Graphics g, ChartLayout layout)
        {
            if (layout.LegendItems.Count == 0)
            {
                return;
            }
            Legend legend = Legends[0];
            if (legend.BackColor.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(legend.BackColor))
                {
                    g.FillRectangle(brush, layout.LegendBox);
                }
            }
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < layout.LegendItems.Count; i++)
                {
                    Series series = layout.LegendItems[i];
                    RectangleF item = layout.LegendItemBoxes[i];
                    float midY = item.Top + item.Height / 2;
                    if (series.Color.A > 0)
                    {
                        using (Pen pen = new Pen(series.Color, 2))
                        {
                            g.DrawLine(pen, item.Left, midY, item.Left + ChartLayout.SwatchWidth, midY);
                        }
                    }
                    g.DrawString(series.Name, legend.Font, textBrush,
                        item.Left + ChartLayout.SwatchWidth + ChartLayout.SwatchGap, item.Top);
                }
            }
        }
    }

    /// <summary>
    /// Where everything goes for the chart's current size, settings and data. Painting, HitTest and
    /// PixelPositionToValue all build it the same way, measuring text on one shared Graphics, so
    /// the value-to-pixel mapping they use is identical.
    /// </summary>
    internal sealed class ChartLayout
    {
        internal const float TickLength = 5;
        internal const float SwatchWidth = 20;
        internal const float SwatchGap = 3;
        private const float ItemSpacing = 12;
        private const float Margin = 4;

        internal static readonly Font LabelFont = Chart.DefaultTextFont;
        private static readonly Graphics Measurer = Graphics.FromImage(new Bitmap(1, 1));

        internal ChartArea Area;
        internal RectangleF Plot;
        internal RectangleF LegendBox;
        internal List<Series> LegendItems = new List<Series>();
        internal List<RectangleF> LegendItemBoxes = new List<RectangleF>();
        internal double XMin, XMax, YMin, YMax;
        internal List<double> XTicks = new List<double>();
        internal List<double> YTicks = new List<double>();
        internal List<string> XLabels = new List<string>();
        internal List<string> YLabels = new List<string>();
        internal float XTitleCenterY;
        internal float YTitleCenterX;

        internal ChartLayout(Chart chart)
        {
            float width = Math.Max(1, chart.ClientSize.Width);
            float height = Math.Max(1, chart.ClientSize.Height);
            float legendBottom = LayOutLegend(chart, width);
            if (chart.ChartAreas.Count == 0)
            {
                return;
            }
            // Any chart area after the first is ignored. The real Chart divides the control among
            // all of them.
            Area = chart.ChartAreas[0];
            RectangleF box;
            if (Area.Position.Auto)
            {
                float top = legendBottom > 0 ? legendBottom + Margin : 0;
                box = new RectangleF(0, top, width, height - top);
            }
            else
            {
                box = new RectangleF(Area.Position.X * width / 100, Area.Position.Y * height / 100,
                    Area.Position.Width * width / 100, Area.Position.Height * height / 100);
            }

            Axis axisX = Area.AxisX;
            Axis axisY = Area.AxisY;
            float labelHeight = Measure("0", LabelFont).Height;
            float xTitleHeight = axisX.Title.Length > 0 ? Measure(axisX.Title, axisX.TitleFont).Height : 0;
            float yTitleHeight = axisY.Title.Length > 0 ? Measure(axisY.Title, axisY.TitleFont).Height : 0;

            // Top and bottom first: the Y ticks need the plot height, and the Y labels' width then
            // fixes the left edge.
            float plotTop = box.Top + labelHeight / 2 + Margin;
            float plotBottom = box.Bottom - (TickLength + 1 + labelHeight + xTitleHeight + Margin);
            plotBottom = Math.Max(plotTop + 1, plotBottom);
            FindRange(chart, false, out YMin, out YMax);
            MakeTicks(axisY, YMin, YMax, (plotBottom - plotTop) / 40, YTicks, YLabels);
            float yLabelWidth = 0;
            foreach (string label in YLabels)
            {
                yLabelWidth = Math.Max(yLabelWidth, Measure(label, LabelFont).Width);
            }
            float plotLeft = box.Left + Margin + yTitleHeight + Margin + yLabelWidth + TickLength + 1;

            FindRange(chart, true, out XMin, out XMax);
            MakeTicks(axisX, XMin, XMax, Math.Max(1, box.Right - plotLeft) / 90, XTicks, XLabels);
            float xLabelWidth = 0;
            foreach (string label in XLabels)
            {
                xLabelWidth = Math.Max(xLabelWidth, Measure(label, LabelFont).Width);
            }
            float plotRight = Math.Max(plotLeft + 1, box.Right - xLabelWidth / 2 - Margin);

            Plot = new RectangleF(plotLeft, plotTop, plotRight - plotLeft, plotBottom - plotTop);
            XTitleCenterY = plotBottom + TickLength + 1 + labelHeight + xTitleHeight / 2;
            YTitleCenterX = box.Left + Margin + yTitleHeight / 2;
        }

        /// <summary>
        /// A series whose Color has alpha 0, as Color.Empty does, is skipped in drawing, hit
        /// testing and ranging. The real Chart draws such a series in a colour taken from Palette.
        /// </summary>
        internal static bool IsDrawn(Series series)
        {
            return series.Color.A > 0 && series.Points.Count > 0;
        }

        internal double XToPixel(double value)
        {
            return Plot.Left + (value - XMin) / (XMax - XMin) * Plot.Width;
        }

        internal double YToPixel(double value)
        {
            return Plot.Bottom - (value - YMin) / (YMax - YMin) * Plot.Height;
        }

        /// <summary>
        /// The inverse of XToPixel.
        /// </summary>
        internal double PixelToX(double pixel)
        {
            return XMin + (pixel - Plot.Left) / Plot.Width * (XMax - XMin);
        }

        internal double PixelToY(double pixel)
        {
            return YMin + (Plot.Bottom - pixel) / Plot.Height * (YMax - YMin);
        }

        private static SizeF Measure(string text, Font font)
        {
            lock (Measurer)
            {
                return Measurer.MeasureString(text, font);
            }
        }

        /// <summary>
        /// Places the legend items in centred rows at the top and returns the legend's bottom edge,
        /// or 0 when there is no legend to draw.
        /// </summary>
        private float LayOutLegend(Chart chart, float width)
        {
            if (chart.Legends.Count == 0)
            {
                return 0;
            }
            // The legend is always set in centred rows across the top. The real Legend docks at
            // the right by default and follows its Docking setting.
            Font font = chart.Legends[0].Font;
            List<float> widths = new List<float>();
            float rowHeight = 0;
            foreach (Series series in chart.Series)
            {
                if (series.IsVisibleInLegend)
                {
                    SizeF size = Measure(series.Name, font);
                    LegendItems.Add(series);
                    widths.Add(SwatchWidth + SwatchGap + size.Width);
                    rowHeight = Math.Max(rowHeight, size.Height);
                }
            }
            if (LegendItems.Count == 0)
            {
                return 0;
            }

            float maxRow = Math.Max(1, width - 4 * Margin);
            float top = Margin + 2;
            int first = 0;
            float boxLeft = width;
            float boxRight = 0;
            while (first < widths.Count)
            {
                int end = first + 1;
                float rowWidth = widths[first];
                while (end < widths.Count && rowWidth + ItemSpacing + widths[end] <= maxRow)
                {
                    rowWidth += ItemSpacing + widths[end];
                    end++;
                }
                float x = (width - rowWidth) / 2;
                boxLeft = Math.Min(boxLeft, x);
                boxRight = Math.Max(boxRight, x + rowWidth);
                for (int i = first; i < end; i++)
                {
                    LegendItemBoxes.Add(new RectangleF(x, top, widths[i], rowHeight));
                    x += widths[i] + ItemSpacing;
                }
                top += rowHeight;
                first = end;
            }
            LegendBox = RectangleF.FromLTRB(boxLeft - Margin, Margin, boxRight + Margin, top + 2);
            return LegendBox.Bottom;
        }

        /// <summary>
        /// The axis range: the newest zoom step if there is one, else Minimum and Maximum where set,
        /// the data (of drawn series) rounded out to a tick step where not, and 0 to 1 when there is
        /// nothing to go on.
        /// </summary>
        private static void FindRange(Chart chart, bool isX, out double min, out double max)
        {
            Axis axis = isX ? chart.ChartAreas[0].AxisX : chart.ChartAreas[0].AxisY;
            List<double[]> views = axis.ScaleView.Views;
            if (views.Count > 0)
            {
                min = views[views.Count - 1][0];
                max = views[views.Count - 1][1];
                return;
            }
            min = axis.Minimum;
            max = axis.Maximum;
            if (!double.IsNaN(min) && !double.IsNaN(max) && max > min)
            {
                return;
            }

            // The data range here is not stretched to take in zero. The real Chart starts the Y
            // axis from zero by default when the data are all positive or all negative.
            double dataMin = double.PositiveInfinity;
            double dataMax = double.NegativeInfinity;
            foreach (Series series in chart.Series)
            {
                if (!IsDrawn(series))
                {
                    continue;
                }
                foreach (DataPoint point in series.Points)
                {
                    double value = isX ? point.XValue : point.YValues[0];
                    if (!double.IsNaN(value) && !double.IsInfinity(value))
                    {
                        dataMin = Math.Min(dataMin, value);
                        dataMax = Math.Max(dataMax, value);
                    }
                }
            }
            if (!double.IsNaN(min))
            {
                dataMin = Math.Min(dataMin, min);
            }
            if (!double.IsNaN(max))
            {
                dataMax = Math.Max(dataMax, max);
            }
            if (dataMin > dataMax)
            {
                dataMin = 0;
                dataMax = 1;
            }
            if (dataMin == dataMax)
            {
                dataMin -= 1;
                dataMax += 1;
            }
            double step = NiceStep((dataMax - dataMin) / 5);
            min = double.IsNaN(min) ? Math.Floor(dataMin / step) * step : min;
            max = double.IsNaN(max) || !(max > min) ? Math.Ceiling(dataMax / step) * step : max;
            if (!(max > min))
            {
                max = min + step;
            }
        }

        /// <summary>
        /// A step of 1, 2 or 5 times a power of ten, at least this big.
        /// </summary>
        private static double NiceStep(double rough)
        {
            if (!(rough > 0) || double.IsInfinity(rough))
            {
                return 1;
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double ratio = rough / power;
            double nice = ratio <= 1 ? 1 : ratio <= 2 ? 2 : ratio <= 5 ? 5 : 10;
            return nice * power;
        }

        /// <summary>
        /// Ticks at the multiples of a nice step inside min to max, about count of them, labelled
        /// with the axis's LabelStyle.Format, or with as many decimals as the step needs.
        /// </summary>
        private static void MakeTicks(Axis axis, double min, double max, double count, List<double> ticks, List<string> labels)
        {
            double step = NiceStep((max - min) / Math.Max(1, Math.Floor(count)));
            int decimals = Math.Max(0, Math.Min(15, (int)-Math.Floor(Math.Log10(step))));
            double first = Math.Ceiling(min / step - 1e-9) * step;
            for (int i = 0; i < 1000; i++)
            {
                double value = first + i * step;
                if (value > max + step * 1e-9)
                {
                    break;
                }
                if (Math.Abs(value) < step * 1e-9)
                {
                    value = 0;
                }
                ticks.Add(value);
                labels.Add(axis.LabelStyle.Format.Length > 0
                    ? value.ToString(axis.LabelStyle.Format)
                    : value.ToString("F" + decimals));
            }
        }
    }
}
