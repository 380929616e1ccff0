/*
 * Exercises the new-project wizard form through its private controls and handlers, reached by
 * reflection through Ayuda. Each test builds the form with Abrir, drives its boxes and its Next
 * and Back labels, and then checks the controls, the folders the form writes or the tables it
 * fills. Abrir zeroes Module1's connection indexes first, because those statics are shared with
 * the other test classes. Cortar calls the unsafe table-cutting method on a background thread with
 * a time limit, and Soltar fakes a mouse release on a named handler.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

public class AsistenteTests
{
    public AsistenteTests()
    {
        // Preparar does its work only once per run: it sets the current directory to the output
        // folder and links each resource under the backslash name the forms ask for.
        Ayuda.Preparar();
    }

    private static NewProjectForm Abrir()
    {
        // Resets connection state that a previous test may have left, so the wizard is not built
        // against it.
        Module1.EstadoConexion = 0; Module1.IndexVersionConexion = 0; Module1.IndexPuertoConexion = 0;
        NewProjectForm f = new NewProjectForm();
        f.Show();
        return f;
    }

    // A temporary folder as the wizard writes it: a Windows path, which Mono maps.
    private static string Carpeta(out string ruta)
    {
        ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // The wizard's text boxes get the backslash form, while ruta stays the native path for
        // Directory checks and cleanup.
        return ruta.Replace('/', '\\');
    }

    private static void Soltar(NewProjectForm f, string handler)
    {
        // The handler gets the form as sender and a single left-button release at 0,0.
        Ayuda.Llamar(f, handler, f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
    }

    // The wizard's cut of a table at an axis limit, on X = 1000..4000, on its own thread: a cut
    // that never ends fails the test instead of hanging the run. Returns the length kept.
    private static unsafe int Cortar(NewProjectForm f, short[] y, ushort limite)
    {
        short[] x = { 1000, 2000, 3000, 4000 };
        int largo = -1;
        System.Threading.Thread t = new System.Threading.Thread(() =>
        {
            ushort l;
            // fixed pins both arrays for the call; 4 is the point count, l receives the length
            // kept, and y is rewritten in place.
            fixed (short* px = x, py = y) f.SetTabla_Limites(px, py, 4, &l, limite);
            largo = l;
        });
        // A background thread does not keep the process alive if the cut never returns.
        t.IsBackground = true;
        t.Start();
        // Join returns false after 5000 ms, which fails the test instead of blocking.
        Assert.True(t.Join(5000));
        return largo;
    }

    [Fact]
    public void UnLimiteAntesDelSegundoPuntoDejaLaTablaEnElPrimero()
    {
        NewProjectForm f = Abrir();
        short[] y = { 10, 20, 30, 40 };
        // A limit of 3500 falls between X 3000 and 4000, so three points are kept and the fourth Y
        // copies the third: {10,20,30,30}. A limit of 1400 or 500 keeps only the first point, and
        // every Y becomes 10.
        Assert.Equal(3, Cortar(f, y, 3500));
        Assert.Equal(new short[] { 10, 20, 30, 30 }, y);
        y = new short[] { 10, 20, 30, 40 };
        Assert.Equal(1, Cortar(f, y, 1400));
        Assert.Equal(new short[] { 10, 10, 10, 10 }, y);
        y = new short[] { 10, 20, 30, 40 };
        Assert.Equal(1, Cortar(f, y, 500));
        Assert.Equal(new short[] { 10, 10, 10, 10 }, y);
        // A MAP limit below zero, which the box allows once a limit has changed, cuts the MAP
        // table (X = 0.20 to 3.20) at its first point.
        NumericUpDown mapMax = Ayuda.Campo<NumericUpDown>(f, "NDMapMax");
        // The first change to 1 is what lets the box then accept -0.1.
        mapMax.Value = 1m;
        mapMax.Value = -0.1m;
        byte[] configuracion = new byte[16], mapX = new byte[32], mapY = new byte[32];
        // The MAP X words run 20, 40, … 320, the 0.20 to 3.20 of the comment above in hundredths;
        // the low bytes of mapY are 1 to 16.
        for (int i = 0; i < 16; i++) BitConverter.GetBytes((short)(20 * (i + 1))).CopyTo(mapX, 2 * i);
        for (int i = 0; i < 16; i++) mapY[2 * i] = (byte)(i + 1);
        // A null result is the success case.
        Assert.Null(f.SetProyectoNuevo(configuracion, new byte[32], new byte[32], new byte[32], new byte[32], mapX, mapY));
        // Bytes 6 and 7 of the configuration hold the MAP limit: -0.1 in hundredths is -10.
        Assert.Equal(-10, BitConverter.ToInt16(configuracion, 6));
        // The last point's low byte equal to 1 shows the whole table took the first point's value.
        Assert.Equal(1, mapY[30]);
        f.Close();
    }

    [Fact]
    public void SiguienteCreaLaCarpetaDelProyectoYRecorreLosPasos()
    {
        string ruta;
        string carpeta = Carpeta(out ruta);
        NewProjectForm f = Abrir();
        VSPort p = Ayuda.Campo<VSPort>(f, "VSPortV");
        p.CBOnline.Checked = true;
        p.CBModelo.SelectedIndex = 1;
        p.CBVersion.SelectedIndex = 1;
        // The location names an old project file; typing a name rewrites it from the old project's
        // parent folder, as the next test checks.
        Ayuda.Campo<TextBox>(f, "TBUbicacionArchivo").Text = carpeta + "\\Viejo\\Viejo.rcb";
        Ayuda.Campo<TextBox>(f, "TBNombreArchivo").Text = "Motor1";
        TabControl pasos = Ayuda.Campo<TabControl>(f, "TCAsistente");
        Label anterior = Ayuda.Campo<Label>(f, "PreviousLabel");

        // Next on the first page creates the project folder with its Dataloggers subfolder before
        // moving on.
        Soltar(f, "LSig_MouseUp");
        Assert.True(Directory.Exists(Path.Combine(ruta, "Motor1", "Dataloggers")));
        Assert.Equal(1, pasos.SelectedIndex);
        Assert.True(anterior.Visible);

        Soltar(f, "LAnt_MouseUp");
        Assert.Equal(0, pasos.SelectedIndex);
        Assert.False(anterior.Visible);

        // A name ending in a backslash gets its folder with the backslash swapped.
        Ayuda.Campo<TextBox>(f, "TBNombreArchivo").Text = "Motor2\\";
        Soltar(f, "LSig_MouseUp");
        Assert.True(Directory.Exists(Path.Combine(ruta, "Motor2\u2F2F", "Dataloggers")));
        Assert.Equal(1, pasos.SelectedIndex);
        Soltar(f, "LAnt_MouseUp");

        // Past the last page the wizard is finished and closes.
        for (int i = 0; i < 5; i++) Soltar(f, "LSig_MouseUp");
        // From page 0, four clicks reach the last page and the fifth finishes the wizard.
        Assert.Equal(5, Module1.PasoAsistente);
        Assert.False(f.Visible);
        // Recursive delete of everything the wizard created under the temporary folder.
        Directory.Delete(ruta, true);
    }

    [Fact]
    public void ElNombreVacioOExistenteSeAvisa()
    {
        string ruta;
        string carpeta = Carpeta(out ruta);
        // An existing Motor1.rcb gives the name clash that the warning checks for.
        Directory.CreateDirectory(Path.Combine(ruta, "Motor1"));
        File.WriteAllText(Path.Combine(ruta, "Motor1", "Motor1.rcb"), "");
        NewProjectForm f = Abrir();
        TextBox nombre = Ayuda.Campo<TextBox>(f, "TBNombreArchivo");
        TextBox ubicacion = Ayuda.Campo<TextBox>(f, "TBUbicacionArchivo");
        Label aviso = Ayuda.Campo<Label>(f, "LFileExist");
        ubicacion.Text = carpeta + "\\Viejo\\Viejo.rcb";

        nombre.Text = "Motor2";
        // Each change of the name updates the location at once, with no click on Next.
        Assert.Equal(carpeta + "\\Motor2\\Motor2.rcb", ubicacion.Text);
        Assert.False(aviso.Visible);
        nombre.Text = "Motor1";
        Assert.True(aviso.Visible);
        Assert.Equal("El Nombre ya existe", aviso.Text);
        nombre.Text = "";
        Assert.Equal("Escriba un nombre", aviso.Text);
        f.Close();
        Directory.Delete(ruta, true);
    }

    [Fact]
    public void ElCicloRotativoDejaDosRotoresYSoloElTipoSecuencial()
    {
        NewProjectForm f = Abrir();
        ComboBox cilindros = Ayuda.Campo<ComboBox>(f, "CBCilindros");
        ComboBox ciclo = Ayuda.Campo<ComboBox>(f, "CBTiempos");
        ComboBox encendido = Ayuda.Campo<ComboBox>(f, "CBTipoEnc");
        // These are the defaults: 4 cylinders, two ignition types, and pin 2 only on the first
        // ignition row.
        Assert.Equal("4", cilindros.SelectedItem);
        Assert.Equal(new object[] { "Chispa Perdida", "Distribuidor" }, Ayuda.Items(encendido));
        Assert.Equal("2", Ayuda.Campo<ComboBox>(f, "CBPinEnc1").SelectedItem);
        Assert.Equal("-", Ayuda.Campo<ComboBox>(f, "CBPinEnc2").SelectedItem);

        // Index 2 of the cycle box cuts cylinders, ignition and injection to one choice each.
        ciclo.SelectedIndex = 2;
        Assert.Equal(new object[] { "2" }, Ayuda.Items(cilindros));
        Assert.Equal(new object[] { "Secuencial" }, Ayuda.Items(encendido));
        Assert.Equal(new object[] { "Secuencial" }, Ayuda.Items(Ayuda.Campo<ComboBox>(f, "CBTipoIny")));

        ciclo.SelectedIndex = 0;
        // Going back to index 0 restores seven cylinder counts but keeps "2" selected.
        Assert.Equal(7, cilindros.Items.Count);
        Assert.Equal("2", cilindros.SelectedItem);
        f.Close();
    }

    [Fact]
    public void LosTiposDeInyeccionSiguenLaRuedaLaLevaYLosCilindros()
    {
        NewProjectForm f = Abrir();
        ComboBox rueda = Ayuda.Campo<ComboBox>(f, "CBDientes");
        ComboBox leva = Ayuda.Campo<ComboBox>(f, "CBLeva");
        ComboBox inyeccion = Ayuda.Campo<ComboBox>(f, "CBTipoIny");
        Assert.Equal(new object[] { "Simultaneo", "Semisecuencial", "Por pares", "Por bancos" }, Ayuda.Items(inyeccion));

        // Wheel index 2 replaces Semisecuencial with Alternado and disables the cam box.
        rueda.SelectedIndex = 2;
        Assert.Equal(new object[] { "Simultaneo", "Alternado", "Por pares", "Por bancos" }, Ayuda.Items(inyeccion));
        Assert.False(leva.Enabled);

        rueda.SelectedIndex = 0;
        // With wheel 0 and cam 1, Secuencial is added last to injection and first to ignition.
        leva.SelectedIndex = 1;
        Assert.Equal("Secuencial", inyeccion.Items[inyeccion.Items.Count - 1]);
        Assert.Equal("Secuencial", Ayuda.Campo<ComboBox>(f, "CBTipoEnc").Items[0]);

        // Eight cylinders: more rows than injection types, and each follows the wheel.
        Ayuda.Campo<ComboBox>(f, "CBCilindros").SelectedItem = "8";
        rueda.SelectedIndex = 2;
        Assert.Equal(new object[] { "Simultaneo", "Alternado", "Por pares", "Por bancos" }, Ayuda.Items(inyeccion));
        Assert.Equal("1", Ayuda.Campo<ComboBox>(f, "CBPin0").SelectedItem);
        f.Close();
    }

    [Fact]
    public void LaSegundaRampaMuestraSusControlesYAtaLosLimitesDeMap()
    {
        NewProjectForm f = Abrir();
        // The test jumps straight to page 4, where the ramp controls live.
        Ayuda.Campo<TabControl>(f, "TCAsistente").SelectedIndex = 4;
        ComboBox rampas = Ayuda.Campo<ComboBox>(f, "CBRampas");
        NumericUpDown mapMax = Ayuda.Campo<NumericUpDown>(f, "NDMapMax");
        NumericUpDown etapa2 = Ayuda.Campo<NumericUpDown>(f, "NDMapEtapa2");
        Assert.False(etapa2.Visible);

        rampas.SelectedIndex = 1;
        Assert.True(etapa2.Visible);
        etapa2.Value = 1.5m;
        // The two limits keep a 0.1 gap: stage 2 at 1.5 sets the MAP maximum's minimum to 1.6, and
        // a maximum of 3 sets stage 2's maximum to 2.9.
        Assert.Equal(1.6m, mapMax.Minimum);
        mapMax.Value = 3m;
        Assert.Equal(2.9m, etapa2.Maximum);

        rampas.SelectedIndex = 0;
        Assert.False(etapa2.Visible);
        etapa2.Value = 1m;
        // Once the second ramp is off, stage 2 at 1 gives a minimum of -0.9.
        Assert.Equal(-0.9m, mapMax.Minimum);
        f.Close();
    }
}
