/*
 * Builds a connection panel for a serial device and runs the connection as a polled state machine.
 * The panel holds model, version and port combo boxes, an offline checkbox and one multi-purpose
 * button, and the model and version lists come from Versiones.txt. UI handlers and ActiveMode set
 * StateNuevo, and the caller polls MainTick repeatedly. MainTick hands each blocking serial step
 * (open, write, read) to a BackgroundWorker chosen by StateB, and starts a new step only when the
 * worker is idle; a successful step sets StateB back to 11 so MainTick can issue the next. On
 * "Automático" each port from GetPortNames is tried in turn until one answers the identification
 * request with a supported model and version, while a chosen port is tried alone.
 */
#pragma warning disable 108
#pragma warning disable 114
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

public class VSPort
{
////        definir elementos que se usaran en la interfaz mediante el editor de puertos


        #region  *** Parts ***
        public System.Windows.Forms.Label LAnalizando;
        /// <summary>
        /// When checked the panel works offline: model and version are picked by hand, the port
        /// combo is disabled, and the button confirms instead of connecting.
        /// </summary>
        public System.Windows.Forms.CheckBox CBOnline;
        public System.Windows.Forms.Label LTitleVersion;
        public System.Windows.Forms.Label LModelo;
        public System.Windows.Forms.Label LVersion;
        public System.Windows.Forms.Button BDetectar;
        public System.Windows.Forms.Label LPuerto;
        public System.Windows.Forms.Label LCOMN;
        #endregion

//****************************************************************************************************************inicializar variables globales

        #region  *** Variables ***
        private string[] ArrayPuertos;
        /// <summary>
        /// Runs one blocking serial step per RunWorkerAsync call, selected by StateB; MainTick
        /// checks IsBusy first because a BackgroundWorker refuses a second start while it is
        /// running.
        /// </summary>
        private BackgroundWorker BWSerialPort;
        /// <summary>
        /// Set from InitPosition's Type; 0 gives offline mode an "Aceptar" button, 1 disables the
        /// button offline and resets model and version to index 0 when going back online.
        /// </summary>
        public byte TipoConexionClase;
        private Panel PConexion;
        private UInt32 i;
        private UInt32 j;
        /// <summary>
        /// Request frame; only the first NBytesXXX + 2 bytes are written, which is two bytes for
        /// the identification request.
        /// </summary>
        private byte[] DataTx = new byte[200];
        /// <summary>
        /// Filled by the worker's read step; its 200 bytes match the cap in RecibirDatos, and
        /// SetIdentificacion parses bytes 0 to 12.
        /// </summary>
        private byte[] DataRx = new byte[200];
        private byte iDataRx;
        /// <summary>
        /// Bytes waiting in the driver, capped at 200 so the read into DataRx stays in bounds;
        /// MainTick waits until this reaches 13.
        /// </summary>
        private byte NBytes2Read;
        private byte fPaso2;
        /// <summary>
        /// Outcome of the current worker step: 0 on success, a nonzero code after a caught
        /// exception; only zero versus nonzero steers the next state.
        /// </summary>
        private byte fPaso;
        /// <summary>
        /// Worker step selector and progress marker: 1 open, 2 write and 3 read are requests; 20,
        /// 30 and 40 mean running; 21, 31 and 41 mean failed; 11 means the last step succeeded and
        /// MainTick may issue the next.
        /// </summary>
        private byte StateB;
        private byte StateBAnt;
        private byte NBytesXXX;
        private byte SubState;
        /// <summary>
        /// 0 nothing pending, 1 bytes are waiting (set by RecibirDatos), 2 a reply has been read
        /// into DataRx (set by the worker).
        /// </summary>
        private byte fRecibirDato;
        private string PuertoNameAux;
        /// <summary>
        /// Disconnect request; while StateNuevo is 5, MainTick closes the port on the first tick
        /// that finds this nonzero.
        /// </summary>
        public byte fBDetectar;
        /// <summary>
        /// Set by the button in offline mode; MainTick then copies the chosen model and version
        /// into SciModelo and SciVersionS.
        /// </summary>
        public byte fCloseWindow;
        public byte TipoConexionAuxAnt;
        /// <summary>
        /// Read by SetFailSci: 0 ends a failed search with a message, any other value starts the
        /// selected port again.
        /// </summary>
        public byte TipoConexionAux;
        public byte fDispositivoNoEncontrado;
        public byte fVersionSinSoporte;
        public int PortCountAux;
        /// <summary>
        /// Index into ArrayPuertos of the port being tried; each failed port adds one, and reaching
        /// the list length ends the scan.
        /// </summary>
        public int PortCount;
        /// <summary>
        /// 1 when only the port chosen in CBPuerto is tried; a failure then leads to StateNuevo 4
        /// instead of advancing to the next port.
        /// </summary>
        public int fUniquePort;
        /// <summary>
        /// MainTick ticks spent waiting for a reply; reset whenever a port is opened, a request is
        /// sent or a reply is read.
        /// </summary>
        public int PortCountTime;
        /// <summary>
        /// Reads made on the current port; reset to 0 each time a port is opened.
        /// </summary>
        public int PortCountTries;
        /// <summary>
        /// Versiones.txt split at '%': part 0 is the model list, part 1 the version lists.
        /// </summary>
        private string[] PContenido;
        /// <summary>
        /// One comma-separated version list per model, split at '&amp;' and aligned by index with
        /// PContenido_Modelo.
        /// </summary>
        private string[] PContenido_Versiones;
        private string[] PContenido_Modelo;
        private string[] PContenido_Version;



