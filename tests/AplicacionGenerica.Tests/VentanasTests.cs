/*
 * Drives several windows through the static Module1 fields they share: the port and version panel,
 * the channel picker, the datalog file list, the key check and the load progress window. Button
 * clicks leave a command code in Module1, and a timer tick consumes it, resets it to 0 and
 * refreshes the window. Each test sets the fields it relies on, because the static values outlive
 * the test before it.
 */
using System.Drawing;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

public class VentanasTests
{
    public VentanasTests()
    {
        // xUnit builds a new instance for every test, so this preparation runs before each one.
        Ayuda.Preparar();
    }

    [Fact]
    public void ElPanelDePuertoListaVersionesYCambiaDeEstado()
    {
        // Reset the connection state so the panel opens disconnected, with the first version and
        // port selected.
        Module1.EstadoConexion = 0; Module1.IndexVersionConexion = 0; Module1.IndexPuertoConexion = 0;
        VConexion v = new VConexion();
        v.Show();
        VSPort p = v.VSPortVentana;
        Assert.Equal(new object[] { "-", "R" }, Ayuda.Items(p.CBModelo));
        Assert.Equal("Automático", p.CBPuerto.Items[0]);
        Assert.Equal("Detectar", p.BDetectar.Text);
        Assert.False(p.CBModelo.Enabled);

        // Offline: the model and version are chosen by hand and the button accepts.
        p.CBOnline.Checked = true;
        Assert.True(p.CBModelo.Enabled);
        Assert.False(p.CBPuerto.Enabled);
        Assert.Equal("Aceptar", p.BDetectar.Text);
        p.CBModelo.SelectedIndex = 1;
        // Choosing model "R" fills that model's versions and enables the list.
        Assert.Equal(new object[] { "-", "1.00", "2.00" }, Ayuda.Items(p.CBVersion));
        Assert.True(p.CBVersion.Enabled);
        p.BDetectar.PerformClick();
        // Accepting while offline raises the close flag.
        Assert.Equal(1, p.fCloseWindow);

        p.CBOnline.Checked = false;
        Assert.False(p.CBModelo.Enabled);
        Assert.Equal("Detectar", p.BDetectar.Text);

        // This call puts the panel in its connected look: the button reads "Desconectar", the new
        // state is 5 and the analysing label is visible.
        p.SetStateConexion(2, 1, 0);
        Assert.Equal("Desconectar", p.BDetectar.Text);
        Assert.Equal(5, p.StateNuevo);
        Assert.True(p.LAnalizando.Visible);
        // A click while connected asks to disconnect.
        p.BDetectar.PerformClick();
        Assert.Equal(1, p.fBDetectar);
        // Returning to the disconnected state also resets the new state to 0 and hides the label.
        p.SetDesconectarState();
        Assert.Equal("Detectar", p.BDetectar.Text);
        Assert.Equal(0, p.StateNuevo);
        Assert.False(p.LAnalizando.Visible);
        v.Dispose();
    }

    [Fact]
    public void ElSelectorDeCanalAgregaQuitaYEditaLimites()
    {
        VProperty v = new VProperty();
        v.Show();
        Assert.Equal(5, Module1.NPropiedades);
        DataGridView grid = Ayuda.Campo<DataGridView>(v, "DTablaProperty");
        Button boton = Ayuda.Campo<Button>(v, "BAceptar");
        Module1.ComandoPropiedad = 1;
        // The tick consumes command 1, fills the grid with the five channels and resets the
        // command to 0.
        Ayuda.Tick(v, "Timer_Tick");
        Assert.Equal(0, Module1.ComandoPropiedad);
        Assert.Equal(5, grid.RowCount);
        Assert.Equal("Bateria", grid.Rows[4].Cells[0].Value);
        // Bateria's raw maximum 200 is shown in tenths.
        Assert.Equal(20.0, (double)grid.Rows[4].Cells[3].Value, 6);

        grid.CurrentCell = grid.Rows[2].Cells[0];
        Assert.Equal("Agregar", boton.Text);
        // "Agregar" queues command 3 for row 2 and marks the channel as added. The same button
        // then offers "Quitar", which queues 4 and clears the mark.
        boton.PerformClick();
        Assert.Equal(3, Module1.ComandoPropiedad);
        Assert.Equal(2, Module1.FilaPropiedad);
        Assert.Equal(1, VProperty.OpPropiedad[2].State);
        Assert.Equal("Quitar", boton.Text);
        boton.PerformClick();
        Assert.Equal(4, Module1.ComandoPropiedad);
        Assert.Equal(0, VProperty.OpPropiedad[2].State);

        // A limit typed in the shown unit is stored raw.
        grid.Rows[4].Cells[3].Value = 15.0;
        // 15 tenths are stored as 15 · 10 = 150.
        Ayuda.Llamar(v, "DTablaProperty_CellEndEdit", grid, new DataGridViewCellEventArgs(3, 4));
        Assert.Equal(150.0, VProperty.OpPropiedad[4].Maximo, 6);
        v.Dispose();
    }

