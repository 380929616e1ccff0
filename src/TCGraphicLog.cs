/*
 * Builds a WinForms chart inside a tab page and plots logged series from two parallel point
 * tables. One table can be edited by SetPoint; the other keeps the values as AddPoint stored them.
 * The calls run in this order: InitTCGraphicLog (directly or through the two-argument
 * constructor), then AddSerie for each series, then AddPoint for every sample, then SetVisible or
 * SetLine to draw. Drawing goes through SetLineState to SetSerie_Reduced, which copies only the
 * samples of the current view into the chart and thins them to about 600 min/max pairs when the
 * view holds many samples. Intervalo, the X step between samples, is shared by the view-to-index
 * conversion and by GetPointInterpolado, and a yellow vertical cursor is placed by SetCruz and
 * hidden by ClearCruz.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Drawing;

partial class TCGraphicLog
{  
    //--------------
    Label BExit = new Label();
    //-------
    private TableLayoutPanel TableLayoutPanelX;
    private TableLayoutPanel TableLayoutPanelLeftX;
    private Label TituloX;
    public TabPage TabPageX;
    public ChartArea ChartAreaX;
    public Chart ChartX;
    /// <summary>
    /// Chooses the window SetSerie_Reduced draws: 2 uses MinimoXViewAux/MaximoXViewAux, 1 the
    /// chart's current X scale view, and any other value the whole series; AddSerie resets it to 0.
    /// </summary>
    public byte StateZoom;
    /// <summary>
    /// Display table, one DataPoint array per series; SetPoint edits it, GetPointY reads it, and
    /// its Y values drive the min/max thinning for both tables. Its series sit on the secondary Y
    /// axis.
    /// </summary>
    public DataPoint[][] DataPointX = new DataPoint[40][];
    /// <summary>
    /// Real table holding the same X and Y that AddPoint stored; no method here edits it
    /// afterwards, and GetPointInterpolado reads only this one. Its series use the primary Y axis.
    /// </summary>
    public DataPoint[][] DataPointRealX = new DataPoint[40][];    
    public Series[] SeriesX = new Series[40];
    public Series[] SeriesRealX = new Series[40];
    /// <summary>
    /// Per-series draw state kept by SetLineState: 0 nothing plotted, 1 display series filled, 2
    /// real series filled and drawn 3 wide.
    /// </summary>
    public byte[] SeriesStateX = new byte[40];   
    /// <summary>
    /// Cursor line series, each holding two points (C_X1/C_X2 and C_Y1/C_Y2) that are reused on
    /// every SetCruz call.
    /// </summary>
    public Series SCruz_X; 
    public Series SCruz_Y;    
    public DataPoint C_X1;
    public DataPoint C_X2; 
    public DataPoint C_Y1;
    public DataPoint C_Y2;
    public double[] Max = new double[40];
    public double[] Min = new double[40]; 
    public double[] MinOff = new double[40];
    public bool IsExists = false;
    public System.Windows.Forms.DataVisualization.Charting.Cursor CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
    public byte ffTablaLogSelected;
    public byte IdRec;
    /// <summary>
    /// Next free series slot; AddSerie uses it as both array index and chart insert position, then
    /// increments it.
    /// </summary>
    public byte NSerie;
    /// <summary>
    /// Bound SetVisible checks a series index against; AddSerie and InsertSerie raise it,
    /// RemoveSerie lowers it.
    /// </summary>
    public byte NSerieVisible;
    /// <summary>
    /// Not assigned by this class's methods; it must be set before SetCruz, where it is the right
    /// end of the horizontal cursor points, or GetPointInterpolado, where it bounds the sample
    /// index.
    /// </summary>
    public uint NPoints;
    /// <summary>
    /// X distance between consecutive samples; an X value divided by it gives an array index.
    /// </summary>
    public double Intervalo;
    public double RangoTotal;
    public double MaxTime;
    public double Maximo;
    public double Minimo;
    /// <summary>
    /// Exclusive upper and inclusive lower sample index of the drawn window, set by
    /// SetSerie_Reduced; the Aux pair holds X values used when StateZoom is 2.
    /// </summary>
    public uint MaximoXView;
    public uint MaximoXViewAux;
    public uint MinimoXView;
    public uint MinimoXViewAux;
    public string NombreTitulo;

    public TCGraphicLog(string A_NombreTitulo, double A_IntervaloEnPuntos)
    {    
       
        
        InitTCGraphicLog(A_NombreTitulo, A_IntervaloEnPuntos);
    }

    /// <summary>
    /// Leaves every control null, so InitTCGraphicLog must be called before any other method.
    /// </summary>
    public TCGraphicLog()
    {

    }

    /// <summary>
    /// Creates the tab page, table layout, chart and chart area, styles them black with white
    /// labels, adds the two hidden cursor series, and only then makes everything visible and sets
    /// IsExists. Calling it again builds a new set of controls and replaces the old references.
    /// </summary>
    public void InitTCGraphicLog(string A_NombreTitulo, double A_IntervaloEnPuntos)
    {
       
        int i;
        CustomLabel CLAux = new CustomLabel();

        
        TabPageX = new TabPage();
        ChartX = new Chart();
        ChartAreaX = new ChartArea();
        TableLayoutPanelX = new TableLayoutPanel();

        TituloX = new Label();
        
        TabPageX.Visible = false; ChartX.Visible = false; 
        
        TableLayoutPanelX.Visible = false;
        ChartAreaX.Visible = false;
        NSerie = 0; NSerieVisible = 0;
        ChartAreaX.AxisX2.CustomLabels.Add(CLAux);
            
        ChartAreaX.AxisY.LabelStyle.ForeColor = Color.White; ChartAreaX.AxisX.LabelStyle.ForeColor = Color.White;
        ChartAreaX.AxisY2.LabelStyle.ForeColor = Color.White; ChartAreaX.AxisX2.LabelStyle.ForeColor = Color.White;
        ChartAreaX.AxisY.TitleForeColor = Color.White; ChartAreaX.AxisX.TitleForeColor = Color.White;
        ChartAreaX.AxisY2.TitleForeColor = Color.White; ChartAreaX.AxisX2.TitleForeColor = Color.White;
        ChartAreaX.InnerPlotPosition.Auto = true;
        // Manual position filling 100 percent of the chart in both directions, while the inner
        // plot area stays automatic.
        ChartAreaX.Position.Auto = false;
        ChartAreaX.Position.X = 0;ChartAreaX.Position.Y = 0;ChartAreaX.Position.Width = 100;ChartAreaX.Position.Height = 100;
        ChartAreaX.CursorX.IsUserSelectionEnabled = true;
        ChartAreaX.AxisX.ScrollBar.IsPositionedInside = false;
        ChartAreaX.AxisX.LineColor = Color.Transparent; ChartAreaX.AxisX2.LineColor = Color.Transparent;
        NombreTitulo = A_NombreTitulo;
        TabPageX.Text = A_NombreTitulo;
        TabPageX.Dock = DockStyle.Fill;
        ChartX.Dock = DockStyle.Fill;
        TableLayoutPanelX.Dock = DockStyle.Fill;
        TabPageX.Margin = new Padding(0);  ChartX.Margin = new Padding(0); TableLayoutPanelX.Margin = new Padding(0);
        ChartX.AntiAliasing = AntiAliasingStyles.Graphics;

        //--------------------------

        TableLayoutPanelX.ColumnCount = 1;
       
        // The layout gets two zero-height absolute row styles from AddTableRow, while RowCount is
        // left at 0.
        TableLayoutPanelX.RowCount = 0;
        TableLayoutPanelX.Controls.Clear();
        
        for (i = 0; i < 2; i++) AddTableRow(TableLayoutPanelX, i);



        Intervalo = A_IntervaloEnPuntos;
        // Major X grid every ten samples and cursor snapping to one sample; for example, Intervalo
        // 0.5 gives grid lines every 5 and a cursor step of 0.5.
        ChartAreaX.AxisX.Interval = Intervalo * 10;
        ChartAreaX.CursorX.Interval = Intervalo;

        ChartAreaX.AxisX.ScrollBar.BackColor = Color.White;
        ChartAreaX.AxisX.ScrollBar.ButtonColor = Color.Yellow;
        ChartAreaX.AxisX.ScrollBar.LineColor = Color.DarkGray;
        ChartAreaX.AxisX.IsMarginVisible = false; ChartAreaX.AxisY.IsMarginVisible = false;
        // The primary Y axis, which the real series use, is hidden.
        ChartAreaX.AxisY.Enabled = AxisEnabled.False;
        ChartAreaX.BorderDashStyle = ChartDashStyle.Solid;
        ChartAreaX.BorderColor = Color.Transparent; ChartAreaX.AxisX.LineColor = Color.Transparent;
        ChartAreaX.AxisY.LineColor = Color.Transparent; ChartAreaX.AxisY2.LineColor = Color.Transparent;
        ChartAreaX.BorderWidth = 2;
        ChartAreaX.AxisX.MajorGrid.Enabled = true; ChartAreaX.AxisX.MajorGrid.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisX.MinorGrid.Enabled = false; ChartAreaX.AxisX.MinorGrid.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY.MinorGrid.Enabled = true; ChartAreaX.AxisY.MinorGrid.LineColor = Color.FromArgb(20, 20, 20);
        //------
        ChartAreaX.AxisX.MajorTickMark.Enabled = false; ChartAreaX.AxisX.MajorTickMark.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisX.MinorTickMark.Enabled = false; ChartAreaX.AxisX.MinorTickMark.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY.MinorTickMark.Enabled = false; ChartAreaX.AxisY.MinorTickMark.LineColor = Color.FromArgb(20, 20, 20);
        //------
        ChartAreaX.AxisY2.MajorGrid.Enabled = false; ChartAreaX.AxisY2.MajorGrid.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY2.MajorTickMark.Enabled = false; ChartAreaX.AxisY2.MajorTickMark.LineColor = Color.FromArgb(20, 20, 20);
        
        ChartAreaX.AxisY2.LabelStyle.Enabled = false;
        ChartAreaX.AxisY.MajorGrid.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisX.MajorGrid.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.AxisY.MinorGrid.LineColor = Color.FromArgb(20, 20, 20);
        ChartAreaX.BackColor = Color.Black;
        ChartAreaX.AxisY2.TextOrientation = TextOrientation.Stacked;
        ChartAreaX.AxisY2.TitleFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        //---------------
        ChartAreaX.AxisX.TitleFont = new Font("Microsoft Sans Serif", 14, FontStyle.Regular);



        //-------
       
         ChartX .BackColor= Color.Black;
        ChartAreaX.AlignmentStyle = AreaAlignmentStyles.All;
        ChartAreaX.Position.X = 0;
        Maximo = 0;
        Minimo = 4294967295;
        SCruz_X = new Series();
        SCruz_Y = new Series();
        C_X1 = new DataPoint();
        C_X2 = new DataPoint();
        C_Y1 = new DataPoint();
        C_Y2 = new DataPoint();
        //-----
        SCruz_X.ChartType = SeriesChartType.Line;
        SCruz_Y.ChartType = SeriesChartType.Line;
        //-----
        ChartX.Series.Add(SCruz_X); ChartX.Series.Add(SCruz_Y);
        SCruz_X.Points.Add(C_X1); SCruz_X.Points.Add(C_X2);
        SCruz_Y.Points.Add(C_Y1); SCruz_Y.Points.Add(C_Y2);
      
        SCruz_X.Color = Color.Yellow; SCruz_Y.Color = Color.Yellow;
        //----
        SCruz_X.Enabled = false; SCruz_Y.Enabled = false;

        ChartAreaX.AxisX.Title = "(x ; y)";

        

        ChartX.ChartAreas.Add(ChartAreaX);

        
        TableLayoutPanelX.Controls.Add(ChartX, 0, 1);
        
        TableLayoutPanelX.Controls.Add(BExit, 0, 1);

        
        TabPageX.Controls.Add(this.TableLayoutPanelX);
       
        

        
        // Made visible only after every part is attached.
        TableLayoutPanelX.Visible = true; ChartAreaX.Visible = true; ChartX.Visible = true; TabPageX.Visible = true;

        
         IsExists = true;




    }//-------------

    /// <summary>
    /// The vertical line SCruz_Y runs at X = A_X from Y -100000 to 100000, so it crosses any
    /// plotted value inside that band. The horizontal points are set from X 0 to NPoints at A_Y,
    /// but SCruz_X stays disabled, so only the vertical line shows.
    /// </summary>
    public void SetCruz(double A_X, double A_Y)
    {
        object[] tmp;
        SCruz_X.Enabled = false; SCruz_Y.Enabled = true;
        C_X1.XValue = 0; tmp = new object[1]; tmp[0] = A_Y; C_X1.SetValueY(tmp);
        //--
        C_X2.XValue = NPoints; tmp = new object[1]; tmp[0] = A_Y;
        C_X2.SetValueY(tmp);
        //--
        C_Y1.XValue = A_X; tmp = new object[1]; tmp[0] = -100000;
        C_Y1.SetValueY(tmp);
        //--
        C_Y2.XValue = A_X; tmp = new object[1]; tmp[0] = 100000;
        C_Y2.SetValueY(tmp);
        //-------
        SCruz_Y.BorderDashStyle = ChartDashStyle.Solid;
    }

    public void ClearCruz()
    {        
        SCruz_X.Enabled = false; SCruz_Y.BorderDashStyle = ChartDashStyle.NotSet;
        ChartAreaX.AxisX.Title = "(x ; y)";
    }

    /// <summary>
    /// Replaces every per-series array with new ones of length A_NSeries, dropping stored points
    /// and series references. NSerie and NSerieVisible are not touched, and series already in the
    /// chart stay there.
    /// </summary>
    public void ResetSeries(byte A_NSeries)
    {
        DataPointX = new DataPoint[A_NSeries][];
        DataPointRealX = new DataPoint[A_NSeries][];
        SeriesX = new Series[A_NSeries];
        SeriesRealX = new Series[A_NSeries];
        SeriesStateX = new byte[A_NSeries];   
        Max = new double[A_NSeries];
        Min = new double[A_NSeries]; 
        MinOff = new double[A_NSeries];

    }//--------------

    /// <summary>
    /// Creates the display and real series for slot NSerie, allocates A_NPuntos empty point slots
    /// in both tables and colours both; AddPoint must fill the slots before drawing. Inserting both
    /// at position NSerie leaves the real series just ahead of the display one. NSerie must be
    /// below the array length, which is 40 unless ResetSeries changed it.
    /// </summary>
    public void AddSerie(ValueType A_Color, int A_NPuntos)
    {
        SeriesX[NSerie] = new Series();
        SeriesRealX[NSerie] = new Series();
        //--------------
        SeriesX[NSerie].ChartType = SeriesChartType.Line;
        SeriesRealX[NSerie].ChartType = SeriesChartType.Line;
        //----------------

        ChartX.Series.Insert(NSerie, SeriesX[NSerie]);
        ChartX.Series.Insert(NSerie, SeriesRealX[NSerie]);
        DataPointX[NSerie] = new DataPoint[A_NPuntos];
        DataPointRealX[NSerie] = new DataPoint[A_NPuntos];

        SeriesX[NSerie].BorderWidth = 1;
        SeriesRealX[NSerie].BorderWidth = 1;

        //-----------------
        SetColor(NSerie, A_Color);
        //-----------------
        SeriesStateX[NSerie] = 0;
        // Any new series resets the zoom mode, so the next draw covers the full range.
        StateZoom = 0;        
        NSerieVisible++;        
        NSerie++;
        //--
    }//---------

    /// <summary>
    /// A_Color must be a boxed Color; the unboxing cast throws InvalidCastException otherwise.
    /// </summary>
    public void SetColor(byte A_NSerie, ValueType A_Color)
    {
        SeriesX[A_NSerie].Color = (Color)A_Color;
        SeriesRealX[A_NSerie].Color = (Color)A_Color;
    }

    /// <summary>
    /// Creates separate DataPoint objects for the two tables and touches the series only for axis
    /// and dash style, so nothing is plotted until SetSerie_Reduced copies points in. A_NPunto must
    /// be below the length given to AddSerie.
    /// </summary>
    public void AddPoint(byte A_NSerie, int A_NPunto, double A_X, double A_Y)
    {
        DataPointX[A_NSerie][A_NPunto] = new DataPoint();
        DataPointRealX[A_NSerie][A_NPunto] = new DataPoint();

        DataPointX[A_NSerie][A_NPunto].XValue = A_X;
        DataPointX[A_NSerie][A_NPunto].SetValueY(A_Y);
        DataPointRealX[A_NSerie][A_NPunto].XValue = A_X;
        DataPointRealX[A_NSerie][A_NPunto].SetValueY(A_Y);
        // Both lines are set to NotSet, so they stay hidden until a draw sets them Solid.
        SeriesX[A_NSerie].YAxisType = AxisType.Secondary; SeriesRealX[A_NSerie].YAxisType = AxisType.Primary;
        SeriesX[A_NSerie].BorderDashStyle = ChartDashStyle.NotSet; SeriesRealX[A_NSerie].BorderDashStyle = ChartDashStyle.NotSet;
    }//-----

    /// <summary>
    /// A_Tabla is a bit mask: 0x01 adds the display point, 0x02 the real point, and 3 adds both.
    /// Any exception, such as an index past the array, is swallowed, so that point is silently left
    /// out.
    /// </summary>
    public void AddPointFiltered(byte A_NSerie, byte A_Tabla, uint A_Point)
    {
        
        try
        {
            if ((A_Tabla & 0x01) > 0)
            {
                SeriesX[A_NSerie].Points.Add(DataPointX[A_NSerie][A_Point]);
            }
            if ((A_Tabla & 0x02) > 0) SeriesRealX[A_NSerie].Points.Add(DataPointRealX[A_NSerie][A_Point]);
        }
        catch (Exception)
        {
        }
        
    }


    /// <summary>
    /// Uses the same bit mask as AddPointFiltered, emptying the chosen series and hiding its line.
    /// </summary>
    public void ClearSerieFlags(byte A_NSerie, byte A_Tabla)
    {        
            if ((A_Tabla & 0x01) > 0)
            {
                SeriesX[A_NSerie].Points.Clear(); SeriesX[A_NSerie].BorderDashStyle = ChartDashStyle.NotSet;
            }
            if ((A_Tabla & 0x02) > 0)
            {
                
                SeriesRealX[A_NSerie].Points.Clear(); SeriesRealX[A_NSerie].BorderDashStyle = ChartDashStyle.NotSet;
            }
    }

    /// <summary>
    /// Changes only the display table, so GetPointInterpolado, which reads the real table, keeps
    /// the value AddPoint stored.
    /// </summary>
    public void SetPoint(byte A_NSerie, int A_NPunto, double A_X, double A_Y)
    {
        DataPointX[A_NSerie][A_NPunto].XValue = A_X;
        DataPointX[A_NSerie][A_NPunto].SetValueY(A_Y); 

    }//----
    /// <summary>
    /// Copies the samples of the current view into the chart. It always adds the first and last
    /// samples of the whole series plus the window's first and last index. Only A_Tabla 3 clears
    /// the series here; SetLineState clears them before calling with 1 or 2.
    /// </summary>
    public void SetSerie_Reduced(byte A_NSerie, byte A_Tabla)
    {
        
        uint ii, i, MinValue, MaxValueTime = 0, MinValueTime = 0;
        double Value;
        uint Max;
        // MaxV starts high and collects the smallest Y, MinV starts low and collects the largest.
        // A bucket whose values all lie above 65535 leaves MinValueTime at its previous index, and
        // one whose values all lie below -65535 does the same to MaxValueTime.
        double MaxV = 65535; double MinV = -65535;
        if (A_Tabla == 3) ClearSerieFlags(A_NSerie, 3);
        try
        {
            // Bounds become sample indices as floor(X / Intervalo), plus one on the upper bound,
            // clamped to the table length. Example: Intervalo 0.5 and a view from 10 to 20 give
            // MinimoXView 20 and MaximoXView 41.
            if (StateZoom == 2)
            {
                MaximoXView = (uint)(Math.Floor(MaximoXViewAux / Intervalo) + 1);
                MinimoXView = (uint)Math.Floor(MinimoXViewAux / Intervalo);

                if (MaximoXView > (uint)DataPointX[A_NSerie].Length) MaximoXView = (uint)DataPointX[A_NSerie].Length;
            }
            else if (StateZoom == 1)
            {
                MaximoXView = (uint)(Math.Floor(ChartAreaX.AxisX.ScaleView.ViewMaximum / Intervalo) + 1);
                MinimoXView = (uint)Math.Floor(ChartAreaX.AxisX.ScaleView.ViewMinimum / Intervalo);
                if (MaximoXView > (uint)DataPointX[A_NSerie].Length) MaximoXView = (uint)DataPointX[A_NSerie].Length;
            }
            else
            {
                //----
                MaximoXView = (uint)DataPointX[A_NSerie].Length;
                MinimoXView = 0;

            }
            //----
        }//-----------
        catch (Exception)
        {
            //----
            MaximoXView = (uint)DataPointX[A_NSerie].Length;
            MinimoXView = 0;
            //------------------------------
        }

        //--------
        uint Delta = (MaximoXView - MinimoXView) / 600;
        //-------
        AddPointFiltered(A_NSerie, A_Tabla, 0);
        if (MinimoXView > 0) AddPointFiltered(A_NSerie, A_Tabla, MinimoXView);
        MinValue = MinimoXView + 1;
        // Max is the last index of the window; the loops stop before it and it is added after
        // them.
        Max = MaximoXView - 1;
        //---------
        if (Delta > 1)
        {
            for (ii = MinValue, i = 0; ii < Max; ii++, i++)
            {
                // At every Delta-th step the bucket's min and max indices are added in index
                // order, so the line never steps back in X, and the trackers reset; that step's
                // own sample is not compared. With Delta 10 the first bucket covers steps 0-9 and
                // the next steps 11-19.
                if (i != 0 && (i % Delta) == 0)
                {
                    if (MaxValueTime < MinValueTime)
                    {
                        AddPointFiltered(A_NSerie, A_Tabla, MaxValueTime); AddPointFiltered(A_NSerie, A_Tabla, MinValueTime);
                    }
                    else
                    {
                        AddPointFiltered(A_NSerie, A_Tabla, MinValueTime); AddPointFiltered(A_NSerie, A_Tabla, MaxValueTime);
                    }

                    MaxV = 65535; MinV = -65535;
                }
                else
                {
                    // Y values for the min/max choice come from the display table, even when only
                    // the real table is being filled.
                    Value = Convert.ToDouble(DataPointX[A_NSerie][ii].YValues.GetValue(0));
                    //--
                    if (MaxV > Value) { MinValueTime = ii; MaxV = Value; }
                    if (MinV < Value) { MaxValueTime = ii; MinV = Value; }
                }
                //----
            }

            //--
        }
        else
        {
            //------
            for (ii = MinValue; ii < Max; ii++)
            {
                AddPointFiltered(A_NSerie, A_Tabla, ii);
            }
        }


        //-----------
        if (Max < (DataPointX[A_NSerie].Length - 1)) AddPointFiltered(A_NSerie, A_Tabla, Max);
        AddPointFiltered(A_NSerie, A_Tabla, (uint)(DataPointX[A_NSerie].Length - 1));
        // Solid shows each series that was filled.
        if ((A_Tabla & 0x01) > 0) SeriesX[A_NSerie].BorderDashStyle = ChartDashStyle.Solid;
        if ((A_Tabla & 0x02) > 0) SeriesRealX[A_NSerie].BorderDashStyle = ChartDashStyle.Solid;
    }


    
    /// <summary>
    /// Linear interpolation on the real data between the two stored samples around A_X. The index
    /// is A_X / Intervalo, so the samples are taken as evenly spaced by Intervalo. Example:
    /// Intervalo 1, A_X 2.25, Y values 10 and 14 at X 2 and 3 give 11. When A_X is at or past the
    /// last sample, or before the first, the last value NPoints - 1 is returned.
    /// </summary>
    public double GetPointInterpolado(byte A_NSerie, double A_X)
    {
        int IzXAuxx = (int)Math.Floor(A_X / Intervalo);
        int DerXAuxx = IzXAuxx + 1;
        double Interpolacion;
        if (IzXAuxx < 0 || (uint)DerXAuxx >= NPoints) Interpolacion = Convert.ToDouble(DataPointRealX[A_NSerie][NPoints - 1].YValues.GetValue(0));
        else Interpolacion = ((A_X - DataPointRealX[A_NSerie][IzXAuxx].XValue) * (Convert.ToDouble(DataPointRealX[A_NSerie][DerXAuxx].YValues.GetValue(0)) - Convert.ToDouble(DataPointRealX[A_NSerie][IzXAuxx].YValues.GetValue(0))) / (DataPointRealX[A_NSerie][DerXAuxx].XValue - DataPointRealX[A_NSerie][IzXAuxx].XValue)) + (Convert.ToDouble(DataPointRealX[A_NSerie][IzXAuxx].YValues.GetValue(0)));
        return Interpolacion;
    }
   
    /// <summary>
    /// Inserts an absolute row style of height 0 at position x in the style list.
    /// </summary>
    public void AddTableRow(TableLayoutPanel Tabla, int x)
    {
        RowStyle rowStyle = new RowStyle();
        rowStyle.SizeType = SizeType.Absolute;
        rowStyle.Height = 0;
        Tabla.RowStyles.Insert(x, rowStyle);

    }



    //---------------
    public TabPage GetTabPage()
    {
        return TabPageX;
    }

    /// <summary>
    /// Reads the display table, so it reflects SetPoint changes.
    /// </summary>
    public double GetPointY(byte A_NSerie, int A_NPunto)
    {
        return Convert.ToDouble(DataPointX[A_NSerie][A_NPunto].YValues.GetValue(0));
    }

    /// <summary>
    /// Only raises NSerieVisible, the bound SetVisible checks.
    /// </summary>
    public void InsertSerie(byte A_NSerie)
    {
        NSerieVisible++; 
    }

    /// <summary>
    /// Takes both series off the chart but keeps them and their points in the arrays, and lowers
    /// NSerieVisible by one.
    /// </summary>
    public void RemoveSerie(byte A_NSerie)
    {
        ChartX.Series.Remove(SeriesX[A_NSerie]);
        ChartX.Series.Remove(SeriesRealX[A_NSerie]); 
        NSerieVisible--;    
    }

    //--------------------
    public void SetLineState(byte A_NSerie, byte A_State)
    {
        // State 2 fills only the real series at width 3, state 1 only the display series at width
        // 2, and state 0 empties both. Both are cleared before refilling, so one of the pair holds
        // points at a time; a call with the current state leaves the chart as is.
        if (A_State == 2)
        {
            if (SeriesStateX[A_NSerie] != 2)
            {
                SeriesX[A_NSerie].Points.Clear(); SeriesRealX[A_NSerie].Points.Clear();                
                SetSerie_Reduced(A_NSerie, 2);
                SeriesRealX[A_NSerie].BorderWidth = 3;
                SeriesStateX[A_NSerie] = 2;
            }
        }
        else if (A_State == 1)
        {
            if (SeriesStateX[A_NSerie] != 1)
            {
                SeriesX[A_NSerie].Points.Clear(); SeriesRealX[A_NSerie].Points.Clear();
                SetSerie_Reduced(A_NSerie, 1);
                SeriesX[A_NSerie].BorderWidth = 2;
                SeriesStateX[A_NSerie] = 1;
            }
        }
        else if (A_State == 0)
        {
            // An exception while clearing is swallowed, and SeriesStateX keeps its old value if it
            // is raised before the assignment.
            try{
                if (SeriesStateX[A_NSerie] != 0)
                {
               
                    if (SeriesX[A_NSerie].Points.Count != 0)
                    {
                        SeriesX[A_NSerie].Points.Clear();
                    }
                    if (SeriesRealX[A_NSerie].Points.Count != 0)
                    {
                        SeriesRealX[A_NSerie].Points.Clear();
                    }
                    
                    SeriesStateX[A_NSerie] = 0;
                }
            }
            catch (Exception)
            {
            
            }
        }
    }

    /// <summary>
    /// Indices at or above NSerieVisible are ignored. The visible series equal to
    /// A_NSerieGraficable gets the bold real view (state 2), and every other visible one the
    /// display view (state 1).
    /// </summary>
    public void SetVisible(byte A_NSerie, bool A_Visible, byte A_NSerieGraficable)
    {

        if (A_NSerie < NSerieVisible)
        {
            
            if (A_Visible)
            {
                if (A_NSerie == A_NSerieGraficable) SetLineState(A_NSerie, 2); else SetLineState(A_NSerie, 1);

            }
            else SetLineState(A_NSerie, 0);
        }

    }

    /// <summary>
    /// A_Line 2 draws the real series and any other value the display series, then A_Line becomes
    /// the width of both and both are shown Solid. When the state does not change, the points are
    /// kept and only width and dash change.
    /// </summary>
    public void SetLine(byte A_NSerie, byte A_Line)
    {
        if (A_Line == 2)
        {
            if (SeriesStateX[A_NSerie] != 2)
            {
                SeriesX[A_NSerie].Points.Clear(); SeriesRealX[A_NSerie].Points.Clear();                
                // The bold branch fills the real table, as state 2 does in SetLineState. The
                // width is then overwritten with A_Line below.
                SetSerie_Reduced(A_NSerie,2); 
                SeriesRealX[A_NSerie].BorderWidth = 3;
                SeriesStateX[A_NSerie] = 2;
            }
        }
        else SetLineState(A_NSerie, 1);
        SeriesX[A_NSerie].BorderWidth = A_Line;
        SeriesRealX[A_NSerie].BorderWidth = A_Line;
        
        SeriesX[A_NSerie].BorderDashStyle = ChartDashStyle.Solid; SeriesRealX[A_NSerie].BorderDashStyle = ChartDashStyle.Solid;

    }
    

    //-----------------
    public void ClearBorderLines()
    {
    }
    
    public void SetZoom(double A_X)
    {
        //-----
    }
}