        /// <summary>
        /// Connection state: 0 idle, 1 a port is open and being queried, 2 try the port at
        /// PortCount, 4 the single chosen port failed, 5 connected.
        /// </summary>
        public int StateNuevo;
        /// <summary>
        /// Runs at 115200 baud; its PortName is replaced just before each Open in the worker.
        /// </summary>
        public SerialPort SPNuevo;

        /// <summary>
        /// After BuscarPuertos, item 0 is "Automático" and item n is ArrayPuertos[n - 1] as held at
        /// that moment.
        /// </summary>
        public ComboBox CBPuerto;
        public ComboBox CBModelo;
        public ComboBox CBVersion;
        /// <summary>
        /// Text that BuscarPuertos reselects after refilling CBPuerto; FindString matches it as a
        /// prefix.
        /// </summary>
        public string PuertoDefault = "Automático";

        /// <summary>
        /// Identification reported by the device and filled by SetIdentificacion; offline,
        /// SciModelo and SciVersionS come from the combos instead.
        /// </summary>
        public byte SciVersion_Entero;
        public byte SciVersion_Decimal;
        public string SciModelo;
        public string SciVersionS;
        public byte SciVersion_NMaxVariablesDatalog;
        #endregion

        //****************************************************************************************************************inicializar intefaz grafica

        public VSPort()
            : base()
        {
        // Creates the controls only, without loading Versiones.txt, placing them, or creating
        // SPNuevo and BWSerialPort; InitPosition must still run before MainTick is polled.
        LTitleVersion= new System.Windows.Forms.Label();
        this.CBPuerto= new System.Windows.Forms.ComboBox();
        this.CBOnline= new System.Windows.Forms.CheckBox();
        this.CBVersion= new System.Windows.Forms.ComboBox();
        this.LVersion= new System.Windows.Forms.Label();
        this.BDetectar= new System.Windows.Forms.Button();
        this.LPuerto= new System.Windows.Forms.Label();
        this.LAnalizando= new System.Windows.Forms.Label();
        this.LCOMN= new System.Windows.Forms.Label();
        this.LModelo= new System.Windows.Forms.Label();
        this.CBModelo= new System.Windows.Forms.ComboBox();
    }

        /// <summary>
        /// Builds the full panel in one step by delegating to InitPosition.
        /// </summary>
        public VSPort(Panel PConexion, byte Type)
        {
            this.InitPosition(PConexion, Type);
        }


