/// <summary>
/// Keeps one chart of sampled series with up to 40 slots each for series, point arrays, a second
/// "real" series set, axis-title pairs and per-series limits, and adds a small title-and-status
/// panel in TLFuncion. AddChartAreaX builds a dark-styled Chart with a single ChartArea, and
/// SetPeriodo ties the X-axis spacing to the sampling period. The caller must assign
/// SeriesX[serie], SeriesRealX[serie] and the inner DataPointX and DataPointRealX arrays, since
/// nothing in this class creates them. Points are added with AddPoint, moved with SetPoint and read
/// back with GetPointY or GetPointInterpolado. SetLine and ClearBorderLines move the solid line
/// style between the two series sets, and EraseAllSeries resets the NTitulo and NSerie counters
/// they depend on. TLFuncion pairs a status circle with a label whose tooltip shows the title or a
/// separate description.
/// </summary>
internal class TCGraphicData
{
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelX;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelLeftX;
    private System.Windows.Forms.Label TituloX;
    /// <summary>
    /// IdSerieMarker and PosXMarker locate the highlighted point, and their Ant copies locate the
    /// one highlighted before it, so SetPointMarker can restore that one.
    /// </summary>
    private byte IdSerieMarker;
    private byte IdSerieMarkerAnt;
    private int PosXMarker;
    private int PosXMarkerAnt;
    private System.Windows.Forms.TabPage TabPageX;
    private System.Windows.Forms.DataVisualization.Charting.Legend[] LegendX;
    private System.Windows.Forms.CheckBox[] CheckBoxX;
    public System.Windows.Forms.DataVisualization.Charting.ChartArea ChartAreaX;
    public System.Windows.Forms.DataVisualization.Charting.Chart ChartX;
    /// <summary>
    /// The outer array has 40 slots, one per series, and each inner array is indexed by sample
    /// number; DataPointX holds the points that AddPoint puts into SeriesX.
    /// </summary>
    public System.Windows.Forms.DataVisualization.Charting.DataPoint[][] DataPointX;
    /// <summary>
    /// This is the point set that GetPointInterpolado reads; no method of this class writes to it.
    /// </summary>
    public System.Windows.Forms.DataVisualization.Charting.DataPoint[][] DataPointRealX;
    public System.Windows.Forms.DataVisualization.Charting.Series[] SeriesX;
    public System.Windows.Forms.DataVisualization.Charting.Series[] SeriesRealX;
    public string[] EjeYNameX;
    public string[] EjeXNameX;
    /// <summary>
    /// SetCruz and ClearCruz require the crosshair series and the four CrossPoint fields to be
    /// assigned first, because neither constructor creates them.
    /// </summary>
    public System.Windows.Forms.DataVisualization.Charting.Series SCruz_X;
    public System.Windows.Forms.DataVisualization.Charting.Series SCruz_Y;
    public System.Windows.Forms.DataVisualization.Charting.DataPoint CrossPointX1;
    public System.Windows.Forms.DataVisualization.Charting.DataPoint CrossPointX2;
    public System.Windows.Forms.DataVisualization.Charting.DataPoint CrossPointY1;
    public System.Windows.Forms.DataVisualization.Charting.DataPoint CrossPointY2;
    public double[] Max;
    public double[] Min;
    public double[] MinOff;
    public System.Windows.Forms.DataVisualization.Charting.Cursor CursorX;

    /// <summary>
    /// NTitulo is the next free slot in EjeYNameX and EjeXNameX; the SetChartTitle overloads write
    /// there and then advance it.
    /// </summary>
    public byte NTitulo;
    /// <summary>
    /// NSerie is how many series ClearBorderLines walks over, starting from slot 0.
    /// </summary>
    public byte NSerie;
    public uint NPoints;
    /// <summary>
    /// Intervalo is the sampling period; GetPointInterpolado divides x by it to find a sample
    /// index, and the X axis labels every tenth period.
    /// </summary>
    public double Intervalo;
    public double RangoTotal;
    public double MaxTime;
    /// <summary>
    /// AddChartAreaX starts Maximo at 0 and Minimo at the uint maximum, so the two begin at
    /// opposite extremes.
    /// </summary>
    public double Maximo;
    public double Minimo;

