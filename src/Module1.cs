using System;
using System.Runtime.InteropServices;

/// <summary>
/// The program's global state shared by every window, under its own short names. Each member is
/// typed from the places that use it.
/// </summary>
internal static class Module1
{
    // Connection: state, version index and port index of the connection dialog's panel.
    public static byte tf, wk, yu;
    // Communication state, sub-state and load sub-state, with their counters.
    public static uint qq, pk;
    public static byte qc, qh, sp, xr, ty;
    // Port panel: the model list's change lock and the "device not found" result.
    public static byte anc, amz;
    // Bytes received by the last read; ReceivedByteCount reads the same count.
    public static uint vo;
    public static uint ReceivedByteCount { get { return vo; } }
    // Loading window: bytes loaded, bytes expected, the 105 % limit, the section code, the close flag.
    public static uint aac, rc, yz, xe;
    public static byte aag;
    // Shared loop counter.
    public static uint si;
    // Datalog bit cursor: first and one-past-last bit of the current channel in its 16-bit word.
    public static uint od, oe;
    // Dashboard channels: Property.txt field and record counts, scratch, the picker's command and row.
    public static short xy, pj, aaj;
    public static byte ym, tw;
    // Device datalog list command, project and save flags, chart line style, selected log channel.
    public static byte wu, tt, wr, yr, aak, uz;
    // Firmware update: running, state, loaded, detect request.
    public static byte rs, qz, qu, ww;
    // Password dialog: result and focus request.
    public static byte rm, up;
    // Main menu node count.
    public static byte MenuNodeCount;
    // New-project wizard: step, close flag, port state, port step, port time.
    public static byte aai, ul, yv, wn, ql;
    // Default values copied at start (InitDefaultValues) and the values they are copied to.
    public static byte su, qm, sz, xs, ud, xl, zx, yh, yn, vs, pp, qy, yx, zj, tk, tb, yp, yj, qo, aaa, ps, sg, vb, zo, zf, um, yg;
    public static byte yy, zu, sf, tz, qn, tu, wi, tj, sy, sx, qp, qt, ry, zp, xi, ua, xo, wg, uk, uy, st, za, sb, yf, xh, pu, xf;

    public static int abs(int x)
    {
        return Math.Abs(x);
    }

    /// <summary>Frees native memory taken from the process heap.</summary>
    public static unsafe void bbg(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }
}