    [Fact]
    public void LaListaDeDatalogsMuestraLosArchivosYPideAbrirBorrarYActualizar()
    {
        VPFlashLog v = new VPFlashLog();
        // As after a list read with the link up (a dropped link leaves it closed to both answers).
        v.SetRestriccion(0);
        v.Show();
        DataGridView grid = Ayuda.Campo<DataGridView>(v, "DTablaMemory");
        Button abrir = Ayuda.Campo<Button>(v, "BDescargar");
        Button borrar = Ayuda.Campo<Button>(v, "BBorrar");
        VPFlashLog.OpPropiedad[1].Nombre = "Pista";
        VPFlashLog.OpPropiedad[1].Ocupado = true;
        VPFlashLog.OpPropiedad[1].SFrecuencia = "100 Hz";
        VPFlashLog.OpPropiedad[15].Nombre = "Ultimo";
        Module1.ComandoDatalog = 1;
        // The tick lists all 16 slots, numbering them from 1 in column 0, so row 15 shows 16.
        Ayuda.Tick(v, "Timer_Tick");
        Assert.Equal(0, Module1.ComandoDatalog);
        Assert.Equal(16, grid.RowCount);
        Assert.Equal("Ultimo", grid.Rows[15].Cells[1].Value);
        Assert.Equal(16, grid.Rows[15].Cells[0].Value);
        // The first row is selected and its slot is empty, so nothing can be opened.
        Assert.Equal(0, VPFlashLog.FileLog_Selected);
        Assert.False(abrir.Enabled);

        grid.Rows[1].Selected = true;
        Ayuda.Tick(v, "Timer_Tick");
        // Row 1 is occupied, so after the tick its slot number 2 is the selection and deleting is
        // enabled.
        Assert.Equal(2, VPFlashLog.FileLog_Selected);
        Assert.True(borrar.Enabled);
        borrar.PerformClick();
        Assert.Equal(3, Module1.ComandoDatalog);
        Ayuda.Campo<Button>(v, "BDescargarLog").PerformClick();
        Assert.Equal(4, Module1.ComandoDatalog);
        // Deleting queues 3 and "BDescargarLog" queues 4. Opening queues 2 and also hides the
        // window.
        abrir.PerformClick();
        Assert.Equal(2, Module1.ComandoDatalog);
        Assert.False(v.Visible);
        v.Dispose();
    }

    [Fact]
    public void LaClaveSoloCierraLaVentanaSiCoincide()
    {
        VSeguridad v = new VSeguridad();
        v.Show();
        v.TBClave.Text = "abcd";
        // With rm at 0 the check does nothing.
        Module1.rm = 0;
        v.Timer_Main("wxyz");
        Assert.False(v.LVerificado.Visible);
        Module1.rm = 1;
        // The check consumes rm and shows the verified label, but "wxyz" differs from the typed
        // "abcd", so the window stays open.
        v.Timer_Main("wxyz");
        Assert.Equal(0, Module1.rm);
        Assert.True(v.LVerificado.Visible);
        Assert.True(v.Visible);
        Module1.rm = 1;
        // A key equal to the typed text closes the window.
        v.Timer_Main("abcd");
        Assert.False(v.Visible);
    }

    [Fact]
    public void LaVentanaDeCargaMuestraLaBarraYLaSeccion()
    {
        VCarga v = new VCarga();
        v.Show();
        // 50 / 200 is 25%, and the filled bar is a quarter of the full bar's width; code 36 shows
        // its caption.
        Module1.NBytesCarga = 200; Module1.NBytesCargados = 50; Module1.CodigoSeccion = 36; Module1.fCerrarCarga = 0;
        Ayuda.Tick(v, "TCarga_Tick");
        Assert.Equal("25%", v.LProgress.Text);
        Assert.Equal(Ayuda.Campo<Panel>(v, "PBarra").Width / 4, v.PBarraRellena.Width);
        Assert.Equal("Tabla de Rpm...", v.LMensaje.Text);
        // A code without a caption keeps the last one.
        Module1.NBytesCargados = 199; Module1.CodigoSeccion = 17;
        Ayuda.Tick(v, "TCarga_Tick");
        // 199 / 200 is 99.5%, shown as 99%.
        Assert.Equal("99%", v.LProgress.Text);
        Assert.Equal("Tabla de Rpm...", v.LMensaje.Text);
        // The close flag makes the tick reset it to 0 and dispose the window.
        Module1.fCerrarCarga = 1;
        Ayuda.Tick(v, "TCarga_Tick");
        Assert.Equal(0, Module1.fCerrarCarga);
        Assert.True(v.IsDisposed);
    }
}