    /// <summary>
    /// Allocates the 40-slot arrays, then AddChartAreaX replaces the Chart and ChartArea created
    /// just above with a styled, linked pair and sets the period.
    /// </summary>
    public TCGraphicData(double periodo) {
        {
            TabPageX = new System.Windows.Forms.TabPage();
            LegendX = new System.Windows.Forms.DataVisualization.Charting.Legend[40];
            ChartAreaX = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            ChartX = new System.Windows.Forms.DataVisualization.Charting.Chart();
            DataPointX = new System.Windows.Forms.DataVisualization.Charting.DataPoint[40][];
            DataPointRealX = new System.Windows.Forms.DataVisualization.Charting.DataPoint[40][];
            SeriesX = new System.Windows.Forms.DataVisualization.Charting.Series[40];
            SeriesRealX = new System.Windows.Forms.DataVisualization.Charting.Series[40];
            EjeYNameX = new string[40];
            EjeXNameX = new string[40];
            Max = new double[40];
            Min = new double[40];
            MinOff = new double[40];
            CheckBoxX = new System.Windows.Forms.CheckBox[40];
            CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
            AddChartAreaX(periodo);
        }
    }

    /// <summary>
    /// Allocates the same arrays, but the ChartArea is not styled or added to ChartX, and Intervalo
    /// stays 0 until SetPeriodo or AddChartAreaX runs.
    /// </summary>
    public TCGraphicData() {
        {
            TabPageX = new System.Windows.Forms.TabPage();
            LegendX = new System.Windows.Forms.DataVisualization.Charting.Legend[40];
            ChartAreaX = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            ChartX = new System.Windows.Forms.DataVisualization.Charting.Chart();
            DataPointX = new System.Windows.Forms.DataVisualization.Charting.DataPoint[40][];
            DataPointRealX = new System.Windows.Forms.DataVisualization.Charting.DataPoint[40][];
            SeriesX = new System.Windows.Forms.DataVisualization.Charting.Series[40];
            SeriesRealX = new System.Windows.Forms.DataVisualization.Charting.Series[40];
            EjeYNameX = new string[40];
            EjeXNameX = new string[40];
            Max = new double[40];
            Min = new double[40];
            MinOff = new double[40];
            CheckBoxX = new System.Windows.Forms.CheckBox[40];
            CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
        }
    }

    /// <summary>
    /// Places a horizontal segment at height y from X 0 to NPoints, and a vertical segment at x
    /// that runs from Y -1000000 to 1000000 so it spans the plotted range.
    /// </summary>
    public void SetCruz(double x, double y) {
        SCruz_X.Enabled = false;
        SCruz_Y.Enabled = true;
        CrossPointX1.XValue = 0d;
        CrossPointX1.SetValueY(y);
        CrossPointX2.XValue = NPoints;
        CrossPointX2.SetValueY(y);
        CrossPointY1.XValue = x;
        CrossPointY1.SetValueY(-1000000);
        CrossPointY2.XValue = x;
        CrossPointY2.SetValueY(1000000);
    }

    /// <summary>
    /// Hides both crosshair series and puts the placeholder coordinate text back as the X axis
    /// title.
    /// </summary>
    public void ClearCruz() {
        SCruz_X.Enabled = false;
        SCruz_Y.Enabled = false;
        ChartAreaX.AxisX.Title = "(x ; y)";
    }


