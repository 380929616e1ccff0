/*
 * Exercises the ECU data path end to end. A fresh copy of the model's default project is opened
 * through the file list, then saved, reloaded, reopened, closed or rejected, and the program's
 * static tables are checked by reflection. Proyecto and Abrir are also used by EdicionTests, and
 * EnlaceTests.Detectar makes the link where a test needs the ECU. Tests that talk to the ECU run
 * inside a using block of Ecu, so it is disposed when the test ends. The tables live in static
 * fields of VPrincipal and keep their values from one test to the next, so each test resets what
 * it depends on, such as EstadoProyecto before every open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

/// <summary>
/// The ECU's data: read and written through the stand-in with the loading window, kept in project
/// files, and made by the wizard.
/// </summary>
public class DatosTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so Preparar runs before every test in this class.
    /// </summary>
    public DatosTests()
    {
        Ayuda.Preparar();
    }

    /// <summary>
    /// Looks up a static field of VPrincipal by name, public or not, and casts its value to T. A
    /// misspelt name makes GetField return null, so the call throws NullReferenceException; a wrong
    /// T throws InvalidCastException.
    /// </summary>
    private static T Estatico<T>(string nombre)
    {
        return (T)typeof(VPrincipal).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
    }

    /// <summary>
    /// VCargaTable holds one byte array per data section. The tests use section 4 for the advance
    /// values and sections 6 and 1 for the values checked against the RPM limit.
    /// </summary>
    private static byte[][] Tablas()
    {
        return Estatico<byte[][]>("VCargaTable");
    }

    // A copy of the model's own project data in a new folder, as a user's project file.
    internal static string Proyecto(string nombre)
    {
        // A folder named by a new GUID under the temp path keeps each test's project apart, and
        // the whole folder can be deleted at the end.
        string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        string ruta = Path.Combine(carpeta, nombre);
        // The source path is relative, so the tests must run from a working directory that holds
        // the Recursos tree. File.Copy throws if the target exists, which the new folder rules
        // out.
        File.Copy("Recursos/R/1.00/VProyect/Defecto.rcf", ruta);
        // Returned with backslashes, the form the program's file list uses. Callers turn it back
        // to slashes before they touch the file system, because on Unix a backslash is an ordinary
        // character in a name.
        return ruta.Replace('/', '\\');
    }

    // Opens a project as a double click on the list does, and waits until it is the program's.
    internal static List<string> Abrir(VPrincipal v, string ruta)
    {
        List<string> mensajes = new List<string>();
        // Reset first so that a 2 left by an earlier test cannot end the wait at once.
        Module1.EstadoProyecto = 0;
        // Esperar runs the double-click handler and stops when the project reaches state 2 or a
        // message-box text lands in mensajes. A failed open therefore returns its messages, and an
        // empty list means the open succeeded.
        Ayuda.Esperar(() => Module1.EstadoProyecto == 2 || mensajes.Count > 0, mensajes, 10, () => Ayuda.Llamar(v, "LVArchivo_DoubleClick_Func", ruta));
        return mensajes;
    }

    [Fact]
    public void GuardarEscribeLaEcuYRecargarLaLeeConLaVentanaDeCarga()
    {
        string ruta = Proyecto("Motor.rcf");
        using (new Ecu())
        {
            VPrincipal v = Ayuda.Principal();
            Assert.Empty(Abrir(v, ruta));
            // The second top menu item is enabled only once a project is open.
            Assert.True(Estatico<Label[]>("LTMenu_X")[1].Enabled);
            // Cloned because the test later clears the live array in place.
            byte[] avance = (byte[])Tablas()[4].Clone();
            Assert.Equal(100, BitConverter.ToInt16(avance, 0));
            EnlaceTests.Detectar(v, w => EnlaceTests.Conexion(w) == "Conectado", null);

            // The test treats Module1.State reaching 1 as the end of the write to the ECU.
            Ayuda.Llamar(v, "BGuardar_Click", v, EventArgs.Empty);
            Assert.True(Ayuda.Esperar(() => Module1.State == 1));
            // Zeroing the first 32 bytes of section 4 means only a real read from the ECU can
            // bring back the values compared below.
            Array.Clear(Tablas()[4], 0, 32);
            Ayuda.Llamar(v, "BRecargar_Click", v, EventArgs.Empty);
            // Reload must show VCargaM while it reads, and the last wait checks that it hides
            // again.
            Assert.True(Ayuda.Esperar(() => Estatico<VCarga>("VCargaM").Visible));
            Assert.True(Ayuda.Esperar(() => Module1.State == 1));
            Assert.Equal(avance, Tablas()[4]);
            Assert.Equal(21u, Module1.CodigoSeccion);
            // Equal byte counters mean every expected byte of the load arrived.
            Assert.Equal(Module1.NBytesCarga, Module1.NBytesCargados);
            Assert.True(Ayuda.Esperar(() => !Estatico<VCarga>("VCargaM").Visible));

            // The data read is not saved yet: closing asks first, and Cancel keeps the window.
            List<string> mensajes = new List<string>();
            // Esperar runs v.Close and stops as soon as the prompt's text is captured.
            Ayuda.Esperar(() => mensajes.Count > 0, mensajes, 10, v.Close);
            Assert.Equal("¿Desea guardar los cambios a Motor?", mensajes[0]);
            Assert.True(v.Visible);
            // Runs before the Ecu block ends, so the port is closed first.
            EnlaceTests.Cerrar(v);
        }
        Directory.Delete(Path.GetDirectoryName(ruta.Replace('\\', '/')), true);
    }

    [Fact]
    public void UnProyectoGuardadoSeAbreConLosMismosDatos()
    {
        string ruta = Proyecto("Motor.rcf");
        VPrincipal v = Ayuda.Principal();
        Assert.Empty(Abrir(v, ruta));
        // A changed byte lets the reopen prove that the value came from the saved file.
        Tablas()[4][0] = 77;
        // Saved in place: a .rcf project becomes a .rcb beside it.
        Ayuda.Llamar(v, "SetFunc_GuardarProyecto");
        string rcb = Path.ChangeExtension(ruta, "rcb");
        string rcbUnix = rcb.Replace('\\', '/');
        // The title naming Motor.rcb shows that the save finished and the window moved to the new
        // file.
        Assert.True(Ayuda.Esperar(() => v.Text.Contains("Motor.rcb")));
        Assert.True(File.Exists(rcbUnix));
        // Cleared so the next check passes only if Abrir reads the 77 back from disk.
        Tablas()[4][0] = 0;
        Assert.Empty(Abrir(v, rcb));
        Assert.Equal(77, Tablas()[4][0]);
        v.Dispose();
        Directory.Delete(Path.GetDirectoryName(ruta.Replace('\\', '/')), true);
    }

    [Fact]
    public void ElSiDelBotonCerrarGuardaYTerminaAunqueElGuardadoAcabeAntes()
    {
        string ruta = Proyecto("Motor.rcf");
        VPrincipal v = Ayuda.Principal();
        Assert.Empty(Abrir(v, ruta));
        // "Yes" starts the save, and its worker ends before the prompt sets the close (8).
        Ayuda.Llamar(v, "SetFunc_GuardarProyecto");
        // Polls for up to ten seconds until TipoFinalDeArchivo reaches 255; on timeout the loop
        // just ends.
        DateTime fin = DateTime.Now.AddSeconds(10);
        while (VPrincipal.TipoFinalDeArchivo != 255 && DateTime.Now < fin) System.Threading.Thread.Sleep(5);
        // fCerrarPrograma is private and static, and it is set only after the save worker has
        // finished. That is the order this test is about, and the window must still close.
        typeof(VPrincipal).GetField("fCerrarPrograma", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, (byte)8);
        Assert.True(Ayuda.Esperar(() => !v.Visible));
        Directory.Delete(Path.GetDirectoryName(ruta.Replace('\\', '/')), true);
    }

    [Fact]
    public void UnArchivoQueNoEsUnProyectoSeAvisa()
    {
        // Named .rcb so the list takes it as a project, then overwritten with plain text.
        string ruta = Proyecto("Motor.rcb");
        File.WriteAllText(ruta.Replace('\\', '/'), "hola");
        VPrincipal v = Ayuda.Principal();
        Assert.Equal(new[] { "No se ha podido abrir el archivo" }, Abrir(v, ruta));
        // A failed open leaves EstadoProyecto at the 0 that Abrir set.
        Assert.Equal(0, Module1.EstadoProyecto);
        v.Dispose();
        Directory.Delete(Path.GetDirectoryName(ruta.Replace('\\', '/')), true);
    }

    [Fact]
    public void MasDeDiezRespuestasFallidasCortanElEnlace()
    {
        using (Ecu ecu = new Ecu())
        {
            VPrincipal v = EnlaceTests.Detectar(w => EnlaceTests.Conexion(w) == "Conectado", null);
            // Pausar is called only once Detectar has the link up, so the failures hit the reload
            // and not the detection.
            ecu.Pausar();
            List<string> mensajes = new List<string>();
            Ayuda.Llamar(v, "BRecargar_Click", v, EventArgs.Empty);
            // Waits up to 30 for the label to read Desconectado, collecting message-box texts
            // along the way.
            Assert.True(Ayuda.Esperar(() => EnlaceTests.Conexion(v) == "Desconectado", mensajes, 30));
            Assert.Equal("Se ha producido errores en la comunicación. La versión seleccionada podria ocasionar el problema.", mensajes[0]);
            EnlaceTests.Cerrar(v);
        }
    }

    [Fact]
    public void ElAsistenteTerminadoDejaSuProyectoAbiertoYEnLaLista()
    {
        // Only the folder's path is made here; the wizard creates the folders.
        string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        VPrincipal v = Ayuda.Principal();
        NewProjectForm f = VPrincipal.VNuevoM;
        // The user goes through the wizard offline, with model R 1.00 and an RPM limit of 6000.
        Timer t = new Timer();
        t.Interval = 50;
        // The wizard is modal, so this timer fills it in from the message loop while the click
        // below is still blocked. It stops after its first pass with the wizard shown.
        t.Tick += delegate
        {
            if (!f.Visible) return;
            t.Stop();
            VSPort p = Ayuda.Campo<VSPort>(f, "VSPortV");
            p.CBOnline.Checked = true;
            p.CBModelo.SelectedIndex = 1;
            p.CBVersion.SelectedIndex = 1;
            Ayuda.Campo<TextBox>(f, "TBUbicacionArchivo").Text = carpeta.Replace('/', '\\') + "\\Viejo\\Viejo.rcb";
            Ayuda.Campo<TextBox>(f, "TBNombreArchivo").Text = "Nuevo";
            Ayuda.Campo<NumericUpDown>(f, "NDRpmMax").Value = 6000;
            // Six left-button MouseUp calls on LSig take the wizard to its end, which lets the
            // click below return.
            for (int i = 0; i < 6; i++) Ayuda.Llamar(f, "LSig_MouseUp", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        };
        t.Start();
        Ayuda.Llamar(v, "LTMenu_X_Click", Estatico<Label[]>("LTMenu_X")[0], EventArgs.Empty);
        Ayuda.Llamar(v, "LBMenu_X_Click_Func", Estatico<Label[]>("LBMenu_X")[0], false);
        // The typed location ends in Viejo\Viejo.rcb, yet the file lands in
        // carpeta/Nuevo/Nuevo.rcb. The new project's folder goes next to the old one's, named
        // after TBNombreArchivo.
        string ruta = Path.Combine(carpeta, "Nuevo", "Nuevo.rcb");
        Assert.True(File.Exists(ruta));
        Assert.True(Ayuda.Esperar(() => Module1.EstadoProyecto == 2));
        Assert.Contains("Nuevo.rcb", v.Text);
        Assert.True(Estatico<Label[]>("LTMenu_X")[1].Enabled);
        // The RPM axis is cut at 6000: the advance past it stays at its value there.
        Assert.Equal(6000, BitConverter.ToInt16(Tablas()[6], 10));
        Assert.Equal(BitConverter.ToInt16(Tablas()[4], 10), BitConverter.ToInt16(Tablas()[4], 30));
        // Section 1 holds the limit as its third Int16, at offset 4.
        Assert.Equal(6000, BitConverter.ToInt16(Tablas()[1], 4));
        v.Dispose();
        Directory.Delete(carpeta, true);
    }
}
