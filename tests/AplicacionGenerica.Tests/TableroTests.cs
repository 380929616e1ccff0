using System;
using System.Drawing;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

/// <summary>
/// The live dashboard on the online panel: the stand-in's live values in the widgets, and the
/// channel picker opened from the panel's menu.
/// </summary>
public class TableroTests
{
    public TableroTests()
    {
        Ayuda.Preparar();
        // No project yet, as the program starts, so the window lays out the model's widgets.
        Module1.EstadoProyecto = 0;
    }

    [Fact]
    public void LosValoresEnVivoDeLaEcuLleganAlWidgetYCambian()
    {
        using (new Ecu())
        {
            VPrincipal v = EnlaceTests.Detectar(w => EnlaceTests.Conexion(w) == "Conectado", null);
            Label rpm = v.WidgetOL_X[0].Value;
            // The stand-in's engine never turns below 850 rpm.
            Assert.True(Ayuda.Esperar(() => rpm.Text != "0"));
            string primero = rpm.Text;
            Assert.InRange(int.Parse(primero), 850, 7650);
            Assert.True(Ayuda.Esperar(() => rpm.Text != primero));
            EnlaceTests.Cerrar(v);
        }
    }

    // "Agregar Widget" with the mouse on the panel's point (150, 10); the work is done in the
    // picker, which then closes.
    private static void Selector(VPrincipal v, Action<DataGridView, Button> trabajo)
    {
        VProperty p = VPrincipal.VPropertyM;
        Cursor.Position = Ayuda.Campo<Panel>(v, "POnline").PointToScreen(new Point(150, 10));
        Timer t = new Timer();
        t.Interval = 50;
        t.Tick += delegate
        {
            if (p.Visible && Module1.ComandoPropiedad == 0)
            {
                t.Stop();
                trabajo(Ayuda.Campo<DataGridView>(p, "DTablaProperty"), Ayuda.Campo<Button>(p, "BAceptar"));
                p.Close();
            }
        };
        t.Start();
        Ayuda.Llamar(v, "agregarToolStripMenuItem_Click", v, EventArgs.Empty);
    }

    [Fact]
    public void ElSelectorAgregaElWidgetDondeSeAbrioElMenuYLoQuita()
    {
        VPrincipal v = Ayuda.Principal();
        Ayuda.Llamar(v, "SetPanel", (byte)6);
        Panel online = Ayuda.Campo<Panel>(v, "POnline");
        TableLayoutPanel map = v.PSizeWidget[2];
        Assert.False(online.Controls.Contains(map));
        Selector(v, (grid, boton) =>
        {
            // Rpm's red point moved, and Map added.
            grid.Rows[0].Cells[5].Value = 5000.0;
            Ayuda.Llamar(VPrincipal.VPropertyM, "DTablaProperty_CellEndEdit", grid, new DataGridViewCellEventArgs(5, 0));
            grid.CurrentCell = grid.Rows[2].Cells[0];
            boton.PerformClick();
        });
        Assert.True(online.Controls.Contains(map));
        Assert.Equal(new Point(150, 10), map.Location);
        Assert.Equal("> 5000", v.WidgetOL_X[0].TNumber.Text);

        Selector(v, (grid, boton) =>
        {
            grid.CurrentCell = grid.Rows[2].Cells[0];
            boton.PerformClick();
        });
        Assert.False(online.Controls.Contains(map));
        v.Dispose();
    }
}