    /// <summary>
    /// The current marker moves into the Ant fields before the new one is stored. On the first call
    /// the Ant fields are 0, so point [0][0] must exist.
    /// </summary>
    public void SetPointMarker(byte serie, int posicion, System.ValueType marker) {
        IdSerieMarkerAnt = IdSerieMarker;
        IdSerieMarker = serie;
        PosXMarkerAnt = PosXMarker;
        PosXMarker = posicion;

        DataPointX[IdSerieMarkerAnt][PosXMarkerAnt].MarkerBorderWidth = 1;
        DataPointX[IdSerieMarkerAnt][PosXMarkerAnt].MarkerBorderColor = DataPointX[IdSerieMarker][PosXMarker].MarkerBorderColor;

        DataPointX[IdSerieMarker][PosXMarker].MarkerBorderWidth = 5;
        DataPointX[IdSerieMarker][PosXMarker].MarkerBorderColor = System.Drawing.Color.White;
    }

    /// <summary>
    /// Shows the axis-title pair stored at indice; a slot skipped with AddChartTitle holds null
    /// titles.
    /// </summary>
    public void UpdateTable(byte indice) {
        ChartAreaX.AxisX.Title = EjeXNameX[indice];
        ChartAreaX.AxisY.Title = EjeYNameX[indice];
    }

    /// <summary>
    /// With periodo 0.1, axis labels fall every 1.0 and the user cursor snaps to every 0.1.
    /// </summary>
    public void SetPeriodo(double periodo) {
        Intervalo = periodo;
        ChartAreaX.AxisX.Interval = Intervalo * 10;
        ChartAreaX.CursorX.Interval = Intervalo;
    }

    /// <summary>
    /// Skips a title slot without filling it.
    /// </summary>
    public void AddChartTitle() {
        NTitulo += 1;
    }

    /// <summary>
    /// Once NTitulo passes 39, the array write throws an IndexOutOfRangeException.
    /// </summary>
    public void SetChartTitle(string ejeY, string ejeX) {
        EjeYNameX[NTitulo] = ejeY;
        EjeXNameX[NTitulo] = ejeX;
        NTitulo += 1;
    }

    /// <summary>
    /// Fills the same slot as the two-argument overload and advances NTitulo in the same way.
    /// </summary>
    public void SetChartTitle(string titulo, string ejeY, string ejeX) {
        EjeYNameX[NTitulo] = ejeY;
        EjeXNameX[NTitulo] = ejeX;
        NTitulo += 1;
    }

