using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

/// <summary>
/// The datalogs: the ECU's log list (open, delete, refresh) through the stand-in and the log charts
/// of the Ingenieria page, opened from .dtg files on the projects page.
/// </summary>
public class DatalogTests
{
    public DatalogTests()
    {
        Ayuda.Preparar();
    }

    private static T Estatico<T>(string nombre)
    {
        return (T)typeof(VPrincipal).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
    }

    // The chart of the tab given.
    private static TCGraphicLog Grafico(int tab)
    {
        return Estatico<TCGraphicLog[]>("TCGraphicLogX")[Estatico<byte[]>("fLog_SelectedIndex")[tab]];
    }

    private static double[] Serie(TCGraphicLog g, int canal)
    {
        double[] valores = new double[g.NPoints];
        for (int i = 0; i < valores.Length; i++) valores[i] = Math.Round(g.GetPointY((byte)canal, i), 6);
        return valores;
    }

    // Opens a file of the projects page as a double click on it does.
    private static void AbrirDeLaLista(VPrincipal v, string nombre)
    {
        ListView lista = Ayuda.Campo<ListView>(v, "LVArchivo");
        Assert.True(Ayuda.Esperar(() => { foreach (ListViewItem i in lista.Items) if (i.Text == nombre) return i.Selected = true; return false; }));
        Ayuda.Llamar(v, "LVArchivo_DoubleClick", lista, EventArgs.Empty);
    }

