// Stand-in for the engine control unit (the device is not rebuilt here). It answers the program's
// serial protocol from its own state, on standard input and output; stubs/ecu/run.sh puts it
// behind a pseudo serial port with socat.
//
// The protocol, both ways, one frame layout:
//   [command] [n] [n data bytes]             n + 2 bytes; the program's VSPort sends NBytesXXX = n
// Every reply carries the request's command, or command | 0x80 when the ECU refuses it, and always
// the length that the command's reply has (a refusal's data are zeros). Numbers are big-endian.
//   0x01 Identification: n 0. Reply n 11: model (8 bytes of ASCII, NUL padded), version entero,
//        version decimal, number of datalog variables.
//   0x10 Bootloader start: n = the bytes of the firmware file's S0 record (count, address 2 bytes,
//        data, checksum); the data is the ASCII text "<model> <entero>.<decimal>". Reply n 0.
//        Refused when the checksum or the text is wrong or the model is not this one. The flash
//        is erased and the ECU stays in its bootloader.
//   0x11 Write: n = 3 + k, a global address (3 bytes) and k data bytes, k at least 1. Reply n 0.
//        Refused outside the bootloader or outside the flash (global 0x400000 to 0x7FFFFF).
//   0x12 End: n 0. Reply n 0. Refused outside the bootloader or when nothing was written; else
//        the version becomes the one the S0 record carried and the bootloader ends.
//   0x20 Read: n 3, an address in the memory image (2 bytes) and a length L. Reply n L: the bytes.
//   0x21 Write: n = 2 + k, an address (2 bytes) and k bytes. Reply n 0. Both are refused past
//        the end of the image (1024 bytes, all 0 at start). The program keeps its tables and
//        parameters there one section after another (Recursos\<model>\<version>\VCarga).
//   0x30 Live variables: n 0. Reply n 10: five signed values, raw as the dashboard's channels 0
//        to 4 (Recursos\<model>\<version>\VWidgets\Property.txt) take them: engine speed (rpm),
//        throttle (%), manifold pressure (kPa), engine temperature (degrees C) and battery (tenths
//        of a volt). The throttle opens and closes every 12 s, the rest follow it, and the engine
//        warms up from 20 degrees from the start.
//   0x40 Datalog slot: n 1, the slot (0 to 15). Reply n 6: in use (0 or 1), recording (1 while the
//        ECU records into it; this stand-in never records), frequency in Hz, variables (the log
//        holds the first that many of the model's channels) and samples (2 bytes). Refused past
//        slot 15.
//   0x41 Datalog read: n 4, the slot, a word offset (2 bytes) and a count k of words (1 to 99).
//        Reply n 2k: the words. A sample is the words its channels fill, each channel a bit field
//        packed from the top of a word on (Recursos\<model>\<version>\VDataloguer\Canales.txt),
//        one sample after another. Refused for an empty slot or past the log's end.
//   0x42 Datalog delete: n 1, the slot. Reply n 0. Refused for an empty slot.
//
// Usage: mono ecu.exe [model] [version], R 1.00 when not given.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

internal static class Ecu
{
    private const uint FlashInicio = 0x400000, FlashFin = 0x800000;

    private static string Modelo = "R";
    private static byte Entero = 1, Decimal = 0;
    private static readonly byte NVariablesDatalog = 16;
    private static readonly byte[] Flash = new byte[FlashFin - FlashInicio];
    private static readonly byte[] Memoria = new byte[1024];
    private static bool Bootloader;
    private static int Escritos;
    private static byte EnteroNuevo, DecimalNuevo;
    private static readonly Stopwatch Marcha = Stopwatch.StartNew();
    // The bits of the model's 16 datalog channels, in their order.
    private static readonly int[] BitsCanal = { 14, 1, 1, 7, 9, 8, 8, 8, 8, 8, 8, 9, 3, 4, 8, 8 };
    // The 16 datalog slots: frequency, variables and words of each log; no words is an empty slot.
    private static readonly byte[] LogFrecuencia = new byte[16], LogVariables = new byte[16];
    private static readonly ushort[][] LogPalabras = new ushort[16][];

