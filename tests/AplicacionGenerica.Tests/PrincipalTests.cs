/*
 * Checks the main window without an ECU. It covers the project list built from files in
 * DirectorioPrincipal, its grouping, its refresh when files come and go and its delete handling,
 * as well as the top menu's pages and dialogs, the map editor's submenu and closing. The timers in
 * AbreDialogo keep firing while a modal dialog runs its own message loop, so they can close the
 * dialog or fill it in. Each test opens its own window through Ayuda.Principal, and all but the
 * close test dispose it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

public class PrincipalTests
{
    public PrincipalTests()
    {
        Ayuda.Preparar();
    }

    private static VPrincipal Abrir()
    {
        return Ayuda.Principal();
    }

    private static T Estatico<T>(string nombre)
    {
        return (T)typeof(VPrincipal).GetField(nombre, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).GetValue(null);
    }

    /// <summary>
    /// The test comments name the columns: 0 Archivo, 2 Ingenieria, 3 Calibracion, 4 Ayuda.
    /// </summary>
    private static Label Menu(int columna)
    {
        return Estatico<Label[]>("LTMenu_X")[columna];
    }

    // Runs the action and closes the dialog it opens; true when the dialog was shown.
    private static bool AbreDialogo(Form dialogo, Action accion)
    {
        bool visto = false;
        // Ticks come from the modal dialog's message loop, so the dialog can be closed while
        // accion is still blocked inside it. If accion shows nothing, visto stays false.
        Timer t = new Timer();
        t.Interval = 50;
        t.Tick += delegate
        {
            if (dialogo.Visible)
            {
                visto = true;
                dialogo.Close();
            }
        };
        t.Start();
        accion();
        // Stopped after accion returns, so a later dialog is not closed by it.
        t.Stop();
        return visto;
    }

    [Fact]
    public void ArrancaEnLaPaginaDeProyectosYLosListaPorUltimoAcceso()
    {
        VPrincipal v = Abrir();
        // A new subfolder under DirectorioPrincipal, turned into a slash path for the file system.
        string carpeta = Path.Combine(VPrincipal.DirectorioPrincipal.Replace('\\', '/'), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        string nuevo = Path.Combine(carpeta, "Nuevo.rcb");
        string viejo = Path.Combine(carpeta, "Viejo.rcf");
        // Empty files are enough, since the list goes by extension and access time. Otro.txt
        // checks that a file with another extension is left out.
        File.WriteAllText(nuevo, "");
        File.WriteAllText(viejo, "");
        File.WriteAllText(Path.Combine(carpeta, "Otro.txt"), "");
        // Thirty days back puts Viejo under Hace tiempo, while Nuevo, just written, falls under
        // Última semana.
        File.SetLastAccessTime(viejo, DateTime.Now.AddDays(-30));
        try
        {
            // Rebuilds the list at once instead of waiting for it to refresh.
            Ayuda.Llamar(v, "GetProyectos");
            Assert.True(Ayuda.Campo<Panel>(v, "PPrograma_1").Visible);
            Assert.False(Ayuda.Campo<Panel>(v, "ProgramPanel").Visible);
            Assert.Equal(1, Ayuda.Campo<byte>(v, "IndexOfNivel0"));
            ListView lista = Ayuda.Campo<ListView>(v, "LVArchivo");
            ListViewItem n = null, o = null;
            foreach (ListViewItem item in lista.Items)
            {
                if (item.Text == "Nuevo") n = item;
                if (item.Text == "Viejo") o = item;
                Assert.NotEqual("Otro.txt", item.Text);
            }
            Assert.Equal("Última semana", n.Group.Header);
            Assert.Equal("Hace tiempo", o.Group.Header);
            // The newer group comes first, so Nuevo's index is below Viejo's.
            Assert.True(n.Index < o.Index);
            v.Dispose();
        }
        finally
        {
            // The folder is removed even when an assertion fails.
            Directory.Delete(carpeta, true);
        }
    }

    private static bool Listado(VPrincipal v, string nombre)
    {
        foreach (ListViewItem item in Ayuda.Campo<ListView>(v, "LVArchivo").Items)
        {
            // The item text is the file name without its extension.
            if (item.Text == nombre) return true;
        }
        return false;
    }

    [Fact]
    public void UnProyectoCopiadoOBorradoEnLaCarpetaSeVeEnLaLista()
    {
        VPrincipal v = Abrir();
        // The file goes straight into DirectorioPrincipal, and both waits show that the list
        // refreshes by itself after the file is created and after it is deleted.
        string archivo = Path.Combine(VPrincipal.DirectorioPrincipal.Replace('\\', '/'), Guid.NewGuid().ToString("N") + ".rcb");
        File.WriteAllText(archivo, "");
        Assert.True(Ayuda.Esperar(() => Listado(v, Path.GetFileNameWithoutExtension(archivo))));
        File.Delete(archivo);
        Assert.True(Ayuda.Esperar(() => !Listado(v, Path.GetFileNameWithoutExtension(archivo))));
        v.Dispose();
    }

    [Fact]
    public void BorrarSinArchivoElegidoOUnoQueNoSePuedeBorrarDejaLaLista()
    {
        VPrincipal v = Abrir();
        // The Delete key with no file selected deletes nothing.
        Ayuda.Llamar(v, "VPrincipal_KeyDown", v, new KeyEventArgs(Keys.Delete));
        string carpeta = Path.Combine(VPrincipal.DirectorioPrincipal.Replace('\\', '/'), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        string archivo = Path.Combine(carpeta, "Fijo.rcb");
        File.WriteAllText(archivo, "");
        // Made immutable, so that not even root may delete it.
        System.Diagnostics.Process.Start("chattr", "+i \"" + archivo + "\"").WaitForExit();
        try
        {
            ListView lista = Ayuda.Campo<ListView>(v, "LVArchivo");
            // Selects Fijo once it appears; the assignment's true value ends the wait.
            Assert.True(Ayuda.Esperar(() => { foreach (ListViewItem i in lista.Items) if (i.Text == "Fijo") return i.Selected = true; return false; }));
            // The delete must fail on the immutable file and keep it both on disk and in the list.
            Ayuda.Llamar(v, "DeleteSelected_Archivo");
            Assert.True(File.Exists(archivo));
            Assert.True(Listado(v, "Fijo"));
            v.Dispose();
        }
        finally
        {
            System.Diagnostics.Process.Start("chattr", "-i \"" + archivo + "\"").WaitForExit();
            Directory.Delete(carpeta, true);
        }
    }

    [Fact]
    public void ElMenuSuperiorCambiaDePaginaYAbreLosDialogos()
    {
        VPrincipal v = Abrir();
        // Ingenieria shows the datalog page.
        Ayuda.Llamar(v, "LTMenu_X_Click", Menu(2), EventArgs.Empty);
        Assert.True(Ayuda.Campo<Panel>(v, "PPrograma_3").Visible);
        Assert.False(Ayuda.Campo<Panel>(v, "PPrograma_1").Visible);
        // Menu column 2 gives page 3, just as column 0 gives page 1.
        Assert.Equal(3, Ayuda.Campo<byte>(v, "IndexOfNivel0"));
        // Archivo goes back to the projects; a second click on it opens its icon row, whose
        // first icon, Nuevo, opens the wizard.
        Ayuda.Llamar(v, "LTMenu_X_Click", Menu(0), EventArgs.Empty);
        Assert.True(Ayuda.Campo<Panel>(v, "PPrograma_1").Visible);
        SplitContainer cinta = Ayuda.Campo<SplitContainer>(v, "SCBotonesSup");
        // The first click only switches the page and leaves the icon row, Panel1 of SCBotonesSup,
        // collapsed.
        Assert.True(cinta.Panel1Collapsed);
        Ayuda.Llamar(v, "LTMenu_X_Click", Menu(0), EventArgs.Empty);
        Assert.False(cinta.Panel1Collapsed);
        Label nuevo = Estatico<Label[]>("LBMenu_X")[0];
        // The icon's caption is its first child control.
        Assert.Equal("Nuevo", nuevo.Controls[0].Text);
        Assert.True(AbreDialogo(VPrincipal.VNuevoM, delegate { Ayuda.Llamar(v, "LBMenu_X_Click_Func", nuevo, false); }));
        // Calibracion opens the connection dialog and Ayuda the update dialog.
        Assert.True(AbreDialogo(VPrincipal.VConexionM, delegate { Ayuda.Llamar(v, "LTMenu_X_Click", Menu(3), EventArgs.Empty); }));
        Assert.True(AbreDialogo(VPrincipal.VActualizacionM, delegate { Ayuda.Llamar(v, "LTMenu_X_Click", Menu(4), EventArgs.Empty); }));
        v.Dispose();
    }

    [Fact]
    public void UnIconoConSubmenuLoMuestraYSuEntradaEligeLaTabla()
    {
        VPrincipal v = Abrir();
        // Page 2 (the map editing of model R), its first icon and the first entry of its submenu.
        Ayuda.Llamar(v, "SetOpcion", (byte)2, (byte)1, (byte)1, false, false);
        Label[] submenu = Estatico<Label[][]>("LSubMenu_X")[1];
        Assert.Equal(new[] { "Configuración", "Avance", "Eficiencia Rpm", "Eficiencia Map" }, Array.ConvertAll(submenu, l => l.Text));
        Assert.Equal("Mapas", Ayuda.Campo<Label>(v, "LSubMenuTitle_2").Text);
        Assert.Equal("Configuración", Ayuda.Campo<Label>(v, "LTituloSubMenu").Text);
        // IndexOfNivel2 keeps one slot per page, so slot 2 holds page 2's chosen entry, here 1 for
        // the first.
        Assert.Equal(1, Estatico<byte[]>("IndexOfNivel2")[2]);
        v.Dispose();
    }

    [Fact]
    public void ElBotonCerrarTerminaElProgramaEnElSiguienteCiclo()
    {
        VPrincipal v = Abrir();
        // The click only requests the close. The window stays visible until TSerie_Tick, run here
        // through Ayuda.Tick, carries it out.
        Ayuda.Llamar(v, "BClose2_Click", v, EventArgs.Empty);
        Assert.True(v.Visible);
        Ayuda.Tick(v, "TSerie_Tick");
        Assert.False(v.Visible);
    }
}