        /// <summary>
        /// Loads the model and version lists, creates the controls inside PConexion and lays them
        /// out, then creates the serial port and the worker and leaves the panel idle.
        /// </summary>
        public void InitPosition(Panel PConexion, byte Type)
        {
            // The file is read through a RichTextBox and its Text is split in three stages, so it
            // must contain at least one '%' or PContenido[1] throws. Example: "A,B%1.00,1.01&2.00"
            // gives models A and B, versions 1.00 and 1.01 for A, and 2.00 for B; the version
            // combo starts with model 0's list.
            RichTextBox RTB_Versiones = new RichTextBox();
            RTB_Versiones.LoadFile("Recursos\\VConexion\\Versiones.txt");
            this.PContenido = RTB_Versiones.Text.Split('%');
            this.PContenido_Modelo = this.PContenido[0].Split(',');
            this.PContenido_Versiones = this.PContenido[1].Split('&');
            this.PContenido_Version = this.PContenido_Versiones[0].Split(',');
            
         // These fields are recreated here, so controls made by the parameterless constructor are
         // replaced by new ones.
         LTitleVersion= new System.Windows.Forms.Label();
        this.CBPuerto= new System.Windows.Forms.ComboBox();
        this.CBOnline= new System.Windows.Forms.CheckBox();
        this.CBVersion= new System.Windows.Forms.ComboBox();
        this.LVersion= new System.Windows.Forms.Label();
        this.BDetectar= new System.Windows.Forms.Button();
        this.LPuerto= new System.Windows.Forms.Label();
        this.LAnalizando= new System.Windows.Forms.Label();
        this.LCOMN= new System.Windows.Forms.Label();
        this.LModelo= new System.Windows.Forms.Label();
        this.CBModelo= new System.Windows.Forms.ComboBox();
        //
        // PConexion
        //
        PConexion.Controls.Add(this.LTitleVersion);
        // Controls are added before they are configured; their positions are computed further down
        // from each other's sizes.
        PConexion.Controls.Add(this.CBPuerto);
        PConexion.Controls.Add(this.CBOnline);
        PConexion.Controls.Add(this.CBModelo);
        PConexion.Controls.Add(this.LModelo);
        PConexion.Controls.Add(this.CBVersion);
        PConexion.Controls.Add(this.LVersion);
        PConexion.Controls.Add(this.BDetectar);
        PConexion.Controls.Add(this.LPuerto);
        PConexion.Controls.Add(this.LAnalizando);
        PConexion.Controls.Add(this.LCOMN);
        // 
        // LTitleVersion
        // 
        this.LTitleVersion.Visible = false;
        this.LTitleVersion.AutoSize = true;
        this.LTitleVersion.Font = new System.Drawing.Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
        this.LTitleVersion.Margin = new System.Windows.Forms.Padding(0);
        this.LTitleVersion.Size = new System.Drawing.Size(76, 25);
        this.LTitleVersion.Text = "Versión";
        // 
        // CBPuerto
        // 
        this.CBPuerto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CBPuerto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.CBPuerto.FormattingEnabled = true;
        this.CBPuerto.Size = new System.Drawing.Size(132, 21);
        // DropDown refreshes the port list each time the list opens; a changed selection
        // re-evaluates the panel through SetStateCheckSerial.
        this.CBPuerto.DropDown += new System.EventHandler(this.CBPuerto_DropDown);
        this.CBPuerto.SelectedIndexChanged += new System.EventHandler(this.CBPuerto_CheckedChanged);
        // 
        // CBOnline
        // 
        this.CBOnline.AutoSize = true;
        this.CBOnline.Size = new System.Drawing.Size(62, 17);
        this.CBOnline.Text = "Trabajar sin conexión";
        this.CBOnline.UseVisualStyleBackColor = true;
        this.CBOnline.CheckedChanged += new System.EventHandler(this.CBOnline_CheckedChanged);
        // 
        // CBModelo
        // 
        this.CBModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CBModelo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.CBModelo.FormattingEnabled = true;
        this.CBModelo.Items.AddRange(this.PContenido_Modelo);
        this.CBModelo.Size = new System.Drawing.Size(228, 21);
        // Index 0 is selected before the SelectedIndexChanged handler is attached, so this
        // selection does not run UpdateCBVersion.
        this.CBModelo.SelectedIndex = 0;
        this.CBModelo.SelectedIndexChanged += new System.EventHandler(this.CBModelo_CheckedChanged);
        // 
        // CBVersion
        // 
        this.CBVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CBVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.CBVersion.FormattingEnabled = true;
        this.CBVersion.Items.Clear();
        // Starts with the version list of model 0, matching the model selected above.
        this.CBVersion.Items.AddRange(this.PContenido_Version);
        this.CBVersion.Size = new System.Drawing.Size(228, 21);
        this.CBVersion.SelectedIndex = 0;
        // 
        // LModelo
        // 
        this.LModelo.AutoSize= true;
        this.LModelo.Text = "Modelo";
        // 
        // LVersion
        // 
        this.LVersion.AutoSize= true;
        this.LVersion.Text = "Versión";
        // 
        // BDetectar
        // 
        this.BDetectar.BackColor = System.Drawing.Color.White;
        this.BDetectar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.BDetectar.Size = new System.Drawing.Size(90, 22);
        this.BDetectar.TabIndex = 12;
        this.BDetectar.Text = "Detectar";
        this.BDetectar.UseVisualStyleBackColor = false;
        this.BDetectar.Click += new System.EventHandler(this.BDetectar_Click);
        // 
        // LPuerto
        // 
        this.LPuerto.AutoSize = true;
        this.LPuerto.Size = new System.Drawing.Size(41, 13);
        this.LPuerto.Text = "Puerto";
        // 
        // LAnalizando
        // 
        this.LAnalizando.AutoSize = true;
        this.LAnalizando.Size = new System.Drawing.Size(65, 13);
        this.LAnalizando.Visible = false;
        this.LAnalizando.Text = "Analizando";
        // 
        // LCOMN
        // 
        this.LCOMN.AutoSize = true;
        this.LCOMN.Size = new System.Drawing.Size(0, 13);
        this.LCOMN.Visible= false;
        // 
        // Posicion
        // 
        this.LTitleVersion.Location = new System.Drawing.Point(0,0);
        // The offline checkbox stays disabled until SetStateConexion enables it.
        this.CBOnline.Enabled = false;
        // Layout runs top-down: CBOnline sets the left edge for all combos, each combo sits 2
        // pixels below the one above, each label is right-aligned to its combo and centred
        // vertically, and the button and status labels chain from the port row, so reordering
        // these lines would read positions that are not yet set.
        this.CBOnline.Location = new System.Drawing.Point(LModelo.Width + 15, LTitleVersion.Top + 7);
        this.CBModelo.Location = new System.Drawing.Point(CBOnline.Left, CBOnline.Height + 14);
        this.CBVersion.Location = new System.Drawing.Point(CBOnline.Left, CBModelo.Top + CBModelo.Height + 2);
        this.CBPuerto.Location = new System.Drawing.Point(CBOnline.Left, CBVersion.Top + CBVersion.Height + 2);
        this.LModelo.Location= new System.Drawing.Point(CBModelo.Left - this.LModelo.Width, CBModelo.Top + (CBModelo.Height / 2) - (this.LModelo.Height / 2));
        this.LVersion.Location = new System.Drawing.Point(CBVersion.Left - this.LVersion.Width, CBVersion.Top + (CBVersion.Height / 2 )- (this.LVersion.Height / 2));
        this.LPuerto.Location = new System.Drawing.Point(CBPuerto.Left - this.LPuerto.Width, CBPuerto.Top + (CBPuerto.Height /2) - (this.LPuerto.Height / 2));
        // The button's right edge lines up with CBVersion's right edge, on the port row.
        this.BDetectar.Location = new System.Drawing.Point(CBVersion.Left+CBVersion.Width - this.BDetectar.Width, CBPuerto.Top);
        this.LAnalizando.Location = new System.Drawing.Point(BDetectar.Left + BDetectar.Width, BDetectar.Top + (BDetectar.Height/2) - (LAnalizando.Height /2));
        this.LCOMN.Location = new System.Drawing.Point(LAnalizando.Left + LAnalizando.Width, LAnalizando.Top);

        //***********************************************************************************************************************inicializar variabes de interfaz grafica finalizar interfaz grafica

        TipoConexionClase= Type;

        // The port is configured here but not opened; the worker's open step opens it.
        this.SPNuevo = new SerialPort();
        this.SPNuevo.BaudRate = 115200;
        this.SPNuevo.PortName = "EvsaTix";
        // DataReceived only refreshes the pending byte count, the same work MainTick does each
        // tick.
        this.SPNuevo.DataReceived += SPNuevo_DataReceived;

        this.BWSerialPort = new BackgroundWorker();
        this.BWSerialPort.DoWork += new DoWorkEventHandler(this.BWSerialPort_DoWork);

        this.PortCount = 0;
        this.PuertoDefault = "Automático";
        // StateNuevo is set to 0 before SetStateCheckSerial so the button gets its idle text.
        this.BuscarPuertos(this.CBPuerto);
        this.StateNuevo = 0;
        this.SetStateCheckSerial();
    }