    private static void Main(string[] args)
    {
        if (args.Length > 0) Modelo = args[0];
        if (args.Length > 1 && !LeerVersion(args[1], out Entero, out Decimal))
        {
            Console.Error.WriteLine("ecu: version as entero.decimal, such as 1.00");
            return;
        }
        Grabar(0, 10, 16, 300);
        Grabar(1, 20, 8, 400);
        Grabar(2, 50, 5, 1500);
        Stream entrada = Console.OpenStandardInput();
        Stream salida = Console.OpenStandardOutput();
        byte[] cabecera = new byte[2];
        while (Leer(entrada, cabecera))
        {
            byte[] datos = new byte[cabecera[1]];
            if (!Leer(entrada, datos)) break;
            byte[] respuesta = Responder(cabecera[0], datos);
            salida.Write(respuesta, 0, respuesta.Length);
            salida.Flush();
        }
    }

    private static bool Leer(Stream entrada, byte[] buffer)
    {
        int leidos = 0;
        while (leidos < buffer.Length)
        {
            int n = entrada.Read(buffer, leidos, buffer.Length - leidos);
            if (n <= 0) return false;
            leidos += n;
        }
        return true;
    }

    private static bool LeerVersion(string texto, out byte entero, out byte decimales)
    {
        string[] partes = texto.Split('.');
        entero = decimales = 0;
        return partes.Length == 2 && byte.TryParse(partes[0], out entero) && byte.TryParse(partes[1], out decimales);
    }

    // The reply to one frame: its data, or null to refuse, with the length the command's reply has.
    private static byte[] Responder(byte comando, byte[] d)
    {
        byte[] datos;
        int largo;
        switch (comando)
        {
            case 0x01:
                largo = 11;
                datos = new byte[largo];
                Encoding.ASCII.GetBytes(Modelo, 0, Math.Min(Modelo.Length, 8), datos, 0);
                datos[8] = Entero;
                datos[9] = Decimal;
                datos[10] = NVariablesDatalog;
                break;
            case 0x10:
                largo = 0;
                datos = IniciarBootloader(d) ? new byte[0] : null;
                break;
            case 0x11:
                largo = 0;
                datos = Escribir(d) ? new byte[0] : null;
                break;
            case 0x12:
                largo = 0;
                datos = null;
                if (Bootloader && Escritos > 0)
                {
                    Bootloader = false;
                    Entero = EnteroNuevo;
                    Decimal = DecimalNuevo;
                    datos = new byte[0];
                }
                break;
            case 0x20:
                largo = d.Length == 3 ? d[2] : 0;
                datos = null;
                if (largo > 0 && EnMemoria(d, largo))
                {
                    datos = new byte[largo];
                    Array.Copy(Memoria, d[0] << 8 | d[1], datos, 0, largo);
                }
                break;
            case 0x21:
                largo = 0;
                datos = null;
                if (d.Length > 2 && EnMemoria(d, d.Length - 2))
                {
                    Array.Copy(d, 2, Memoria, d[0] << 8 | d[1], d.Length - 2);
                    datos = new byte[0];
                }
                break;
            case 0x30:
                largo = 10;
                datos = VariablesOnline();
                break;
            case 0x40:
                largo = 6;
                datos = null;
                if (d.Length == 1 && d[0] < 16)
                {
                    ushort[] log = LogPalabras[d[0]];
                    int muestras = log == null ? 0 : log.Length / Palabras(LogVariables[d[0]]);
                    datos = new byte[] { (byte)(log == null ? 0 : 1), 0, LogFrecuencia[d[0]], LogVariables[d[0]], (byte)(muestras >> 8), (byte)muestras };
                }
                break;
            case 0x41:
                largo = d.Length == 4 ? 2 * d[3] : 0;
                datos = null;
                if (largo > 0 && d[0] < 16 && LogPalabras[d[0]] != null && (d[1] << 8 | d[2]) + d[3] <= LogPalabras[d[0]].Length)
                {
                    datos = new byte[largo];
                    for (int i = 0; i < d[3]; i++)
                    {
                        ushort palabra = LogPalabras[d[0]][(d[1] << 8 | d[2]) + i];
                        datos[2 * i] = (byte)(palabra >> 8);
                        datos[2 * i + 1] = (byte)palabra;
                    }
                }
                break;
            case 0x42:
                largo = 0;
                datos = null;
                if (d.Length == 1 && d[0] < 16 && LogPalabras[d[0]] != null)
                {
                    LogPalabras[d[0]] = null;
                    datos = new byte[0];
                }
                break;
            default:
                largo = 0;
                datos = null;
                break;
        }
        byte[] trama = new byte[largo + 2];
        trama[0] = datos == null ? (byte)(comando | 0x80) : comando;
        trama[1] = (byte)largo;
        if (datos != null) Array.Copy(datos, 0, trama, 2, largo);
        return trama;
    }

