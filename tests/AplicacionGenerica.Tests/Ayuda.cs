using System;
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
}
