/*
 * Declares the state of the main window: a partial WinForms Form whose fields are read and written
 * by the rest of the class. Instance fields cover the widget arrays, the data matrices and the
 * private child controls, components and image lists. Most other fields are static, so every
 * VPrincipal object shares them. Static field initializers run once when the type is initialized,
 * and they allocate the fixed-size arrays with lengths of 2, 3, 5, 6, 7, 10, 16, 20, 32, 64, 100
 * or 128. Every other reference field starts null and every numeric or flag field starts at zero
 * until code elsewhere in the class assigns it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AplicacionGenerica
{
    public partial class VPrincipal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Unlike most fields below, these two are instance fields, so each form object has its
        /// own. Both start null, and their lengths are set wherever they are first allocated.
        /// </summary>
        public WidgetOL[] WidgetOL_X;
        public TableLayoutPanel[] PSizeWidget;
        public byte fBarraHerramientas; //1 si esta la barra de herramientas sino 0
        /// <summary>
        /// fBarraAyuda and fBarraExplorador are plain bytes like fBarraHerramientas and read 0
        /// until something assigns them.
        /// </summary>
        public byte fBarraAyuda;
        public byte fBarraExplorador;
        public byte IndexOfNivel0;
        public byte ContTabIndex;
        /// <summary>
        /// Both dimensions are ints declared together and start at 0. Nothing here ties them to the
        /// lengths of MatrizData or MatrizStringsData.
        /// </summary>
        public int MatrizDimension_Ancho,MatrizDimension_Alto; //Matriz para todo
        /// <summary>
        /// A three-level jagged array: each level is allocated separately and inner arrays may
        /// differ in length. MatrizData[i][j][k] throws NullReferenceException if level i or j has
        /// not been allocated yet, and IndexOutOfRangeException past any level's length.
        /// </summary>
        public byte[][][] MatrizData;
        public String[][] MatrizStringsData;
        /// <summary>
        /// Elements typed as ValueType are boxed. Storing a struct copies it into a new box, and
        /// reading it back needs a cast that unboxes a copy, so changing a field of the read value
        /// leaves the stored element unchanged.
        /// </summary>
        public ValueType[] MatrizPointPanel;
        public byte fFileData;
        public byte VarDatalog;
        /// <summary>
        /// These private controls belong to the form instance. Like any WinForms control, they must
        /// be read and changed only on the thread that owns the form's handle; other threads have
        /// to marshal through Invoke or BeginInvoke.
        /// </summary>
        private Label LAlertas;
        private Button BRedo;
        private Button BUndo;
        private Label LId_Sci;
        private ComboBox comboBox1;
        private Label LSciTiempo_Actualizacion_Total;
        private Label LInterrupt;
        private Label LEtapaCargar;
        private Label LEtapa6;
        public byte IndexOfNivel0Sig;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel PMenuPrimario;
        private TableLayoutPanel PTPanelMenu;
        private SplitContainer SCBotonesSup;
        private TableLayoutPanel TLClose2;
        private TableLayoutPanel TLGuardar;
        private CheckBox CBoxGuardar;
        private Label LGuardar;
        private Button BRecargar;
        private TableLayoutPanel TLStack;
        private Panel PDivision2;
        private TableLayoutPanel tableLayoutPanel1;
        private Button BHelp;
        private Button BClose2;
        private TableLayoutPanel tableLayoutPanel3;
        private Button BFullScreen;
        private Panel PDivision4;
        private Panel PDivision3;
        private TableLayoutPanel TLPanelMenu;
        private Panel PPrograma;
        private Panel ProgramPanel;
        private SplitContainer LeftSplitContainer;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel TLPanelSubMenu_2;
        private Panel PTitleSubMenu_2;
        private Label LSubMenuTitle_2;
        private SplitContainer RightSplitContainer;
        private TableLayoutPanel TLCentral_2;
        private TableLayoutPanel TLPanelGrafico;
        private Panel PContainerM;
        private SplitContainer SContainerM;
        private Panel PContainerMB;
        private SplitContainer SContainerGT;
        private Panel Panel2_Botones;
        private Panel Panel1_Botones;
        private Label LPB_1;
        private Panel PB_1;
        private Panel PBR_1;
        private Label LBN_1;
        private Button BN_1;
        private Label SubTitle_5;
        private Label SubTitle_4;
        private Label SubTitle_3;
        private Label SubTitle_2;
        private Label SubTitle_1;
        private Label Title_3;
        private Label Title_2;
        private Label Title_1;
        private Label LND_1;
        private Label LCB_1;
        private NumericUpDown ND_1;
        private ComboBox CB_1;
        private SplitContainer SContainerMB;
        private Panel PTLTablas;
        private TableLayoutPanel TLTablas;
        private TableLayoutPanel TLTabla4;
        private DataGridView DTablaView4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Panel PTituloTabla4;
        private Label LTituloTabla4;
        private TableLayoutPanel TLTabla3;
        private Panel PTituloTabla3;
        private Label LTituloTabla3;
        private DataGridView DTablaView3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private TableLayoutPanel TLTabla2;
        private DataGridView DTablaView2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Panel PTituloTabla2;
        private Label LTituloTabla2;
        private TableLayoutPanel TLTabla1;
        private Panel PTituloTabla1;
        private Label LTituloTabla1;
        private TableLayoutPanel TLMatriz;
        private DataGridView DTablaViewX;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridView DTablaView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridView DTablaViewY;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Panel PTituloMatrizXY;
        private Label LTituloMatrizX;
        private Label LTituloMatrizY;
        private TableLayoutPanel TLCalculos;
        private Panel PCalculoCientoIgual;
        private Label BResta;
        private Panel PCalculoCientoLess;
        private Label BSuma;
        private Panel PCalculoCientoPlus;
        private Label BProductoLess;
        private Panel PCalculoResta;
        private Label BProducto;
        private Panel PCalculoSuma;
        private Label BInterpolado;
        private Panel PNDFactor;
        private NumericUpDown NDFactor;
        private Label BIgual;
        private CheckBox CBoxSeguir;
        private Panel PGraficoData;
        private Panel POnline;
        private Panel PEstadoPc;
        private Label LKeyboard;
        private Label LUndo;
        private Button button2;
        private Label LBytes2Read;
        private NumericUpDown NUD_MaxBytes;
        private Label LInvalidos;
        private NumericUpDown ND_Sleep;
        private NumericUpDown ND_Bytes;
        private Label BytesWrite;
        private Label LTimeR;
        private Label LErrorGuardar;
        private Label LBytes2Write;
        private Label LTimeMax;
        private Label LRpm;
        private Label LTime;
        private Label LQTimer;
        private Label label1;
        private Label LQTimerMax;
        private Button button1;
        private Label LConexion2;
        private Panel IVResize;
        private Panel IVertice6;
        private Panel IVertice4;
        private Panel IVertice2;
        private Panel IVertice0;
        private Panel PTituloSubMenu;
        private Panel PTituloSubMenu_Sup;
        private Label LTituloSubMenu;
        private TableLayoutPanel tableLayoutPanel5;
        private Label TSButonDer_2;
        private TableLayoutPanel tableLayoutPanel4;
        private Label TSButonIzq_2;
        private TableLayoutPanel tableLayoutPanel8;
        private RichTextBox RTAyuda_2;
        private Label LAyuda_2;
        private Panel PPrograma_1;
        private SplitContainer SContainerDer_1;
        private Panel Panel_Bienvenido;
        private TableLayoutPanel TLCentral_1;
        private TableLayoutPanel tableLayoutPanel13;
        private Label TSButonDer_1;
        private TableLayoutPanel TLPanel_Bienvenido;
        private Panel PTitulo_Bienvenido_Right;
        private Panel PTitulo_Bienvenido_Left;
        private Label LTituloProyectos;
        private ListView LVArchivo;
        private TableLayoutPanel tableLayoutPanel11;
        private Label LAyuda_1;
        private RichTextBox RTAyuda_1;
        private Panel PPrograma_3;
        private SplitContainer SContainerIzq_3;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel SubMenuLayoutPanel;
        private Panel PTitleSubMenu_3;
        private Label LSubMenuTitle_3;
        private TableLayoutPanel TLCentral_3;
        private TableLayoutPanel tableLayoutPanel12;
        private Label TSButonIzq_3;
        private Panel PGraficoLog;
        private TableLayoutPanel TLState;
        private TableLayoutPanel TLMemory;
        private Panel PMemoryMarco;
        private Panel PMemoryMarcoInt;
        private Panel PBarraMemory;
        private TableLayoutPanel tableLayoutPanel6;
        private Label LMemoryTitle;
        private TableLayoutPanel tableLayoutPanel7;
        private Label LValueMemory;
        private Label LMemoriaTitle;
        private TableLayoutPanel TLFlags;
        private TableLayoutPanel TLEntSal;
        private TableLayoutPanel TLEntradas;
        private TableLayoutPanel TLSalidas_Adj;
        private TableLayoutPanel TLSalidas;
        private TableLayoutPanel TLFunciones;
        private TableLayoutPanel TLConexion;
        private PictureBox PBConexion;
        private Label LConexion;
        /// <summary>
        /// ImageList, Timer, BackgroundWorker, FileSystemWatcher, SerialPort and the file dialogs
        /// declared from here on are components, not child controls, so they never appear in the
        /// form's Controls collection.
        /// </summary>
        private ImageList ILRedo;
        private ImageList ILFullScreen;
        private ImageList ILHelp;
        private ImageList ILClose2;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised through the synchronization context captured when
        /// RunWorkerAsync was called, which is the UI thread if it was started there. Calling
        /// RunWorkerAsync while IsBusy is true throws InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BWGetProyectos;
        private ImageList ILInterpolado;
        /// <summary>
        /// FileSystemWatcher raises its events on thread-pool threads unless SynchronizingObject is
        /// set. A handler that touches controls must marshal to the UI thread in that case.
        /// </summary>
        private System.IO.FileSystemWatcher FSWatcher;
        private ImageList ILIconosSmall;
        private BackgroundWorker BWGuardar;
        private BackgroundWorker BWCursor;
        private ImageList ILUndo;
        /// <summary>
        /// Written with its full name because System.Timers, System.Threading and
        /// System.Windows.Forms are all imported and each defines a Timer, so the short name would
        /// be ambiguous. A Windows Forms timer raises Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer TSerie;
        private OpenFileDialog OFileGeneral;
        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, not the UI thread.
        /// </summary>
        private SerialPort serialPort;
        private SaveFileDialog SFileGeneral;
        private ImageList ILIconos;
        private ContextMenuStrip CMenu_LVArchivo;
        private ToolStripMenuItem eliminarToolStripMenuItem;
        private ContextMenuStrip CMSOnline;
        private ToolStripMenuItem agregarToolStripMenuItem;
        private ImageList ILIgual;
        private ImageList ILPorcientoPlus;
        private ImageList ILPorcientoLess;
        private ImageList ILSuma;
        private ImageList ILResta;
        private BackgroundWorker BWorkDatalog;
        private ImageList ILGuardar;
        /// <summary>
        /// The IContainer into which components can be added so they are disposed together with it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Four static counters declared on one line. As bytes, an unchecked increment from 255
        /// wraps to 0.
        /// </summary>
        public static byte fContPBAux, fContPB, fContPBAnt, fContPBInicio;
        public static Label LTabla;
        /// <summary>
        /// gfx is never allocated here. Graphics objects hold GDI resources, so each element
        /// assigned later owns a handle until it is disposed.
        /// </summary>
        public static Graphics[] gfx;
        /// <summary>
        /// PBTabla and PBTablaAux both have 10 slots, so indices 0 to 9 address matching entries in
        /// each. The PictureBox slots start null; the Point slots start at (0, 0).
        /// </summary>
        public static PictureBox[] PBTabla = new PictureBox[10];
        public static System.Drawing.Point[] PBTablaAux = new System.Drawing.Point[10];
        /// <summary>
        /// Three parallel arrays of length 3, allocated at type initialization with null slots.
        /// Being static, a second VPrincipal instance would overwrite the controls stored by the
        /// first.
        /// </summary>
        public static TableLayoutPanel[] TLPanelSubMenu_X = new TableLayoutPanel[3];
        public static SplitContainer[] SContainerIzq_X = new SplitContainer[3];
        public static Label[] LSubMenuTitle_X = new Label[3];
        public static byte[] OpPropiedad_Reverse;
        public static Image IConectado;
        public static Image IDesconectado;
        /// <summary>
        /// Two strings and two bytes declared in pairs; the strings start null and the bytes 0.
        /// </summary>
        public static String S_NDSeparator_Bad, S_NDSeparator_Good;
        public static byte C_NDSeparator_Bad, C_NDSeparator_Good;
        /// <summary>
        /// Three extensions without a leading dot, so a dot has to be added when one is joined to a
        /// file name.
        /// </summary>
        public static String[] Extension_VectorH = new String[] { "rcb", "rcf", "dtg" };
        /// <summary>
        /// A single description|pattern pair, so a dialog using it has only FilterIndex 1.
        /// </summary>
        public static String FileFiltro_Guardar = "Proyecto (*.rcb)|*.rcb";
        /// <summary>
        /// Two description|pattern pairs: FilterIndex 1 selects *.rcf and 2 selects *.rcb.
        /// Extension_VectorH lists "rcb" at index 0 and "rcf" at index 1, so a FilterIndex cannot
        /// be used directly as an index into that array. For example, FilterIndex 2 (rcb) matches
        /// Extension_VectorH[0], not [1].
        /// </summary>
        public static String FileFiltro = "Proyecto anterior (*.rcf)|*.rcf|Proyecto (*.rcb)|*.rcb";
        /// <summary>
        /// The D counterparts of the extension vector and filters have no initializer and stay null
        /// until assigned.
        /// </summary>
        public static String[] Extension_VectorD;
        public static String FileFiltroD_Guardar;
        public static String FileFiltroD;
        /// <summary>
        /// Created during type initialization, hidden and with no parent. Being static, it outlives
        /// any form instance, and its window handle is not created until something requires it.
        /// </summary>
        public static RichTextBox RFileText = new RichTextBox { Visible = false };
        /// <summary>
        /// Static int, shared by all instances and starting at 0.
        /// </summary>
        public static int aux; //Sirve para obtener posicion Maxima de nombre DProyecto
        /// <summary>
        /// Fixed 128-character buffer; W_PortNameAux below has the same length.
        /// </summary>
        public static Char[] W_DProyecto = new Char[128];
        /// <summary>
        /// Directorios has 6 slots and DirectorioSplitAux has 7; writing past either length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static String[] Directorios = new String[6];
        public static String[] DirectorioSplitAux = new string[7];
        /// <summary>
        /// All these path and name strings start null. Passing a null one to Path.Combine throws
        /// ArgumentNullException.
        /// </summary>
        public static string DirectorioDefaultCompletoHAux;
        public static string DirectorioDefaultCompletoH;
        public static string DirectorioDefaultH;
        public static string NombreDefaultH;
        public static string DirectorioDefaultCompletoD;
        public static string DirectorioDefaultD;
        public static string NombreDefaultD;
        public static string DirectorioDefaultCompleto;
        public static string DirectorioDefault;
        public static string NombreDefault;
        public static string DirectorioPrincipal;
        /// <summary>
        /// One shared reference per secondary window type, null until assigned. A form shown with
        /// Show is disposed when it closes, so a stored reference to it must be replaced before
        /// showing it again.
        /// </summary>
        public static VProceso VProcesoM;
        public static NewProjectForm VNuevoM;
        public static VConexion VConexionM;
        public static VProperty VPropertyM;
        public static VPFlashLog VPFlashLogM;
        public static VActualizacion VActualizacionM;
        /// <summary>
        /// NArchivosAct and NArchivosActAnt are ints starting at 0.
        /// </summary>
        private static int NArchivosAct, NArchivosActAnt;
        private static String[] LVComputadoraIndex;
        private static ListViewItem[] LItemXFinal;
        /// <summary>
        /// LVCItemX has 32 null slots. LVCItemXAux is a single object built with the argument 32
        /// when the type initializes.
        /// </summary>
        private static LVCItem[] LVCItemX = new LVCItem[32];
        private static LVCItem LVCItemXAux = new LVCItem(32);
        private static ListView LVArchivoAux;
        private static byte ASelected;
        private static String RutaArchivoAux;
        /// <summary>
        /// Dato, SubDato and DatoP each hold exactly two strings, valid at indices 0 and 1 only.
        /// </summary>
        private static String[] Dato = new String[2];
        private static String[] SubDato = new String[2];
        private static String[] DatoP = new String[2];
        public static byte TipoFinalDeArchivo, fTipoFinalDeArchivo;
        private static String Datos;
        private static byte[] DatosUChar;
        /// <summary>
        /// Inside this class the simple name Byte now binds to this string field, not to
        /// System.Byte. Code here must write the type as byte or System.Byte.
        /// </summary>
        private static String Byte;
        private static byte Bytes;
        /// <summary>
        /// fGuardando and fExistGVector share one declaration and start at 0.
        /// </summary>
        private static byte fGuardando, fExistGVector;
        private static RichTextBox RFileText22;
        private static byte fCont2Init, Cont2Init, Cont2InitOpacity;
        private static byte fVersionSinSoportePC;
        /// <summary>
        /// Four strings declared together, all null until assigned.
        /// </summary>
        private static String ModeloProyecto, VersionProyecto, ModeloLogProyecto, VersionLogProyecto;

        //DataLogger
        private static byte fDataloguerAbierto;
        /// <summary>
        /// fFileOpened is a static byte that starts at 0.
        /// </summary>
        private static byte fFileOpened;
        /// <summary>
        /// A raw pointer requires the assembly to be compiled with unsafe code allowed. The garbage
        /// collector does not track it, so the memory it addresses must stay pinned or unmanaged
        /// for as long as it is dereferenced.
        /// </summary>
        unsafe private static byte* ptrAux;
        private static int BarraProgressGuardar;
        private static byte IndexOfTabPage, fAbrirArchivo, fAbrirArchivoPrimeraVez;
        private static bool _continue; //Para terminar hilo de descarga
        private static byte NMaxVariables_Datalog; //Total de variables/canales que el DataLogger puede manejar
        private static byte fFinalizaDescarga; //Indica que la operacion de descarga termino correctamente
        private static byte VarNFile;
        /// <summary>
        /// Boxed value-type slots, following the ValueType rules given for MatrizPointPanel.
        /// </summary>
        private static ValueType[] Var_ColorLogBase;
        /// <summary>
        /// Not allocated here; its length sets how many channels can be indexed.
        /// </summary>
        private static DATALOG_CANAL[] Dataloguer_Canal;
        /// <summary>
        /// The shift table holds bytes while Mask_Datalog holds 32-bit uints; both start null.
        /// </summary>
        private static byte[] Mask_Datalog_Corrimiento;
        private static uint[] Mask_Datalog;
        /// <summary>
        /// Six entries, so a byte index into it is valid only from 0 to 5.
        /// </summary>
        private static String[] Menu_Up = new String[]{"Archivo", "Configuracion", "Ingenieria", "Calibracion", "Ayuda", "Usuario"};
        /// <summary>
        /// Menu_Top, ILMenu_Top, IMenu_Op and Menu_Op each get 32 outer slots whose rows start
        /// null. Menu_Op has two further levels that must both be allocated before a string can be
        /// stored.
        /// </summary>
        private static String[][] Menu_Top = new String[32][];
        private static ImageList[][] ILMenu_Top = new ImageList[32][];
        private static Image[][] IMenu_Op = new Image[32][];
        /// <summary>
        /// Sixteen image slots, valid at indices 0 to 15.
        /// </summary>
        private static Image[] ICloseLog = new Image[16];
        private static String[][][] Menu_Op = new String[32][][];
        /// <summary>
        /// Tabla_Header and the three MGAlerta arrays all have length 32, so one index from 0 to 31
        /// is valid in each.
        /// </summary>
        private static String[] Tabla_Header = new String[32];
        private static String[] MGAlerta_Mensaje = new String[32];
        private static String[] MGAlerta_Limite = new String[32];
        private static byte[] MGAlerta_Genero_Index = new byte[32];
        /// <summary>
        /// DataTx and DataRx both have length COMND001, so any index valid in one is valid in the
        /// other.
        /// </summary>
        private static byte[] DataTx = new byte[COMND001];
        private static byte[] DataRx = new byte[COMND001];
        /// <summary>
        /// Previous top-level index, a byte starting at 0.
        /// </summary>
        private static byte IndexOfNivel0Ant;
        private static byte IndexOfNivel1Ant_Guardar, IndexOfNivel2Ant_Guardar; //Para la iluminacion en menu
        /// <summary>
        /// Each IndexOfNivel array has 32 byte entries. An index such as IndexOfNivel0 is a byte
        /// that can reach 255, but only 0 to 31 is valid here; 32 throws IndexOutOfRangeException.
        /// </summary>
        private static byte[] IndexOfNivel1 = new byte[32];
        private static byte[] IndexOfNivel2 = new byte[32];
        private static byte[] IndexOfNivel1Sig = new byte[32]; //indice de panel que se activa
        private static byte[] IndexOfNivel2Sig = new byte[32];
        private static byte[] IndexOfNivel1Ant = new byte[32]; //Guardo el indice que estoy reemplazando
        private static byte[] IndexOfNivel1AntG = new byte[32]; //Guardo el indice que estoy reemplazando
        private static byte[] IndexOfNivel2Ant = new byte[32]; //Guardo el indice que estoy reemplazando
        private static byte[] IndexOfNivel2AntG = new byte[32]; //Guardo el indice que estoy reemplazando
        /// <summary>
        /// 32 outer rows, each null until its own byte array is assigned.
        /// </summary>
        private static byte[][] Conversion_OF_IndexOfNivel2 = new byte[32][];
        /// <summary>
        /// fCollapsedUp and fCollapsedIzq have 32 entries each, matching the IndexOfNivel arrays.
        /// </summary>
        private static byte[] fCollapsedUp = new byte[32];
        private static byte[] fCollapsedIzq = new byte[32];
        private static byte EtapaCargar, EtapaCargarGrafico, EtapaCargarAntG;
        private static byte ContSerieLoad;
        /// <summary>
        /// As a ushort, an unchecked increment from 65535 wraps to 0.
        /// </summary>
        private static ushort TimerSerialCont;
        private static byte fRefreshTable;
        private static byte EnviarCambio;
        private static ushort Comando_Guardar;
        private static byte BWorkFuncion;
        private static VSPort VSPortP;
        /// <summary>
        /// Fixed 128-character buffer, the same length as W_DProyecto.
        /// </summary>
        private static Char[] W_PortNameAux = new Char[128];
        private static byte ffProyectoCreado;
        private static byte fInicioAbrir, VarAux2;

        //Variables para resize de widgets
        private static byte fResizeWidget;
        /// <summary>
        /// IdWidget and IdVertice are bytes starting at 0.
        /// </summary>
        private static byte IdWidget, IdVertice;
        /// <summary>
        /// Five boxed ValueType fields. Each starts null, so unboxing one before it is assigned
        /// throws NullReferenceException.
        /// </summary>
        private static ValueType VPointXInit, VPointX, PPointX, PPointXAux, RPointX;
        /// <summary>
        /// Seven ints declared together, all starting at 0.
        /// </summary>
        private static int AnchoOriginal, AltoOriginal, AnchoFinal, AltoFinal, PosXFinal, PosYFinal, DeltaAux;
        /// <summary>
        /// A static reference to one TableLayoutPanel, separate from the instance PSizeWidget
        /// array.
        /// </summary>
        private static TableLayoutPanel PSizeWidgetSelect;

        private static byte fChangeExtension;
        private static byte ContUpdateProyects;
        private static int ContZoom;
        /// <summary>
        /// As uints, each of these holds 32 bits, so bit positions 0 to 31 are available.
        /// </summary>
        private static uint AlertaFlag, AlertaFlagAnt, AlertaFlagBit, AlertaFlagBitAnt;
        private static bool fChangeCombo;
        private static byte fActualizacionState;
        /// <summary>
        /// Instance strings, unlike the static strings around them.
        /// </summary>
        private String SoftwareName, SoftwareVersion;
        private static uint fContThis;
        private static byte fIsEndGetProyectos, VersionInt, fModeloCrashI;
        /// <summary>
        /// An int limit next to the ushort TimerSerialCont. If the limit is set above 65535, such
        /// as 70000, the counter wraps to 0 before it can reach it.
        /// </summary>
        private static int TimerSerialCont_MAX;
        private static byte fForceGetProyectos;
        private static byte fCBoxGuardar, fPrimerEnvio;
        /// <summary>
        /// Two doubles starting at 0.0.
        /// </summary>
        private static double qTimerI, qTimerMax;
        private static byte NItemsAux, ND_BytesI, ND_SleepI, NInvalidos_Aux;
        private static byte fCargando_State;
        private static byte fGetOnlineAlerta, Sync_lostAnt;
        private static byte NNum_Pin_In;
        private static byte fRecargarInfo;
        /// <summary>
        /// VCargaTable and VCargaTable_Convert both have gNTABLA entries. The rows of VCargaTable
        /// start null.
        /// </summary>
        private static byte[][] VCargaTable = new byte[gNTABLA][];
        private static byte[] VCargaTable_Convert = new byte[gNTABLA];
        /// <summary>
        /// Seven byte fields on one line, each starting at 0.
        /// </summary>
        private static byte fFirstLoad, fRecepcion, fRecursivo, fCambioPorRecarga, fCargandoOn, Comando2Sci, fPrueba;
        private static byte fMatrizCambio;
        private static int OffsetAuxX;
        private static byte IdOpDientes;
        private static int aux3;
        private static int AuxBotonApretado;
        private static byte fTabla_Botones;
        //  OpDientes
        private static String[] OpDientesSplit;
        /// <summary>
        /// OpDientes, OpDientes_Matrix and OpDientes_Index start null. The jagged ones need each
        /// row allocated before use.
        /// </summary>
        private static String[] OpDientes;
        private static String[][] OpDientes_Matrix;
        private static int[][] OpDientes_Index;
        private static String[][] OpFaseLeva;
        private static byte[][] TablaCBIny_Fonica;
        private static byte[][] TablaCBIny;
        /// <summary>
        /// The static int array and the instance int on the next line are separate: writing one
        /// never changes the other.
        /// </summary>
        private static int[] OpPeriodo_ControlTurbo_INDICE;
        private int Periodo_ControlTurbo_INDICE;
        /// <summary>
        /// From here on the Op string arrays have no initializer and stay null until filled.
        /// Reading Length or an element before then throws NullReferenceException.
        /// </summary>
        private static String[] OpPeriodo_FreqMuestreo_MAP;
        private static String[] OpNTiempos;
        private static String[] OpNTiemposRotativo;
        private static String[] OpCilindros;
        private static String[] OpRotores;
        private static String[] OpTipoCorreccion;
        private static String[] OpTipoTabla;
        private static String[] OpTipoEnc;
        private static String[] OpTipoSalida;
        private static String[] OpNBobinas;
        private static String[] OpAcRapida;
        private static String[] OpRampas;
        private static String[] OpComb;
        private static String[] OpTipoIny;
        private static String[] OpTipoAngIny;
        private static String[] OpTipoAngCarga;
        private static String[] OpTipoTablaLambda;
        private static String[] OpTipoState;
        private static String[] OpTipoTabla_Turbo;
        private static String[] OpTipoTabla_Turbo_R750;
        private static String[] OpTipoDeteccionMarcha;
        private static String[] OpTipoTablaSensorTemp;
        private static String[] OpTipoStateAlertas;
        private static String[] OpTipoStateFunc;
        private static String[] OpTipoCorreccInTime;
        private static String[] OpTipoStateAtm;
        private static String[] OpTipoComienzoCarrera;
        private static String[] OpTipoStateAutotune;
        private static String[] OpTipoTimeSave;
        private static String[] OpTipoSensorVel;
        private static String[] OpCorreccInTimeEtapas;
        private static String[] OpTipoAntilag;
        private static String[] OpNEtapasNitro;
        private static String[] OpTipoCorte;
        private static String[] OpTipoBomba;
        private static String[] OpSenal;
        private static String[] OpPeriodo_ControlTurbo;
        private static String[] OpNMarchas;
        private static String[] OpCigClase;
        private static String[] OpLevaClase;
        private static String[] OpSonda;
        private static String[] OpDataVariables;
        private static String[] OpDataVariables_57;
        private static String[] OpDataVariables_R750;
        private static String[] OpDataRefresco;
        private static String[] OpDataComienzo;
        private static String[] OpDataComienzo_58;
        private static String[] OpTipoAuto;
        private static String[] OpPinesSalida;
        private static String[] OpPinesSalidaA;
        private static String[] OpPinesEntrada;
        private static String[] OpPinesEntradaA;
        private static String[] OpPinesFunc;
        private static String[] OpPinesFunc_D;
        /// <summary>
        /// The enable arrays hold ints, unlike the byte arrays used for the other per-item options.
        /// </summary>
        private static int[] OpPinesSalida_Enabled;
        private static int[] OpPinesEntrada_Enabled;
        /// <summary>
        /// TLFuncionX_In, TLFuncionX_Out and TLFuncionX_Func each have 20 null slots. Their IndexOf
        /// arrays are not allocated here.
        /// </summary>
        private static TLFuncion[] TLFuncionX_In = new TLFuncion[20];
        private static int[] IndexOf_TLFuncionX_In;
        private static int[] IndexOf_TLFuncionX_In2;
        private static TLFuncion[] TLFuncionX_Out = new TLFuncion[20];
        private static int[] IndexOf_TLFuncionX_Out;
        private static TLFuncion[] TLFuncionX_Func = new TLFuncion[20];
        private static int[] IndexOf_TLFuncionX_Func;
        private static String[] OpFuncProgMagnitud;
        /// <summary>
        /// OpFuncProg_State, _Decimales, _Maximo and _Minimo start null and are separate arrays, so
        /// nothing here keeps their lengths equal.
        /// </summary>
        private static byte[] OpFuncProg_State;
        private static double[] OpFuncProg_Decimales;
        private static int[] OpFuncProg_Maximo;
        private static int[] OpFuncProg_Minimo;
        private static String[] OpPinesEntradaAA;
        /// <summary>
        /// Same set of arrays for entries, also null until assigned.
        /// </summary>
        private static double[] OpFuncProgEnt_Decimales;
        private static int[] OpFuncProgEnt_Maximo;
        private static int[] OpFuncProgEnt_Minimo;
        private static byte[] OpFuncProgEnt_State;
        private static byte[] OpFuncProgEnt_IdReverse;
        private static byte[] OpFuncProgEnt_IdChip;
        /// <summary>
        /// PL_X and LPL_X have 10 slots each, LL_X has 100 and LND_X has 20.
        /// </summary>
        private static Panel[] PL_X = new Panel[10];
        private static Label[] LPL_X = new Label[10];
        private static Label[] LL_X = new Label[100];
        private static Label[] LND_X = new Label[20];
        /// <summary>
        /// Twenty slots, the same length as LND_X, so one index from 0 to 19 fits both.
        /// </summary>
        private static NumericUpDown[] numericUpDowns = new NumericUpDown[20];
        /// <summary>
        /// When one of these values is assigned to NumericUpDown.DecimalPlaces, it must be between
        /// 0 and 99, or the setter throws ArgumentOutOfRangeException.
        /// </summary>
        private static byte[] ND_Decimales;
        private static byte[] ConvertDecimales;
        private static TCGraphicData TCGraphicDataX;
        /// <summary>
        /// comboBoxes and LCB_X both have 16 slots.
        /// </summary>
        private static ComboBox[] comboBoxes = new ComboBox[16];
        private static Label[] LCB_X = new Label[16];
        /// <summary>
        /// BN_X, LBN_X, PB_X, PBR_X and LPB_X each have 5 slots, valid at indices 0 to 4.
        /// </summary>
        private static Button[] BN_X = new Button[5];
        private static Label[] LBN_X = new Label[5];
        private static Panel[] PB_X = new Panel[5];
        private static Panel[] PBR_X = new Panel[5];
        private static Label[] LPB_X = new Label[5];
        /// <summary>
        /// Three outer slots whose Label rows start null.
        /// </summary>
        private static Label[][] LSubMenu_X = new Label[3][];
        /// <summary>
        /// These menu control arrays are unallocated, so their lengths are decided where they are
        /// created.
        /// </summary>
        private static Panel[] PTMenu_X;
        private static Label[] LTMenu_X;
        private static Panel[] PBMenu_X;
        private static Label[] LBMenu_X;
        private static Label[] LBMenuText_X;

        //GraficoLog
        private static byte fTablaLogSelected;
        private static byte[] fLog_SelectedIndex;
        /// <summary>
        /// A static TabControl reference shared by all instances and null until assigned.
        /// </summary>
        private static TabControl TCGraficoLog;
        private static TCGraphicLog[] TCGraphicLogX;
        private static Panel[] PCheckBox;
        /// <summary>
        /// bool flags per channel; each element reads false once the array is allocated.
        /// </summary>
        private static bool[] fStateChannel;
        private static Label[] LPosXY;
        private static double PosX, PosY;
        /// <summary>
        /// The charting types are written with their full names even though their namespace is
        /// imported.
        /// </summary>
        private static System.Windows.Forms.DataVisualization.Charting.Chart ChartTable;
        private static System.Windows.Forms.DataVisualization.Charting.ChartArea ChartAreaTable;
        /// <summary>
        /// Jagged DataPoint array; each row is allocated separately and may differ in length.
        /// </summary>
        private static System.Windows.Forms.DataVisualization.Charting.DataPoint[][] DataPointTableX;
        private static System.Windows.Forms.DataVisualization.Charting.Series[] SeriesTableX;
        /// <summary>
        /// The static byte TabIndex hides the form's inherited TabIndex property. Inside this class
        /// the simple name reaches this field, so the control's own value is only reachable as
        /// base.TabIndex.
        /// </summary>
        private static byte NTablasLog, TabIndex;
        private static double ValorMaximoX;
        private static double MayorMaxN;
        private static double MayorMinN;
        private static double ValorN, ValorNAux;
        private static double MayorDiffN;
        private static int ValorNInt;
        private static double ValorY;
        private static int ValorYLong;
        /// <summary>
        /// A ushort, range 0 to 65535.
        /// </summary>
        private static ushort Porcentaje10;
        private static byte fMostrarVentana;
        private static String OpEvento;
        private static String OpEventoIny;
        private static String OpEventoEnc;

        //Tablas
        private static byte CellColor_Red;
        /// <summary>
        /// Color components kept as bytes, which keeps each in the 0 to 255 range Color.FromArgb
        /// accepts; for example, (255, 0, 0) gives pure red.
        /// </summary>
        private static byte CellColor_Green;
        private static byte CellColor_Blue;
        private static byte CellColor_Red_Selected;
        private static byte CellColor_Green_Selected;
        private static byte CellColor_Blue_Selected;

        //Chart_Tables
        private static byte ChartContShow;
        /// <summary>
        /// Two byte counters starting at 0.
        /// </summary>
        private static byte ContTableSeries;

        //Stack
        private static int PruebaTps;
        /// <summary>
        /// A single shared StackComand reference, null until created.
        /// </summary>
        private static StackComand StackComando;
        private static string[] VectorAux;
        private static byte VarTipoDeFonica;
        private static byte TipoDeFonicaAnt;
        private static byte fRalentiPWM;
        private static byte fLimitadorNeumaticos;
        private static String[] StringX_In_Excepcion;
        private static String[] StringX_InAn_Excepcion;
        private static String[] StringX_InCp_Excepcion;
        private static String[] OpSensorVel;
        private static String[] OpSensorVel_Datalog;
        private static bool OpSensorVel_Arrastre;
        private static bool OpSensorVel_Arrastre_Datalog;

        //General
        private static byte[] OpVector_COMANDO;
        private static byte NOpciones_COMANDO;
        private static byte Lcd_Sel_COMANDO;
        /// <summary>
        /// Three shorts, range -32768 to 32767.
        /// </summary>
        private static short PruebaFileDatalog;
        private static short VarGeneral4Puta;
        private static short CalculoMatrizInit;
        private static byte CalculoMatrizAnt;
        private static byte BobSenalAntI;
        private static double ValorDoubleParametroAux;
        private static byte ContColor;
        private static byte RowOffsetAux, TipoTablaLargoAux;
        private static byte fCBoxSeguir;
        private static byte IndiceMarcha;
        private static byte Activo_ControlTurboAnt;
        private static byte IndiceMarchaAnt;
        /// <summary>
        /// Both shorts are limited to 32767, so a value such as 40000 cannot be stored without
        /// overflow.
        /// </summary>
        private static short RpmMaxActivacion, RpmMaxActivacionAux;
        private static byte TimeFinalizacion_ElectroAux, RotativoAnt;

        //Numerics
        private static int ContPosVector;
        /// <summary>
        /// ConvertAltOpcion and ConvertAltOpcion_Dis are jagged byte tables, null until their rows
        /// are built.
        /// </summary>
        private static byte[][] ConvertAltOpcion;
        private static byte[][] ConvertAltOpcion_Dis;

        //Pin enchufes
        private static String[] SeqPinesEnc;
        /// <summary>
        /// SeqPinesEnc and SeqPinesIny start null.
        /// </summary>
        private static String[] SeqPinesIny;

        private static byte fSerialInt;
        private static byte IntervalSerial;
        private static byte NInvalidos;
        private static byte fqTimer;
        private static byte fInterrupt;
        private static byte NfInterrupt;
        /// <summary>
        /// A uint. SerialPort.BytesToRead is an int, so comparing the two promotes both to long.
        /// </summary>
        private static uint NBytes2ReadMax;
        private static byte fRecepcionAux;
        private static VSeguridad VSeguridadM;
        private static VCarga VCargaM;
        private static VMessage VMessageM;
        private static String PuertoDefault;
        private static String PuertoNameAux;
        private static String[] ArrayPuertos;
        private static int HeightAux;
        private static double ValorCell;
        private static double ValorCellAux;
        /// <summary>
        /// Stored as bytes, while DataGridView row and column indexes are ints, so only indexes 0
        /// to 255 fit.
        /// </summary>
        private static byte EnviarFilaX, EnviarColumnaX;
        private static byte fMouseUpDown_Cell;
        private static byte fCellStateChanged;
        private static byte fBotonPlus;
        private static double VarPlus;
        private static byte RowOffset;
        private static byte fNivelTimer;
        /// <summary>
        /// Jagged table of doubles, one row array per copied row.
        /// </summary>
        private static double[][] CopyClipboard_Table;
        private static byte fRefreshSelected;
        private static byte fSelectedTabla;
        private static byte[] BotonEspecial;
        private static byte NSubOpcionesTop;
        private static byte[] MouseLeaveTop = new byte[32];
        /// <summary>
        /// NombreFile has 32 chars, MouseLeaveSup 32 bytes and MouseLeaveLeft 64 bytes.
        /// </summary>
        private static char[] NombreFile = new char[32];
        private static byte[] MouseLeaveSup = new byte[32], MouseLeaveLeft = new byte[64];
        private static byte fGuardado_Pendiente;
        private static byte NSubOpciones, NSubOpcionesAntG;
        private static byte ValorCB_Ant;
        private static double ValorNUD_Ant;
        private static byte fBotonDown;
        private static bool StateCursor;
        private static double PosicionX;
        private static String PosicionXX;
        private static double e_X, e_Y;
        private static DataGridViewCell DataGridViewCellXX;
        private static byte TimerSerialCont2;
        private static byte fBorrar_log;
        private static byte fGuardado_Exitoso;
        private static byte SciTiempoMax, SciTiempoX;
        private static int ContErrorGuardar;
        private static byte fRefreshPosXYTable, fRefreshPosXYTable2, fRefreshPosXYTable3;
        /// <summary>
        /// A Color field starts as Color.Empty, whose IsEmpty is true. That is not the same as
        /// Color.Black even though both have zero components.
        /// </summary>
        private static System.Drawing.Color ColorAuxAnt, ColorSelAuxAnt;
        private static System.Drawing.Color ColorAuxAntTimer, ColorSelAuxAntTimer;
        /// <summary>
        /// Current and previous cell positions as ints, all starting at 0.
        /// </summary>
        private static int PosX_Tabla, PosXAnt_Tabla, PosY_Tabla, PosYAnt_Tabla;
        private static int PosX_TablaTimer, PosXAnt_TablaTimer, PosY_TablaTimer, PosYAnt_TablaTimer;
        private static int PosX_TablaAux, PosY_TablaAux;
        /// <summary>
        /// A ushort total, range 0 to 65535.
        /// </summary>
        private static ushort SciTiempo_Actualizacion_Total;
        private static int PosRealTablaX;
        private static int PosRealTablaY;
        private static int RefrescoDGV;
        private static int RefrescoDGVAux;
        private static int RefrescoDGV2;
        private static int RefrescoDGV2Aux;
        private static byte fFreqRecargar, fFreqRecargarMax;
        private static int SciTiempo_Carga_MAX;
        /// <summary>
        /// Static, unlike the instance BackgroundWorker fields above, so one worker object is
        /// shared by every form instance.
        /// </summary>
        private static System.ComponentModel.BackgroundWorker BWSerialPort;
        private static byte IDSerieX;
        private static byte IDSerieXAnt;
        /// <summary>
        /// Boxed like the other ValueType fields, and null until first assigned.
        /// </summary>
        private static ValueType PCursorWidget;
        private static byte fGuardadoProyecto_Exitoso;
        private static byte fGuardarProyecto;
        private static byte fCerrarPrograma;
        private static byte fCloseLogSelected;
        private static byte fFileSystemChanged;
        private static byte fContRow;
        private static byte fContRowMax;
        /// <summary>
        /// A byte starting at 0, the last of the shared static fields.
        /// </summary>
        private static byte ValorCMenu;
    }
}