    [Fact]
    public void UnDtgDeLaListaSeGraficaPorCanalConCursorZoomYCierre()
    {
        VPrincipal v = Ayuda.Principal();
        string carpeta = Path.Combine(VPrincipal.DirectorioPrincipal.Replace('\\', '/'), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        // 40 samples at 4 Hz of the first 8 channels, 4 words each: the first has Rpm 3000 and
        // Corte on, Tps 50 and Map 100, 90 and 30 °C, 13.8 V and lambda 0.98; then Rpm 100 i.
        StringBuilder palabras = new StringBuilder("2EE264645A1E8A62");
        for (int i = 1; i < 40; i++) palabras.Append((100 * i << 2).ToString("X4") + "000000000000");
        File.WriteAllText(Path.Combine(carpeta, "Pista.dtg"), "{\\rtf1\\ansi R%1.00%4%8%" + palabras + "%$}");
        // Two samples of the first three channels, one word each: Rpm rises from 100 to 3000.
        File.WriteAllText(Path.Combine(carpeta, "Corto.dtg"), "{\\rtf1\\ansi R%1.00%4%3%01902EE2%$}");
        try
        {
            AbrirDeLaLista(v, "Pista");
            Assert.True(Ayuda.Esperar(() => Estatico<byte>("NTablasLog") == 1));
            TCGraphicLog g = Grafico(0);
            Assert.Equal("Pista", g.GetTabPage().Text);
            Assert.Equal(40u, g.NPoints);
            Assert.Equal(0.25, g.Intervalo);
            double[] primera = new double[g.NSerie];
            for (int c = 0; c < primera.Length; c++) primera[c] = Serie(g, c)[0];
            Assert.Equal(new[] { 3000, 1, 0, 50, 100, 90, 30, 13.8 }, primera);
            Assert.Equal(3900, Serie(g, 0)[39]);
            // The Ingenieria page shows it with the model's channels, the first chosen for the axis.
            Assert.True(Ayuda.Campo<Panel>(v, "PPrograma_3").Visible);
            Label[] canales = Estatico<Label[][]>("LSubMenu_X")[2];
            Assert.Equal(16, canales.Length);
            Assert.Equal("Map", canales[4].Text);
            Assert.Equal("Rpm", g.ChartAreaX.AxisY2.Title);
            Assert.Equal(3900, g.ChartAreaX.AxisY.Maximum);
            Assert.Equal(100, g.ChartAreaX.AxisY.Minimum);

            // The cursor at the chart's left edge reads the first sample of each channel.
            Ayuda.Llamar(v, "ChartX_MouseMove", g.ChartX, new MouseEventArgs(MouseButtons.None, 0, 0, 10, 0));
            DATALOG_CANAL[] canal = Estatico<DATALOG_CANAL[]>("Dataloguer_Canal");
            Assert.Equal("3000rpm", canal[0].LPosXY.Text);
            Assert.Equal("50%", canal[3].LPosXY.Text);
            // A click gives the chart the focus, which the wheel goes to; it zooms in by the grid
            // step and back out to the whole log.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g.ChartX, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
            Assert.True(g.ChartX.Focused);
            Ayuda.Llamar(v, "ChartX_MouseWheel", g.ChartX, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(1, g.ChartAreaX.AxisX.ScaleView.ViewMinimum);
            Assert.Equal(8.75, g.ChartAreaX.AxisX.ScaleView.ViewMaximum);
            Ayuda.Llamar(v, "ChartX_MouseWheel", g.ChartX, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Equal(9.75, g.ChartAreaX.AxisX.ScaleView.ViewMaximum);

            // With a shorter log in a second tab, the first shown again has its 8 channels in white.
            AbrirDeLaLista(v, "Corto");
            Assert.True(Ayuda.Esperar(() => Estatico<byte>("NTablasLog") == 2));
            // Its axis spans the rising Rpm from its lowest to its highest sample.
            Assert.Equal(100, Grafico(1).ChartAreaX.AxisY.Minimum);
            Assert.Equal(3000, Grafico(1).ChartAreaX.AxisY.Maximum);
            TabControl tabs = Estatico<TabControl>("TCGraficoLog");
            tabs.SelectedIndex = 0;
            canales = Estatico<Label[][]>("LSubMenu_X")[2];
            Assert.Equal(new[] { "White", "Gray" }, new[] { canales[7].ForeColor.Name, canales[8].ForeColor.Name });
            // A click on its close mark closes it; the tab left shows its chart and 3 channels.
            System.Drawing.Rectangle r = tabs.GetTabRect(0);
            Cursor.Position = tabs.PointToScreen(new System.Drawing.Point(r.Right - 8, r.Y + r.Height / 2));
            Ayuda.Esperar(() => false, null, 1);
            Ayuda.Llamar(v, "TCGraficoLog_MouseClick", tabs, new MouseEventArgs(MouseButtons.Left, 1, r.Right - 8, r.Y + 5, 0));
            Assert.Equal(1, tabs.TabCount);
            Assert.Equal(1, Estatico<byte>("NTablasLog"));
            Assert.False(Estatico<TCGraphicLog[]>("TCGraphicLogX")[0].IsExists);
            Assert.True(tabs.SelectedTab.Visible);
            Assert.Equal(new[] { true, false }, new[] { canal[2].LPosXY.Visible, canal[3].LPosXY.Visible });
        }
        finally
        {
            v.Dispose();
            Directory.Delete(carpeta, true);
        }
    }

    [Fact]
    public void LaVentanaDeLogsListaBorraYDescargaDeLaEcuYElDtgSeReabreIgual()
    {
        VPrincipal v = Ayuda.Principal();
        string carpeta = Path.Combine(VPrincipal.DirectorioPrincipal.Replace('\\', '/'), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        string ruta = Path.Combine(carpeta, "Motor.rcf");
        File.Copy("Recursos/R/1.00/VProyect/Defecto.rcf", ruta);
        try
        {
            using (new Ecu())
            {
                Module1.EstadoProyecto = 0;
                Assert.True(Ayuda.Esperar(() => Module1.EstadoProyecto == 2, null, 10, () => Ayuda.Llamar(v, "LVArchivo_DoubleClick_Func", ruta.Replace('/', '\\'))));
                EnlaceTests.Detectar(v, w => EnlaceTests.Conexion(w) == "Conectado", null);
                Label ingenieria = Estatico<Label[]>("LTMenu_X")[2];
                Ayuda.Llamar(v, "LTMenu_X_Click", ingenieria, EventArgs.Empty);
                Ayuda.Llamar(v, "LTMenu_X_Click", ingenieria, EventArgs.Empty);

                // Logs, the page's first icon, opens the window with the ECU's list; the third log
                // is deleted, and the first opened.
                VPFlashLog ventana = VPrincipal.VPFlashLogM;
                DataGridView grid = Ayuda.Campo<DataGridView>(ventana, "DTablaMemory");
                string[] lista = null;
                int paso = 0;
                Timer t = new Timer();
                t.Interval = 50;
                // The window closes after 40 s at the latest, so that a fault fails the test.
                DateTime fin = DateTime.Now.AddSeconds(40);
                t.Tick += delegate
                {
                    if (DateTime.Now > fin)
                    {
                        t.Stop();
                        ventana.Close();
                    }
                    if (paso == 0 && grid.RowCount == 16 && (string)grid.Rows[2].Cells[1].Value == "Datalog 3")
                    {
                        lista = Array.ConvertAll(new[] { 1, 2, 3, 4 }, c => Convert.ToString(grid.Rows[0].Cells[c].Value));
                        grid.Rows[2].Selected = true;
                        paso = 1;
                    }
                    else if (paso == 1 && VPFlashLog.FileLog_Selected == 3)
                    {
                        Ayuda.Campo<Button>(ventana, "BBorrar").PerformClick();
                        paso = 2;
                    }
                    else if (paso == 2 && (string)grid.Rows[2].Cells[1].Value == "VACIO")
                    {
                        grid.ClearSelection();
                        grid.Rows[0].Selected = true;
                        paso = 3;
                    }
                    else if (paso == 3 && VPFlashLog.FileLog_Selected == 1)
                    {
                        Ayuda.Campo<Button>(ventana, "BDescargar").PerformClick();
                        t.Stop();
                    }
                };
                t.Start();
                Ayuda.Llamar(v, "LBMenu_X_Click_Func", Estatico<Label[]>("LBMenu_X")[0], false);
                Assert.Equal(new[] { "Datalog 1", "10 Hz", "16", "00:00:30:00" }, lista);
                Assert.Equal("Datalog 2", grid.Rows[1].Cells[1].Value);

                // The download becomes a chart and a .dtg in the project's Dataloggers folder.
                Assert.True(Ayuda.Esperar(() => Estatico<byte>("NTablasLog") == 1, null, 20));
                TCGraphicLog g = Grafico(0);
                Assert.Equal("Datalog 1", g.GetTabPage().Text);
                Assert.Equal(16, g.NSerie);
                Assert.Equal(300u, g.NPoints);
                Assert.True(File.Exists(Path.Combine(carpeta, "Dataloggers", "Datalog 1.dtg")));
                Assert.Equal(0, Module1.ComandoDatalog);

                // Opened again from the projects page, it gives the same series.
                AbrirDeLaLista(v, "Datalog 1");
                Assert.True(Ayuda.Esperar(() => Estatico<byte>("NTablasLog") == 2));
                TCGraphicLog h = Grafico(1);
                Assert.Equal(g.NPoints, h.NPoints);
                for (int c = 0; c < 16; c++) Assert.Equal(Serie(g, c), Serie(h, c));
                Assert.NotEqual(Serie(g, 0), Serie(g, 3));
                EnlaceTests.Cerrar(v);
            }
        }
        finally
        {
            Directory.Delete(carpeta, true);
        }
    }
}
