/*
 * A five-page wizard that collects a new project's engine settings. Picking the engine cycle,
 * cylinder count, wheel or cam sensor rebuilds the ignition and injection type lists. Picking a
 * type fills the pin combos from the SeqPines tables. The pages share a few pieces of form state:
 * NCilindros, fOpCilindros and TablaCBIny, which the code edits in place. Moving past the last
 * page sets Module1.fProyectoNuevo and closes the form. After that, SetProyectoNuevo writes the
 * choices into the configuration and table arrays and cuts each table at the RPM or MAP limit.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AplicacionGenerica
{
	public partial class NewProjectForm : Form
	{
        private string Directorio;
        private string[] Carpetas;
        /// <summary>
        /// Created in the constructor. Later code reads its CBModelo and CBVersion text and its
        /// StateNuevo. When StateNuevo is 5, its SPNuevo port is closed and handed back by
        /// SetProyectoNuevo.
        /// </summary>
        private VSPort VSPortV;
        private System.IO.Ports.SerialPort PuertoSerie;
        private string PuertoNameAux;
        private System.ComponentModel.BackgroundWorker BWSerialPort;
        // Next image pair: normal and hover; steps below 4 use 0/1, step 4 uses 2/3.
        private int[] ImageIndexSig = { 0, 1 };
        // 1 skips the injection step.
        private byte fModelo;
        /// <summary>
        /// 0 while CBCilindros holds the full OpCilindros list. 1 while CBTiempos is at index 2,
        /// when that list is cut down to "2" alone.
        /// </summary>
        private byte fOpCilindros;
        // Matches the cylinder combo's default, index 3 of OpCilindros.
        private byte NCilindros = 4;

        /// <summary>
        /// There is no "7", so the seven-cylinder rows of TablaCBIny and the SeqPines tables are
        /// never reached from this list. "8" maps to row 8 of TablaCBIny and to offset (8-1)*6 = 42
        /// in the pin tables, the last six entries.
        /// </summary>
        private string[] OpCilindros = { "1", "2", "3", "4", "5", "6", "8" };
        // Column 1 is offered only with the distributor, column 2 only with a toothed wheel and
        // column 5 only with a cam sensor; SetComboCilindrosIny sets those three columns.
        private string[] OpTipoIny = { "Simultaneo", "Alternado", "Semisecuencial", "Por pares", "Por bancos", "Secuencial" };
        // One row per cylinder count (row 0 unused), one column per OpTipoIny entry.
        private byte[][] TablaCBIny = {
            new byte[] { 0, 0, 0, 0, 0, 0 }, new byte[] { 1, 0, 0, 0, 0, 0 }, new byte[] { 1, 0, 0, 1, 0, 0 },
            new byte[] { 1, 0, 0, 0, 0, 0 }, new byte[] { 1, 0, 0, 1, 1, 0 }, new byte[] { 1, 0, 0, 0, 0, 0 },
            new byte[] { 1, 0, 0, 1, 1, 0 }, new byte[] { 1, 0, 0, 0, 0, 0 }, new byte[] { 1, 0, 0, 1, 1, 0 } };
        /// <summary>
        /// The three names are matched by text in SetFunc_CBTipoEnc_SelectedIndexChanged. That
        /// position selects the column inside each six-string group of SeqPinesEnc, so this order
        /// must match the table.
        /// </summary>
        private string[] STipoEnc = { "Secuencial", "Chispa Perdida", "Distribuidor" };
        // Pin strings: character 0 is "no pin", then one output per character. SeqPinesEnc has six
        // per cylinder count (STipoEnc order, then again for the rotary cycle); SeqPinesIny six
        // per cylinder count in OpTipoIny order.
        private string[] SeqPinesEnc = {
            "-1", "-1", "-1", "-1", "-1", "-1",
            "-12", "-1", "-1", "-12", "-1", "-1",
            "-123", "-12", "-1", "-123", "-12", "-1",
            "-1234", "-12", "-1", "-1234", "-12", "-1",
            "-12345", "-123", "-1", "-12345", "-123", "-1",
            "-123456", "-123", "-1", "-123456", "-123", "-1",
            "-1234567", "-1234", "-1", "-1234567", "-1234", "-1",
            "-12345678", "-1234", "-1", "-12345678", "-1234", "-1" };
        private string[] SeqPinesIny = {
            "-1", "-1", "-1", "-1", "-1", "-1",
            "-1", "-12", "-12", "-1", "-12", "-12",
            "-1", "-12", "-123", "-12", "-12", "-123",
            "-1", "-12", "-1234", "-12", "-12", "-1234",
            "-1", "-12", "-12345", "-123", "-12", "-12345",
            "-1", "-12", "-123456", "-123", "-12", "-123456",
            "-1", "-12", "-1234567", "-1234", "-12", "-1234567",
            "-1", "-12", "-12345678", "-1234", "-12", "-12345678" };

        /// <summary>
        /// InitializeComponent must run first, because the later calls rename and refill the
        /// designer's controls.
        /// </summary>
        public NewProjectForm()
        {
            InitializeComponent();
            // The model and version lists are built on PVersion, as VConexion builds its own.
            VSPortV = new VSPort(this.PVersion, 1);
            // The version panel starts in whatever connection state Module1 holds, so a connection
            // made before the wizard opened carries over.
            VSPortV.SetStateConexion(Module1.EstadoConexion, Module1.IndexVersionConexion, Module1.IndexPuertoConexion);
            Init4Lenguaje();
        }

        /// <summary>
        /// Sets the combos' starting entries and always opens the wizard on step 0, resetting the
        /// shared Module1.PasoAsistente counter.
        /// </summary>
        private void VNuevo_Load(object sender, EventArgs e)
        {
            this.CBDientes.SelectedIndex = 0;
            this.CBTiempos.SelectedIndex = 0;
            this.CBRampas.SelectedIndex = 0;
            Module1.PasoAsistente = 0;
            this.SetPanel(Module1.PasoAsistente);
        }

        // Shows the step's page with the Previous/Next bar and marks the step on the left; past
        // the last page the wizard is finished and closes.
        private void SetPanel(byte Paso)
        {
            // Pasos and Botones both hold five panels, and Paso indexes both, so they must stay
            // the same length and in the same step order.
            Panel[] Pasos = { this.PPaso0, this.PPaso1, this.PPaso2, this.PPaso3, this.PPaso4 };
            Panel[] Botones = { this.PPanelBotonPaso1, this.PPanelBotonPaso2, this.PPanelBotonPaso3, this.PPanelBotonPaso4, this.PPanelBotonPaso5 };
            // Paso is a byte, so only the upper bound needs checking. Any value of 5 or more ends
            // the wizard.
            if (Paso >= Pasos.Length)
            {
                // The wizard is finished: the main window makes its project (Module1.fProyectoNuevo).
                Module1.fProyectoNuevo = 1;
                this.Close();
                return;
            }
            // A WinForms control has a single parent, so adding the shared title and button panel
            // to this page removes it from the page it sat on before.
            Pasos[Paso].Controls.Add(this.TLPanelTitulo);
            this.PreviousLabel.Visible = Paso != 0;
            for (int i = 0; i < Botones.Length; i++)
            {
                // Only the current step's marker gets the blue fill. Every other marker is reset
                // to transparent, so leaving a step clears its mark.
                Botones[i].BackColor = i == Paso ? Color.FromArgb(145, 185, 216) : Color.Transparent;
            }
            // The tab control's page order must match Pasos, since the same index picks both.
            this.TCAsistente.SelectedIndex = Paso;
        }

        // 0 when the version's folder is under Recursos, 1 when it is missing. The full path is
        // tested because Mono maps backslashes only in rooted paths.
        private int GetVersionTabla_VectorX(string Modelo, string Version)
        {
            return System.IO.Directory.Exists(System.IO.Path.GetFullPath("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version))) ? 0 : 1;
        }

        /// <summary>
        /// Finds the selected injection type's position in OpTipoIny and picks that cylinder
        /// count's pin string. Example: 4 cylinders with "Secuencial" (position 5) gives (4-1)*6+5
        /// = 23, which is "-1234", so CBPin0 to CBPin3 select outputs 1, 2, 3 and 4.
        /// </summary>
        private void SetFunc_CBTipoIny_SelectedIndexChanged()
        {
            int Tipo = Array.IndexOf(this.OpTipoIny, this.CBTipoIny.SelectedItem.ToString());
            this.SetFuelPinCBAll(this.SeqPinesIny[(this.NCilindros - 1) * this.OpTipoIny.Length + Tipo], 0);
        }

        /// <summary>
        /// Releases the designer's component container, but only when one was created.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Sets every label's Spanish text and fills the fixed combos, choosing each combo's
        /// starting entry.
        /// </summary>
        private void Init4Lenguaje()
        {
            this.label11.Text = "Proyecto";
            this.label2.Text = "Nombre";
            this.label3.Text = "Ubicación";
            this.label48.Text = "Rampas";
            this.LFileExist.Text = "Escriba un nombre";
            this.button1.Text = "Examinar";
            this.label1.Text = "Conexión";
            this.label25.Text = "Nuevo Proyecto";
            this.label26.Text = "Señal de Rpm";
            this.label33.Text = "Inyección";
            this.label34.Text = "Ignición";
            this.label68.Text = "Tabla";
            this.LTituloProyectos.Text = "Asistente de nuevo proyecto";
            this.label9.Text = "Rueda fónica";
            this.label65.Text = "Dientes";
            this.label64.Text = "Cilindros/Rotores";
            this.label66.Text = "Offset (º)";
            this.label21.Text = "Fónica";
            this.label35.Text = "Sensores";
            this.label6.Text = "Sensor";
            this.label7.Text = "Señal";
            this.label8.Text = "Fase (º)";
            this.label63.Text = "Cigueñal";
            this.label10.Text = "Leva";
            this.label5.Text = "Filtros";
            this.label13.Text = "Trigger (useg)";
            this.label12.Text = "Rechazo (%)";
            this.label4.Text = "Ventana (%)";
            this.label15.Text = "Cigueñal";
            this.label14.Text = "Leva";
            this.LCigTriguer.Text = "Desactivado";
            this.LCigRechazo.Text = "Desactivado";
            this.LCigVentana.Text = "Desactivado";
            this.LLevaTriguer.Text = "Desactivado";
            this.CBCaptor.Items.Clear();
            this.CBCaptor.Items.Add("Hall 5V");
            this.CBCaptor.Items.Add("Inductivo Alto");
            this.CBCaptor.Items.Add("Inductivo");
            this.CBCaptor.SelectedIndex = 2;
            this.CBCaptorSenal.Items.Clear();
            this.CBCaptorSenal.Items.Add("Normal");
            this.CBCaptorSenal.Items.Add("Invertido");
            this.CBCaptorSenal.SelectedIndex = 0;
            this.CBLeva.Items.Clear();
            this.CBLeva.Items.Add("<Sin Leva>");
            this.CBLeva.Items.Add("Hall 5V");
            this.CBLeva.Items.Add("Inductivo");
            this.CBLeva.SelectedIndex = 0;
            this.CBLevaSenal.Items.Clear();
            this.CBLevaSenal.Items.Add("Normal");
            this.CBLevaSenal.Items.Add("Invertido");
            this.CBLevaSenal.SelectedIndex = 0;
            this.label50.Text = "General";
            this.label56.Text = "Tipo";
            this.label54.Text = "Cilindrada";
            this.label55.Text = "Ac. Rapda";
            this.label45.Text = "Rampas";
            this.label41.Text = "Rampa 1";
            this.LRampa2.Text = "Rampa 2";
            this.LApertura_1.Text = "T. Apertura";
            this.LCaudal_Total_1.Text = "Caudal Total";
            this.LCombustible_1.Text = "Combustible";
            this.label52.Text = "Secuencia";
            this.CBSalidaIny.Items.Clear();
            this.CBSalidaIny.Items.Add("por MAP");
            this.CBSalidaIny.Items.Add("por TPS");
            this.CBSalidaIny.SelectedIndex = 0;
            this.CBTipoCombustible_1.Items.Clear();
            this.CBTipoCombustible_1.Items.Add("Nafta");
            this.CBTipoCombustible_1.Items.Add("Metanol (100%)");
            this.CBTipoCombustible_1.Items.Add("Metanol (75%)");
            this.CBTipoCombustible_1.Items.Add("Metanol (50%)");
            this.CBTipoCombustible_1.Items.Add("Metanol (25%)");
            this.CBTipoCombustible_1.SelectedIndex = 0;
            this.CBTipoCombustible_2.Items.Clear();
            this.CBTipoCombustible_2.Items.Add("Nafta");
            this.CBTipoCombustible_2.Items.Add("Metanol (100%)");
            this.CBTipoCombustible_2.Items.Add("Metanol (75%)");
            this.CBTipoCombustible_2.Items.Add("Metanol (50%)");
            this.CBTipoCombustible_2.Items.Add("Metanol (25%)");
            this.CBTipoCombustible_2.SelectedIndex = 0;
            this.label42.Text = "General";
            this.label27.Text = "Tipo";
            this.label23.Text = "Salida";
            this.label22.Text = "Duración";
            this.label24.Text = "Latencia";
            this.label67.Text = "Secuencia";
            // This first list is in a different order from STipoEnc. SetComboCilindrosEnc replaces
            // it with a filtered list in STipoEnc order.
            this.CBTipoEnc.Items.Clear();
            this.CBTipoEnc.Items.Add("Chispa Perdida");
            this.CBTipoEnc.Items.Add("Secuencial");
            this.CBTipoEnc.Items.Add("Distribuidor");
            this.CBTipoEnc.SelectedIndex = 0;
            this.CBSalidaEnc.Items.Clear();
            this.CBSalidaEnc.Items.Add("Descendente");
            this.CBSalidaEnc.Items.Add("Ascendente");
            this.CBSalidaEnc.Items.Add("Des.(MSD)");
            this.CBSalidaEnc.SelectedIndex = 0;
            this.label44.Text = "General";
            this.label46.Text = "Corrección";
            this.label60.Text = "Perfil de leva";
            this.label61.Text = "Compresión";
            this.label62.Text = "de Motor";
            this.label53.Text = "Límites";
            this.LRampa2Tabla.Text = "Rampa 2";
            this.LIniciarLuego.Text = "Iniciar luego de";
            this.CBCorreccion.Items.Clear();
            this.CBCorreccion.Items.Add("Turbo MAP");
            this.CBCorreccion.Items.Add("Aspirado MAP");
            this.CBCorreccion.Items.Add("TPS");
            this.CBCorreccion.SelectedIndex = 0;
            this.CBPerfilLeva.Items.Clear();
            this.CBPerfilLeva.Items.Add("Agresivo");
            this.CBPerfilLeva.Items.Add("Intermedio");
            this.CBPerfilLeva.Items.Add("Estandar");
            this.CBPerfilLeva.SelectedIndex = 0;
            this.CBCompresionMotor.Items.Clear();
            this.CBCompresionMotor.Items.Add("Mayor a 10,5");
            this.CBCompresionMotor.Items.Add("Entre 8,5 y 10,5");
            this.CBCompresionMotor.Items.Add("Menor a 8,5");
            this.CBCompresionMotor.SelectedIndex = 0;
            this.LTiempos.Text = "Ciclo de Motor";
            this.CBCilindros.Items.Clear();
            this.CBCilindros.Items.AddRange(this.OpCilindros);
            // Index 3 is "4", the same as the NCilindros field's starting value, so the field and
            // the combo agree before any change event.
            this.CBCilindros.SelectedIndex = 3;
            this.fOpCilindros = 0;
        }

        /// <summary>
        /// Joins model and version with a backslash, for example "A" and "B" give "A\B". This is
        /// the relative folder under Recursos used for the version's images and for the existence
        /// test.
        /// </summary>
        private string GetStringDirectory_Modelo(string Modelo, string Version)
        {
            return Modelo + "\\" + Version;
        }

        private void InitPanelSigAnt(string Modelo, string Version)
        {
            this.ILSig.Images.Clear();
            // Each image is loaded from a path relative to the working directory, under
            // Recursos\Modelo\Version\VNuevo, and a copy is kept, so the file is released. A
            // missing file throws here, and the ImageList index order follows the order of these
            // Add calls.
            using (Image i = Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VNuevo\\1_0A.png")) this.ILSig.Images.Add(new Bitmap(i));
            using (Image i = Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VNuevo\\1_0V.png")) this.ILSig.Images.Add(new Bitmap(i));
            using (Image i = Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VNuevo\\1_1A.png")) this.ILSig.Images.Add(new Bitmap(i));
            using (Image i = Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VNuevo\\1_1V.png")) this.ILSig.Images.Add(new Bitmap(i));
            // The previous-button list gets a single pair of images, at indices 0 and 1, taken
            // from files named with the prefix 2.
            this.ILAnt.Images.Clear();
            using (Image i = Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VNuevo\\2_0A.png")) this.ILAnt.Images.Add(new Bitmap(i));
            using (Image i = Image.FromFile("Recursos\\" + this.GetStringDirectory_Modelo(Modelo, Version) + "\\VNuevo\\2_0V.png")) this.ILAnt.Images.Add(new Bitmap(i));
        }

        // The model and version the project is made for, chosen or found by the version panel.
        internal string[] GetModeloVersion()
        {
            return new string[] { this.VSPortV.CBModelo.Text, this.VSPortV.CBVersion.Text };
        }

        /// <summary>
        /// The finished wizard's choices applied to the model's data: the configuration section
        /// gets the cylinders, the injection and ignition types and the wheel, then the RPM limit
        /// and the MAP limit in hundredths, which may be below zero (little-endian shorts, as the
        /// tables); each table is cut at its axis's limit. Returns the port the wizard found the
        /// ECU on, released for the main window, or null offline.
        /// </summary>
        internal unsafe string SetProyectoNuevo(byte[] Configuracion, byte[] RpmAvance, byte[] Avance, byte[] RpmEficiencia, byte[] EficienciaRpm, byte[] MapEficiencia, byte[] EficienciaMap)
        {
            // The Module1 value copies are made before the arrays are filled.
            this.InitDefaultValues();
            // The decimal is truncated to a whole number. The conversion throws OverflowException
            // if the value falls outside the ushort range.
            ushort rpm = (ushort)this.NDRpmMax.Value;
            // The value in hundredths goes through short so that a value below zero keeps its
            // two's-complement bits. Example: -0.5 gives -50, stored as 65486 (0xFFCE). A result
            // outside the short range throws OverflowException.
            ushort map = (ushort)(short)(this.NDMapMax.Value * 100);
            ushort largo;
            Configuracion[0] = this.NCilindros;
            // Both indices are positions in the combo's current, filtered list, not indices into
            // OpTipoIny or STipoEnc. Example: with 4 cylinders and no cam, "Chispa Perdida" is
            // stored as 0.
            Configuracion[1] = (byte)this.CBTipoIny.SelectedIndex;
            Configuracion[2] = (byte)this.CBTipoEnc.SelectedIndex;
            Configuracion[3] = (byte)this.CBDientes.SelectedIndex;
            // The arrays are pinned so the raw pointers stay valid while the limits are written
            // and the tables are cut.
            fixed (byte* c = Configuracion, x = RpmAvance, y = Avance, x2 = RpmEficiencia, y2 = EficienciaRpm, x3 = MapEficiencia, y3 = EficienciaMap)
            {
                ((ushort*)c)[2] = rpm;
                ((ushort*)c)[3] = map;
                // Tam is half the Y array's byte length, so each X array must hold at least that
                // many shorts. rpm is compared as a signed value against short X values, so a
                // limit above 32767 cuts nothing.
                this.SetTabla_Limites((short*)x, (short*)y, (ushort)(Avance.Length / 2), &largo, rpm);
                this.SetTabla_Limites((short*)x2, (short*)y2, (ushort)(EficienciaRpm.Length / 2), &largo, rpm);
                // The MAP limit is passed back through short, so a limit below zero is compared as
                // a negative number. Example: 65486 is compared as -50.
                this.SetTabla_Limites((short*)x3, (short*)y3, (ushort)(EficienciaMap.Length / 2), &largo, (short)map);
            }
            if (this.VSPortV.StateNuevo != 5)
            {
                return null;
            }
            // The port is closed and the panel set to disconnected before its name is returned, so
            // the caller receives a port that nothing here still holds open.
            this.VSPortV.SPNuevo.Close();
            this.VSPortV.SetDesconectarState();
            return this.VSPortV.SPNuevo.PortName;
        }

        /// <summary>
        /// Cuts a table at the first point whose X reaches LimiteFinal and flattens the Y values
        /// after it. X must be ascending for the cut to fall in the right place. If no X reaches
        /// the limit, Y is left unchanged and *LargoP is not written.
        /// </summary>
        public unsafe void SetTabla_Limites(short* VectorX, short* VectorY, ushort Tam, ushort* LargoP, int LimiteFinal)
        {
            byte IndiceCorte = 0;
            bool corte = false;
            Module1.Indice = 0u;
            // Module1.Indice is a shared static counter used as the loop index, so no other code may
            // use it while this runs.
            while (Module1.Indice < Tam)
            {
                // At the first X at or above LimiteFinal, the table is cut off at the last point
                // not above the limit, and its length is written to *LargoP. Example: X =
                // {0,50,100,150}, limit 120 gives Module1.Indice = 2 and *LargoP = 3.
                if (!corte && VectorX[Module1.Indice] >= LimiteFinal)
                {
                    // If the X value overshoots the limit, the last index is stepped back by one.
                    // If it lands exactly on the limit, that point is kept, as is the first point,
                    // which has none before it.
                    if (VectorX[Module1.Indice] != LimiteFinal && Module1.Indice != 0)
                    {
                        Module1.Indice -= 1u;
                    }
                    *LargoP = (ushort)(Module1.Indice + 1u);
                    // Every later Y is set equal to Y at the cut point, so the curve stays flat
                    // past the limit. The index is stored in a byte; corte marks the cut as done,
                    // so a cut at index 0 flattens the rest too.
                    IndiceCorte = (byte)Module1.Indice;
                    corte = true;
                }
                else if (corte)
                {
                    // Example: Y = {10,20,30,40} cut at index 2 becomes {10,20,30,30}.
                    VectorY[Module1.Indice] = VectorY[IndiceCorte];
                }
                Module1.Indice += 1u;
            }
        }
        /// <summary>
        /// Returns the index of the last point not above VariableX in an ascending array. An exact
        /// match returns its own index, and a value below the first point returns 0. Example:
        /// {0,50,100} with 70 gives 1, and with 100 gives 2. When every point is below VariableX,
        /// the loop ends and 0 is returned, as it is when Largo is 0.
        /// </summary>
        private unsafe int GetIndexFirstValue(short* ptrVar, int VariableX, int Largo)
        {
            int Posicion;
            for (int i = 0; i < Largo; i = checked(i + 1))
            {
                if (ptrVar[i] > VariableX)
                {
                    if (i != 0)
                    {
                        Posicion = i - 1;
                    }
                    else
                    {
                        Posicion = 0;
                    }
                    return Posicion;
                }
                if (ptrVar[i] == VariableX)
                {
                    Posicion = i;
                    return Posicion;
                }
            }
            return 0;
        }
        /// <summary>
        /// Copies a fixed set of Module1 fields into other Module1 fields, one assignment per pair.
        /// SetProyectoNuevo calls it before filling the project arrays.
        /// </summary>
        private void InitDefaultValues()
        {
            Module1.yy = Module1.su;
            Module1.zu = Module1.qm;
            Module1.sf = Module1.sz;
            Module1.tz = Module1.xs;
            Module1.qn = Module1.ud;
            Module1.tu = Module1.xl;
            Module1.wi = Module1.zx;
            Module1.tj = Module1.yh;
            Module1.sy = Module1.yn;
            Module1.sx = Module1.vs;
            Module1.qp = Module1.pp;
            Module1.qt = Module1.qy;
            Module1.ry = Module1.yx;
            Module1.zp = Module1.zj;
            Module1.xi = Module1.tk;
            Module1.ua = Module1.tb;
            Module1.xo = Module1.yp;
            Module1.wg = Module1.yj;
            Module1.uk = Module1.qo;
            Module1.uy = Module1.aaa;
            Module1.st = Module1.ps;
            Module1.za = Module1.sg;
            Module1.sb = Module1.vb;
            Module1.yf = Module1.zo;
            Module1.xh = Module1.zf;
            Module1.pu = Module1.um;
            Module1.xf = Module1.yg;
        }
        /// <summary>
        /// Returns the 1-based position of Dato in OpTipoIny. Example: "Por pares" gives 4. Text
        /// not in the list returns 1, the same as "Simultaneo".
        /// </summary>
        private byte GetTipoAlt(string Dato)
        {
            for (int i = 0; i < this.OpTipoIny.Length; i = checked(i + 1))
            {
                if (Dato == this.OpTipoIny[i])
                {
                    byte result = (byte)(i + 1);
                    return result;
                }
            }
            return 1;
        }

        private void CBDientes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "Distribuidor" wheel leaves no cam input, so the cam sensor, its signal and the
            // sequence phase are reset to their first entries and locked. Other wheels only unlock
            // the cam combo; the other two stay as Refresh4ChangeLeva left them. The injection
            // types depend on the wheel, so their list is rebuilt first.
            this.SetComboCilindrosIny(this.CBTipoIny, this.NCilindros, this.CBLeva.SelectedIndex);
            if (this.CBDientes.SelectedItem.ToString() == "Distribuidor")
            {
                this.CBLeva.SelectedIndex = 0;
                this.CBLeva.Enabled = false;
                this.CBLevaSenal.SelectedIndex = 0;
                this.CBLevaSenal.Enabled = false;
                this.CBFaseSeq.SelectedIndex = 0;
                this.CBFaseSeq.Enabled = false;
                return;
            }
            this.CBLeva.Enabled = true;
        }
        /// <summary>
        /// Index 0 of CBLeva is "&lt;Sin Leva&gt;". Without a cam the signal and phase combos are
        /// reset and locked, and with one they are unlocked. Both type lists are then rebuilt,
        /// because the "Secuencial" options depend on the cam.
        /// </summary>
        private void Refresh4ChangeLeva()
        {
            if (this.CBLeva.SelectedIndex == 0)
            {
                this.CBLevaSenal.SelectedIndex = 0;
                this.CBLevaSenal.Enabled = false;
                this.CBFaseSeq.SelectedIndex = 0;
                this.CBFaseSeq.Enabled = false;
            }
            else
            {
                this.CBLevaSenal.Enabled = true;
                this.CBFaseSeq.Enabled = true;
            }
            this.SetComboCilindrosEnc(this.CBTipoEnc, this.NCilindros, this.CBLeva.SelectedIndex);
            this.SetComboCilindrosIny(this.CBTipoIny, this.NCilindros, this.CBLeva.SelectedIndex);
        }
        private void CBLeva_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Refresh4ChangeLeva();
        }

        /// <summary>
        /// The count is parsed from the selected text, because OpCilindros skips "7" and so the
        /// list index is not the count. Both type lists are rebuilt for the new count.
        /// </summary>
        private void CBCilindros_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.NCilindros = (byte)Convert.ToInt32(this.CBCilindros.SelectedItem.ToString());
            this.SetComboCilindrosEnc(this.CBTipoEnc, this.NCilindros, this.CBLeva.SelectedIndex);
            this.SetComboCilindrosIny(this.CBTipoIny, this.NCilindros, this.CBLeva.SelectedIndex);
        }
        /// <summary>
        /// Entering CBTiempos index 2 cuts the cylinder list to "2" alone. Leaving it restores the
        /// full list at index 1, which is also "2". fOpCilindros makes each switch happen once per
        /// change of mode. After either switch, both type lists and both sets of pin combos are
        /// refreshed.
        /// </summary>
        private void CBTiempos_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedIndex == 2)
            {
                if (this.fOpCilindros == 0)
                {
                    this.CBCilindros.Items.Clear();
                    this.CBCilindros.Items.Add("2");
                    this.CBCilindros.SelectedIndex = 0;
                    this.NCilindros = (byte)Convert.ToInt32(this.CBCilindros.SelectedItem.ToString());
                    this.SetComboCilindrosEnc(this.CBTipoEnc, this.NCilindros, this.CBLeva.SelectedIndex);
                    this.SetComboCilindrosIny(this.CBTipoIny, this.NCilindros, this.CBLeva.SelectedIndex);
                    this.SetFunc_CBTipoEnc_SelectedIndexChanged();
                    this.SetFunc_CBTipoIny_SelectedIndexChanged();
                    this.fOpCilindros = 1;
                    return;
                }
            }
            else if (this.fOpCilindros == 1)
            {
                this.CBCilindros.Items.Clear();
                this.CBCilindros.Items.AddRange(this.OpCilindros);
                this.CBCilindros.SelectedIndex = 1;
                this.NCilindros = (byte)Convert.ToInt32(this.CBCilindros.SelectedItem.ToString());
                this.SetComboCilindrosEnc(this.CBTipoEnc, this.NCilindros, this.CBLeva.SelectedIndex);
                this.SetComboCilindrosIny(this.CBTipoIny, this.NCilindros, this.CBLeva.SelectedIndex);
                this.SetFunc_CBTipoEnc_SelectedIndexChanged();
                this.SetFunc_CBTipoIny_SelectedIndexChanged();
                this.fOpCilindros = 0;
            }
        }
        /// <summary>
        /// Example: 6 cylinders with "Chispa Perdida", outside CBTiempos index 2, gives (6-1)*6+0+1
        /// = 31, which is "-123". CBPinEnc0 to CBPinEnc2 then select outputs 1, 2 and 3, and
        /// CBPinEnc3 to CBPinEnc5 fall back to "-".
        /// </summary>
        private void SetFunc_CBTipoEnc_SelectedIndexChanged()
        {
            int OffsetCiclo;
            if (this.CBTiempos.SelectedIndex != 2)
            {
                OffsetCiclo = 0;
            }
            else
            {
                // At CBTiempos index 2, the second half of each six-string group is used.
                OffsetCiclo = 3;
            }
            int TipoEnc = 0;
            // The selected ignition type is matched by text against STipoEnc; an item matching
            // none of the three leaves TipoEnc at 0, which is the same pin string as STipoEnc[0].
            if (this.CBTipoEnc.SelectedItem.ToString() == this.STipoEnc[0])
            {
                TipoEnc = 0;
            }
            else if (this.CBTipoEnc.SelectedItem.ToString() == this.STipoEnc[1])
            {
                TipoEnc = 1;
            }
            else if (this.CBTipoEnc.SelectedItem.ToString() == this.STipoEnc[2])
            {
                TipoEnc = 2;
            }
            this.SetFuelPinCBAll(this.SeqPinesEnc[(this.NCilindros - 1) * 6 + OffsetCiclo + TipoEnc], 1);
        }
        private void CBTipoEnc_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetFunc_CBTipoEnc_SelectedIndexChanged();
        }

        /// <summary>
        /// Rebuilds the ignition list in STipoEnc order and selects its first entry. "Secuencial"
        /// is offered only with a cam (fLevaX nonzero) and only for 1 to 4 cylinders. Example: 4
        /// cylinders with a cam gives Secuencial, Chispa Perdida and Distribuidor. A count of 0
        /// leaves the items and the selection as they were.
        /// </summary>
        public void SetComboCilindrosEnc(ComboBox ComboBoxSel, byte NCilindrosX, int fLevaX)
        {
            if (NCilindrosX != 0)
            {
                ComboBoxSel.Items.Clear();
            }
            if (this.CBTiempos.SelectedIndex != 2)
            {
                switch (NCilindrosX - 1)
                {
                    case 0:
                        if (fLevaX != 0)
                        {
                            ComboBoxSel.Items.Add(this.STipoEnc[0]);
                        }
                        ComboBoxSel.Items.Add(this.STipoEnc[1]);
                        ComboBoxSel.Items.Add(this.STipoEnc[2]);
                        break;
                    case 1:
                        if (fLevaX != 0)
                        {
                            ComboBoxSel.Items.Add(this.STipoEnc[0]);
                        }
                        ComboBoxSel.Items.Add(this.STipoEnc[1]);
                        ComboBoxSel.Items.Add(this.STipoEnc[2]);
                        break;
                    // Three cylinders never get "Chispa Perdida".
                    case 2:
                        if (fLevaX != 0)
                        {
                            ComboBoxSel.Items.Add(this.STipoEnc[0]);
                        }
                        ComboBoxSel.Items.Add(this.STipoEnc[2]);
                        break;
                    case 3:
                        if (fLevaX != 0)
                        {
                            ComboBoxSel.Items.Add(this.STipoEnc[0]);
                        }
                        ComboBoxSel.Items.Add(this.STipoEnc[1]);
                        ComboBoxSel.Items.Add(this.STipoEnc[2]);
                        break;
                    // Five cylinders get "Distribuidor" only, with or without a cam.
                    case 4:
                        ComboBoxSel.Items.Add(this.STipoEnc[2]);
                        break;
                    case 5:
                        ComboBoxSel.Items.Add(this.STipoEnc[1]);
                        ComboBoxSel.Items.Add(this.STipoEnc[2]);
                        break;
                    case 6:
                        break;
                    case 7:
                        ComboBoxSel.Items.Add(this.STipoEnc[1]);
                        ComboBoxSel.Items.Add(this.STipoEnc[2]);
                        break;
                }
            }
            else
            {
                ComboBoxSel.Items.Clear();
                ComboBoxSel.Items.Add(this.STipoEnc[0]);
                ComboBoxSel.SelectedIndex = 0;
            }
            if (NCilindrosX != 0)
            {
                ComboBoxSel.SelectedIndex = 0;
            }
        }
        private void CBTipoIny_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetFunc_CBTipoIny_SelectedIndexChanged();
        }

        /// <summary>
        /// Rebuilds the injection list from row NCilindrosX of TablaCBIny after rewriting columns
        /// 1, 2 and 5 for the current wheel and cam. Those three columns' values are therefore
        /// always replaced before they are read. Example: 4 cylinders, a toothed wheel and a cam
        /// turn row {1,0,0,1,1,0} into {1,0,1,1,1,1}. That gives Simultaneo, Semisecuencial, Por
        /// pares, Por bancos and Secuencial.
        /// </summary>
        public void SetComboCilindrosIny(ComboBox ComboBoxSel, byte NCilindrosX, int fLevaX)
        {
            if (NCilindrosX != 0)
            {
                ComboBoxSel.Items.Clear();
                if (this.CBTiempos.SelectedIndex != 2)
                {
                    // FindString returns the first entry whose text starts with "Distribuidor",
                    // ignoring case.
                    if (this.CBDientes.SelectedIndex == this.CBDientes.FindString("Distribuidor"))
                    {
                        // The table is edited in place for every row, including row 0, so it
                        // always reflects the most recent wheel and cam choice.
                        for (int j = 0; j < this.TablaCBIny.Length; j = checked(j + 1))
                        {
                            this.TablaCBIny[j][1] = 1;
                            this.TablaCBIny[j][2] = 0;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.TablaCBIny.Length; j = checked(j + 1))
                        {
                            this.TablaCBIny[j][1] = 0;
                            this.TablaCBIny[j][2] = 1;
                        }
                    }
                    if (fLevaX != 0)
                    {
                        for (int j = 0; j < this.TablaCBIny.Length; j = checked(j + 1))
                        {
                            this.TablaCBIny[j][5] = 1;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.TablaCBIny.Length; j = checked(j + 1))
                        {
                            this.TablaCBIny[j][5] = 0;
                        }
                    }
                    for (int j = 0; j < this.OpTipoIny.Length; j = checked(j + 1))
                    {
                        if (this.TablaCBIny[(int)NCilindrosX][j] == 1)
                        {
                            // The last column, "Secuencial", is also tested against the cam flag
                            // here. So it is added only with a cam, even if its table cell were 1.
                            if (j != this.OpTipoIny.Length - 1)
                            {
                                ComboBoxSel.Items.Add(this.OpTipoIny[j]);
                            }
                            else if (fLevaX != 0)
                            {
                                ComboBoxSel.Items.Add(this.OpTipoIny[j]);
                            }
                        }
                    }
                }
                else
                {
                    // At CBTiempos index 2 the only injection type is "Secuencial".
                    ComboBoxSel.Items.Clear();
                    ComboBoxSel.Items.Add(this.OpTipoIny[5]);
                    ComboBoxSel.SelectedIndex = 0;
                }
                ComboBoxSel.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Reads the cylinder count again from the combo. Index 0 hides the second ramp's controls,
        /// and any other index shows them. Either way the injection list is rebuilt for the current
        /// count, wheel and cam.
        /// </summary>
        private void CBRampas_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            this.NCilindros = (byte)Convert.ToInt32(this.CBCilindros.SelectedItem.ToString());
            if (this.CBRampas.SelectedIndex == 0)
            {
                this.SetRampaVisible(false);
                this.SetComboCilindrosIny(this.CBTipoIny, this.NCilindros, this.CBLeva.SelectedIndex);
                return;
            }
            this.SetRampaVisible(true);
            this.SetComboCilindrosIny(this.CBTipoIny, this.NCilindros, this.CBLeva.SelectedIndex);
        }
        /// <summary>
        /// Shows or hides every control that belongs to the second ramp: its opening time, flow and
        /// fuel, and the MAP and TPS values where stage 2 starts.
        /// </summary>
        private void SetRampaVisible([MarshalAs(UnmanagedType.U1)] bool State)
        {
            this.LRampa2.Visible = State;
            this.NDApertura_2.Visible = State;
            this.NDCaudal_2.Visible = State;
            this.CBTipoCombustible_2.Visible = State;
            this.Lms2.Visible = State;
            this.LCm32.Visible = State;
            this.LRampa2Tabla.Visible = State;
            this.LIniciarLuego.Visible = State;
            this.LMapInicia.Visible = State;
            this.NDMapEtapa2.Visible = State;
            this.LMapIniciaKg.Visible = State;
            this.LTpsInicia.Visible = State;
            this.NDTpsEtapa2.Visible = State;
            this.LTpsInicia100.Visible = State;
            this.LRampa2Tabla.Visible = State;
            this.LIniciarLuego.Visible = State;
            this.PMarco12.Visible = State;
        }
        /// <summary>
        /// Sets the visibility of the first NPines injection pin label and combo pairs, up to 16.
        /// Pairs beyond NPines keep their current state, and values above 16 change no more.
        /// </summary>
        private void SetNPines(int NPines, [MarshalAs(UnmanagedType.U1)] bool State)
        {
            for (int Pin = 0; Pin < NPines; Pin = checked(Pin + 1))
            {
                switch (Pin)
                {
                    case 0:
                        this.LPin0.Visible = State;
                        this.CBPin0.Visible = State;
                        break;
                    case 1:
                        this.LPin1.Visible = State;
                        this.CBPin1.Visible = State;
                        break;
                    case 2:
                        this.LPin2.Visible = State;
                        this.CBPin2.Visible = State;
                        break;
                    case 3:
                        this.LPin3.Visible = State;
                        this.CBPin3.Visible = State;
                        break;
                    case 4:
                        this.LPin4.Visible = State;
                        this.CBPin4.Visible = State;
                        break;
                    case 5:
                        this.LPin5.Visible = State;
                        this.CBPin5.Visible = State;
                        break;
                    case 6:
                        this.LPin6.Visible = State;
                        this.CBPin6.Visible = State;
                        break;
                    case 7:
                        this.LPin7.Visible = State;
                        this.CBPin7.Visible = State;
                        break;
                    case 8:
                        this.LPin8.Visible = State;
                        this.CBPin8.Visible = State;
                        break;
                    case 9:
                        this.LPin9.Visible = State;
                        this.CBPin9.Visible = State;
                        break;
                    case 10:
                        this.LPin10.Visible = State;
                        this.CBPin10.Visible = State;
                        break;
                    case 11:
                        this.LPin11.Visible = State;
                        this.CBPin11.Visible = State;
                        break;
                    case 12:
                        this.LPin12.Visible = State;
                        this.CBPin12.Visible = State;
                        break;
                    case 13:
                        this.LPin13.Visible = State;
                        this.CBPin13.Visible = State;
                        break;
                    case 14:
                        this.LPin14.Visible = State;
                        this.CBPin14.Visible = State;
                        break;
                    case 15:
                        this.LPin15.Visible = State;
                        this.CBPin15.Visible = State;
                        break;
                }
            }
        }
        /// <summary>
        /// Works the same way for the ignition pin pairs, with any nonzero State meaning visible.
        /// </summary>
        private void SetNPinesEnc(int NPines, int State)
        {
            for (int Pin = 0; Pin < NPines; Pin = checked(Pin + 1))
            {
                switch (Pin)
                {
                    case 0:
                        this.LPinEnc0.Visible = State != 0;
                        this.CBPinEnc0.Visible = State != 0;
                        break;
                    case 1:
                        this.LPinEnc1.Visible = State != 0;
                        this.CBPinEnc1.Visible = State != 0;
                        break;
                    case 2:
                        this.LPinEnc2.Visible = State != 0;
                        this.CBPinEnc2.Visible = State != 0;
                        break;
                    case 3:
                        this.LPinEnc3.Visible = State != 0;
                        this.CBPinEnc3.Visible = State != 0;
                        break;
                    case 4:
                        this.LPinEnc4.Visible = State != 0;
                        this.CBPinEnc4.Visible = State != 0;
                        break;
                    case 5:
                        this.LPinEnc5.Visible = State != 0;
                        this.CBPinEnc5.Visible = State != 0;
                        break;
                    case 6:
                        this.LPinEnc6.Visible = State != 0;
                        this.CBPinEnc6.Visible = State != 0;
                        break;
                    case 7:
                        this.LPinEnc7.Visible = State != 0;
                        this.CBPinEnc7.Visible = State != 0;
                        break;
                    case 8:
                        this.LPinEnc8.Visible = State != 0;
                        this.CBPinEnc8.Visible = State != 0;
                        break;
                    case 9:
                        this.LPinEnc9.Visible = State != 0;
                        this.CBPinEnc9.Visible = State != 0;
                        break;
                    case 10:
                        this.LPinEnc10.Visible = State != 0;
                        this.CBPinEnc10.Visible = State != 0;
                        break;
                    case 11:
                        this.LPinEnc11.Visible = State != 0;
                        this.CBPinEnc11.Visible = State != 0;
                        break;
                    case 12:
                        this.LPinEnc12.Visible = State != 0;
                        this.CBPinEnc12.Visible = State != 0;
                        break;
                    case 13:
                        this.LPinEnc13.Visible = State != 0;
                        this.CBPinEnc13.Visible = State != 0;
                        break;
                    case 14:
                        this.LPinEnc14.Visible = State != 0;
                        this.CBPinEnc14.Visible = State != 0;
                        break;
                    case 15:
                        this.LPinEnc15.Visible = State != 0;
                        this.CBPinEnc15.Visible = State != 0;
                        break;
                }
            }
        }
        /// <summary>
        /// Tipo 0 fills the four injection pin combos, and any other value fills the six ignition
        /// pin combos. The k-th combo asks for character k+1 of the pin string.
        /// </summary>
        private void SetFuelPinCBAll(string Pines, int Tipo)
        {
            if (Tipo == 0)
            {
                this.SetFuelPin(this.CBPin0, Pines, 1);
                this.SetFuelPin(this.CBPin1, Pines, 2);
                this.SetFuelPin(this.CBPin2, Pines, 3);
                this.SetFuelPin(this.CBPin3, Pines, 4);
                return;
            }
            this.SetFuelPin(this.CBPinEnc0, Pines, 1);
            this.SetFuelPin(this.CBPinEnc1, Pines, 2);
            this.SetFuelPin(this.CBPinEnc2, Pines, 3);
            this.SetFuelPin(this.CBPinEnc3, Pines, 4);
            this.SetFuelPin(this.CBPinEnc4, Pines, 5);
            this.SetFuelPin(this.CBPinEnc5, Pines, 6);
        }
        /// <summary>
        /// Each character of the pin string becomes one item, so the item index equals the
        /// character index. When the string is too short for the requested index, the combo falls
        /// back to index 0, the "-" every table string starts with. Example: "-12" for the third
        /// combo (index 3) selects "-".
        /// </summary>
        private void SetFuelPin(ComboBox ComboBoxSel, string SPines, int PinSelectIndex)
        {
            ComboBoxSel.Items.Clear();
            for (int j = 0; j < SPines.Length; j = checked(j + 1))
            {
                ComboBoxSel.Items.Add(Convert.ToString(SPines[j]));
            }
            if (PinSelectIndex < SPines.Length)
            {
                ComboBoxSel.SelectedIndex = PinSelectIndex;
                return;
            }
            ComboBoxSel.SelectedIndex = 0;
        }
        /// <summary>
        /// The "Desactivado" label is shown only while the crank trigger value is 0.
        /// </summary>
        private void NDFonicaTriguer_ValueChanged(object sender, EventArgs e)
        {
            if (this.NDFonicaTriguer.Value == 0)
            {
                this.LCigTriguer.Visible = true;
                return;
            }
            this.LCigTriguer.Visible = false;
        }
        /// <summary>
        /// The same rule applies to the crank rejection value: at 0 the filter is shown as
        /// "Desactivado".
        /// </summary>
        private void NDFonicaRechazo_ValueChanged(object sender, EventArgs e)
        {
            if (this.NDFonicaRechazo.Value == 0)
            {
                this.LCigRechazo.Visible = true;
                return;
            }
            this.LCigRechazo.Visible = false;
        }
        /// <summary>
        /// The crank window value shows "Desactivado" at 0.
        /// </summary>
        private void NDFonicaVentana_ValueChanged(object sender, EventArgs e)
        {
            if (this.NDFonicaVentana.Value == 0)
            {
                this.LCigVentana.Visible = true;
                return;
            }
            this.LCigVentana.Visible = false;
        }
        /// <summary>
        /// The cam trigger value shows "Desactivado" at 0.
        /// </summary>
        private void NDLevaTriguer_ValueChanged(object sender, EventArgs e)
        {
            if (this.NDLevaTriguer.Value == 0)
            {
                this.LLevaTriguer.Visible = true;
                return;
            }
            this.LLevaTriguer.Visible = false;
        }
        /// <summary>
        /// The cam rejection value shows its label at 0 and hides it otherwise.
        /// </summary>
        private void NDLevaRechazo_ValueChanged(object sender, EventArgs e)
        {
            if (this.NDLevaRechazo.Value == 0)
            {
                this.LLevaRechazo.Visible = true;
                return;
            }
            this.LLevaRechazo.Visible = false;
        }
    }
}
