// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws
// NotImplementedException. It holds what the program sets (areas, axes, series, points) and
// draws nothing of its own; only the members the program calls are here.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AntiAliasingStyles { None, Text, Graphics, All }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }
    public enum AreaAlignmentStyles { None, Position, PlotPosition, AxesView, Cursor, All }
    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine }

    public class Chart : Control
    {
        /// <summary>
        /// Defaults to None here, while the framework's Chart starts with All.
        /// </summary>
        public AntiAliasingStyles AntiAliasing { get; set; }
        public Collection<Series> Series { get; } = new Collection<Series>();
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        // Raised by the framework when the user selects a range; nothing raises it here.
        public event EventHandler<ViewEventArgs> AxisViewChanged;
    }

    public class ChartArea
    {
        public bool Visible { get; set; } = true;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Cursor CursorX { get; } = new Cursor();
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color BackColor { get; set; }
        public AreaAlignmentStyles AlignmentStyle { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Cursor
    {
        public double Interval { get; set; } = 1;
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            ScaleView = new AxisScaleView(this);
        }

        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; } = "";
        public Color TitleForeColor { get; set; }
        public Font TitleFont { get; set; }
        public Color LineColor { get; set; }
        public double Interval { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public TextOrientation TextOrientation { get; set; }
        public Collection<CustomLabel> CustomLabels { get; } = new Collection<CustomLabel>();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; }
        public Grid MajorGrid { get; } = new Grid();
        /// <summary>
        /// Enabled from the start here, like every Grid in this stub, while the framework starts
        /// its minor grid and minor tick marks disabled.
        /// </summary>
        public Grid MinorGrid { get; } = new Grid();
        public Grid MajorTickMark { get; } = new Grid();
        public Grid MinorTickMark { get; } = new Grid();
    }

    public class CustomLabel { }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; } = true;
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
    }

    // The shown part of its axis: the whole axis until zoomed, as the framework's.
    public class AxisScaleView
    {
        private readonly Axis eje;
        private double minimo = double.NaN, maximo = double.NaN;

        internal AxisScaleView(Axis eje)
        {
            this.eje = eje;
        }

        public double ViewMinimum { get { return double.IsNaN(minimo) ? eje.Minimum : minimo; } }
        public double ViewMaximum { get { return double.IsNaN(maximo) ? eje.Maximum : maximo; } }

        public void Zoom(double viewStart, double viewEnd)
        {
            minimo = viewStart;
            maximo = viewEnd;
        }
    }

    public class Legend { }

    public class Series
    {
        public SeriesChartType ChartType { get; set; }
        public Collection<DataPoint> Points { get; } = new Collection<DataPoint>();
        public Color Color { get; set; }
        public bool Enabled { get; set; } = true;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public AxisType YAxisType { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public int MarkerBorderWidth { get; set; } = 1;
        public Color MarkerBorderColor { get; set; }

        public void SetValueY(params object[] yValue)
        {
            YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++) YValues[i] = Convert.ToDouble(yValue[i]);
        }
    }

    public class ViewEventArgs : EventArgs
    {
        public Axis Axis { get; set; }
    }
}