        //inicializar variabes globales
            
            
        public void SetDefaultPort(string Port)
        {
            // FindString returns -1 when no item starts with Port; cast to byte that becomes 255,
            // so an unknown port leaves the selection as it was. Example: with items Automático,
            // COM1, COM3, "COM3" gives 2.
            byte i = (byte)this.CBPuerto.FindString(Port);
            if (i != 255)
            {
                this.CBPuerto.SelectedIndex = i;
            }
        }

        //comprobar elemento seleccionado version y puerto

        public void SetStateConexion(byte Conexion, byte Version, byte Puerto)
        {
            // 255 stands for no stored index and is mapped to the first item.
            if ((Version == 255))
            {
                Version = 0;
            }

            if ((Puerto == 255))
            {
                Puerto = 0;
            }

            this.CBVersion.SelectedIndex = Version;
            this.CBPuerto.SelectedIndex = Puerto;
            // Conexion 2 and 1 both restore a connected display with StateNuevo 5, but only 2 also
            // enables the offline checkbox; any other value returns the panel to idle.
            if ((Conexion == 2))
            {
                this.BDetectar.Text = "Desconectar";
                this.BDetectar.Enabled = true;
                this.SetSciText("Encontrado", this.CBPuerto.Text, true);
                this.CBOnline.Enabled = true;
                this.StateNuevo = 5;
            }
            else
            {
                if ((Conexion == 1))
                {
                    this.CBVersion.SelectedIndex = Version;
                    this.CBPuerto.SelectedIndex = Puerto;
                    this.BDetectar.Text = "Desconectar";
                    this.BDetectar.Enabled = true;
                    this.SetSciText("Encontrado", this.CBPuerto.Text, true);
                    this.StateNuevo = 5;
                } else {
                    this.CBOnline.Enabled = true;
                    this.SetSciText("", "", false);
                    this.StateNuevo = 0;
                    this.SetStateCheckSerial();
                }
            }
        }

        // desconectar dispositivo

           public void  SetDesconectarState()
            {
            
            // Returns the panel to idle after a disconnect or a refused device; it does not close
            // SPNuevo, and the callers here close it first.
            this.PortCount=0;
            this.LCOMN.Text="";
            this.LCOMN.Visible= false;
            this.LAnalizando.Text="";
            this.LAnalizando.Visible= false;
            this.BDetectar.Text="Detectar";
            this.CBPuerto.Enabled = true;
            this.fBDetectar=0;
            this.StateNuevo=0;
            
            }
            
            

		//String

        public string ReplaceString(string PString, byte PDigitos)
        {
            // string.Replace swaps every NUL character for a space, so the model's NUL padding
            // becomes spaces that SetIdentificacion then trims.
            string PStringAux = PString;
            for (int i = 0; i < PDigitos; i++)
            {
                PStringAux = PStringAux.Replace('\0',' ');
            }
            return PStringAux;
        }


//***************************************************************************************************************************************buscar puertos

        // actualizar puertos

            public void  CBPuerto_DropDown(System.Object sender, System.EventArgs e)
            {
            // Refreshing on every drop-down picks up ports that appeared since the last fill.
            this.BuscarPuertos(this.CBPuerto);
            }
            
             // Método para obtener los puestos disponibles

            
            public void  BuscarPuertos(ComboBox CB)
            {
            // GetPortNames order is kept in the combo, and ActiveMode maps a combo index back to a
            // port by that same order.
            ArrayPuertos=SerialPort.GetPortNames();
            CB.Items.Clear();
            CB.Items.Add("Automático");
            CB.Items.AddRange(this.ArrayPuertos);
            CB.SelectedIndex= CB.FindString(PuertoDefault);
            }            
//**************************************************************************************************************************************CodigoModelo

        // actualizar version segun modelo
           

        public void UpdateCBVersion()
        {
            // Version group i belongs to model i, and the first version of the chosen model is
            // selected.
            this.PContenido_Version=this.PContenido_Versiones[this.CBModelo.SelectedIndex].Split(',');
            this.CBVersion.Items.Clear();
            this.CBVersion.Items.AddRange(this.PContenido_Version);
            this.CBVersion.SelectedIndex = 0;
        }

        
//***************************************************************************************************************

