// Stand-in for the parts of System.Windows.Forms.DataVisualization.Charting that IXTEVEL uses
// (FrmMain, FrmMain.Designer, FrmCalibration): Mono's assembly throws NotImplementedException, so
// this plain version is written from what those callers need. This file holds the chart elements,
// their collections and enums; Chart.cs holds the control that lays them out, paints and hit-tests.
// Most designer properties are only stored. See Chart.cs for what is really drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum GradientStyle
    {
        Center
    }

    public enum IntervalAutoMode
    {
        VariableCount
    }

    [Flags]
    public enum LabelAutoFitStyles
    {
        IncreaseFont = 1
    }

    public enum DateTimeIntervalType
    {
        Number
    }

    public enum AxisEnabled
    {
        False
    }

    public enum TextOrientation
    {
        Rotated270
    }

    public enum Docking
    {
        Top
    }

    public enum ChartColorPalette
    {
        None
    }

    public enum SeriesChartType
    {
        Line
    }

    /// <summary>
    /// An element the chart keeps in one of its collections. Chart is set while it is in one, so a
    /// change can repaint the chart.
    /// </summary>
    public abstract class ChartNamedElement
    {
        private string name = "";

        internal Chart Chart;

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; Changed(); }
        }

        internal void Changed()
        {
            if (Chart != null)
            {
                Chart.Invalidate();
            }
        }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                item.Chart = null;
            }
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Adds an empty series with this name and returns it. As on the real chart, a name that
        /// a series already has is refused.
        /// </summary>
        public Series Add(string name)
        {
            foreach (Series other in this)
                if (other.Name == name)
                    throw new ArgumentException("A series named '" + name + "' already exists.");
            Series series = new Series();
            series.Name = name;
            Add(series);
            return series;
        }
    }

    /// <summary>
    /// Where a chart area sits, in percent of the chart's client size. Auto means the chart
    /// chooses: the whole width, below the legend.
    /// </summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            AxisX2 = new Axis(this, true);
            AxisY2 = new Axis(this, false);
            CursorX = new Cursor(this);
            CursorY = new Cursor(this);
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public Color BackColor { get; set; } = Color.White;
        public Color BackSecondaryColor { get; set; }
        public Color ShadowColor { get; set; }
    }

    /// <summary>
    /// One axis of a chart area. Minimum and Maximum are NaN until set; an unset end follows the
    /// data. While ScaleView holds a zoom, the axis shows that range instead. Only AxisX and AxisY
    /// are drawn; the secondary axes only keep their settings.
    /// </summary>
    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private string title = "";

        internal readonly bool IsX;

        internal Axis(ChartArea area, bool isX)
        {
            this.area = area;
            IsX = isX;
            ScaleView = new AxisScaleView(area);
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; area.Changed(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; area.Changed(); }
        }

        public string Title
        {
            get { return title; }
            set { title = value ?? ""; area.Changed(); }
        }

        public Font TitleFont { get; set; } = Chart.DefaultTextFont;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScaleView ScaleView { get; private set; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public Color LineColor { get; set; } = Color.Black;
        public Color InterlacedColor { get; set; }
        public AxisEnabled Enabled { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsStartedFromZero { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public string ToolTip { get; set; }

        /// <summary>
        /// The axis value at this client pixel (x for an X axis, y for a Y axis): the exact inverse
        /// of where the chart draws a value. NaN when the area is not on a chart.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            if (area.Chart == null)
            {
                return double.NaN;
            }
            ChartLayout layout = area.Chart.ComputeLayout();
            if (layout.Area != area)
            {
                return double.NaN;
            }
            return IsX ? layout.PixelToX(position) : layout.PixelToY(position);
        }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark : Grid
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>
    /// The axis's zoom steps, each a range (minimum, maximum), the newest last. The chart adds one
    /// for each drag across its plot; the axis shows the newest.
    /// </summary>
    public class AxisScaleView
    {
        private readonly ChartArea area;

        internal readonly List<double[]> Views = new List<double[]>();

        internal AxisScaleView(ChartArea area)
        {
            this.area = area;
        }

        public DateTimeIntervalType SizeType { get; set; }

        internal void Zoom(double minimum, double maximum)
        {
            Views.Add(new double[] { minimum, maximum });
            area.Changed();
        }

        /// <summary>
        /// Undoes the last zoom step.
        /// </summary>
        public void ZoomReset()
        {
            ZoomReset(1);
        }

        /// <summary>
        /// Undoes this many zoom steps; 0 undoes them all.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            int count = numberOfViews == 0 ? Views.Count : Math.Min(numberOfViews, Views.Count);
            Views.RemoveRange(Views.Count - count, count);
            area.Changed();
        }
    }

    public class AxisScrollBar
    {
        public double Size { get; set; }
    }

    /// <summary>
    /// A cursor line across the plot at the set position, drawn in LineColor.
    /// </summary>
    public class Cursor
    {
        private readonly ChartArea area;

        internal double Position = double.NaN;

        internal Cursor(ChartArea area)
        {
            this.area = area;
        }

        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;

        public void SetCursorPosition(double newPosition)
        {
            Position = newPosition;
            area.Changed();
        }
    }

    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public int BorderWidth { get; set; }
        public Docking Docking { get; set; }
        public Font Font { get; set; } = Chart.DefaultTextFont;
        public bool IsTextAutoFit { get; set; }
        public int ItemColumnSpacing { get; set; }
        public float MaximumAutoSize { get; set; }
        public Color ShadowColor { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public Font TitleFont { get; set; } = Chart.DefaultTextFont;
    }

    /// <summary>
    /// A curve: drawn as a line through its points in Color, unless Color is fully transparent.
    /// </summary>
    public class Series : ChartNamedElement
    {
        private Color color = Color.Empty;
        private bool isVisibleInLegend = true;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; private set; }

        public Color Color
        {
            get { return color; }
            set { color = value; Changed(); }
        }

        public bool IsVisibleInLegend
        {
            get { return isVisibleInLegend; }
            set { isVisibleInLegend = value; Changed(); }
        }

        public SeriesChartType ChartType { get; set; }
        public Font Font { get; set; } = Chart.DefaultTextFont;
        public string Legend { get; set; } = "";
        public string ChartArea { get; set; } = "";
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }

        /// <summary>
        /// The stored Y values; changing an element changes the point.
        /// </summary>
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        public int AddXY(object xValue, object yValue)
        {
            return AddXY(Convert.ToDouble(xValue), Convert.ToDouble(yValue));
        }

        /// <summary>
        /// Replaces the points with (x, y) pairs from the X values and the first Y list.
        /// </summary>
        public void DataBindXY(IEnumerable xValues, params IEnumerable[] yValues)
        {
            Clear();
            IEnumerator ys = yValues[0].GetEnumerator();
            foreach (object x in xValues)
            {
                if (!ys.MoveNext())
                {
                    break;
                }
                AddXY(x, ys.Current);
            }
        }

        /// <summary>
        /// The first point with the largest Y value, or null when there are no points.
        /// </summary>
        public DataPoint FindMaxByValue()
        {
            DataPoint found = null;
            foreach (DataPoint point in this)
            {
                if (found == null || point.YValues[0] > found.YValues[0])
                {
                    found = point;
                }
            }
            return found;
        }

        /// <summary>
        /// The first point with the smallest Y value, or null when there are no points.
        /// </summary>
        public DataPoint FindMinByValue()
        {
            DataPoint found = null;
            foreach (DataPoint point in this)
            {
                if (found == null || point.YValues[0] < found.YValues[0])
                {
                    found = point;
                }
            }
            return found;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    public class HitTestResult
    {
        /// <summary>
        /// The series whose line is at the tested point, or null.
        /// </summary>
        public Series Series { get; set; }
    }
}