    /// <summary>
    /// Builds a new Chart and ChartArea and drops the references to the previous ones, so series
    /// attached to an earlier chart are not carried into the new one.
    /// </summary>
    public void AddChartAreaX(double periodo) {
        ChartX = new System.Windows.Forms.DataVisualization.Charting.Chart();
        ChartAreaX = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
        ChartAreaX.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.Auto;
        ChartAreaX.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.Auto;
        ChartAreaX.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
        ChartAreaX.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
        ChartAreaX.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
        ChartAreaX.AxisX2.LabelStyle.ForeColor = System.Drawing.Color.White;
        ChartAreaX.AxisY.TitleForeColor = System.Drawing.Color.White;
        ChartAreaX.AxisX.TitleForeColor = System.Drawing.Color.White;
        ChartAreaX.AxisY2.TitleForeColor = System.Drawing.Color.White;
        ChartAreaX.AxisX2.TitleForeColor = System.Drawing.Color.White;
        ChartAreaX.InnerPlotPosition.Auto = true;
        ChartAreaX.Position.Auto = true;
        ChartAreaX.Position.X = 0;
        ChartAreaX.Position.Y = 0;
        ChartAreaX.Position.Width = 100;
        ChartAreaX.Position.Height = 100;
        // Lets the user drag a range along X; the selection snaps to the cursor interval that
        // SetPeriodo sets.
        ChartAreaX.CursorX.IsUserSelectionEnabled = true;
        ChartAreaX.AxisX.ScrollBar.IsPositionedInside = false;


        ChartX.Dock = System.Windows.Forms.DockStyle.Fill;
        ChartX.Margin = new System.Windows.Forms.Padding(0);

        // Must run after the new ChartAreaX is created, because SetPeriodo writes to that area's
        // axes.
        SetPeriodo(periodo);
        ChartAreaX.AxisX.ScrollBar.BackColor = System.Drawing.Color.White;
        ChartAreaX.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.Yellow;
        ChartAreaX.AxisX.ScrollBar.LineColor = System.Drawing.Color.DarkGray;
        ChartAreaX.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
        ChartAreaX.BorderColor = System.Drawing.Color.Transparent;
        ChartAreaX.AxisX.LineColor = System.Drawing.Color.Transparent;
        ChartAreaX.AxisY.LineColor = System.Drawing.Color.Transparent;
        ChartAreaX.AxisY2.LineColor = System.Drawing.Color.Transparent;
        ChartAreaX.BorderWidth = 2;
        ChartAreaX.AxisX.IsMarginVisible = false;
        ChartAreaX.AxisY.IsMarginVisible = false;
        ChartAreaX.AxisY2.IsMarginVisible = false;
        ChartAreaX.AxisY.MajorGrid.Enabled = true;
        ChartAreaX.AxisX.MajorGrid.Enabled = true;
        ChartAreaX.AxisY.MinorGrid.Enabled = false;
        ChartAreaX.AxisX.MinorGrid.Enabled = true;
        ChartAreaX.AxisY.MinorTickMark.Enabled = false;
        ChartAreaX.AxisX.MajorTickMark.Enabled = false;
        ChartAreaX.AxisY.MajorTickMark.Enabled = true;
        ChartAreaX.AxisX.MinorTickMark.Enabled = false;
        ChartAreaX.AxisY2.MajorGrid.Enabled = true;
        ChartAreaX.AxisY2.MinorGrid.Enabled = false;
        ChartAreaX.AxisY2.MinorTickMark.Enabled = false;
        ChartAreaX.AxisY2.MajorTickMark.Enabled = false;
        ChartAreaX.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY.MinorGrid.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisX.MinorGrid.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY.MinorTickMark.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisX.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisX.MinorTickMark.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY2.MinorGrid.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY2.MinorTickMark.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY2.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(20, 20, 20);
        ChartAreaX.BackColor = System.Drawing.Color.Black;
        ChartX.BackColor = System.Drawing.Color.Black;
        ChartAreaX.AlignmentStyle = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.All;
        ChartAreaX.Position.X = 0;
        Maximo = 0;
        Minimo = 4.294967295E+09;
        // The styled area becomes the chart's one and only ChartArea.
        ChartX.ChartAreas.Add(ChartAreaX);
        ChartAreaX.Visible = true;
        ChartX.Visible = true;
    }

    /// <summary>
    /// Appends a new point to the series in call order, so Points follows the order of the calls,
    /// not indice. Every call also sets the series to the secondary Y axis with no dash style.
    /// </summary>
    public void AddPoint(byte serie, int indice, double x, double y) {
        DataPointX[serie][indice] = new System.Windows.Forms.DataVisualization.Charting.DataPoint();
        DataPointX[serie][indice].XValue = x;
        DataPointX[serie][indice].SetValueY(y);
        SeriesX[serie].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
        SeriesX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
        SeriesX[serie].Points.Add(DataPointX[serie][indice]);
        // The samples of one series: the series are filled index by index, one as long as another.
        NPoints = (uint)(indice + 1);
    }

    /// <summary>
    /// Updates the DataPoint object that AddPoint put into Series.Points, so the chart shows the
    /// change. The index must already hold a point from AddPoint, or the access fails on null.
    /// </summary>
    public void SetPoint(byte serie, int indice, double x, double y) {
        DataPointX[serie][indice].XValue = x;
        DataPointX[serie][indice].SetValueY(y);
        SeriesX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
    }