        public void  CBOnline_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetStateCheckSerial();
        }

      public void  CBPuerto_CheckedChanged(object sender, System.EventArgs e)
            {

            this.SetStateCheckSerial();
            }
            
       public void  CBModelo_CheckedChanged(object sender, System.EventArgs e)
        {
            // Skipped while SetIdentificacion selects a model itself, so that it can reload the
            // versions once and then pick the reported one.
            if(Module1.fCambioModelo!=0) return;
            // Model index 0 leaves the version combo disabled; any other model enables it.
            if((this.CBModelo.Enabled==true)&&(this.CBModelo.SelectedIndex!=0)) this.CBVersion.Enabled=true;
            else this.CBVersion.Enabled=false;

            this.UpdateCBVersion();
            

        }
//analizar estado del componente

        public void SetStateCheckSerial()
        {
            // Offline: model and version become editable and the port controls are disabled.
            if (this.CBOnline.Checked == true)
            {
                this.CBModelo.Enabled = true;
                if((CBModelo.Enabled)&&(CBModelo.SelectedIndex!=0))
                    CBVersion.Enabled = true;
                else
                    CBVersion.Enabled = false;
                this.LModelo.Enabled = true;
                this.LVersion.Enabled = true;
                if (this.TipoConexionClase == 0)
                {
                    // Going offline while connected sets the disconnect request, so the next
                    // MainTick closes the port.
                    if (this.StateNuevo == 5)
                    {
                        this.fBDetectar = 1;
                    }
                    this.BDetectar.Enabled = true;
                    this.BDetectar.Text = "Aceptar";
                } else {
                    this.BDetectar.Enabled = false;
                }
                this.CBPuerto.Enabled = false;
                this.LPuerto.Enabled = false;
            } else {
                this.CBModelo.Enabled = false;
                this.CBVersion.Enabled = false;
                this.LModelo.Enabled = false;
                this.LVersion.Enabled = false;
                this.BDetectar.Enabled = true;
                this.CBPuerto.Enabled = true;
                this.LPuerto.Enabled = true;
                // Type 1 resets model and version when going back online.
                if (this.TipoConexionClase == 1)
                {
                this.CBModelo.SelectedIndex = 0;
                this.CBVersion.SelectedIndex = 0;
                }
                // A specific port makes the button connect to it; "Automático" makes it scan.
                if (CBPuerto.SelectedIndex != 0)
                    this.BDetectar.Text = "Conectar";
                else
                    this.BDetectar.Text = "Detectar";

            }
        }

            //  Method to config the text on detection

            public void SetSciText(string Text1, string Text2, bool Visible )
            {
                // LAnalizando shows the status word and LCOMN the port name; both are shown or
                // hidden together.
                this.LAnalizando.Text = Text1;
                this.LCOMN.Text = Text2;
                this.LAnalizando.Visible= Visible;
                this.LCOMN.Visible = Visible;
                
            }

            // detectar, conectar o aceptar segun el estado
            public void  BDetectar_Click(object sender, System.EventArgs e)
            {
                // Offline the button only confirms; MainTick reads the request through
                // fCloseWindow.
                if (this.CBOnline.Checked == true)
                    {
                    this.fCloseWindow=1;
                 } else {
                    // From idle, a chosen port is tried alone and "Automático" starts a scan; in
                    // any state other than 0 or 5 the click starts nothing.
                    if ((CBPuerto.SelectedIndex != 0)&&(this.StateNuevo == 0)) {
                       this.ActiveMode(1);
                    } else if (this.StateNuevo == 0) {
                
                        this.ActiveMode(0);
                        
                    }
                    // While connected, the click asks MainTick to disconnect on its next tick.
                    if (this.StateNuevo == 5) this.fBDetectar=1; 
            }
                        
                 }
                        
