/*
 * Drives the ECU link through the connection dialog's Detectar button and then checks the main
 * window, the dialog and Module1. DatosTests also uses Detectar and Conexion. Every test that
 * detects ends with Cerrar, which closes the dialog's SPNuevo port before it disposes the window.
 * Tests that expect a device run inside a using block of Ecu, built with a model and version where
 * the case needs one. The update test sends a file through VActualizacion and then reads the new
 * version back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

/// <summary>
/// The ECU link as the user makes it: Calibracion's dialog on "Automático" and its "Detectar",
/// against the ECU stand-in on a pseudo serial port.
/// </summary>
public class EnlaceTests
{
    public EnlaceTests()
    {
        Ayuda.Preparar();
    }

    /// <summary>
    /// Tests compare this text with Conectado or Desconectado.
    /// </summary>
    internal static string Conexion(VPrincipal v)
    {
        return Ayuda.Campo<Label>(v, "LConexion").Text;
    }

    /// <summary>
    /// Reads LTMenu_X as a non-public static field; the tests check column 4 against the link
    /// state.
    /// </summary>
    private static Label Ayuda_(int columna)
    {
        return ((Label[])typeof(VPrincipal).GetField("LTMenu_X", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))[columna];
    }

    // Opens the main window and clicks "Detectar" with the port on "Automático".
    internal static VPrincipal Detectar(Func<VPrincipal, bool> hasta, List<string> mensajes)
    {
        VPrincipal v = Ayuda.Principal();
        Detectar(v, hasta, mensajes);
        return v;
    }

    internal static void Detectar(VPrincipal v, Func<VPrincipal, bool> hasta, List<string> mensajes)
    {
        // VSPortVentana belongs to the static VConexionM, so every test drives the same dialog
        // instance and its state carries over between tests.
        VSPort p = VPrincipal.VConexionM.VSPortVentana;
        // Fails early if an earlier test left the port choice on something other than Automático.
        Assert.Equal("Automático", p.CBPuerto.Text);
        // The handler is called directly, without the dialog being shown.
        p.BDetectar_Click(p.BDetectar, EventArgs.Empty);
        // hasta decides what ends the wait. When mensajes is not null it receives message-box
        // texts, so a test can wait for an error instead of a connection.
        Assert.True(Ayuda.Esperar(() => hasta(v), mensajes));
    }

    // The window ends with the test, and the port its connection dialog opened.
    internal static void Cerrar(VPrincipal v)
    {
        VPrincipal.VConexionM.VSPortVentana.SPNuevo.Close();
        v.Dispose();
    }

    [Fact]
    public void ConAutomaticoEncuentraLaEcuYLaVentanaQuedaConectadaHastaDesconectar()
    {
        using (new Ecu())
        {
            VPrincipal v = Detectar(w => Conexion(w) == "Conectado", null);
            VSPort p = VPrincipal.VConexionM.VSPortVentana;
            // After a device is found, the dialog shows Encontrado, the Ecu's port and R 1.00, and
            // its button turns into Desconectar.
            Assert.Equal("Encontrado", p.LAnalizando.Text);
            Assert.Equal(Ecu.Puerto, p.LCOMN.Text);
            Assert.Equal("Desconectar", p.BDetectar.Text);
            Assert.Equal("R", p.CBModelo.Text);
            Assert.Equal("1.00", p.CBVersion.Text);
            // Menu column 4 is enabled only while connected, and EstadoConexion is 2 then.
            Assert.True(Ayuda_(4).Enabled);
            Assert.Equal(2, Module1.EstadoConexion);
            // A second click on the same button disconnects and disables column 4 again.
            p.BDetectar_Click(p.BDetectar, EventArgs.Empty);
            Assert.True(Ayuda.Esperar(() => Conexion(v) == "Desconectado"));
            Assert.Equal("Detectar", p.BDetectar.Text);
            Assert.False(Ayuda_(4).Enabled);
            Cerrar(v);
        }
    }

    [Fact]
    public void UnaVersionQueVersionesNoListaSeRechaza()
    {
        // This Ecu reports version 3.00 of model R. Detection shows the message, leaves the link
        // down and keeps StateNuevo at 0.
        using (new Ecu("R", "3.00"))
        {
            List<string> mensajes = new List<string>();
            VPrincipal v = Detectar(w => mensajes.Count > 0, mensajes);
            Assert.Equal("La versión 3.00 del modelo R no tiene soporte, se recomienda actualizar el programa", mensajes[0]);
            Assert.Equal("Desconectado", Conexion(v));
            Assert.Equal(0, VPrincipal.VConexionM.VSPortVentana.StateNuevo);
            Cerrar(v);
        }
    }

    [Fact]
    public void SinEcuNoSeEncuentraElDispositivo()
    {
        List<string> mensajes = new List<string>();
        // No Ecu is created, so detection must end with the not-found message.
        VPrincipal v = Detectar(w => mensajes.Count > 0, mensajes);
        Assert.Equal("No se ha encontrado el dispositivo", mensajes[0]);
        Assert.Equal("Desconectado", Conexion(v));
        Cerrar(v);
    }

    [Fact]
    public void LaActualizacionLlevaElArchivoAlBootloaderYDetectarMuestraLaVersionNueva()
    {
        using (new Ecu())
        {
            VPrincipal v = Detectar(w => Conexion(w) == "Conectado", null);
            VActualizacion a = VPrincipal.VActualizacionM;
            // Shown non-modally so the test can drive it.
            a.Show();
            Assert.Equal("R 1.00", Ayuda.Campo<TextBox>(a, "TBVersion").Text);
            // What "Examinar" does with the file chosen.
            ((RichTextBox)typeof(VActualizacion).GetField("RT_FileS19", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).LoadFile("R_2.00.bin");
            Ayuda.Campo<TextBox>(a, "TBVersionFut").Text = "R_2.00.bin";
            Assert.True(Ayuda.Esperar(() => Ayuda.Campo<Button>(a, "BActualizar").Enabled));
            Ayuda.Llamar(a, "BActualizar_Click", a, EventArgs.Empty);
            // fActualizando is 1 right after the click and drops to 0 at the end, so the update
            // runs while the test waits.
            Assert.Equal(1, Module1.fActualizando);
            Assert.True(Ayuda.Esperar(() => Module1.fActualizando == 0));
            Assert.Equal("Actualización finalizada", a.LAEstado.Text);
            Assert.Equal("100.0%", a.LPorcentaje.Text);
            // Asking the ECU again and getting R 2.00 proves the upload reached it.
            Ayuda.Llamar(a, "BVersion_Click", a, EventArgs.Empty);
            Assert.True(Ayuda.Esperar(() => Ayuda.Campo<TextBox>(a, "TBVersion").Text == "R 2.00"));
            // The same records in a file that is not RTF, picked through "Examinar" in its dialog:
            // it is read as it is and updates the ECU too.
            RichTextBox s19 = (RichTextBox)typeof(VActualizacion).GetField("RT_FileS19", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // The plain Text of the rich text box, written out with Encoding.Default, gives the
            // same records without RTF markup.
            string registros = s19.Text;
            System.IO.File.WriteAllText("R_2.00_texto.bin", registros, System.Text.Encoding.Default);
            OpenFileDialog dialogo = Ayuda.Campo<OpenFileDialog>(a, "OFileGeneral");
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                // The dialog's private fileNameComboBox and openSaveButton are reached by
                // reflection. The timer types the full path and presses the button once the combo
                // box is visible.
                ComboBox nombre = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialogo);
                if (!nombre.Visible) return;
                t.Stop();
                nombre.Text = System.IO.Path.GetFullPath("R_2.00_texto.bin");
                ((Button)typeof(FileDialog).GetField("openSaveButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialogo)).PerformClick();
            };
            t.Start();
            // button1_Click opens the dialog and returns after the timer accepts it, so the loaded
            // text must equal what was written.
            Ayuda.Llamar(a, "button1_Click", a, EventArgs.Empty);
            Assert.Equal(registros, s19.Text);
            Assert.Equal("R_2.00_texto.bin", Ayuda.Campo<TextBox>(a, "TBVersionFut").Text);
            Assert.True(Ayuda.Esperar(() => Ayuda.Campo<Button>(a, "BActualizar").Enabled));
            Ayuda.Llamar(a, "BActualizar_Click", a, EventArgs.Empty);
            Assert.True(Ayuda.Esperar(() => Module1.fActualizando == 0));
            Assert.Equal("Actualización finalizada", a.LAEstado.Text);
            Assert.Equal("100.0%", a.LPorcentaje.Text);
            a.Dispose();
            Cerrar(v);
        }
    }
}