    // The engine at this moment, as the dashboard's five channels.
    private static byte[] VariablesOnline()
    {
        double t = Marcha.Elapsed.TotalSeconds;
        double tps = 50 - 50 * Math.Cos(2 * Math.PI * t / 12);
        double rpm = 850 + 68 * tps;
        short[] v = { (short)rpm, (short)tps, (short)(30 + 0.7 * tps), (short)(90 - 70 * Math.Exp(-t / 120)), (short)(125 + Math.Min(rpm, 1500) / 100) };
        byte[] datos = new byte[2 * v.Length];
        for (int i = 0; i < v.Length; i++)
        {
            datos[2 * i] = (byte)(v[i] >> 8);
            datos[2 * i + 1] = (byte)v[i];
        }
        return datos;
    }

    // The words a sample of the first v channels fills.
    private static int Palabras(int v)
    {
        int bits = 0;
        for (int c = 0; c < v; c++) bits += BitsCanal[c];
        return (bits + 15) / 16;
    }

    // A log of the first v channels at f Hz: each channel a wave of its own period over its range.
    private static void Grabar(int slot, byte f, byte v, int muestras)
    {
        int palabras = Palabras(v);
        ushort[] log = new ushort[muestras * palabras];
        for (int m = 0; m < muestras; m++)
        {
            for (int c = 0, bit = 0; c < v; bit += BitsCanal[c], c++)
            {
                int valor = (int)(((1 << BitsCanal[c]) - 1) * (0.5 - 0.5 * Math.Cos(2 * Math.PI * m / (20 + 15 * c))));
                log[m * palabras + bit / 16] |= (ushort)(valor << (16 - bit % 16 - BitsCanal[c]));
            }
        }
        LogFrecuencia[slot] = f;
        LogVariables[slot] = v;
        LogPalabras[slot] = log;
    }

    private static bool EnMemoria(byte[] d, int largo)
    {
        return (d[0] << 8 | d[1]) + largo <= Memoria.Length;
    }

    private static bool IniciarBootloader(byte[] s0)
    {
        int suma = 0;
        foreach (byte b in s0) suma += b;
        if (s0.Length < 4 || s0[0] != s0.Length - 1 || (suma & 0xFF) != 0xFF) return false;
        string[] texto = Encoding.ASCII.GetString(s0, 3, s0.Length - 4).Split(' ');
        if (texto.Length != 2 || texto[0] != Modelo || !LeerVersion(texto[1], out EnteroNuevo, out DecimalNuevo)) return false;
        for (int i = 0; i < Flash.Length; i++) Flash[i] = 0xFF;
        Bootloader = true;
        Escritos = 0;
        return true;
    }

    private static bool Escribir(byte[] d)
    {
        if (!Bootloader || d.Length < 4) return false;
        uint direccion = (uint)(d[0] << 16 | d[1] << 8 | d[2]);
        if (direccion < FlashInicio || direccion + d.Length - 3 > FlashFin) return false;
        Array.Copy(d, 3, Flash, direccion - FlashInicio, d.Length - 3);
        Escritos++;
        return true;
    }
}
