using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

// The forms share Module1's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the tests from the folder that holds Recursos, as the program runs, and reaches the
/// forms' private controls and handlers the way their events do.
/// </summary>
internal static class Ayuda
{
    [DllImport("libc", SetLastError = true)]
    private static extern int symlink(string target, string linkpath);

    private static bool preparado;
    private static AplicacionGenerica.VPrincipal principal;

    public static void Preparar()
    {
        if (preparado) return;
        preparado = true;
        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        Environment.CurrentDirectory = baseDir;
        // Image.FromFile does not map backslashes under Mono: each file gets a link whose name is
        // the backslash path the program asks for.
        foreach (string f in Directory.GetFiles(Path.Combine(baseDir, "Recursos"), "*", SearchOption.AllDirectories))
        {
            symlink(f, Path.Combine(baseDir, f.Substring(baseDir.Length).TrimStart('/').Replace('/', '\\')));
        }
    }

    // The main window as the program starts it, with its connection dialog built with no link, no
    // request of the log window pending, and neither unsaved changes nor a close left by another
    // test (the save prompt would wait for an answer).
    public static AplicacionGenerica.VPrincipal Principal()
    {
        // The window of a test that failed before closing it stops, so its timers run no more.
        if (principal != null) principal.Dispose();
        Module1.EstadoConexion = Module1.IndexVersionConexion = Module1.IndexPuertoConexion = Module1.ComandoDatalog = 0;
        foreach (string nombre in new[] { "fGuardadoProyecto_Exitoso", "fCerrarPrograma" })
        {
            typeof(AplicacionGenerica.VPrincipal).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, (byte)0);
        }
        principal = new AplicacionGenerica.VPrincipal();
        principal.Show();
        return principal;
    }

    public static T Campo<T>(object o, string nombre)
    {
        return (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    public static void Llamar(object o, string nombre, params object[] args)
    {
        o.GetType().GetMethod(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    public static object[] Items(System.Windows.Forms.ComboBox cb)
    {
        object[] items = new object[cb.Items.Count];
        cb.Items.CopyTo(items, 0);
        return items;
    }

    public static void Tick(object o, string nombre)
    {
        Llamar(o, nombre, o, EventArgs.Empty);
    }

    /// <summary>
    /// Runs the action, then lets the windows' timers run until the condition holds, at most 10 s.
    /// Each message box that opens meanwhile is closed and its text added to mensajes.
    /// </summary>
    public static bool Esperar(Func<bool> condicion, List<string> mensajes = null, int segundos = 10, Action accion = null)
    {
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
        t.Interval = 50;
        t.Tick += delegate
        {
            foreach (System.Windows.Forms.Form f in new ArrayList(System.Windows.Forms.Application.OpenForms))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    if (mensajes != null) mensajes.Add(Campo<string>(f, "msgbox_text"));
                    f.Close();
                }
            }
        };
        t.Start();
        // An action that opens a message box runs once its closing is in place.
        if (accion != null) accion();
        DateTime fin = DateTime.Now.AddSeconds(segundos);
        while (!condicion() && DateTime.Now < fin)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(5);
        }
        t.Stop();
        return condicion();
    }
}

/// <summary>
/// The ECU stand-in (stubs/ecu) behind the pseudo serial port /dev/ttyUSB8, with the model and
/// version given, while the test runs.
/// </summary>
internal sealed class Ecu : IDisposable
{
    public const string Puerto = "/dev/ttyUSB8";
    private readonly Process socat;
    private readonly string ecu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ecu.exe");

    public Ecu(string modelo = "R", string version = "1.00")
    {
        ProcessStartInfo info = new ProcessStartInfo("socat", "PTY,link=" + Puerto + ",raw,echo=0 EXEC:\"mono " + ecu + " " + modelo + " " + version + "\"");
        info.UseShellExecute = false;
        info.EnvironmentVariables.Remove("LD_PRELOAD");
        socat = Process.Start(info);
        DateTime fin = DateTime.Now.AddSeconds(10);
        while (!File.Exists(Puerto) && DateTime.Now < fin) System.Threading.Thread.Sleep(20);
        // The stand-in answers once Mono has started it: an identification request waits for that.
        using (System.IO.Ports.SerialPort p = new System.IO.Ports.SerialPort(Puerto, 115200))
        {
            p.Open();
            p.Write(new byte[] { 0x01, 0 }, 0, 2);
            while (p.BytesToRead < 13 && DateTime.Now < fin) System.Threading.Thread.Sleep(20);
        }
    }

    // The stand-in stops answering, as a device that hangs.
    public void Pausar()
    {
        Process.Start("pkill", "-STOP -f " + ecu).WaitForExit();
    }

    public void Dispose()
    {
        Process.Start("pkill", "-KILL -f " + ecu).WaitForExit();
        socat.WaitForExit();
        File.Delete(Puerto);
    }
}