    /// <summary>
    /// Reads DataPointRealX, not DataPointX, so the real series must be filled up to NPoints
    /// samples. NPoints is the length of one series, the last index AddPoint was given plus one.
    /// </summary>
    public double GetPointInterpolado(byte serie, double x) // -- buscar el punto mas cercano en el tiempo actual, interpolar lineamente su y
    {

        // The sample at index i is taken to sit at X = i * Intervalo. With Intervalo 0.5 and x
        // 1.3, IDVx1 is 2 and IDVx2 is 3, so with NPoints 10 it interpolates between samples 2 and
        // 3.
        int IDVx1 = (int)(System.Math.Floor(x / Intervalo));
        int IDVx2 = (IDVx1 + 1);

        double Interpolacion;

        {
            // Past the last sample, or before the first, it returns the last real Y value rather
            // than extrapolating. With NPoints 0, NPoints - 1 wraps to uint.MaxValue and the index
            // fails.
            if (IDVx1 < 0 || (uint)IDVx2 >= NPoints)
                Interpolacion = System.Convert.ToDouble(DataPointRealX[serie][NPoints - 1].YValues.GetValue(0));
            else
            {
                // Computes y1 + (x - x1) * (y2 - y1) / (x2 - x1). For x1 1.0, y1 4, x2 1.5, y2 6
                // and x 1.3, this gives 4 + 0.3 * 2 / 0.5 = 5.2.
                Interpolacion = (x - DataPointRealX[serie][IDVx1].XValue) * (System.Convert.ToDouble(DataPointRealX[serie][IDVx2].YValues.GetValue(0)) - System.Convert.ToDouble(DataPointRealX[serie][IDVx1].YValues.GetValue(0))) / (DataPointRealX[serie][IDVx2].XValue - DataPointRealX[serie][IDVx1].XValue) + System.Convert.ToDouble(DataPointRealX[serie][IDVx1].YValues.GetValue(0));
            }
        }
        return Interpolacion;
    }


    /// <summary>
    /// Resets only the counters; the series, points and title strings stay until later calls
    /// overwrite them.
    /// </summary>
    public void EraseAllSeries() {
        NTitulo = 0;
        NSerie = 0;
    }

    /// <summary>
    /// Inserts a 30-pixel row style at index x and pushes the later styles down one place; x must
    /// lie between 0 and the current number of styles.
    /// </summary>
    public void AddTableRow(System.Windows.Forms.TableLayoutPanel Tabla, int x) {
        System.Windows.Forms.RowStyle rs = new System.Windows.Forms.RowStyle();
        rs.SizeType = System.Windows.Forms.SizeType.Absolute;
        rs.Height = 30;
        Tabla.RowStyles.Insert(x, rs);
    }

    public System.Windows.Forms.TabPage GetTabPage() {
        return TabPageX;
    }

    /// <summary>
    /// Reads the first Y value of the displayed set DataPointX, not the real set that
    /// GetPointInterpolado uses.
    /// </summary>
    public double GetPointY(byte serie, int indice) {
        return System.Convert.ToDouble(DataPointX[serie][indice].YValues.GetValue(0));
    }

    /// <summary>
    /// The line style follows the global Module1.EstiloLinea flag; the visible argument is not read.
    /// </summary>
    public void SetVisible(byte serie, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool visible) {
        if (Module1.EstiloLinea == 1)
        {
            SeriesX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
        }
        else
        {
            SeriesX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
        }
    }

    /// <summary>
    /// Both sets get the width. With ancho 2, a solid line on the real series moves to the
    /// displayed one. With any other width, a solid line on the displayed series moves to the real
    /// one. For example, ancho 3 with SeriesX solid leaves SeriesX NotSet and SeriesRealX solid,
    /// and if neither test matches the styles stay as they are.
    /// </summary>
    public void SetLine(byte serie, byte ancho) {
        SeriesX[serie].BorderWidth = ancho;
        SeriesRealX[serie].BorderWidth = ancho;
        if (ancho == 2) {
            if (SeriesRealX[serie].BorderDashStyle == System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid) {
                SeriesX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                SeriesRealX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            }
        }
        else if (SeriesX[serie].BorderDashStyle == System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid) {
            SeriesX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            SeriesRealX[serie].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
        }
    }