//*********************************************************************** mostrar messaege si es compatible

        //mostrar mensaje de error incompatibilidad de version y programa

        public void MostrarMessageFailSoporte(string PModelo, string PVersion)
        {
            System.Windows.Forms.MessageBox.Show("La versión" + " " + PVersion + " " + "del modelo" + " " + PModelo + " " + "no tiene soporte" + ", " + "se recomienda actualizar el programa", "Conexión", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }


//********************************************************************** version sin soporte

            public void  SetFailSoporte()
            {
            // Clears the unsupported-version flag, returns to idle, then warns with the model and
            // version the device reported.
            this.fVersionSinSoporte=0;
            this.SetDesconectarState();
            this.MostrarMessageFailSoporte(this.SciModelo, this.SciVersionS);
            }
            
//*******************************************************************************************
            public void  SetFailSci()
            {
                // Reached when a scan ran past the last port or a single chosen port failed.
                if ((this.TipoConexionAux == 0))
                {
                    // The search is abandoned: counters reset, the user is told, and the status
                    // labels are hidden.
                    this.PortCount = 0;
                    this.StateNuevo = 0;
                    this.fDispositivoNoEncontrado = 1;

                     System.Windows.Forms.MessageBox.Show("No se ha encontrado el dispositivo", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                     this.LCOMN.Visible = false;
                     this.LAnalizando.Visible = false;
                     
                    Module1.DispositivoNoEncontrado=2;
                    this.fDispositivoNoEncontrado=2 ;

                }else {
                    // Opens the port selected in CBPuerto again, then sets StateNuevo to 2 so the
                    // next MainTick takes the scan path from the current PortCount.
                    this.ActiveMode(1);
                    this.StateNuevo=2;
                    
                }
            }

        // recibir datos

        public void RecibirDatos()
        {
            // Only records how many bytes are waiting; the bytes stay in the driver until the
            // worker's read step takes them.
            if (this.SPNuevo.IsOpen)
            {
                if (this.SPNuevo.BytesToRead != 0)
                {
                    int NBytesPendientes = this.SPNuevo.BytesToRead;
                    // Capped to the length of DataRx: 250 waiting bytes become 200, and the rest
                    // stay in the driver for later.
                    if (NBytesPendientes > 200)
                    {
                        NBytesPendientes = 200;
                    }
                    this.NBytes2Read = (byte)NBytesPendientes;
                    fRecibirDato=1;
                }
            }
        }

//*****************************************************************************************

        // Ticks that a reply is awaited, and identification requests to one port.
        private const int PortCountTimeMax = 100;
        private const int PortCountTriesMax = 3;

        // Polled by the windows' serial timers (Mono raises no DataReceived). Once a port is open it
        // asks the ECU who it is (the frames are written at the top of stubs/ecu/Program.cs) and
        // reads the reply; on "Automático" it tries each port in turn. SubState is the step: 0
        // send the request, 1 await the reply, 2 read it. Returns 1 while connected.
        public byte MainTick(byte Tipo)
        {
            // While connected, each tick returns 1 until a disconnect is requested or the port has
            // closed.
            if (this.StateNuevo == 5)
            {
                if (this.fBDetectar == 0 && this.SPNuevo.IsOpen)
                {
                    return 1;
                }
                // The port is closed and the panel goes back to idle, and the tick then continues
                // with the checks below.
                this.SPNuevo.Close();
                this.SetDesconectarState();
            }
            if (this.fCloseWindow == 1)
            {
                // Offline the model and version are the ones chosen.
                this.SciModelo = this.CBModelo.Text;
                this.SciVersionS = this.CBVersion.Text;
            }
            // A step is still running in the worker; starting another would throw, and it is using
            // the shared buffers.
            if (this.BWSerialPort.IsBusy)
            {
                return 0;
            }
            // Polling here keeps NBytes2Read current even without DataReceived events.
            this.RecibirDatos();
            if (this.StateNuevo == 2)
            {
                this.SubState = 0;
                // Each scan takes the ports there are when it starts.
                if (this.PortCount == 0)
                {
                    // Example with ports COM1 and COM3: PortCount 0 tries COM1, a failure makes it
                    // 1 and COM3 is tried, and another failure makes it 2, past the end, so
                    // SetFailSci ends the scan.
                    this.ArrayPuertos = SerialPort.GetPortNames();
                }
                if (this.PortCount < this.ArrayPuertos.Length)
                {
                    this.SetSciText("Analizando", this.ArrayPuertos[this.PortCount], true);
                    this.ConectarConPuerto(this.ArrayPuertos[this.PortCount]);
                }
                else
                {
                    this.SetFailSci();
                }
            }
            else if (this.StateNuevo == 4)
            {
                // StateNuevo 4 comes only from a failure of the single chosen port.
                this.SubState = 0;
                this.SetFailSci();
            }
            else if (this.StateNuevo == 1 && this.StateB == 11)
            {
                // Acts only after the worker has finished its last step successfully (StateB 11).
                if (this.SubState == 0)
                {
                    // Request frame: the two bytes 0x01 and 0, sent as NBytesXXX + 2 bytes.
                    this.DataTx[0] = 0x01;
                    this.DataTx[1] = 0;
                    this.NBytesXXX = 0;
                    // Stale bytes are dropped so an old reply cannot pass for the answer to this
                    // request.
                    this.SPNuevo.DiscardInBuffer();
                    this.fRecibirDato = 0;
                    this.PortCountTime = 0;
                    this.SubState = 1;
                    // The worker writes the frame; on success it sets StateB back to 11, and the
                    // next tick waits in SubState 1.
                    this.StateB = 2;
                    this.BWSerialPort.RunWorkerAsync();
                }
                else if (this.SubState == 1)
                {
                    // The reply is read only once at least 13 bytes are waiting, enough for the
                    // header, 8 model bytes, the version and the datalog count. Fewer bytes keep
                    // the counter running, and with PortCountTimeMax at 100 the port fails on the
                    // 101st tick without enough bytes.
                    if (this.fRecibirDato == 1 && this.NBytes2Read >= 13)
                    {
                        this.SubState = 2;
                        this.StateB = 3;
                        this.BWSerialPort.RunWorkerAsync();
                    }
                    else if (++this.PortCountTime > PortCountTimeMax)
                    {
                        this.SetFailPuerto();
                    }
                }
                else if (this.fRecibirDato == 2)
                {
                    // SubState 2 is acted on only after the worker marks the read as done with
                    // fRecibirDato 2.
                    this.fRecibirDato = 0;
                    this.SubState = 0;
                    // A reply starting 0x01, 11 is taken as the identification; anything else
                    // sends the request again from SubState 0 until the third read on this port,
                    // when PortCountTries reaches 3.
                    if (this.DataRx[0] == 0x01 && this.DataRx[1] == 11)
                    {
                        return this.SetIdentificacion();
                    }
                    if (this.PortCountTries >= PortCountTriesMax)
                    {
                        this.SetFailPuerto();
                    }
                }
            }
            return 0;
        }

        // A port that does not answer is closed; the scan goes on with the next one.
        private void SetFailPuerto()
        {
            // Closing before the next open lets the worker reuse SPNuevo with another PortName.
            this.SPNuevo.Close();
            this.SubState = 0;
            if (this.fUniquePort == 0)
            {
                this.StateNuevo = 2;
                this.PortCount = this.PortCount + 1;
            }
            else
            {
                this.StateNuevo = 4;
            }
        }

        // The ECU's answer: its model, version and number of datalog variables. A model and
        // version that Versiones.txt lacks is refused; else the link is up and the combos show them.
        private byte SetIdentificacion()
        {
            // Bytes 2 to 9 hold the model name; NUL padding becomes spaces and Trim removes them.
            this.SciModelo = this.ReplaceString(System.Text.Encoding.ASCII.GetString(this.DataRx, 2, 8), 8).Trim();
            this.SciVersion_Entero = this.DataRx[10];
            this.SciVersion_Decimal = this.DataRx[11];
            // The decimal part is padded to two digits: bytes 2 and 5 give "2.05", and 1 and 10
            // give "1.10".
            this.SciVersionS = this.SciVersion_Entero + "." + this.SciVersion_Decimal.ToString("00");
            this.SciVersion_NMaxVariablesDatalog = this.DataRx[12];
            // A result of 0 means the device is not supported: the port is closed and the panel
            // returns to idle with a warning.
            if (AplicacionGenerica.VPrincipal.IsExistSoport(this.SciModelo, this.SciVersionS) == 0)
            {
                this.SPNuevo.Close();
                this.SetFailSoporte();
                return 0;
            }
            this.StateNuevo = 5;
            this.BDetectar.Text = "Desconectar";
            this.SetSciText("Encontrado", this.SPNuevo.PortName, true);
            // Makes CBModelo_CheckedChanged ignore the programmatic selection; UpdateCBVersion is
            // called explicitly instead, and the flag is cleared so later user changes are
            // handled.
            Module1.fCambioModelo = 1;
            this.CBModelo.SelectedIndex = this.CBModelo.FindStringExact(this.SciModelo);
            this.UpdateCBVersion();
            // FindStringExact gives -1 when the reported text is not listed, and that leaves no
            // item selected.
            this.CBVersion.SelectedIndex = this.CBVersion.FindStringExact(this.SciVersionS);
            Module1.fCambioModelo = 0;
            return 1;
        }

//*****************************************************************************************

        public int ConectarConPuerto(string PuertoName)
        {
        // Stores the name for the worker and starts the open step; if the worker is busy nothing
        // starts and StateNuevo keeps its value. The method returns 0 in every case.
        PuertoNameAux = PuertoName;
        if (this.BWSerialPort.IsBusy== false)
        {
         StateB = 1; 
         this.StateNuevo=1;
         this.PortCountTime = 0;
         this.BWSerialPort.RunWorkerAsync();
          
        }
        return 0;
        }

//*****************************************************************************************

        public void SPNuevo_DataReceived(Object sender, SerialDataReceivedEventArgs e)
		{
			// DataReceived is raised on a secondary thread, so this only updates the byte count
			// and touches no control.
			this.RecibirDatos();
		}

//*****************************************************************************************

        public void BWSerialPort_DoWork(object sender, DoWorkEventArgs e)
        {
            
            
            // Runs on the worker thread and writes the same state fields that MainTick reads;
            // MainTick reads them again only after IsBusy turns false.
            fPaso=0;
            fPaso2=0;
            // Open step: switch SPNuevo to the requested port and open it.
            if (StateB == 1) //state 1 para la conexion habilitar puerto
            {

                StateB = 20;
                this.fPaso = 0;
                this.PortCountTime = 0;
                this.PortCountTries = 0;
                //abrir puerto
                try
                {
                    // An open port is closed first, since PortName cannot be changed while the
                    // port is open.
                    if (this.SPNuevo.IsOpen == true)
                    {
                        this.SPNuevo.Close();
                    }
                    this.SPNuevo.PortName = this.PuertoNameAux;
                    this.SPNuevo.Open();
                
                }
                catch ( TimeoutException )
                {
                    // ArgumentOutOfRangeException and ArgumentNullException derive from
                    // ArgumentException and must be caught before it; the codes only tell causes
                    // apart, and any nonzero code fails the port.
                    this.fPaso = 1;
                } 
                catch ( ArgumentNullException )
                {
                    this.fPaso = 2;
                } 
                catch ( InvalidOperationException )
                {
                    this.fPaso = 3;
                } 
                catch ( ArgumentOutOfRangeException )
                {
                    this.fPaso = 4;
                } 
                catch ( ArgumentException )
                {
                    this.fPaso = 5;
                } 
                 catch ( System.UnauthorizedAccessException )
                {
                    this.fPaso = 6;
                } 
                 catch ( System.ExecutionEngineException )
                {
                    this.fPaso = 7;
                } 
                 catch ( System.IO.IOException )
                {
                   fPaso=7;
                } 
                catch ( System.Exception )
                {
                    this.fPaso = 7;
                }
                if (this.fPaso2 == 255)
                    {
                        this.fPaso2 = 0;
                    }
                    else if (this.fPaso == 0)
                    {
                        // Port open: StateB 11 lets MainTick send the request on its next tick.
                        this.StateNuevo = 1;
                        this.StateB = 11;
                        
                    }
                    else
                    {
                        // Open failed: move to the next port when scanning, or report failure for
                        // a single chosen port.
                        this.StateB = 21;
                    if (this.fUniquePort == 0)
                        {
                        this.StateNuevo = 2;
                        this.PortCount = this.PortCount + 1;
                        }
                    else
                    {
                        this.StateNuevo = 4;
                    }

                }

            } else if (StateB == 2) { //state 2 para enviar datos
                this.StateB = 30;
                // A write that blocks longer than 2000 ms throws TimeoutException and fails the
                // port.
                this.SPNuevo.WriteTimeout = 2000;
                
                try
                {
                    // NBytesXXX is 0 for the identification request, so two bytes are written.
                    this.SPNuevo.Write(this.DataTx, 0, (NBytesXXX + 2));
                }
                catch ( TimeoutException )
                {
                    this.fPaso = 1;
                }
                catch ( ArgumentNullException )
                {
                    this.fPaso = 1;
                }
                catch ( InvalidOperationException )
                {
                    this.fPaso = 1;
                }
                catch ( ArgumentOutOfRangeException )
                {
                    this.fPaso = 1;
                }
                catch ( ArgumentException )
                {
                    this.fPaso = 1;
                }
                catch ( System.UnauthorizedAccessException )
                {
                    this.fPaso = 1;
                }
                catch ( System.ExecutionEngineException )
                {
                    this.fPaso = 1;
                }
                catch ( System.IO.IOException )
                {
                    this.fPaso = 1;
                }
                catch ( System.Exception )
                {
                    this.fPaso = 7;
                }
                
                if (this.fPaso2 == 255)
                {
                    this.fPaso2 = 0;
                }
                else if (this.fPaso == 0)
                {
                    this.StateNuevo = 1;
                    this.StateB = 11;
                }
                else
                {
                    this.StateB = 31;
                    if (this.fUniquePort == 0)
                    {
                        this.StateNuevo = 2;
                        this.PortCount = this.PortCount + 1;
                    }
                    else
                    {
                        this.StateNuevo = 4;
                    }
                    // The port is closed before the scan moves on or the failure is reported.
                    this.SPNuevo.Close();
                }
            } else if (StateB == 3) {
                this.StateB = 40;
                this.PortCountTime = 0;
                // Each read counts as one try on this port; MainTick fails the port after the
                // third read that is not an identification.
                this.PortCountTries = this.PortCountTries + 1;
                
                try
                {
                    // Reads at most NBytes2Read bytes, the count RecibirDatos last saw.
                    this.SPNuevo.Read(this.DataRx, 0, this.NBytes2Read);
                }
                catch ( ArgumentNullException )
                {
                    this.fPaso = 1;
                }
                catch ( InvalidOperationException )
                {
                    this.fPaso = 1;
                }
                catch ( ArgumentOutOfRangeException )
                {
                    this.fPaso = 1;
                }
                catch ( ArgumentException )
                {
                    this.fPaso = 1;
                }
                catch ( System.UnauthorizedAccessException )
                {
                    this.fPaso = 1;
                }
                catch ( System.ExecutionEngineException )
                {
                    this.fPaso = 1;
                }
                catch ( System.IO.IOException )
                {
                    this.fPaso = 1;
                }
                catch ( System.Exception )
                {
                    this.fPaso = 7;
                }
                if (this.fPaso2 == 255)
                {
                    fPaso2 = 0;
                }
                else if (fPaso == 0)
                {
                    StateNuevo = 1;
                    StateB = 11;
                    // Marks DataRx as holding a fresh reply for MainTick's SubState 2.
                    this.fRecibirDato = 2;
                } else {
                    // Read failed: same handling as a failed write, moving on or reporting failure
                    // and closing the port.
                    StateB = 41;
                    
                    if (fUniquePort == 0)
                    {
                        StateNuevo = 2;
                        PortCount = PortCount + 1;
                    } else {
                        StateNuevo = 4;
                    }
                    SPNuevo.Close();
                }

            }
        }


//*****************************************************************************************
        //Open Mode Port
        public void ActiveMode(byte Modo)
        {
            // Mode 0 scans every port from the first; any other mode tries only the port selected
            // in CBPuerto.
            string[] BusquedaPuerto = null;
            BusquedaPuerto=null;
            if (Modo == 0)
            {
                // Setting StateNuevo to 2 with PortCount 0 makes the next MainTick refresh the
                // port list and open ArrayPuertos[0].
                this.PortCount = 0;
                this.fUniquePort = 0;
                this.PortCountTime = 0;
                this.StateNuevo = 2;
            } else {
                try
                {
                    // Combo index 2 gives PortCount 1 because item 0 is "Automático"; PortCount is
                    // set so that a retry from SetFailSci with StateNuevo 2 stays on this port.
                    this.PortCount = this.CBPuerto.SelectedIndex-1;
                    this.fUniquePort = 1;
                    SetSciText("Analizando", this.CBPuerto.Text, true);
                    this.ConectarConPuerto(Convert.ToString(this.CBPuerto.Text));

                }
                catch
                {
                }
            }
        }

        //*****************************************************************************************
}
