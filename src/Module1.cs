/// <summary>
/// The program's global state shared by every window. Each member is typed from the
/// places that use it.
/// </summary>
internal static class Module1
{
    // Connection: state, version index and port index of the connection dialog's panel.
    public static byte EstadoConexion, IndexVersionConexion, IndexPuertoConexion;
    // Communication state, sub-state and load sub-state, the load's section, and counters.
    public static uint State, SubState;
    public static byte SubStateLoad, qh, SeccionCarga, xr, ty;
    // Port panel: the model list's change lock and the "device not found" result.
    public static byte fCambioModelo, DispositivoNoEncontrado;
    // Bytes received by the last read.
    public static uint ReceivedByteCount;
    // Loading window: bytes loaded, bytes expected, the 105 % limit, the section code, the close flag.
    public static uint NBytesCargados, NBytesCarga, NBytesCargaMax, CodigoSeccion;
    public static byte fCerrarCarga;
    // Shared loop counter.
    public static uint Indice;
    // Datalog bit cursor: first and one-past-last bit of the current channel in its 16-bit word.
    public static uint BitInicioCanal, BitFinCanal;
    // Dashboard channels: Property.txt field and record counts, a channel's unit, the picker's command and row.
    public static short NCamposPropiedad, NPropiedades, UnidadPropiedad;
    public static byte ComandoPropiedad, FilaPropiedad;
    // Device datalog list command, project state, title and save flags, chart line style, selected log channel.
    public static byte ComandoDatalog, EstadoProyecto, fTituloProyecto, yr, EstiloLinea, CanalLogSeleccionado;
    // Firmware update: running, step, window loaded, detect request.
    public static byte fActualizando, PasoActualizacion, fVActualizacionCargada, fDetectarVersion;
    // Password dialog: result and focus request.
    public static byte rm, up;
    // Main menu node count.
    public static byte MenuNodeCount;
    // New-project wizard: step, close flag, port state, port step, port time.
    public static byte PasoAsistente, fProyectoNuevo, EstadoPuertoNuevo, PasoPuertoNuevo, TiempoPuertoNuevo;
    // Default values copied at start (InitDefaultValues) and the values they are copied to.
    public static byte su, qm, sz, xs, ud, xl, zx, yh, yn, vs, pp, qy, yx, zj, tk, tb, yp, yj, qo, aaa, ps, sg, vb, zo, zf, um, yg;
    public static byte yy, zu, sf, tz, qn, tu, wi, tj, sy, sx, qp, qt, ry, zp, xi, ua, xo, wg, uk, uy, st, za, sb, yf, xh, pu, xf;
}