    /// <summary>
    /// Applies width 2 to each of the first NSerie series, which returns the solid style to the
    /// displayed set wherever the real set held it. NSerie is a byte, so the byte counter always
    /// reaches it.
    /// </summary>
    public void ClearBorderLines() {
        byte i;
        for (i = 0; i < NSerie; i += 1) {
            SetLine(i, 2);
        }
    }

    public void SetZoom(double zoom) {
    }
}

/// <summary>
/// Holds one titled row: a 20-pixel column with a status circle and a column that fills the rest
/// with the title label.
/// </summary>
internal class TLFuncion
{
    private System.Drawing.Image ImageRojo;
    private System.Drawing.Image ImageVerde;
    private System.Drawing.Image ImageBlue;
    /// <summary>
    /// Holds the value last given to SetStateGreen; while it is nonzero, SetStateBlue leaves the
    /// picture alone.
    /// </summary>
    private byte StateGreen;

    public System.Windows.Forms.PictureBox PictureFinal;
    public System.Windows.Forms.Label Titulo;

    public System.Windows.Forms.ToolTip ToolTipHelper;
    public System.Windows.Forms.TableLayoutPanel TPanel;
    public byte IndexAux;

    /// <summary>
    /// Image.FromFile resolves these relative paths against the working directory and throws if a
    /// file is missing. ImageRojo starts as the gray circle.
    /// </summary>
    public TLFuncion(string titulo) {
        {
            TPanel = new System.Windows.Forms.TableLayoutPanel();
            PictureFinal = new System.Windows.Forms.PictureBox();
            Titulo = new System.Windows.Forms.Label();
            ToolTipHelper = new System.Windows.Forms.ToolTip();
            ImageRojo = System.Drawing.Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\CircleGris.png");
            ImageVerde = System.Drawing.Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\CircleVerde.png");
            ImageBlue = System.Drawing.Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\CircleAzul.png");

            TPanel.Margin = new System.Windows.Forms.Padding(0);
            TPanel.AutoSize = true;
            TPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            TPanel.Visible = true;
            TPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);

            Titulo.Text = titulo;
            TPanel.ColumnCount = 2;
            TPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20));
            TPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));

            TPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            Titulo.AutoEllipsis = true;
            Titulo.Margin = new System.Windows.Forms.Padding(0);
            Titulo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            Titulo.Dock = System.Windows.Forms.DockStyle.Fill;
            Titulo.Visible = true;
            Titulo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);

            PictureFinal.Image = ImageRojo;
            PictureFinal.Dock = System.Windows.Forms.DockStyle.None;
            // The 19x19 minimum overrides the 0x0 Size, so the box is 19 pixels square and
            // StretchImage scales the circle to fit inside the 20-pixel column.
            System.Drawing.Size SetSize = new System.Drawing.Size(19, 19);
            PictureFinal.MinimumSize = SetSize;
            System.Drawing.Size SetSize1 = new System.Drawing.Size(0, 0);
            PictureFinal.Size = SetSize1;
            PictureFinal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureFinal.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            PictureFinal.Margin = new System.Windows.Forms.Padding(0);
            PictureFinal.Visible = true;

            // Picture in column 0, title in column 1, both on row 0.
            TPanel.Controls.Add(PictureFinal, 0, 0);
            TPanel.Controls.Add(Titulo, 1, 0);

            ToolTipHelper.AutomaticDelay = 1;
            // The longest AutoPopDelay, together with ShowAlways, keeps the tooltip on (Mono's
            // tooltip timer throws on 0). Delays of 1 ms make it appear at once.
            ToolTipHelper.AutoPopDelay = 32767;
            ToolTipHelper.InitialDelay = 1;
            ToolTipHelper.ReshowDelay = 1;
            ToolTipHelper.ShowAlways = true;
            ToolTipHelper.UseAnimation = false;
            ToolTipHelper.UseFading = false;
            // Tooltips on all three controls show the full title on hover, even where AutoEllipsis
            // cuts the label short.
            ToolTipHelper.SetToolTip(TPanel, Titulo.Text);
            ToolTipHelper.SetToolTip(Titulo, Titulo.Text);
            ToolTipHelper.SetToolTip(PictureFinal, Titulo.Text);
        }

    }

    /// <summary>
    /// Creates no controls, so TPanel, Titulo and PictureFinal stay null and any method that uses
    /// them throws until they are assigned.
    /// </summary>
    public TLFuncion() {
    }

    /// <summary>
    /// An ancho of 0 gives an auto-sized column and any other value gives a fixed pixel width. The
    /// style is inserted at index ColumnCount, and ColumnCount itself is left as it is.
    /// </summary>
    public void AddColumn(int ancho) {
        System.Windows.Forms.ColumnStyle cs = new System.Windows.Forms.ColumnStyle();

        if (ancho != 0) {
            cs.SizeType = System.Windows.Forms.SizeType.Absolute;
            cs.Width = ancho;
        }
        else
        {
            cs.SizeType = System.Windows.Forms.SizeType.AutoSize;
        }
        TPanel.ColumnStyles.Insert(TPanel.ColumnCount, cs);
    }

    /// <summary>
    /// Replaces the stored image for state 0 or for any nonzero state; the picture shown does not
    /// change until SetStateGreen runs.
    /// </summary>
    public void SetImage(System.Drawing.Image imagen, byte estado) {
        if (estado == 0)
            ImageRojo = imagen;
        else
            ImageVerde = imagen;
    }

    /// <summary>
    /// Any nonzero estado selects the green image.
    /// </summary>
    public void SetStateGreen(byte estado) {
        StateGreen = estado;
        if (estado == 0)
            PictureFinal.Image = ImageRojo;
        else
            PictureFinal.Image = ImageVerde;
    }

    public void SetStateBlue(byte estado) {
        // The blue image appears only when the green state is 0 and estado is nonzero; estado 0
        // does nothing, so blue stays until SetStateGreen runs.
        if (StateGreen == 0 & estado != 0)
            PictureFinal.Image = ImageBlue;
    }

    /// <summary>
    /// Both branches keep the controls enabled; only the label color changes, black when enabled
    /// and gray otherwise.
    /// </summary>
    public void SetEnabled(byte habilitado) {
        if (habilitado != 0) {
            PictureFinal.Enabled = true;
            Titulo.Enabled = true;
            Titulo.ForeColor = System.Drawing.Color.Black;
        }
        else {
            PictureFinal.Enabled = true;
            Titulo.Enabled = true;
            Titulo.ForeColor = System.Drawing.Color.Gray;
        }
    }

    /// <summary>
    /// The label shows titulo while the tooltips show descripcion.
    /// </summary>
    public void SetTitulo(string titulo, string descripcion) {
        Titulo.Text = titulo;
        SetTituloD(descripcion);
    }

    /// <summary>
    /// The tooltip repeats the title text.
    /// </summary>
    public void SetTitulo(string titulo) {
        Titulo.Text = titulo;
        SetTituloD(titulo);
    }

    /// <summary>
    /// Replaces the tooltip on all three controls and leaves the label text as it is.
    /// </summary>
    public void SetTituloD(string descripcion) {
        ToolTipHelper.SetToolTip(TPanel, descripcion);
        ToolTipHelper.SetToolTip(Titulo, descripcion);
        ToolTipHelper.SetToolTip(PictureFinal, descripcion);
    }
}
