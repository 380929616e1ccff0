namespace AplicacionGenerica
{
    public partial class NewProjectForm : System.Windows.Forms.Form
    {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProjectForm));
            this.TLPanelPrincipal = new System.Windows.Forms.TableLayoutPanel();
            this.TLPpasos = new System.Windows.Forms.TableLayoutPanel();
            this.PPasoFirst = new System.Windows.Forms.Panel();
            this.TCAsistente = new System.Windows.Forms.TabControl();
            this.TP01 = new System.Windows.Forms.TabPage();
            this.PPaso0 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.PMarco0 = new System.Windows.Forms.Panel();
            this.PVersion = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.PMarco1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TBNombreArchivo = new System.Windows.Forms.TextBox();
            this.LFileExist = new System.Windows.Forms.Label();
            this.TBUbicacionArchivo = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.TLPanelTitulo = new System.Windows.Forms.TableLayoutPanel();
            this.PreviousLabel = new System.Windows.Forms.Label();
            this.ILAnt = new System.Windows.Forms.ImageList(this.components);
            this.NextLabel = new System.Windows.Forms.Label();
            this.ILSig = new System.Windows.Forms.ImageList(this.components);
            this.TP02 = new System.Windows.Forms.TabPage();
            this.PPaso1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.PMarco4 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LCigTriguer = new System.Windows.Forms.Label();
            this.NDFonicaTriguer = new System.Windows.Forms.NumericUpDown();
            this.LLevaTriguer = new System.Windows.Forms.Label();
            this.NDLevaTriguer = new System.Windows.Forms.NumericUpDown();
            this.LCigRechazo = new System.Windows.Forms.Label();
            this.NDLevaRechazo = new System.Windows.Forms.NumericUpDown();
            this.LLevaRechazo = new System.Windows.Forms.Label();
            this.NDFonicaRechazo = new System.Windows.Forms.NumericUpDown();
            this.LCigVentana = new System.Windows.Forms.Label();
            this.NDFonicaVentana = new System.Windows.Forms.NumericUpDown();
            this.PMarco3 = new System.Windows.Forms.Panel();
            this.label63 = new System.Windows.Forms.Label();
            this.CBCaptorSenal = new System.Windows.Forms.ComboBox();
            this.CBLeva = new System.Windows.Forms.ComboBox();
            this.CBCaptor = new System.Windows.Forms.ComboBox();
            this.CBLevaSenal = new System.Windows.Forms.ComboBox();
            this.CBFaseSeq = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.PMarco2 = new System.Windows.Forms.Panel();
            this.CBTiempos = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.LTiempos = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.NDOffset = new System.Windows.Forms.NumericUpDown();
            this.label64 = new System.Windows.Forms.Label();
            this.CBDientes = new System.Windows.Forms.ComboBox();
            this.CBCilindros = new System.Windows.Forms.ComboBox();
            this.TP03 = new System.Windows.Forms.TabPage();
            this.PPaso2 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.PMarco6 = new System.Windows.Forms.Panel();
            this.TLPanelPinera = new System.Windows.Forms.TableLayoutPanel();
            this.LPin7 = new System.Windows.Forms.Label();
            this.LPin6 = new System.Windows.Forms.Label();
            this.LPin5 = new System.Windows.Forms.Label();
            this.LPin4 = new System.Windows.Forms.Label();
            this.LPin3 = new System.Windows.Forms.Label();
            this.LPin2 = new System.Windows.Forms.Label();
            this.LPin1 = new System.Windows.Forms.Label();
            this.CBPin6 = new System.Windows.Forms.ComboBox();
            this.CBPin5 = new System.Windows.Forms.ComboBox();
            this.CBPin4 = new System.Windows.Forms.ComboBox();
            this.CBPin7 = new System.Windows.Forms.ComboBox();
            this.CBPin1 = new System.Windows.Forms.ComboBox();
            this.CBPin0 = new System.Windows.Forms.ComboBox();
            this.LPin0 = new System.Windows.Forms.Label();
            this.CBPin2 = new System.Windows.Forms.ComboBox();
            this.CBPin3 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LPin15 = new System.Windows.Forms.Label();
            this.LPin14 = new System.Windows.Forms.Label();
            this.LPin13 = new System.Windows.Forms.Label();
            this.LPin12 = new System.Windows.Forms.Label();
            this.LPin11 = new System.Windows.Forms.Label();
            this.LPin10 = new System.Windows.Forms.Label();
            this.LPin9 = new System.Windows.Forms.Label();
            this.CBPin14 = new System.Windows.Forms.ComboBox();
            this.CBPin13 = new System.Windows.Forms.ComboBox();
            this.CBPin12 = new System.Windows.Forms.ComboBox();
            this.CBPin15 = new System.Windows.Forms.ComboBox();
            this.CBPin9 = new System.Windows.Forms.ComboBox();
            this.CBPin8 = new System.Windows.Forms.ComboBox();
            this.LPin8 = new System.Windows.Forms.Label();
            this.CBPin10 = new System.Windows.Forms.ComboBox();
            this.CBPin11 = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.PMarco7 = new System.Windows.Forms.Panel();
            this.LApertura_1 = new System.Windows.Forms.Label();
            this.NDCaudal_1 = new System.Windows.Forms.NumericUpDown();
            this.CBTipoCombustible_1 = new System.Windows.Forms.ComboBox();
            this.NDApertura_1 = new System.Windows.Forms.NumericUpDown();
            this.LCaudal_Total_1 = new System.Windows.Forms.Label();
            this.NDCaudal_2 = new System.Windows.Forms.NumericUpDown();
            this.LRampa2 = new System.Windows.Forms.Label();
            this.LCombustible_1 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.CBTipoCombustible_2 = new System.Windows.Forms.ComboBox();
            this.LCm32 = new System.Windows.Forms.Label();
            this.NDApertura_2 = new System.Windows.Forms.NumericUpDown();
            this.Lms2 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.PMarco5 = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.CBSalidaIny = new System.Windows.Forms.ComboBox();
            this.CBTipoIny = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.NDCilindrada = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.CBRampas = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.TP04 = new System.Windows.Forms.TabPage();
            this.PPaso3 = new System.Windows.Forms.Panel();
            this.label67 = new System.Windows.Forms.Label();
            this.PMarco9 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.LPinEnc7 = new System.Windows.Forms.Label();
            this.LPinEnc6 = new System.Windows.Forms.Label();
            this.LPinEnc5 = new System.Windows.Forms.Label();
            this.LPinEnc4 = new System.Windows.Forms.Label();
            this.LPinEnc3 = new System.Windows.Forms.Label();
            this.LPinEnc2 = new System.Windows.Forms.Label();
            this.LPinEnc1 = new System.Windows.Forms.Label();
            this.CBPinEnc6 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc5 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc4 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc7 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc1 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc0 = new System.Windows.Forms.ComboBox();
            this.LPinEnc0 = new System.Windows.Forms.Label();
            this.CBPinEnc2 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc3 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.LPinEnc15 = new System.Windows.Forms.Label();
            this.LPinEnc14 = new System.Windows.Forms.Label();
            this.LPinEnc13 = new System.Windows.Forms.Label();
            this.LPinEnc12 = new System.Windows.Forms.Label();
            this.LPinEnc11 = new System.Windows.Forms.Label();
            this.LPinEnc10 = new System.Windows.Forms.Label();
            this.LPinEnc9 = new System.Windows.Forms.Label();
            this.CBPinEnc14 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc13 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc12 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc15 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc9 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc8 = new System.Windows.Forms.ComboBox();
            this.LPinEnc8 = new System.Windows.Forms.Label();
            this.CBPinEnc10 = new System.Windows.Forms.ComboBox();
            this.CBPinEnc11 = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.PMarco8 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.CBSalidaEnc = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.NDLatencia = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.NDDuracionBob = new System.Windows.Forms.NumericUpDown();
            this.CBTipoEnc = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.TP05 = new System.Windows.Forms.TabPage();
            this.PPaso4 = new System.Windows.Forms.Panel();
            this.LIniciarLuego = new System.Windows.Forms.Label();
            this.LRampa2Tabla = new System.Windows.Forms.Label();
            this.PMarco12 = new System.Windows.Forms.Panel();
            this.LMapInicia = new System.Windows.Forms.Label();
            this.NDMapEtapa2 = new System.Windows.Forms.NumericUpDown();
            this.LMapIniciaKg = new System.Windows.Forms.Label();
            this.LTpsInicia = new System.Windows.Forms.Label();
            this.NDTpsEtapa2 = new System.Windows.Forms.NumericUpDown();
            this.LTpsInicia100 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.PMarco11 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.NDMapMax = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.NDRpmMax = new System.Windows.Forms.NumericUpDown();
            this.label57 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.PMarco10 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.CBCorreccion = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.CBPerfilLeva = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.CBCompresionMotor = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.TLPanelPasos = new System.Windows.Forms.TableLayoutPanel();
            this.PPanelBotonPaso1 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.PPanelBotonPaso2 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.PPanelBotonPaso3 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.PPanelBotonPaso4 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.PPanelBotonPaso5 = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.PPanelAyuda = new System.Windows.Forms.Panel();
            this.RTAyudaNuevo = new System.Windows.Forms.RichTextBox();
            this.PTitulo = new System.Windows.Forms.Panel();
            this.PTitulo_Bienvenido_Right = new System.Windows.Forms.Panel();
            this.PTitulo_Bienvenido_Left = new System.Windows.Forms.Panel();
            this.LTituloProyectos = new System.Windows.Forms.Label();
            this.SFileGeneral = new System.Windows.Forms.SaveFileDialog();
            this.TSerie = new System.Windows.Forms.Timer(this.components);
            this.TLPanelPrincipal.SuspendLayout();
            this.TLPpasos.SuspendLayout();
            this.PPasoFirst.SuspendLayout();
            this.TCAsistente.SuspendLayout();
            this.TP01.SuspendLayout();
            this.PPaso0.SuspendLayout();
            this.PMarco0.SuspendLayout();
            this.PMarco1.SuspendLayout();
            this.TLPanelTitulo.SuspendLayout();
            this.TP02.SuspendLayout();
            this.PPaso1.SuspendLayout();
            this.PMarco4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDFonicaTriguer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDLevaTriguer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDLevaRechazo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDFonicaRechazo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDFonicaVentana)).BeginInit();
            this.PMarco3.SuspendLayout();
            this.PMarco2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDOffset)).BeginInit();
            this.TP03.SuspendLayout();
            this.PPaso2.SuspendLayout();
            this.PMarco6.SuspendLayout();
            this.TLPanelPinera.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.PMarco7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDCaudal_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDApertura_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDCaudal_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDApertura_2)).BeginInit();
            this.PMarco5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDCilindrada)).BeginInit();
            this.TP04.SuspendLayout();
            this.PPaso3.SuspendLayout();
            this.PMarco9.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.PMarco8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDLatencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDDuracionBob)).BeginInit();
            this.TP05.SuspendLayout();
            this.PPaso4.SuspendLayout();
            this.PMarco12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDMapEtapa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTpsEtapa2)).BeginInit();
            this.PMarco11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDMapMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDRpmMax)).BeginInit();
            this.PMarco10.SuspendLayout();
            this.TLPanelPasos.SuspendLayout();
            this.PPanelBotonPaso1.SuspendLayout();
            this.PPanelBotonPaso2.SuspendLayout();
            this.PPanelBotonPaso3.SuspendLayout();
            this.PPanelBotonPaso4.SuspendLayout();
            this.PPanelBotonPaso5.SuspendLayout();
            this.PPanelAyuda.SuspendLayout();
            this.PTitulo.SuspendLayout();
            this.PTitulo_Bienvenido_Right.SuspendLayout();
            this.PTitulo_Bienvenido_Left.SuspendLayout();
            this.SuspendLayout();

            // 
            // TLPanelPrincipal
            // 
            this.TLPanelPrincipal.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.TLPanelPrincipal.ColumnCount = 1;
            this.TLPanelPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPanelPrincipal.Controls.Add(this.TLPpasos, 0, 1);
            this.TLPanelPrincipal.Controls.Add(this.PTitulo, 0, 0);
            this.TLPanelPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPanelPrincipal.Location = new System.Drawing.Point(0, 0);
            this.TLPanelPrincipal.Margin = new System.Windows.Forms.Padding(0);
            this.TLPanelPrincipal.Name = "TLPanelPrincipal";
            this.TLPanelPrincipal.RowCount = 2;
            this.TLPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TLPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPanelPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPanelPrincipal.Size = new System.Drawing.Size(1145, 550);
            this.TLPanelPrincipal.TabIndex = 7;

            // 
            // TLPpasos
            // 
            this.TLPpasos.BackColor = System.Drawing.SystemColors.Control;
            this.TLPpasos.ColumnCount = 3;
            this.TLPpasos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TLPpasos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPpasos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TLPpasos.Controls.Add(this.PPasoFirst, 1, 0);
            this.TLPpasos.Controls.Add(this.TLPanelPasos, 0, 0);
            this.TLPpasos.Controls.Add(this.PPanelAyuda, 2, 0);
            this.TLPpasos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPpasos.Location = new System.Drawing.Point(0, 80);
            this.TLPpasos.Margin = new System.Windows.Forms.Padding(0);
            this.TLPpasos.Name = "TLPpasos";
            this.TLPpasos.RowCount = 1;
            this.TLPpasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPpasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 470F));
            this.TLPpasos.Size = new System.Drawing.Size(1145, 470);
            this.TLPpasos.TabIndex = 5;

            // 
            // PPasoFirst
            // 
            this.PPasoFirst.BackColor = System.Drawing.Color.White;
            this.PPasoFirst.Controls.Add(this.TCAsistente);
            this.PPasoFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPasoFirst.Location = new System.Drawing.Point(150, 0);
            this.PPasoFirst.Margin = new System.Windows.Forms.Padding(0);
            this.PPasoFirst.Name = "PPasoFirst";
            this.PPasoFirst.Size = new System.Drawing.Size(795, 470);
            this.PPasoFirst.TabIndex = 7;

            // 
            // TCAsistente
            // 
            this.TCAsistente.Controls.Add(this.TP01);
            this.TCAsistente.Controls.Add(this.TP02);
            this.TCAsistente.Controls.Add(this.TP03);
            this.TCAsistente.Controls.Add(this.TP04);
            this.TCAsistente.Controls.Add(this.TP05);
            this.TCAsistente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TCAsistente.Location = new System.Drawing.Point(0, 0);
            this.TCAsistente.Margin = new System.Windows.Forms.Padding(0);
            this.TCAsistente.Name = "TCAsistente";
            this.TCAsistente.SelectedIndex = 0;
            this.TCAsistente.Size = new System.Drawing.Size(795, 470);
            this.TCAsistente.TabIndex = 8;

            // 
            // TP01
            // 
            this.TP01.Controls.Add(this.PPaso0);
            this.TP01.Location = new System.Drawing.Point(4, 22);
            this.TP01.Margin = new System.Windows.Forms.Padding(0);
            this.TP01.Name = "TP01";
            this.TP01.Size = new System.Drawing.Size(787, 444);
            this.TP01.TabIndex = 0;
            this.TP01.Text = "TP01";
            this.TP01.UseVisualStyleBackColor = true;

            // 
            // PPaso0
            // 
            this.PPaso0.BackColor = System.Drawing.Color.White;
            this.PPaso0.Controls.Add(this.label1);
            this.PPaso0.Controls.Add(this.PMarco0);
            this.PPaso0.Controls.Add(this.label11);
            this.PPaso0.Controls.Add(this.PMarco1);
            this.PPaso0.Controls.Add(this.TLPanelTitulo);
            this.PPaso0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPaso0.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PPaso0.Location = new System.Drawing.Point(0, 0);
            this.PPaso0.Margin = new System.Windows.Forms.Padding(0);
            this.PPaso0.Name = "PPaso0";
            this.PPaso0.Size = new System.Drawing.Size(787, 444);
            this.PPaso0.TabIndex = 0;

            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 110);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 25);
            this.label1.TabIndex = 28;
            this.label1.Text = "Conexión";

            // 
            // PMarco0
            // 
            this.PMarco0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco0.Controls.Add(this.PVersion);
            this.PMarco0.ForeColor = System.Drawing.Color.Black;
            this.PMarco0.Location = new System.Drawing.Point(20, 123);
            this.PMarco0.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco0.Name = "PMarco0";
            this.PMarco0.Size = new System.Drawing.Size(755, 132);
            this.PMarco0.TabIndex = 27;

            // 
            // PVersion
            // 
            this.PVersion.BackColor = System.Drawing.Color.White;
            this.PVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PVersion.ForeColor = System.Drawing.Color.Black;
            this.PVersion.Location = new System.Drawing.Point(0, 14);
            this.PVersion.Margin = new System.Windows.Forms.Padding(0);
            this.PVersion.Name = "PVersion";
            this.PVersion.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.PVersion.Size = new System.Drawing.Size(753, 116);
            this.PVersion.TabIndex = 22;

            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(26, 3);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 25);
            this.label11.TabIndex = 25;
            this.label11.Text = "Proyecto";

            // 
            // PMarco1
            // 
            this.PMarco1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco1.Controls.Add(this.label2);
            this.PMarco1.Controls.Add(this.label3);
            this.PMarco1.Controls.Add(this.TBNombreArchivo);
            this.PMarco1.Controls.Add(this.LFileExist);
            this.PMarco1.Controls.Add(this.TBUbicacionArchivo);
            this.PMarco1.Controls.Add(this.button1);
            this.PMarco1.ForeColor = System.Drawing.Color.Black;
            this.PMarco1.Location = new System.Drawing.Point(20, 16);
            this.PMarco1.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco1.Name = "PMarco1";
            this.PMarco1.Size = new System.Drawing.Size(755, 89);
            this.PMarco1.TabIndex = 24;

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Nombre";

            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Ubicación";

            // 
            // TBNombreArchivo
            // 
            this.TBNombreArchivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBNombreArchivo.Location = new System.Drawing.Point(67, 25);
            this.TBNombreArchivo.Name = "TBNombreArchivo";
            this.TBNombreArchivo.Size = new System.Drawing.Size(504, 22);
            this.TBNombreArchivo.TabIndex = 2;
            this.TBNombreArchivo.TextChanged += new System.EventHandler(this.TBNombreArchivo_TextChanged);

            // 
            // LFileExist
            // 
            this.LFileExist.AutoSize = true;
            this.LFileExist.Location = new System.Drawing.Point(577, 29);
            this.LFileExist.Name = "LFileExist";
            this.LFileExist.Size = new System.Drawing.Size(103, 13);
            this.LFileExist.TabIndex = 19;
            this.LFileExist.Text = "Escriba un nombre";

            // 
            // TBUbicacionArchivo
            // 
            this.TBUbicacionArchivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBUbicacionArchivo.Location = new System.Drawing.Point(67, 55);
            this.TBUbicacionArchivo.Name = "TBUbicacionArchivo";
            this.TBUbicacionArchivo.ReadOnly = true;
            this.TBUbicacionArchivo.Size = new System.Drawing.Size(504, 22);
            this.TBUbicacionArchivo.TabIndex = 3;

            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(577, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 22);
            this.button1.TabIndex = 5;
            this.button1.Text = "Examinar";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            // 
            // TLPanelTitulo
            // 
            this.TLPanelTitulo.BackColor = System.Drawing.Color.White;
            this.TLPanelTitulo.ColumnCount = 3;
            this.TLPanelTitulo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TLPanelTitulo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPanelTitulo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TLPanelTitulo.Controls.Add(this.PreviousLabel, 0, 0);
            this.TLPanelTitulo.Controls.Add(this.NextLabel, 2, 0);
            this.TLPanelTitulo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TLPanelTitulo.Location = new System.Drawing.Point(0, 364);
            this.TLPanelTitulo.Margin = new System.Windows.Forms.Padding(0);
            this.TLPanelTitulo.Name = "TLPanelTitulo";
            this.TLPanelTitulo.RowCount = 1;
            this.TLPanelTitulo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPanelTitulo.Size = new System.Drawing.Size(787, 80);
            this.TLPanelTitulo.TabIndex = 23;
            // 
            // ILAnt
            // 
            this.ILAnt.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILAnt.ImageStream")));
            this.ILAnt.TransparentColor = System.Drawing.Color.Transparent;
            this.ILAnt.Images.SetKeyName(0, "2_0A.png");
            this.ILAnt.Images.SetKeyName(1, "2_0V.png");

            // 
            // PreviousLabel
            // 
            this.PreviousLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviousLabel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.PreviousLabel.ImageIndex = 0;
            this.PreviousLabel.ImageList = this.ILAnt;
            this.PreviousLabel.Location = new System.Drawing.Point(0, 0);
            this.PreviousLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PreviousLabel.Name = "PreviousLabel";
            this.PreviousLabel.Size = new System.Drawing.Size(100, 80);
            this.PreviousLabel.TabIndex = 1;
            this.PreviousLabel.Text = " ";
            this.PreviousLabel.MouseEnter += new System.EventHandler(this.LAnt_MouseEnter);
            this.PreviousLabel.MouseLeave += new System.EventHandler(this.LAnt_MouseLeave);
            this.PreviousLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LAnt_MouseUp);

            // 
            // ILSig
            // 
            this.ILSig.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILSig.ImageStream")));
            this.ILSig.TransparentColor = System.Drawing.Color.Transparent;
            this.ILSig.Images.SetKeyName(0, "1_0A.png");
            this.ILSig.Images.SetKeyName(1, "1_0V.png");
            this.ILSig.Images.SetKeyName(2, "1_1A.png");
            this.ILSig.Images.SetKeyName(3, "1_1V.png");

            // 
            // NextLabel
            // 
            this.NextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NextLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.NextLabel.ImageIndex = 0;
            this.NextLabel.ImageList = this.ILSig;
            this.NextLabel.Location = new System.Drawing.Point(687, 0);
            this.NextLabel.Margin = new System.Windows.Forms.Padding(0);
            this.NextLabel.Name = "NextLabel";
            this.NextLabel.Size = new System.Drawing.Size(100, 80);
            this.NextLabel.TabIndex = 0;
            this.NextLabel.Text = " ";
            this.NextLabel.MouseEnter += new System.EventHandler(this.LSig_MouseEnter);
            this.NextLabel.MouseLeave += new System.EventHandler(this.LSig_MouseLeave);
            this.NextLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LSig_MouseUp);

            // 
            // TP02
            // 
            this.TP02.Controls.Add(this.PPaso1);
            this.TP02.Location = new System.Drawing.Point(4, 22);
            this.TP02.Margin = new System.Windows.Forms.Padding(0);
            this.TP02.Name = "TP02";
            this.TP02.Size = new System.Drawing.Size(787, 444);
            this.TP02.TabIndex = 1;
            this.TP02.Text = "TP02";
            this.TP02.UseVisualStyleBackColor = true;

            // 
            // PPaso1
            // 
            this.PPaso1.BackColor = System.Drawing.Color.White;
            this.PPaso1.Controls.Add(this.label5);
            this.PPaso1.Controls.Add(this.label35);
            this.PPaso1.Controls.Add(this.label9);
            this.PPaso1.Controls.Add(this.PMarco4);
            this.PPaso1.Controls.Add(this.PMarco3);
            this.PPaso1.Controls.Add(this.PMarco2);
            this.PPaso1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPaso1.Location = new System.Drawing.Point(0, 0);
            this.PPaso1.Margin = new System.Windows.Forms.Padding(0);
            this.PPaso1.Name = "PPaso1";
            this.PPaso1.Size = new System.Drawing.Size(787, 444);
            this.PPaso1.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(26, 179);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 25);
            this.label5.TabIndex = 55;
            this.label5.Text = "Filtros";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(26, 82);
            this.label35.Margin = new System.Windows.Forms.Padding(0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(87, 25);
            this.label35.TabIndex = 54;
            this.label35.Text = "Sensores";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(26, 3);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 25);
            this.label9.TabIndex = 25;
            this.label9.Text = "Rueda Fónica";

            // 
            // PMarco4
            // 
            this.PMarco4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco4.Controls.Add(this.label15);
            this.PMarco4.Controls.Add(this.label14);
            this.PMarco4.Controls.Add(this.label13);
            this.PMarco4.Controls.Add(this.label12);
            this.PMarco4.Controls.Add(this.label4);
            this.PMarco4.Controls.Add(this.LCigTriguer);
            this.PMarco4.Controls.Add(this.NDFonicaTriguer);
            this.PMarco4.Controls.Add(this.LLevaTriguer);
            this.PMarco4.Controls.Add(this.NDLevaTriguer);
            this.PMarco4.Controls.Add(this.LCigRechazo);
            this.PMarco4.Controls.Add(this.NDLevaRechazo);
            this.PMarco4.Controls.Add(this.LLevaRechazo);
            this.PMarco4.Controls.Add(this.NDFonicaRechazo);
            this.PMarco4.Controls.Add(this.LCigVentana);
            this.PMarco4.Controls.Add(this.NDFonicaVentana);
            this.PMarco4.ForeColor = System.Drawing.Color.Black;
            this.PMarco4.Location = new System.Drawing.Point(20, 192);
            this.PMarco4.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco4.Name = "PMarco4";
            this.PMarco4.Size = new System.Drawing.Size(453, 79);
            this.PMarco4.TabIndex = 53;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(11, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 13);
            this.label15.TabIndex = 32;
            this.label15.Text = "Cigueñal";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(34, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 13);
            this.label14.TabIndex = 33;
            this.label14.Text = "Leva";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(82, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 13);
            this.label13.TabIndex = 34;
            this.label13.Text = "Trigger (useg)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(218, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Rechazo (%)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(346, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 36;
            this.label4.Text = "Ventana (%)";
            // 
            // LCigTriguer
            // 
            this.LCigTriguer.AutoSize = true;
            this.LCigTriguer.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LCigTriguer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCigTriguer.Location = new System.Drawing.Point(82, 28);
            this.LCigTriguer.Name = "LCigTriguer";
            this.LCigTriguer.Size = new System.Drawing.Size(75, 15);
            this.LCigTriguer.TabIndex = 51;
            this.LCigTriguer.Text = "Desactivado";
            // 
            // NDFonicaTriguer
            // 
            this.NDFonicaTriguer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDFonicaTriguer.Location = new System.Drawing.Point(65, 28);
            this.NDFonicaTriguer.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.NDFonicaTriguer.Name = "NDFonicaTriguer";
            this.NDFonicaTriguer.Size = new System.Drawing.Size(121, 16);
            this.NDFonicaTriguer.TabIndex = 37;
            this.NDFonicaTriguer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDFonicaTriguer.ValueChanged += new System.EventHandler(this.NDFonicaTriguer_ValueChanged);
            // 
            // LLevaTriguer
            // 
            this.LLevaTriguer.AutoSize = true;
            this.LLevaTriguer.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LLevaTriguer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LLevaTriguer.Location = new System.Drawing.Point(82, 53);
            this.LLevaTriguer.Name = "LLevaTriguer";
            this.LLevaTriguer.Size = new System.Drawing.Size(75, 15);
            this.LLevaTriguer.TabIndex = 50;
            this.LLevaTriguer.Text = "Desactivado";
            // 
            // NDLevaTriguer
            // 
            this.NDLevaTriguer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDLevaTriguer.Location = new System.Drawing.Point(65, 55);
            this.NDLevaTriguer.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.NDLevaTriguer.Name = "NDLevaTriguer";
            this.NDLevaTriguer.Size = new System.Drawing.Size(121, 16);
            this.NDLevaTriguer.TabIndex = 38;
            this.NDLevaTriguer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDLevaTriguer.ValueChanged += new System.EventHandler(this.NDLevaTriguer_ValueChanged);
            // 
            // LCigRechazo
            // 
            this.LCigRechazo.AutoSize = true;
            this.LCigRechazo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LCigRechazo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCigRechazo.Location = new System.Drawing.Point(214, 28);
            this.LCigRechazo.Name = "LCigRechazo";
            this.LCigRechazo.Size = new System.Drawing.Size(75, 15);
            this.LCigRechazo.TabIndex = 49;
            this.LCigRechazo.Text = "Desactivado";
            // 
            // NDLevaRechazo
            // 
            this.NDLevaRechazo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDLevaRechazo.Location = new System.Drawing.Point(196, 55);
            this.NDLevaRechazo.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.NDLevaRechazo.Name = "NDLevaRechazo";
            this.NDLevaRechazo.Size = new System.Drawing.Size(121, 16);
            this.NDLevaRechazo.TabIndex = 39;
            this.NDLevaRechazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDLevaRechazo.ValueChanged += new System.EventHandler(this.NDLevaRechazo_ValueChanged);
            // 
            // LLevaRechazo
            // 
            this.LLevaRechazo.AutoSize = true;
            this.LLevaRechazo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LLevaRechazo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LLevaRechazo.Location = new System.Drawing.Point(214, 53);
            this.LLevaRechazo.Name = "LLevaRechazo";
            this.LLevaRechazo.Size = new System.Drawing.Size(75, 15);
            this.LLevaRechazo.TabIndex = 48;
            this.LLevaRechazo.Text = "Desactivado";
            // 
            // NDFonicaRechazo
            // 
            this.NDFonicaRechazo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDFonicaRechazo.Location = new System.Drawing.Point(196, 28);
            this.NDFonicaRechazo.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.NDFonicaRechazo.Name = "NDFonicaRechazo";
            this.NDFonicaRechazo.Size = new System.Drawing.Size(121, 16);
            this.NDFonicaRechazo.TabIndex = 40;
            this.NDFonicaRechazo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDFonicaRechazo.ValueChanged += new System.EventHandler(this.NDFonicaRechazo_ValueChanged);
            // 
            // LCigVentana
            // 
            this.LCigVentana.AutoSize = true;
            this.LCigVentana.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LCigVentana.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCigVentana.Location = new System.Drawing.Point(340, 28);
            this.LCigVentana.Name = "LCigVentana";
            this.LCigVentana.Size = new System.Drawing.Size(75, 15);
            this.LCigVentana.TabIndex = 47;
            this.LCigVentana.Text = "Desactivado";
            // 
            // NDFonicaVentana
            // 
            this.NDFonicaVentana.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDFonicaVentana.Location = new System.Drawing.Point(326, 28);
            this.NDFonicaVentana.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.NDFonicaVentana.Name = "NDFonicaVentana";
            this.NDFonicaVentana.Size = new System.Drawing.Size(121, 16);
            this.NDFonicaVentana.TabIndex = 41;
            this.NDFonicaVentana.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDFonicaVentana.ValueChanged += new System.EventHandler(this.NDFonicaVentana_ValueChanged);
            // 
            // PMarco3
            // 
            this.PMarco3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco3.Controls.Add(this.label63);
            this.PMarco3.Controls.Add(this.CBCaptorSenal);
            this.PMarco3.Controls.Add(this.CBLeva);
            this.PMarco3.Controls.Add(this.CBCaptor);
            this.PMarco3.Controls.Add(this.CBLevaSenal);
            this.PMarco3.Controls.Add(this.CBFaseSeq);
            this.PMarco3.Controls.Add(this.label10);
            this.PMarco3.Controls.Add(this.label6);
            this.PMarco3.Controls.Add(this.label7);
            this.PMarco3.Controls.Add(this.label8);
            this.PMarco3.ForeColor = System.Drawing.Color.Black;
            this.PMarco3.Location = new System.Drawing.Point(20, 96);
            this.PMarco3.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco3.Name = "PMarco3";
            this.PMarco3.Size = new System.Drawing.Size(453, 82);
            this.PMarco3.TabIndex = 53;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new System.Drawing.Point(6, 26);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(53, 13);
            this.label63.TabIndex = 15;
            this.label63.Text = "Cigueñal";
            // 
            // CBCaptorSenal
            // 
            this.CBCaptorSenal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBCaptorSenal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBCaptorSenal.FormattingEnabled = true;
            this.CBCaptorSenal.Items.AddRange(new object[] {
            "Normal",
            "Invertido"});
            this.CBCaptorSenal.Location = new System.Drawing.Point(191, 23);
            this.CBCaptorSenal.Name = "CBCaptorSenal";
            this.CBCaptorSenal.Size = new System.Drawing.Size(121, 21);
            this.CBCaptorSenal.TabIndex = 11;
            // 
            // CBLeva
            // 
            this.CBLeva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBLeva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBLeva.FormattingEnabled = true;
            this.CBLeva.Items.AddRange(new object[] {
            "<Sin Leva>",
            "Hall 5V",
            "Inductivo"});
            this.CBLeva.Location = new System.Drawing.Point(60, 50);
            this.CBLeva.Name = "CBLeva";
            this.CBLeva.Size = new System.Drawing.Size(121, 21);
            this.CBLeva.TabIndex = 12;
            this.CBLeva.SelectedIndexChanged += new System.EventHandler(this.CBLeva_SelectedIndexChanged);
            // 
            // CBCaptor
            // 
            this.CBCaptor.DisplayMember = "0";
            this.CBCaptor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBCaptor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBCaptor.FormattingEnabled = true;
            this.CBCaptor.ItemHeight = 13;
            this.CBCaptor.Items.AddRange(new object[] {
            "Hall 5V",
            "Inductivo Alto",
            "Inductivo"});
            this.CBCaptor.Location = new System.Drawing.Point(60, 23);
            this.CBCaptor.Name = "CBCaptor";
            this.CBCaptor.Size = new System.Drawing.Size(121, 21);
            this.CBCaptor.TabIndex = 10;
            // 
            // CBLevaSenal
            // 
            this.CBLevaSenal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBLevaSenal.Enabled = false;
            this.CBLevaSenal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBLevaSenal.FormattingEnabled = true;
            this.CBLevaSenal.Items.AddRange(new object[] {
            "Normal",
            "Invertido"});
            this.CBLevaSenal.Location = new System.Drawing.Point(191, 50);
            this.CBLevaSenal.Name = "CBLevaSenal";
            this.CBLevaSenal.Size = new System.Drawing.Size(121, 21);
            this.CBLevaSenal.TabIndex = 13;
            // 
            // CBFaseSeq
            // 
            this.CBFaseSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFaseSeq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBFaseSeq.FormattingEnabled = true;
            this.CBFaseSeq.Items.AddRange(new object[] {
            "+360",
            "-360"});
            this.CBFaseSeq.Location = new System.Drawing.Point(321, 50);
            this.CBFaseSeq.Name = "CBFaseSeq";
            this.CBFaseSeq.Size = new System.Drawing.Size(121, 21);
            this.CBFaseSeq.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(29, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Leva";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(99, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Sensor";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(232, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Señal";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(356, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Fase (º)";

            // 
            // PMarco2
            // 
            this.PMarco2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco2.Controls.Add(this.CBTiempos);
            this.PMarco2.Controls.Add(this.label21);
            this.PMarco2.Controls.Add(this.LTiempos);
            this.PMarco2.Controls.Add(this.label66);
            this.PMarco2.Controls.Add(this.label65);
            this.PMarco2.Controls.Add(this.NDOffset);
            this.PMarco2.Controls.Add(this.label64);
            this.PMarco2.Controls.Add(this.CBDientes);
            this.PMarco2.Controls.Add(this.CBCilindros);
            this.PMarco2.ForeColor = System.Drawing.Color.Black;
            this.PMarco2.Location = new System.Drawing.Point(20, 16);
            this.PMarco2.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco2.Name = "PMarco2";
            this.PMarco2.Size = new System.Drawing.Size(608, 66);
            this.PMarco2.TabIndex = 52;
            // 
            // CBTiempos
            // 
            this.CBTiempos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTiempos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBTiempos.FormattingEnabled = true;
            this.CBTiempos.Items.AddRange(new object[] {
            "4 Tiempos",
            "2 Tiempos",
            "Rotativo"});
            this.CBTiempos.Location = new System.Drawing.Point(460, 35);
            this.CBTiempos.Name = "CBTiempos";
            this.CBTiempos.Size = new System.Drawing.Size(121, 21);
            this.CBTiempos.TabIndex = 138;
            this.CBTiempos.SelectedIndexChanged += new System.EventHandler(this.CBTiempos_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(14, 42);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 13);
            this.label21.TabIndex = 24;
            this.label21.Text = "Fónica";
            // 
            // LTiempos
            // 
            this.LTiempos.AutoSize = true;
            this.LTiempos.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LTiempos.Location = new System.Drawing.Point(484, 20);
            this.LTiempos.Name = "LTiempos";
            this.LTiempos.Size = new System.Drawing.Size(50, 13);
            this.LTiempos.TabIndex = 137;
            this.LTiempos.Text = "Tiempos";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(344, 22);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(53, 13);
            this.label66.TabIndex = 21;
            this.label66.Text = "Offset (º)";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(95, 21);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(46, 13);
            this.label65.TabIndex = 20;
            this.label65.Text = "Dientes";
            // 
            // NDOffset
            // 
            this.NDOffset.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDOffset.DecimalPlaces = 1;
            this.NDOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NDOffset.Location = new System.Drawing.Point(317, 38);
            this.NDOffset.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.NDOffset.Name = "NDOffset";
            this.NDOffset.Size = new System.Drawing.Size(121, 16);
            this.NDOffset.TabIndex = 8;
            this.NDOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDOffset.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(202, 20);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(97, 13);
            this.label64.TabIndex = 22;
            this.label64.Text = "Cilindros/Rotores";
            // 
            // CBDientes
            // 
            this.CBDientes.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.CBDientes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBDientes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBDientes.FormattingEnabled = true;
            this.CBDientes.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CBDientes.Items.AddRange(new object[] {
            "60-2",
            "36-1",
            "Distribuidor"});
            this.CBDientes.Location = new System.Drawing.Point(56, 37);
            this.CBDientes.Name = "CBDientes";
            this.CBDientes.Size = new System.Drawing.Size(121, 21);
            this.CBDientes.TabIndex = 9;
            this.CBDientes.SelectedIndexChanged += new System.EventHandler(this.CBDientes_SelectedIndexChanged);
            // 
            // CBCilindros
            // 
            this.CBCilindros.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBCilindros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBCilindros.FormattingEnabled = true;
            this.CBCilindros.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "8"});
            this.CBCilindros.Location = new System.Drawing.Point(187, 37);
            this.CBCilindros.Name = "CBCilindros";
            this.CBCilindros.Size = new System.Drawing.Size(121, 21);
            this.CBCilindros.TabIndex = 23;
            this.CBCilindros.SelectedIndexChanged += new System.EventHandler(this.CBCilindros_SelectedIndexChanged);

            // 
            // TP03
            // 
            this.TP03.Controls.Add(this.PPaso2);
            this.TP03.Location = new System.Drawing.Point(4, 22);
            this.TP03.Margin = new System.Windows.Forms.Padding(0);
            this.TP03.Name = "TP03";
            this.TP03.Size = new System.Drawing.Size(787, 444);
            this.TP03.TabIndex = 2;
            this.TP03.Text = "TP03";
            this.TP03.UseVisualStyleBackColor = true;

            // 
            // PPaso2
            // 
            this.PPaso2.Controls.Add(this.label48);
            this.PPaso2.Controls.Add(this.label52);
            this.PPaso2.Controls.Add(this.PMarco6);
            this.PPaso2.Controls.Add(this.label50);
            this.PPaso2.Controls.Add(this.PMarco7);
            this.PPaso2.Controls.Add(this.PMarco5);
            this.PPaso2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPaso2.Location = new System.Drawing.Point(0, 0);
            this.PPaso2.Margin = new System.Windows.Forms.Padding(0);
            this.PPaso2.Name = "PPaso2";
            this.PPaso2.Size = new System.Drawing.Size(787, 444);
            this.PPaso2.TabIndex = 61;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(30, 97);
            this.label48.Margin = new System.Windows.Forms.Padding(0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(78, 25);
            this.label48.TabIndex = 134;
            this.label48.Text = "Rampas";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(30, 257);
            this.label52.Margin = new System.Windows.Forms.Padding(0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(97, 25);
            this.label52.TabIndex = 133;
            this.label52.Text = "Secuencia";

            // 
            // PMarco6
            // 
            this.PMarco6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco6.Controls.Add(this.TLPanelPinera);
            this.PMarco6.Controls.Add(this.tableLayoutPanel1);
            this.PMarco6.ForeColor = System.Drawing.Color.Black;
            this.PMarco6.Location = new System.Drawing.Point(20, 272);
            this.PMarco6.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco6.Name = "PMarco6";
            this.PMarco6.Size = new System.Drawing.Size(457, 75);
            this.PMarco6.TabIndex = 131;
            // 
            // TLPanelPinera
            // 
            this.TLPanelPinera.ColumnCount = 8;
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.TLPanelPinera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPanelPinera.Controls.Add(this.LPin7, 7, 0);
            this.TLPanelPinera.Controls.Add(this.LPin6, 6, 0);
            this.TLPanelPinera.Controls.Add(this.LPin5, 5, 0);
            this.TLPanelPinera.Controls.Add(this.LPin4, 4, 0);
            this.TLPanelPinera.Controls.Add(this.LPin3, 3, 0);
            this.TLPanelPinera.Controls.Add(this.LPin2, 2, 0);
            this.TLPanelPinera.Controls.Add(this.LPin1, 1, 0);
            this.TLPanelPinera.Controls.Add(this.CBPin6, 6, 1);
            this.TLPanelPinera.Controls.Add(this.CBPin5, 5, 1);
            this.TLPanelPinera.Controls.Add(this.CBPin4, 4, 1);
            this.TLPanelPinera.Controls.Add(this.CBPin7, 7, 1);
            this.TLPanelPinera.Controls.Add(this.CBPin1, 1, 1);
            this.TLPanelPinera.Controls.Add(this.CBPin0, 0, 1);
            this.TLPanelPinera.Controls.Add(this.LPin0, 0, 0);
            this.TLPanelPinera.Controls.Add(this.CBPin2, 2, 1);
            this.TLPanelPinera.Controls.Add(this.CBPin3, 3, 1);
            this.TLPanelPinera.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLPanelPinera.Location = new System.Drawing.Point(8, 14);
            this.TLPanelPinera.Name = "TLPanelPinera";
            this.TLPanelPinera.RowCount = 2;
            this.TLPanelPinera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.TLPanelPinera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TLPanelPinera.Size = new System.Drawing.Size(406, 52);
            this.TLPanelPinera.TabIndex = 125;
            // 
            // LPin7
            // 
            this.LPin7.AutoSize = true;
            this.LPin7.Location = new System.Drawing.Point(353, 0);
            this.LPin7.Name = "LPin7";
            this.LPin7.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin7.Size = new System.Drawing.Size(37, 13);
            this.LPin7.TabIndex = 112;
            this.LPin7.Text = "Pin 8";
            // 
            // LPin6
            // 
            this.LPin6.AutoSize = true;
            this.LPin6.Location = new System.Drawing.Point(303, 0);
            this.LPin6.Name = "LPin6";
            this.LPin6.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin6.Size = new System.Drawing.Size(37, 13);
            this.LPin6.TabIndex = 111;
            this.LPin6.Text = "Pin 7";
            // 
            // LPin5
            // 
            this.LPin5.AutoSize = true;
            this.LPin5.Location = new System.Drawing.Point(253, 0);
            this.LPin5.Name = "LPin5";
            this.LPin5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin5.Size = new System.Drawing.Size(37, 13);
            this.LPin5.TabIndex = 110;
            this.LPin5.Text = "Pin 6";
            // 
            // LPin4
            // 
            this.LPin4.AutoSize = true;
            this.LPin4.Location = new System.Drawing.Point(203, 0);
            this.LPin4.Name = "LPin4";
            this.LPin4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin4.Size = new System.Drawing.Size(37, 13);
            this.LPin4.TabIndex = 109;
            this.LPin4.Text = "Pin 5";
            // 
            // LPin3
            // 
            this.LPin3.AutoSize = true;
            this.LPin3.Location = new System.Drawing.Point(153, 0);
            this.LPin3.Name = "LPin3";
            this.LPin3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin3.Size = new System.Drawing.Size(37, 13);
            this.LPin3.TabIndex = 108;
            this.LPin3.Text = "Pin 4";
            // 
            // LPin2
            // 
            this.LPin2.AutoSize = true;
            this.LPin2.Location = new System.Drawing.Point(103, 0);
            this.LPin2.Name = "LPin2";
            this.LPin2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin2.Size = new System.Drawing.Size(37, 13);
            this.LPin2.TabIndex = 107;
            this.LPin2.Text = "Pin 3";
            // 
            // LPin1
            // 
            this.LPin1.AutoSize = true;
            this.LPin1.Location = new System.Drawing.Point(53, 0);
            this.LPin1.Name = "LPin1";
            this.LPin1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin1.Size = new System.Drawing.Size(37, 13);
            this.LPin1.TabIndex = 106;
            this.LPin1.Text = "Pin 2";
            // 
            // CBPin6
            // 
            this.CBPin6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin6.FormattingEnabled = true;
            this.CBPin6.Location = new System.Drawing.Point(303, 21);
            this.CBPin6.Name = "CBPin6";
            this.CBPin6.Size = new System.Drawing.Size(42, 21);
            this.CBPin6.TabIndex = 101;
            // 
            // CBPin5
            // 
            this.CBPin5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin5.FormattingEnabled = true;
            this.CBPin5.Location = new System.Drawing.Point(253, 21);
            this.CBPin5.Name = "CBPin5";
            this.CBPin5.Size = new System.Drawing.Size(42, 21);
            this.CBPin5.TabIndex = 104;
            // 
            // CBPin4
            // 
            this.CBPin4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin4.FormattingEnabled = true;
            this.CBPin4.Location = new System.Drawing.Point(203, 21);
            this.CBPin4.Name = "CBPin4";
            this.CBPin4.Size = new System.Drawing.Size(42, 21);
            this.CBPin4.TabIndex = 100;
            // 
            // CBPin7
            // 
            this.CBPin7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin7.FormattingEnabled = true;
            this.CBPin7.Location = new System.Drawing.Point(353, 21);
            this.CBPin7.Name = "CBPin7";
            this.CBPin7.Size = new System.Drawing.Size(42, 21);
            this.CBPin7.TabIndex = 102;
            // 
            // CBPin1
            // 
            this.CBPin1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin1.FormattingEnabled = true;
            this.CBPin1.Location = new System.Drawing.Point(53, 21);
            this.CBPin1.Name = "CBPin1";
            this.CBPin1.Size = new System.Drawing.Size(42, 21);
            this.CBPin1.TabIndex = 103;
            // 
            // CBPin0
            // 
            this.CBPin0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin0.FormattingEnabled = true;
            this.CBPin0.Location = new System.Drawing.Point(3, 21);
            this.CBPin0.Name = "CBPin0";
            this.CBPin0.Size = new System.Drawing.Size(42, 21);
            this.CBPin0.TabIndex = 99;
            // 
            // LPin0
            // 
            this.LPin0.AutoSize = true;
            this.LPin0.Location = new System.Drawing.Point(3, 0);
            this.LPin0.Name = "LPin0";
            this.LPin0.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin0.Size = new System.Drawing.Size(37, 13);
            this.LPin0.TabIndex = 105;
            this.LPin0.Text = "Pin 1";
            // 
            // CBPin2
            // 
            this.CBPin2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin2.FormattingEnabled = true;
            this.CBPin2.Location = new System.Drawing.Point(103, 21);
            this.CBPin2.Name = "CBPin2";
            this.CBPin2.Size = new System.Drawing.Size(42, 21);
            this.CBPin2.TabIndex = 97;
            // 
            // CBPin3
            // 
            this.CBPin3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin3.FormattingEnabled = true;
            this.CBPin3.Location = new System.Drawing.Point(153, 21);
            this.CBPin3.Name = "CBPin3";
            this.CBPin3.Size = new System.Drawing.Size(42, 21);
            this.CBPin3.TabIndex = 98;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.LPin15, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.LPin14, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.LPin13, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.LPin12, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.LPin11, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.LPin10, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.LPin9, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CBPin14, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBPin13, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBPin12, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBPin15, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBPin9, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBPin8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LPin8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CBPin10, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBPin11, 3, 1);
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 85);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(406, 52);
            this.tableLayoutPanel1.TabIndex = 128;
            // 
            // LPin15
            // 
            this.LPin15.AutoSize = true;
            this.LPin15.Location = new System.Drawing.Point(353, 0);
            this.LPin15.Name = "LPin15";
            this.LPin15.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin15.Size = new System.Drawing.Size(43, 13);
            this.LPin15.TabIndex = 112;
            this.LPin15.Text = "Pin 16";
            // 
            // LPin14
            // 
            this.LPin14.AutoSize = true;
            this.LPin14.Location = new System.Drawing.Point(303, 0);
            this.LPin14.Name = "LPin14";
            this.LPin14.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin14.Size = new System.Drawing.Size(43, 13);
            this.LPin14.TabIndex = 111;
            this.LPin14.Text = "Pin 15";
            // 
            // LPin13
            // 
            this.LPin13.AutoSize = true;
            this.LPin13.Location = new System.Drawing.Point(253, 0);
            this.LPin13.Name = "LPin13";
            this.LPin13.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin13.Size = new System.Drawing.Size(43, 13);
            this.LPin13.TabIndex = 110;
            this.LPin13.Text = "Pin 14";
            // 
            // LPin12
            // 
            this.LPin12.AutoSize = true;
            this.LPin12.Location = new System.Drawing.Point(203, 0);
            this.LPin12.Name = "LPin12";
            this.LPin12.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin12.Size = new System.Drawing.Size(43, 13);
            this.LPin12.TabIndex = 109;
            this.LPin12.Text = "Pin 13";
            // 
            // LPin11
            // 
            this.LPin11.AutoSize = true;
            this.LPin11.Location = new System.Drawing.Point(153, 0);
            this.LPin11.Name = "LPin11";
            this.LPin11.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin11.Size = new System.Drawing.Size(43, 13);
            this.LPin11.TabIndex = 108;
            this.LPin11.Text = "Pin 12";
            // 
            // LPin10
            // 
            this.LPin10.AutoSize = true;
            this.LPin10.Location = new System.Drawing.Point(103, 0);
            this.LPin10.Name = "LPin10";
            this.LPin10.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin10.Size = new System.Drawing.Size(43, 13);
            this.LPin10.TabIndex = 107;
            this.LPin10.Text = "Pin 11";
            // 
            // LPin9
            // 
            this.LPin9.AutoSize = true;
            this.LPin9.Location = new System.Drawing.Point(53, 0);
            this.LPin9.Name = "LPin9";
            this.LPin9.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin9.Size = new System.Drawing.Size(43, 13);
            this.LPin9.TabIndex = 106;
            this.LPin9.Text = "Pin 10";
            // 
            // CBPin14
            // 
            this.CBPin14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin14.FormattingEnabled = true;
            this.CBPin14.Location = new System.Drawing.Point(303, 21);
            this.CBPin14.Name = "CBPin14";
            this.CBPin14.Size = new System.Drawing.Size(42, 21);
            this.CBPin14.TabIndex = 101;
            // 
            // CBPin13
            // 
            this.CBPin13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin13.FormattingEnabled = true;
            this.CBPin13.Location = new System.Drawing.Point(253, 21);
            this.CBPin13.Name = "CBPin13";
            this.CBPin13.Size = new System.Drawing.Size(42, 21);
            this.CBPin13.TabIndex = 104;
            // 
            // CBPin12
            // 
            this.CBPin12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin12.FormattingEnabled = true;
            this.CBPin12.Location = new System.Drawing.Point(203, 21);
            this.CBPin12.Name = "CBPin12";
            this.CBPin12.Size = new System.Drawing.Size(42, 21);
            this.CBPin12.TabIndex = 100;
            // 
            // CBPin15
            // 
            this.CBPin15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin15.FormattingEnabled = true;
            this.CBPin15.Location = new System.Drawing.Point(353, 21);
            this.CBPin15.Name = "CBPin15";
            this.CBPin15.Size = new System.Drawing.Size(42, 21);
            this.CBPin15.TabIndex = 102;
            // 
            // CBPin9
            // 
            this.CBPin9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin9.FormattingEnabled = true;
            this.CBPin9.Location = new System.Drawing.Point(53, 21);
            this.CBPin9.Name = "CBPin9";
            this.CBPin9.Size = new System.Drawing.Size(42, 21);
            this.CBPin9.TabIndex = 103;
            // 
            // CBPin8
            // 
            this.CBPin8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin8.FormattingEnabled = true;
            this.CBPin8.Location = new System.Drawing.Point(3, 21);
            this.CBPin8.Name = "CBPin8";
            this.CBPin8.Size = new System.Drawing.Size(42, 21);
            this.CBPin8.TabIndex = 99;
            // 
            // LPin8
            // 
            this.LPin8.AutoSize = true;
            this.LPin8.Location = new System.Drawing.Point(3, 0);
            this.LPin8.Name = "LPin8";
            this.LPin8.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPin8.Size = new System.Drawing.Size(37, 13);
            this.LPin8.TabIndex = 105;
            this.LPin8.Text = "Pin 9";
            // 
            // CBPin10
            // 
            this.CBPin10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin10.FormattingEnabled = true;
            this.CBPin10.Location = new System.Drawing.Point(103, 21);
            this.CBPin10.Name = "CBPin10";
            this.CBPin10.Size = new System.Drawing.Size(42, 21);
            this.CBPin10.TabIndex = 97;
            // 
            // CBPin11
            // 
            this.CBPin11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPin11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPin11.FormattingEnabled = true;
            this.CBPin11.Location = new System.Drawing.Point(153, 21);
            this.CBPin11.Name = "CBPin11";
            this.CBPin11.Size = new System.Drawing.Size(42, 21);
            this.CBPin11.TabIndex = 98;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(26, 3);
            this.label50.Margin = new System.Windows.Forms.Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(78, 25);
            this.label50.TabIndex = 131;
            this.label50.Text = "General";
            // 
            // PMarco7
            // 
            this.PMarco7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco7.Controls.Add(this.LApertura_1);
            this.PMarco7.Controls.Add(this.NDCaudal_1);
            this.PMarco7.Controls.Add(this.CBTipoCombustible_1);
            this.PMarco7.Controls.Add(this.NDApertura_1);
            this.PMarco7.Controls.Add(this.LCaudal_Total_1);
            this.PMarco7.Controls.Add(this.NDCaudal_2);
            this.PMarco7.Controls.Add(this.LRampa2);
            this.PMarco7.Controls.Add(this.LCombustible_1);
            this.PMarco7.Controls.Add(this.label41);
            this.PMarco7.Controls.Add(this.CBTipoCombustible_2);
            this.PMarco7.Controls.Add(this.LCm32);
            this.PMarco7.Controls.Add(this.NDApertura_2);
            this.PMarco7.Controls.Add(this.Lms2);
            this.PMarco7.Controls.Add(this.label49);
            this.PMarco7.Controls.Add(this.label47);
            this.PMarco7.ForeColor = System.Drawing.Color.Black;
            this.PMarco7.Location = new System.Drawing.Point(20, 112);
            this.PMarco7.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco7.Name = "PMarco7";
            this.PMarco7.Size = new System.Drawing.Size(457, 140);
            this.PMarco7.TabIndex = 130;
            // 
            // LApertura_1
            // 
            this.LApertura_1.AutoSize = true;
            this.LApertura_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LApertura_1.Location = new System.Drawing.Point(10, 43);
            this.LApertura_1.Name = "LApertura_1";
            this.LApertura_1.Size = new System.Drawing.Size(64, 13);
            this.LApertura_1.TabIndex = 99;
            this.LApertura_1.Text = "T. Apertura";
            // 
            // NDCaudal_1
            // 
            this.NDCaudal_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDCaudal_1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NDCaudal_1.Location = new System.Drawing.Point(78, 76);
            this.NDCaudal_1.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.NDCaudal_1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NDCaudal_1.Name = "NDCaudal_1";
            this.NDCaudal_1.Size = new System.Drawing.Size(92, 16);
            this.NDCaudal_1.TabIndex = 87;
            this.NDCaudal_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDCaudal_1.Value = new decimal(new int[] {
            1760,
            0,
            0,
            0});
            // 
            // CBTipoCombustible_1
            // 
            this.CBTipoCombustible_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTipoCombustible_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBTipoCombustible_1.FormattingEnabled = true;
            this.CBTipoCombustible_1.Items.AddRange(new object[] {
            "Nafta",
            "Metanol (100%)",
            "Metanol (75%)",
            "Metanol (50%)",
            "Metanol (25%)"});
            this.CBTipoCombustible_1.Location = new System.Drawing.Point(78, 110);
            this.CBTipoCombustible_1.Name = "CBTipoCombustible_1";
            this.CBTipoCombustible_1.Size = new System.Drawing.Size(121, 21);
            this.CBTipoCombustible_1.TabIndex = 96;
            // 
            // NDApertura_1
            // 
            this.NDApertura_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDApertura_1.DecimalPlaces = 2;
            this.NDApertura_1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.NDApertura_1.Location = new System.Drawing.Point(78, 41);
            this.NDApertura_1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NDApertura_1.Name = "NDApertura_1";
            this.NDApertura_1.Size = new System.Drawing.Size(91, 16);
            this.NDApertura_1.TabIndex = 91;
            this.NDApertura_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDApertura_1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LCaudal_Total_1
            // 
            this.LCaudal_Total_1.AutoSize = true;
            this.LCaudal_Total_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCaudal_Total_1.Location = new System.Drawing.Point(2, 78);
            this.LCaudal_Total_1.Name = "LCaudal_Total_1";
            this.LCaudal_Total_1.Size = new System.Drawing.Size(71, 13);
            this.LCaudal_Total_1.TabIndex = 100;
            this.LCaudal_Total_1.Text = "Caudal Total";
            // 
            // NDCaudal_2
            // 
            this.NDCaudal_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDCaudal_2.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NDCaudal_2.Location = new System.Drawing.Point(287, 76);
            this.NDCaudal_2.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.NDCaudal_2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NDCaudal_2.Name = "NDCaudal_2";
            this.NDCaudal_2.Size = new System.Drawing.Size(92, 16);
            this.NDCaudal_2.TabIndex = 88;
            this.NDCaudal_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDCaudal_2.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            // 
            // LRampa2
            // 
            this.LRampa2.AutoSize = true;
            this.LRampa2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LRampa2.Location = new System.Drawing.Point(294, 13);
            this.LRampa2.Margin = new System.Windows.Forms.Padding(0);
            this.LRampa2.Name = "LRampa2";
            this.LRampa2.Size = new System.Drawing.Size(60, 17);
            this.LRampa2.TabIndex = 113;
            this.LRampa2.Text = "Rampa 2";
            // 
            // LCombustible_1
            // 
            this.LCombustible_1.AutoSize = true;
            this.LCombustible_1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCombustible_1.Location = new System.Drawing.Point(2, 113);
            this.LCombustible_1.Name = "LCombustible_1";
            this.LCombustible_1.Size = new System.Drawing.Size(72, 13);
            this.LCombustible_1.TabIndex = 101;
            this.LCombustible_1.Text = "Combustible";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(89, 13);
            this.label41.Margin = new System.Windows.Forms.Padding(0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(60, 17);
            this.label41.TabIndex = 112;
            this.label41.Text = "Rampa 1";
            // 
            // CBTipoCombustible_2
            // 
            this.CBTipoCombustible_2.DisplayMember = "1";
            this.CBTipoCombustible_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTipoCombustible_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBTipoCombustible_2.FormattingEnabled = true;
            this.CBTipoCombustible_2.Items.AddRange(new object[] {
            "Nafta",
            "Metanol (100%)",
            "Metanol (75%)",
            "Metanol (50%)",
            "Metanol (25%)"});
            this.CBTipoCombustible_2.Location = new System.Drawing.Point(287, 110);
            this.CBTipoCombustible_2.Name = "CBTipoCombustible_2";
            this.CBTipoCombustible_2.Size = new System.Drawing.Size(121, 21);
            this.CBTipoCombustible_2.TabIndex = 98;
            // 
            // LCm32
            // 
            this.LCm32.AutoSize = true;
            this.LCm32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCm32.Location = new System.Drawing.Point(382, 78);
            this.LCm32.Name = "LCm32";
            this.LCm32.Size = new System.Drawing.Size(47, 14);
            this.LCm32.TabIndex = 104;
            this.LCm32.Text = "CC/min";
            // 
            // NDApertura_2
            // 
            this.NDApertura_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDApertura_2.DecimalPlaces = 2;
            this.NDApertura_2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.NDApertura_2.Location = new System.Drawing.Point(287, 41);
            this.NDApertura_2.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NDApertura_2.Name = "NDApertura_2";
            this.NDApertura_2.Size = new System.Drawing.Size(92, 16);
            this.NDApertura_2.TabIndex = 90;
            this.NDApertura_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDApertura_2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Lms2
            // 
            this.Lms2.AutoSize = true;
            this.Lms2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lms2.Location = new System.Drawing.Point(383, 43);
            this.Lms2.Name = "Lms2";
            this.Lms2.Size = new System.Drawing.Size(25, 14);
            this.Lms2.TabIndex = 103;
            this.Lms2.Text = "ms";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(175, 44);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(25, 14);
            this.label49.TabIndex = 102;
            this.label49.Text = "ms";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(173, 79);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(47, 14);
            this.label47.TabIndex = 105;
            this.label47.Text = "CC/min";
            // 
            // PMarco5
            // 
            this.PMarco5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco5.Controls.Add(this.label56);
            this.PMarco5.Controls.Add(this.label55);
            this.PMarco5.Controls.Add(this.CBSalidaIny);
            this.PMarco5.Controls.Add(this.CBTipoIny);
            this.PMarco5.Controls.Add(this.label54);
            this.PMarco5.Controls.Add(this.NDCilindrada);
            this.PMarco5.Controls.Add(this.label51);
            this.PMarco5.Controls.Add(this.CBRampas);
            this.PMarco5.Controls.Add(this.label45);
            this.PMarco5.ForeColor = System.Drawing.Color.Black;
            this.PMarco5.Location = new System.Drawing.Point(20, 16);
            this.PMarco5.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco5.Name = "PMarco5";
            this.PMarco5.Size = new System.Drawing.Size(457, 77);
            this.PMarco5.TabIndex = 129;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(41, 24);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(30, 13);
            this.label56.TabIndex = 85;
            this.label56.Text = "Tipo";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(12, 53);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(58, 13);
            this.label55.TabIndex = 86;
            this.label55.Text = "Ac. Rápda";
            // 
            // CBSalidaIny
            // 
            this.CBSalidaIny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBSalidaIny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBSalidaIny.FormattingEnabled = true;
            this.CBSalidaIny.Items.AddRange(new object[] {
            "por MAP",
            "por TPS"});
            this.CBSalidaIny.Location = new System.Drawing.Point(78, 48);
            this.CBSalidaIny.Name = "CBSalidaIny";
            this.CBSalidaIny.Size = new System.Drawing.Size(121, 21);
            this.CBSalidaIny.TabIndex = 89;
            // 
            // CBTipoIny
            // 
            this.CBTipoIny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTipoIny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBTipoIny.FormattingEnabled = true;
            this.CBTipoIny.Items.AddRange(new object[] {
            "Alternado",
            "Alternado",
            "Secuencial",
            "Simultaneo"});
            this.CBTipoIny.Location = new System.Drawing.Point(78, 20);
            this.CBTipoIny.Name = "CBTipoIny";
            this.CBTipoIny.Size = new System.Drawing.Size(121, 21);
            this.CBTipoIny.TabIndex = 127;
            this.CBTipoIny.SelectedIndexChanged += new System.EventHandler(this.CBTipoIny_SelectedIndexChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(225, 24);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(60, 13);
            this.label54.TabIndex = 92;
            this.label54.Text = "Cilindrada";
            // 
            // NDCilindrada
            // 
            this.NDCilindrada.BackColor = System.Drawing.SystemColors.Window;
            this.NDCilindrada.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDCilindrada.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NDCilindrada.Location = new System.Drawing.Point(287, 21);
            this.NDCilindrada.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NDCilindrada.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NDCilindrada.Name = "NDCilindrada";
            this.NDCilindrada.Size = new System.Drawing.Size(92, 16);
            this.NDCilindrada.TabIndex = 93;
            this.NDCilindrada.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDCilindrada.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(383, 24);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(21, 13);
            this.label51.TabIndex = 94;
            this.label51.Text = "CC";
            // 
            // CBRampas
            // 
            this.CBRampas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBRampas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBRampas.FormattingEnabled = true;
            this.CBRampas.Items.AddRange(new object[] {
            "1",
            "2"});
            this.CBRampas.Location = new System.Drawing.Point(287, 48);
            this.CBRampas.Name = "CBRampas";
            this.CBRampas.Size = new System.Drawing.Size(121, 21);
            this.CBRampas.TabIndex = 95;
            this.CBRampas.SelectedIndexChanged += new System.EventHandler(this.CBRampas_SelectedIndexChanged_1);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(231, 53);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(47, 13);
            this.label45.TabIndex = 97;
            this.label45.Text = "Rampas";

            // 
            // TP04
            // 
            this.TP04.Controls.Add(this.PPaso3);
            this.TP04.Location = new System.Drawing.Point(4, 22);
            this.TP04.Margin = new System.Windows.Forms.Padding(0);
            this.TP04.Name = "TP04";
            this.TP04.Size = new System.Drawing.Size(787, 444);
            this.TP04.TabIndex = 3;
            this.TP04.Text = "TP04";
            this.TP04.UseVisualStyleBackColor = true;

            // 
            // PPaso3
            // 
            this.PPaso3.Controls.Add(this.label67);
            this.PPaso3.Controls.Add(this.PMarco9);
            this.PPaso3.Controls.Add(this.label42);
            this.PPaso3.Controls.Add(this.PMarco8);
            this.PPaso3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPaso3.Location = new System.Drawing.Point(0, 0);
            this.PPaso3.Margin = new System.Windows.Forms.Padding(0);
            this.PPaso3.Name = "PPaso3";
            this.PPaso3.Size = new System.Drawing.Size(787, 444);
            this.PPaso3.TabIndex = 129;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.Location = new System.Drawing.Point(30, 257);
            this.label67.Margin = new System.Windows.Forms.Padding(0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(97, 25);
            this.label67.TabIndex = 138;
            this.label67.Text = "Secuencia";
            // 
            // PMarco9
            // 
            this.PMarco9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco9.Controls.Add(this.tableLayoutPanel3);
            this.PMarco9.Controls.Add(this.tableLayoutPanel2);
            this.PMarco9.ForeColor = System.Drawing.Color.Black;
            this.PMarco9.Location = new System.Drawing.Point(20, 272);
            this.PMarco9.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco9.Name = "PMarco9";
            this.PMarco9.Size = new System.Drawing.Size(452, 75);
            this.PMarco9.TabIndex = 137;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc7, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc6, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc5, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc4, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc6, 6, 1);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc5, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc4, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc7, 7, 1);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc0, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.LPinEnc0, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc2, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.CBPinEnc3, 3, 1);
            this.tableLayoutPanel3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel3.Location = new System.Drawing.Point(8, 14);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(406, 52);
            this.tableLayoutPanel3.TabIndex = 130;
            // 
            // LPinEnc7
            // 
            this.LPinEnc7.AutoSize = true;
            this.LPinEnc7.Location = new System.Drawing.Point(353, 0);
            this.LPinEnc7.Name = "LPinEnc7";
            this.LPinEnc7.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc7.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc7.TabIndex = 112;
            this.LPinEnc7.Text = "Pin 8";
            // 
            // LPinEnc6
            // 
            this.LPinEnc6.AutoSize = true;
            this.LPinEnc6.Location = new System.Drawing.Point(303, 0);
            this.LPinEnc6.Name = "LPinEnc6";
            this.LPinEnc6.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc6.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc6.TabIndex = 111;
            this.LPinEnc6.Text = "Pin 7";
            // 
            // LPinEnc5
            // 
            this.LPinEnc5.AutoSize = true;
            this.LPinEnc5.Location = new System.Drawing.Point(253, 0);
            this.LPinEnc5.Name = "LPinEnc5";
            this.LPinEnc5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc5.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc5.TabIndex = 110;
            this.LPinEnc5.Text = "Pin 6";
            // 
            // LPinEnc4
            // 
            this.LPinEnc4.AutoSize = true;
            this.LPinEnc4.Location = new System.Drawing.Point(203, 0);
            this.LPinEnc4.Name = "LPinEnc4";
            this.LPinEnc4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc4.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc4.TabIndex = 109;
            this.LPinEnc4.Text = "Pin 5";
            // 
            // LPinEnc3
            // 
            this.LPinEnc3.AutoSize = true;
            this.LPinEnc3.Location = new System.Drawing.Point(153, 0);
            this.LPinEnc3.Name = "LPinEnc3";
            this.LPinEnc3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc3.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc3.TabIndex = 108;
            this.LPinEnc3.Text = "Pin 4";
            // 
            // LPinEnc2
            // 
            this.LPinEnc2.AutoSize = true;
            this.LPinEnc2.Location = new System.Drawing.Point(103, 0);
            this.LPinEnc2.Name = "LPinEnc2";
            this.LPinEnc2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc2.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc2.TabIndex = 107;
            this.LPinEnc2.Text = "Pin 3";
            // 
            // LPinEnc1
            // 
            this.LPinEnc1.AutoSize = true;
            this.LPinEnc1.Location = new System.Drawing.Point(53, 0);
            this.LPinEnc1.Name = "LPinEnc1";
            this.LPinEnc1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc1.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc1.TabIndex = 106;
            this.LPinEnc1.Text = "Pin 2";
            // 
            // CBPinEnc6
            // 
            this.CBPinEnc6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc6.FormattingEnabled = true;
            this.CBPinEnc6.Location = new System.Drawing.Point(303, 21);
            this.CBPinEnc6.Name = "CBPinEnc6";
            this.CBPinEnc6.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc6.TabIndex = 101;
            // 
            // CBPinEnc5
            // 
            this.CBPinEnc5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc5.FormattingEnabled = true;
            this.CBPinEnc5.Location = new System.Drawing.Point(253, 21);
            this.CBPinEnc5.Name = "CBPinEnc5";
            this.CBPinEnc5.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc5.TabIndex = 104;
            // 
            // CBPinEnc4
            // 
            this.CBPinEnc4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc4.FormattingEnabled = true;
            this.CBPinEnc4.Location = new System.Drawing.Point(203, 21);
            this.CBPinEnc4.Name = "CBPinEnc4";
            this.CBPinEnc4.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc4.TabIndex = 100;
            // 
            // CBPinEnc7
            // 
            this.CBPinEnc7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc7.FormattingEnabled = true;
            this.CBPinEnc7.Location = new System.Drawing.Point(353, 21);
            this.CBPinEnc7.Name = "CBPinEnc7";
            this.CBPinEnc7.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc7.TabIndex = 102;
            // 
            // CBPinEnc1
            // 
            this.CBPinEnc1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc1.FormattingEnabled = true;
            this.CBPinEnc1.Location = new System.Drawing.Point(53, 21);
            this.CBPinEnc1.Name = "CBPinEnc1";
            this.CBPinEnc1.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc1.TabIndex = 103;
            // 
            // CBPinEnc0
            // 
            this.CBPinEnc0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc0.FormattingEnabled = true;
            this.CBPinEnc0.Location = new System.Drawing.Point(3, 21);
            this.CBPinEnc0.Name = "CBPinEnc0";
            this.CBPinEnc0.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc0.TabIndex = 99;
            // 
            // LPinEnc0
            // 
            this.LPinEnc0.AutoSize = true;
            this.LPinEnc0.Location = new System.Drawing.Point(3, 0);
            this.LPinEnc0.Name = "LPinEnc0";
            this.LPinEnc0.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc0.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc0.TabIndex = 105;
            this.LPinEnc0.Text = "Pin 1";
            // 
            // CBPinEnc2
            // 
            this.CBPinEnc2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc2.FormattingEnabled = true;
            this.CBPinEnc2.Location = new System.Drawing.Point(103, 21);
            this.CBPinEnc2.Name = "CBPinEnc2";
            this.CBPinEnc2.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc2.TabIndex = 97;
            // 
            // CBPinEnc3
            // 
            this.CBPinEnc3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc3.FormattingEnabled = true;
            this.CBPinEnc3.Location = new System.Drawing.Point(153, 21);
            this.CBPinEnc3.Name = "CBPinEnc3";
            this.CBPinEnc3.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc3.TabIndex = 98;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc15, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc14, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc13, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc12, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc11, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc10, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc9, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc14, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc13, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc12, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc15, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc9, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.LPinEnc8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc10, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.CBPinEnc11, 3, 1);
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 85);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(406, 52);
            this.tableLayoutPanel2.TabIndex = 131;
            // 
            // LPinEnc15
            // 
            this.LPinEnc15.AutoSize = true;
            this.LPinEnc15.Location = new System.Drawing.Point(353, 0);
            this.LPinEnc15.Name = "LPinEnc15";
            this.LPinEnc15.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc15.Size = new System.Drawing.Size(43, 13);
            this.LPinEnc15.TabIndex = 112;
            this.LPinEnc15.Text = "Pin 16";
            // 
            // LPinEnc14
            // 
            this.LPinEnc14.AutoSize = true;
            this.LPinEnc14.Location = new System.Drawing.Point(303, 0);
            this.LPinEnc14.Name = "LPinEnc14";
            this.LPinEnc14.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc14.Size = new System.Drawing.Size(43, 13);
            this.LPinEnc14.TabIndex = 111;
            this.LPinEnc14.Text = "Pin 15";
            // 
            // LPinEnc13
            // 
            this.LPinEnc13.AutoSize = true;
            this.LPinEnc13.Location = new System.Drawing.Point(253, 0);
            this.LPinEnc13.Name = "LPinEnc13";
            this.LPinEnc13.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc13.Size = new System.Drawing.Size(43, 13);
            this.LPinEnc13.TabIndex = 110;
            this.LPinEnc13.Text = "Pin 14";
            // 
            // LPinEnc12
            // 
            this.LPinEnc12.AutoSize = true;
            this.LPinEnc12.Location = new System.Drawing.Point(203, 0);
            this.LPinEnc12.Name = "LPinEnc12";
            this.LPinEnc12.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc12.Size = new System.Drawing.Size(43, 13);
            this.LPinEnc12.TabIndex = 109;
            this.LPinEnc12.Text = "Pin 13";
            // 
            // LPinEnc11
            // 
            this.LPinEnc11.AutoSize = true;
            this.LPinEnc11.Location = new System.Drawing.Point(153, 0);
            this.LPinEnc11.Name = "LPinEnc11";
            this.LPinEnc11.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc11.Size = new System.Drawing.Size(43, 13);
            this.LPinEnc11.TabIndex = 108;
            this.LPinEnc11.Text = "Pin 12";
            // 
            // LPinEnc10
            // 
            this.LPinEnc10.AutoSize = true;
            this.LPinEnc10.Location = new System.Drawing.Point(103, 0);
            this.LPinEnc10.Name = "LPinEnc10";
            this.LPinEnc10.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc10.Size = new System.Drawing.Size(43, 13);
            this.LPinEnc10.TabIndex = 107;
            this.LPinEnc10.Text = "Pin 11";
            // 
            // LPinEnc9
            // 
            this.LPinEnc9.AutoSize = true;
            this.LPinEnc9.Location = new System.Drawing.Point(53, 0);
            this.LPinEnc9.Name = "LPinEnc9";
            this.LPinEnc9.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc9.Size = new System.Drawing.Size(43, 13);
            this.LPinEnc9.TabIndex = 106;
            this.LPinEnc9.Text = "Pin 10";
            // 
            // CBPinEnc14
            // 
            this.CBPinEnc14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc14.FormattingEnabled = true;
            this.CBPinEnc14.Location = new System.Drawing.Point(303, 21);
            this.CBPinEnc14.Name = "CBPinEnc14";
            this.CBPinEnc14.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc14.TabIndex = 101;
            // 
            // CBPinEnc13
            // 
            this.CBPinEnc13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc13.FormattingEnabled = true;
            this.CBPinEnc13.Location = new System.Drawing.Point(253, 21);
            this.CBPinEnc13.Name = "CBPinEnc13";
            this.CBPinEnc13.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc13.TabIndex = 104;
            // 
            // CBPinEnc12
            // 
            this.CBPinEnc12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc12.FormattingEnabled = true;
            this.CBPinEnc12.Location = new System.Drawing.Point(203, 21);
            this.CBPinEnc12.Name = "CBPinEnc12";
            this.CBPinEnc12.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc12.TabIndex = 100;
            // 
            // CBPinEnc15
            // 
            this.CBPinEnc15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc15.FormattingEnabled = true;
            this.CBPinEnc15.Location = new System.Drawing.Point(353, 21);
            this.CBPinEnc15.Name = "CBPinEnc15";
            this.CBPinEnc15.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc15.TabIndex = 102;
            // 
            // CBPinEnc9
            // 
            this.CBPinEnc9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc9.FormattingEnabled = true;
            this.CBPinEnc9.Location = new System.Drawing.Point(53, 21);
            this.CBPinEnc9.Name = "CBPinEnc9";
            this.CBPinEnc9.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc9.TabIndex = 103;
            // 
            // CBPinEnc8
            // 
            this.CBPinEnc8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc8.FormattingEnabled = true;
            this.CBPinEnc8.Location = new System.Drawing.Point(3, 21);
            this.CBPinEnc8.Name = "CBPinEnc8";
            this.CBPinEnc8.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc8.TabIndex = 99;
            // 
            // LPinEnc8
            // 
            this.LPinEnc8.AutoSize = true;
            this.LPinEnc8.Location = new System.Drawing.Point(3, 0);
            this.LPinEnc8.Name = "LPinEnc8";
            this.LPinEnc8.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.LPinEnc8.Size = new System.Drawing.Size(37, 13);
            this.LPinEnc8.TabIndex = 105;
            this.LPinEnc8.Text = "Pin 9";
            // 
            // CBPinEnc10
            // 
            this.CBPinEnc10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc10.FormattingEnabled = true;
            this.CBPinEnc10.Location = new System.Drawing.Point(103, 21);
            this.CBPinEnc10.Name = "CBPinEnc10";
            this.CBPinEnc10.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc10.TabIndex = 97;
            // 
            // CBPinEnc11
            // 
            this.CBPinEnc11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPinEnc11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPinEnc11.FormattingEnabled = true;
            this.CBPinEnc11.Location = new System.Drawing.Point(153, 21);
            this.CBPinEnc11.Name = "CBPinEnc11";
            this.CBPinEnc11.Size = new System.Drawing.Size(42, 21);
            this.CBPinEnc11.TabIndex = 98;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(26, 3);
            this.label42.Margin = new System.Windows.Forms.Padding(0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(78, 25);
            this.label42.TabIndex = 136;
            this.label42.Text = "General";

            // 
            // PMarco8
            // 
            this.PMarco8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco8.Controls.Add(this.label27);
            this.PMarco8.Controls.Add(this.label22);
            this.PMarco8.Controls.Add(this.CBSalidaEnc);
            this.PMarco8.Controls.Add(this.label23);
            this.PMarco8.Controls.Add(this.NDLatencia);
            this.PMarco8.Controls.Add(this.label40);
            this.PMarco8.Controls.Add(this.label28);
            this.PMarco8.Controls.Add(this.NDDuracionBob);
            this.PMarco8.Controls.Add(this.CBTipoEnc);
            this.PMarco8.Controls.Add(this.label24);
            this.PMarco8.ForeColor = System.Drawing.Color.Black;
            this.PMarco8.Location = new System.Drawing.Point(20, 16);
            this.PMarco8.Margin = new System.Windows.Forms.Padding(0);
            this.PMarco8.Name = "PMarco8";
            this.PMarco8.Size = new System.Drawing.Size(452, 150);
            this.PMarco8.TabIndex = 135;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(8, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(30, 13);
            this.label27.TabIndex = 18;
            this.label27.Text = "Tipo";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(7, 81);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 13);
            this.label22.TabIndex = 134;
            this.label22.Text = "Duración";
            // 
            // CBSalidaEnc
            // 
            this.CBSalidaEnc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBSalidaEnc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBSalidaEnc.FormattingEnabled = true;
            this.CBSalidaEnc.Items.AddRange(new object[] {
            "Descendente",
            "Ascendente",
            "Des.(MSD)"});
            this.CBSalidaEnc.Location = new System.Drawing.Point(114, 46);
            this.CBSalidaEnc.Name = "CBSalidaEnc";
            this.CBSalidaEnc.Size = new System.Drawing.Size(121, 21);
            this.CBSalidaEnc.TabIndex = 21;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(7, 49);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(38, 13);
            this.label23.TabIndex = 20;
            this.label23.Text = "Salida";
            // 
            // NDLatencia
            // 
            this.NDLatencia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDLatencia.Location = new System.Drawing.Point(77, 109);
            this.NDLatencia.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NDLatencia.Name = "NDLatencia";
            this.NDLatencia.Size = new System.Drawing.Size(71, 16);
            this.NDLatencia.TabIndex = 16;
            this.NDLatencia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(154, 81);
            this.label40.Margin = new System.Windows.Forms.Padding(0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 13);
            this.label40.TabIndex = 133;
            this.label40.Text = "mseg";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(154, 109);
            this.label28.Margin = new System.Windows.Forms.Padding(0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(32, 13);
            this.label28.TabIndex = 17;
            this.label28.Text = "useg";
            // 
            // NDDuracionBob
            // 
            this.NDDuracionBob.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDDuracionBob.DecimalPlaces = 1;
            this.NDDuracionBob.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NDDuracionBob.Location = new System.Drawing.Point(77, 81);
            this.NDDuracionBob.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.NDDuracionBob.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NDDuracionBob.Name = "NDDuracionBob";
            this.NDDuracionBob.Size = new System.Drawing.Size(71, 16);
            this.NDDuracionBob.TabIndex = 132;
            this.NDDuracionBob.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDDuracionBob.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // CBTipoEnc
            // 
            this.CBTipoEnc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTipoEnc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBTipoEnc.FormattingEnabled = true;
            this.CBTipoEnc.Items.AddRange(new object[] {
            "Chispa Perdida",
            "Secuencial",
            "Distribuidor"});
            this.CBTipoEnc.Location = new System.Drawing.Point(114, 21);
            this.CBTipoEnc.Name = "CBTipoEnc";
            this.CBTipoEnc.Size = new System.Drawing.Size(121, 21);
            this.CBTipoEnc.TabIndex = 15;
            this.CBTipoEnc.SelectedIndexChanged += new System.EventHandler(this.CBTipoEnc_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(8, 108);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(49, 13);
            this.label24.TabIndex = 19;
            this.label24.Text = "Latencia";

            // 
            // TP05
            // 
            this.TP05.Controls.Add(this.PPaso4);
            this.TP05.Location = new System.Drawing.Point(4, 22);
            this.TP05.Margin = new System.Windows.Forms.Padding(0);
            this.TP05.Name = "TP05";
            this.TP05.Size = new System.Drawing.Size(787, 444);
            this.TP05.TabIndex = 4;
            this.TP05.Text = "TP05";
            this.TP05.UseVisualStyleBackColor = true;

            // 
            // PPaso4
            // 
            this.PPaso4.Controls.Add(this.LIniciarLuego);
            this.PPaso4.Controls.Add(this.LRampa2Tabla);
            this.PPaso4.Controls.Add(this.PMarco12);
            this.PPaso4.Controls.Add(this.label53);
            this.PPaso4.Controls.Add(this.PMarco11);
            this.PPaso4.Controls.Add(this.label44);
            this.PPaso4.Controls.Add(this.PMarco10);
            this.PPaso4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPaso4.Location = new System.Drawing.Point(0, 0);
            this.PPaso4.Margin = new System.Windows.Forms.Padding(0);
            this.PPaso4.Name = "PPaso4";
            this.PPaso4.Size = new System.Drawing.Size(787, 444);
            this.PPaso4.TabIndex = 135;
            // 
            // LIniciarLuego
            // 
            this.LIniciarLuego.AutoSize = true;
            this.LIniciarLuego.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LIniciarLuego.Location = new System.Drawing.Point(347, 142);
            this.LIniciarLuego.Name = "LIniciarLuego";
            this.LIniciarLuego.Size = new System.Drawing.Size(98, 17);
            this.LIniciarLuego.TabIndex = 160;
            this.LIniciarLuego.Text = "Iniciar luego de";
            // 
            // LRampa2Tabla
            // 
            this.LRampa2Tabla.AutoSize = true;
            this.LRampa2Tabla.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LRampa2Tabla.Location = new System.Drawing.Point(261, 136);
            this.LRampa2Tabla.Margin = new System.Windows.Forms.Padding(0);
            this.LRampa2Tabla.Name = "LRampa2Tabla";
            this.LRampa2Tabla.Size = new System.Drawing.Size(89, 25);
            this.LRampa2Tabla.TabIndex = 159;
            this.LRampa2Tabla.Text = "Rampa 2:";
            // 
            // PMarco12
            // 
            this.PMarco12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco12.Controls.Add(this.LMapInicia);
            this.PMarco12.Controls.Add(this.NDMapEtapa2);
            this.PMarco12.Controls.Add(this.LMapIniciaKg);
            this.PMarco12.Controls.Add(this.LTpsInicia);
            this.PMarco12.Controls.Add(this.NDTpsEtapa2);
            this.PMarco12.Controls.Add(this.LTpsInicia100);
            this.PMarco12.Location = new System.Drawing.Point(254, 151);
            this.PMarco12.Name = "PMarco12";
            this.PMarco12.Size = new System.Drawing.Size(213, 73);
            this.PMarco12.TabIndex = 158;
            // 
            // LMapInicia
            // 
            this.LMapInicia.AutoSize = true;
            this.LMapInicia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMapInicia.Location = new System.Drawing.Point(45, 16);
            this.LMapInicia.Name = "LMapInicia";
            this.LMapInicia.Size = new System.Drawing.Size(30, 13);
            this.LMapInicia.TabIndex = 151;
            this.LMapInicia.Text = "MAP";
            // 
            // NDMapEtapa2
            // 
            this.NDMapEtapa2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDMapEtapa2.DecimalPlaces = 2;
            this.NDMapEtapa2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NDMapEtapa2.Location = new System.Drawing.Point(78, 16);
            this.NDMapEtapa2.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.NDMapEtapa2.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            -2147418112});
            this.NDMapEtapa2.Name = "NDMapEtapa2";
            this.NDMapEtapa2.Size = new System.Drawing.Size(71, 16);
            this.NDMapEtapa2.TabIndex = 146;
            this.NDMapEtapa2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDMapEtapa2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NDMapEtapa2.ValueChanged += new System.EventHandler(this.NDRpmMax_ValueChanged);
            // 
            // LMapIniciaKg
            // 
            this.LMapIniciaKg.AutoSize = true;
            this.LMapIniciaKg.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMapIniciaKg.Location = new System.Drawing.Point(152, 16);
            this.LMapIniciaKg.Margin = new System.Windows.Forms.Padding(0);
            this.LMapIniciaKg.Name = "LMapIniciaKg";
            this.LMapIniciaKg.Size = new System.Drawing.Size(21, 13);
            this.LMapIniciaKg.TabIndex = 147;
            this.LMapIniciaKg.Text = "Kg";
            // 
            // LTpsInicia
            // 
            this.LTpsInicia.AutoSize = true;
            this.LTpsInicia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LTpsInicia.Location = new System.Drawing.Point(48, 43);
            this.LTpsInicia.Name = "LTpsInicia";
            this.LTpsInicia.Size = new System.Drawing.Size(25, 13);
            this.LTpsInicia.TabIndex = 148;
            this.LTpsInicia.Text = "TPS";
            // 
            // NDTpsEtapa2
            // 
            this.NDTpsEtapa2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDTpsEtapa2.DecimalPlaces = 1;
            this.NDTpsEtapa2.Location = new System.Drawing.Point(78, 44);
            this.NDTpsEtapa2.Name = "NDTpsEtapa2";
            this.NDTpsEtapa2.Size = new System.Drawing.Size(71, 16);
            this.NDTpsEtapa2.TabIndex = 149;
            this.NDTpsEtapa2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDTpsEtapa2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NDTpsEtapa2.ValueChanged += new System.EventHandler(this.NDRpmMax_ValueChanged);
            // 
            // LTpsInicia100
            // 
            this.LTpsInicia100.AutoSize = true;
            this.LTpsInicia100.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LTpsInicia100.Location = new System.Drawing.Point(152, 43);
            this.LTpsInicia100.Margin = new System.Windows.Forms.Padding(0);
            this.LTpsInicia100.Name = "LTpsInicia100";
            this.LTpsInicia100.Size = new System.Drawing.Size(17, 13);
            this.LTpsInicia100.TabIndex = 150;
            this.LTpsInicia100.Text = "%";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(27, 136);
            this.label53.Margin = new System.Windows.Forms.Padding(0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(71, 25);
            this.label53.TabIndex = 157;
            this.label53.Text = "Límites";

            // 
            // PMarco11
            // 
            this.PMarco11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco11.Controls.Add(this.label43);
            this.PMarco11.Controls.Add(this.NDMapMax);
            this.PMarco11.Controls.Add(this.label59);
            this.PMarco11.Controls.Add(this.label58);
            this.PMarco11.Controls.Add(this.NDRpmMax);
            this.PMarco11.Controls.Add(this.label57);
            this.PMarco11.Location = new System.Drawing.Point(20, 151);
            this.PMarco11.Name = "PMarco11";
            this.PMarco11.Size = new System.Drawing.Size(200, 73);
            this.PMarco11.TabIndex = 156;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(45, 15);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(30, 13);
            this.label43.TabIndex = 140;
            this.label43.Text = "RPM";
            // 
            // NDMapMax
            // 
            this.NDMapMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDMapMax.DecimalPlaces = 2;
            this.NDMapMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.NDMapMax.Location = new System.Drawing.Point(78, 44);
            this.NDMapMax.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.NDMapMax.Name = "NDMapMax";
            this.NDMapMax.Size = new System.Drawing.Size(71, 16);
            this.NDMapMax.TabIndex = 135;
            this.NDMapMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDMapMax.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.NDMapMax.ValueChanged += new System.EventHandler(this.NDRpmMax_ValueChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.Location = new System.Drawing.Point(155, 44);
            this.label59.Margin = new System.Windows.Forms.Padding(0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(21, 13);
            this.label59.TabIndex = 136;
            this.label59.Text = "Kg";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(45, 43);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(30, 13);
            this.label58.TabIndex = 137;
            this.label58.Text = "MAP";
            // 
            // NDRpmMax
            // 
            this.NDRpmMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NDRpmMax.Increment = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.NDRpmMax.Location = new System.Drawing.Point(78, 16);
            this.NDRpmMax.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.NDRpmMax.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NDRpmMax.Name = "NDRpmMax";
            this.NDRpmMax.Size = new System.Drawing.Size(71, 16);
            this.NDRpmMax.TabIndex = 138;
            this.NDRpmMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NDRpmMax.Value = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.NDRpmMax.ValueChanged += new System.EventHandler(this.NDRpmMax_ValueChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(155, 16);
            this.label57.Margin = new System.Windows.Forms.Padding(0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(28, 13);
            this.label57.TabIndex = 139;
            this.label57.Text = "rpm";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(26, 3);
            this.label44.Margin = new System.Windows.Forms.Padding(0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(78, 25);
            this.label44.TabIndex = 155;
            this.label44.Text = "General";

            // 
            // PMarco10
            // 
            this.PMarco10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PMarco10.Controls.Add(this.label46);
            this.PMarco10.Controls.Add(this.CBCorreccion);
            this.PMarco10.Controls.Add(this.label60);
            this.PMarco10.Controls.Add(this.CBPerfilLeva);
            this.PMarco10.Controls.Add(this.label61);
            this.PMarco10.Controls.Add(this.CBCompresionMotor);
            this.PMarco10.Controls.Add(this.label62);
            this.PMarco10.ForeColor = System.Drawing.Color.Black;
            this.PMarco10.Location = new System.Drawing.Point(20, 16);
            this.PMarco10.Name = "PMarco10";
            this.PMarco10.Size = new System.Drawing.Size(447, 115);
            this.PMarco10.TabIndex = 154;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(6, 24);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(62, 13);
            this.label46.TabIndex = 113;
            this.label46.Text = "Corrección";
            // 
            // CBCorreccion
            // 
            this.CBCorreccion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBCorreccion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBCorreccion.FormattingEnabled = true;
            this.CBCorreccion.Items.AddRange(new object[] {
            "Turbo MAP",
            "Aspirado MAP",
            "TPS"});
            this.CBCorreccion.Location = new System.Drawing.Point(78, 20);
            this.CBCorreccion.Margin = new System.Windows.Forms.Padding(0);
            this.CBCorreccion.Name = "CBCorreccion";
            this.CBCorreccion.Size = new System.Drawing.Size(121, 21);
            this.CBCorreccion.TabIndex = 114;
            this.CBCorreccion.SelectedIndexChanged += new System.EventHandler(this.CBCorreccion_SelectedIndexChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new System.Drawing.Point(5, 54);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(74, 13);
            this.label60.TabIndex = 141;
            this.label60.Text = "Perfil de Leva";
            // 
            // CBPerfilLeva
            // 
            this.CBPerfilLeva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBPerfilLeva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBPerfilLeva.FormattingEnabled = true;
            this.CBPerfilLeva.Items.AddRange(new object[] {
            "Agresivo",
            "Intermedio",
            "Estandar"});
            this.CBPerfilLeva.Location = new System.Drawing.Point(78, 50);
            this.CBPerfilLeva.Name = "CBPerfilLeva";
            this.CBPerfilLeva.Size = new System.Drawing.Size(121, 21);
            this.CBPerfilLeva.TabIndex = 142;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(6, 80);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(69, 13);
            this.label61.TabIndex = 143;
            this.label61.Text = "Compresión";
            // 
            // CBCompresionMotor
            // 
            this.CBCompresionMotor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBCompresionMotor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CBCompresionMotor.FormattingEnabled = true;
            this.CBCompresionMotor.Items.AddRange(new object[] {
            "Mayor a 10,5",
            "Entre 8,5 y 10,5",
            "Menor a 8,5"});
            this.CBCompresionMotor.Location = new System.Drawing.Point(78, 83);
            this.CBCompresionMotor.Name = "CBCompresionMotor";
            this.CBCompresionMotor.Size = new System.Drawing.Size(121, 21);
            this.CBCompresionMotor.TabIndex = 144;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(8, 94);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(55, 13);
            this.label62.TabIndex = 145;
            this.label62.Text = "de Motor";

            // 
            // TLPanelPasos
            // 
            this.TLPanelPasos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.TLPanelPasos.ColumnCount = 1;
            this.TLPanelPasos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPanelPasos.Controls.Add(this.PPanelBotonPaso1, 0, 0);
            this.TLPanelPasos.Controls.Add(this.PPanelBotonPaso2, 0, 1);
            this.TLPanelPasos.Controls.Add(this.PPanelBotonPaso3, 0, 2);
            this.TLPanelPasos.Controls.Add(this.PPanelBotonPaso4, 0, 3);
            this.TLPanelPasos.Controls.Add(this.PPanelBotonPaso5, 0, 4);
            this.TLPanelPasos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPanelPasos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TLPanelPasos.Location = new System.Drawing.Point(0, 0);
            this.TLPanelPasos.Margin = new System.Windows.Forms.Padding(0);
            this.TLPanelPasos.Name = "TLPanelPasos";
            this.TLPanelPasos.RowCount = 7;
            this.TLPanelPasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPanelPasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPanelPasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPanelPasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPanelPasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPanelPasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPanelPasos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPanelPasos.Size = new System.Drawing.Size(150, 470);
            this.TLPanelPasos.TabIndex = 8;

            // 
            // PPanelBotonPaso1
            // 
            this.PPanelBotonPaso1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(185)))), ((int)(((byte)(216)))));
            this.PPanelBotonPaso1.Controls.Add(this.label25);
            this.PPanelBotonPaso1.Location = new System.Drawing.Point(0, 0);
            this.PPanelBotonPaso1.Margin = new System.Windows.Forms.Padding(0);
            this.PPanelBotonPaso1.Name = "PPanelBotonPaso1";
            this.PPanelBotonPaso1.Size = new System.Drawing.Size(150, 40);
            this.PPanelBotonPaso1.TabIndex = 0;

            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Dock = System.Windows.Forms.DockStyle.Left;
            this.label25.Location = new System.Drawing.Point(0, 0);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label25.Size = new System.Drawing.Size(118, 28);
            this.label25.TabIndex = 0;
            this.label25.Text = "Nuevo Proyecto";

            // 
            // PPanelBotonPaso2
            // 
            this.PPanelBotonPaso2.Controls.Add(this.label26);
            this.PPanelBotonPaso2.Location = new System.Drawing.Point(0, 40);
            this.PPanelBotonPaso2.Margin = new System.Windows.Forms.Padding(0);
            this.PPanelBotonPaso2.Name = "PPanelBotonPaso2";
            this.PPanelBotonPaso2.Size = new System.Drawing.Size(150, 40);
            this.PPanelBotonPaso2.TabIndex = 1;

            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Dock = System.Windows.Forms.DockStyle.Left;
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label26.Size = new System.Drawing.Size(107, 28);
            this.label26.TabIndex = 0;
            this.label26.Text = "Señal de Rpm";

            // 
            // PPanelBotonPaso3
            // 
            this.PPanelBotonPaso3.Controls.Add(this.label33);
            this.PPanelBotonPaso3.Location = new System.Drawing.Point(0, 80);
            this.PPanelBotonPaso3.Margin = new System.Windows.Forms.Padding(0);
            this.PPanelBotonPaso3.Name = "PPanelBotonPaso3";
            this.PPanelBotonPaso3.Size = new System.Drawing.Size(150, 40);
            this.PPanelBotonPaso3.TabIndex = 2;

            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Dock = System.Windows.Forms.DockStyle.Left;
            this.label33.Location = new System.Drawing.Point(0, 0);
            this.label33.Name = "label33";
            this.label33.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label33.Size = new System.Drawing.Size(72, 28);
            this.label33.TabIndex = 0;
            this.label33.Text = "Inyección";

            // 
            // PPanelBotonPaso4
            // 
            this.PPanelBotonPaso4.Controls.Add(this.label34);
            this.PPanelBotonPaso4.Location = new System.Drawing.Point(0, 120);
            this.PPanelBotonPaso4.Margin = new System.Windows.Forms.Padding(0);
            this.PPanelBotonPaso4.Name = "PPanelBotonPaso4";
            this.PPanelBotonPaso4.Size = new System.Drawing.Size(150, 40);
            this.PPanelBotonPaso4.TabIndex = 3;

            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Dock = System.Windows.Forms.DockStyle.Left;
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Name = "label34";
            this.label34.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label34.Size = new System.Drawing.Size(61, 28);
            this.label34.TabIndex = 0;
            this.label34.Text = "Ignición";

            // 
            // PPanelBotonPaso5
            // 
            this.PPanelBotonPaso5.Controls.Add(this.label68);
            this.PPanelBotonPaso5.Location = new System.Drawing.Point(0, 160);
            this.PPanelBotonPaso5.Margin = new System.Windows.Forms.Padding(0);
            this.PPanelBotonPaso5.Name = "PPanelBotonPaso5";
            this.PPanelBotonPaso5.Size = new System.Drawing.Size(150, 40);
            this.PPanelBotonPaso5.TabIndex = 4;

            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Dock = System.Windows.Forms.DockStyle.Left;
            this.label68.Location = new System.Drawing.Point(0, 0);
            this.label68.Name = "label68";
            this.label68.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label68.Size = new System.Drawing.Size(45, 28);
            this.label68.TabIndex = 0;
            this.label68.Text = "Tabla";

            // 
            // PPanelAyuda
            // 
            this.PPanelAyuda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PPanelAyuda.Controls.Add(this.RTAyudaNuevo);
            this.PPanelAyuda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPanelAyuda.Location = new System.Drawing.Point(945, 0);
            this.PPanelAyuda.Margin = new System.Windows.Forms.Padding(0);
            this.PPanelAyuda.Name = "PPanelAyuda";
            this.PPanelAyuda.Size = new System.Drawing.Size(200, 470);
            this.PPanelAyuda.TabIndex = 9;

            // 
            // RTAyudaNuevo
            // 
            this.RTAyudaNuevo.BackColor = System.Drawing.Color.White;
            this.RTAyudaNuevo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RTAyudaNuevo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTAyudaNuevo.Location = new System.Drawing.Point(0, 0);
            this.RTAyudaNuevo.Margin = new System.Windows.Forms.Padding(0);
            this.RTAyudaNuevo.Name = "RTAyudaNuevo";
            this.RTAyudaNuevo.ReadOnly = true;
            this.RTAyudaNuevo.Size = new System.Drawing.Size(198, 468);
            this.RTAyudaNuevo.TabIndex = 7;
            this.RTAyudaNuevo.Text = "";

            // 
            // PTitulo
            // 
            this.PTitulo.BackColor = System.Drawing.Color.Black;
            this.PTitulo.Controls.Add(this.PTitulo_Bienvenido_Right);
            this.PTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PTitulo.Location = new System.Drawing.Point(0, 0);
            this.PTitulo.Margin = new System.Windows.Forms.Padding(0);
            this.PTitulo.Name = "PTitulo";
            this.PTitulo.Size = new System.Drawing.Size(1145, 80);
            this.PTitulo.TabIndex = 6;

            // 
            // PTitulo_Bienvenido_Right
            // 
            this.PTitulo_Bienvenido_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(130)))), ((int)(((byte)(7)))));
            this.PTitulo_Bienvenido_Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PTitulo_Bienvenido_Right.BackgroundImage")));
            this.PTitulo_Bienvenido_Right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PTitulo_Bienvenido_Right.Controls.Add(this.PTitulo_Bienvenido_Left);
            this.PTitulo_Bienvenido_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PTitulo_Bienvenido_Right.Location = new System.Drawing.Point(0, 0);
            this.PTitulo_Bienvenido_Right.Margin = new System.Windows.Forms.Padding(0);
            this.PTitulo_Bienvenido_Right.Name = "PTitulo_Bienvenido_Right";
            this.PTitulo_Bienvenido_Right.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PTitulo_Bienvenido_Right.Size = new System.Drawing.Size(1145, 80);
            this.PTitulo_Bienvenido_Right.TabIndex = 23;

            // 
            // PTitulo_Bienvenido_Left
            // 
            this.PTitulo_Bienvenido_Left.BackColor = System.Drawing.Color.Transparent;
            this.PTitulo_Bienvenido_Left.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PTitulo_Bienvenido_Left.BackgroundImage")));
            this.PTitulo_Bienvenido_Left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PTitulo_Bienvenido_Left.Controls.Add(this.LTituloProyectos);
            this.PTitulo_Bienvenido_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PTitulo_Bienvenido_Left.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PTitulo_Bienvenido_Left.Location = new System.Drawing.Point(0, 0);
            this.PTitulo_Bienvenido_Left.Margin = new System.Windows.Forms.Padding(0);
            this.PTitulo_Bienvenido_Left.Name = "PTitulo_Bienvenido_Left";
            this.PTitulo_Bienvenido_Left.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PTitulo_Bienvenido_Left.Size = new System.Drawing.Size(1145, 80);
            this.PTitulo_Bienvenido_Left.TabIndex = 0;

            // 
            // LTituloProyectos
            // 
            this.LTituloProyectos.Cursor = System.Windows.Forms.Cursors.Default;
            this.LTituloProyectos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LTituloProyectos.ForeColor = System.Drawing.Color.White;
            this.LTituloProyectos.Location = new System.Drawing.Point(0, 0);
            this.LTituloProyectos.Margin = new System.Windows.Forms.Padding(0);
            this.LTituloProyectos.Name = "LTituloProyectos";
            this.LTituloProyectos.Padding = new System.Windows.Forms.Padding(130, 10, 0, 10);
            this.LTituloProyectos.Size = new System.Drawing.Size(1145, 80);
            this.LTituloProyectos.TabIndex = 3;
            this.LTituloProyectos.Text = "Asistente de nuevo proyecto";
            this.LTituloProyectos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // TSerie
            // 
            this.TSerie.Enabled = true;
            this.TSerie.Interval = 1;
            this.TSerie.Tick += new System.EventHandler(this.TSerie_Tick);

            // 
            // NewProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(1145, 550);
            this.Controls.Add(this.TLPanelPrincipal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "NewProjectForm";
            this.Text = "EvsaTix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VNuevo_FormClosing);
            this.Load += new System.EventHandler(this.VNuevo_Load);
            this.TLPanelPrincipal.ResumeLayout(false);
            this.TLPpasos.ResumeLayout(false);
            this.PPasoFirst.ResumeLayout(false);
            this.TCAsistente.ResumeLayout(false);
            this.TP01.ResumeLayout(false);
            this.PPaso0.ResumeLayout(false);
            this.PPaso0.PerformLayout();
            this.PMarco0.ResumeLayout(false);
            this.PMarco1.ResumeLayout(false);
            this.PMarco1.PerformLayout();
            this.TLPanelTitulo.ResumeLayout(false);
            this.TP02.ResumeLayout(false);
            this.PPaso1.ResumeLayout(false);
            this.PPaso1.PerformLayout();
            this.PMarco4.ResumeLayout(false);
            this.PMarco4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDFonicaTriguer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDLevaTriguer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDLevaRechazo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDFonicaRechazo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDFonicaVentana)).EndInit();
            this.PMarco3.ResumeLayout(false);
            this.PMarco3.PerformLayout();
            this.PMarco2.ResumeLayout(false);
            this.PMarco2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDOffset)).EndInit();
            this.TP03.ResumeLayout(false);
            this.PPaso2.ResumeLayout(false);
            this.PPaso2.PerformLayout();
            this.PMarco6.ResumeLayout(false);
            this.TLPanelPinera.ResumeLayout(false);
            this.TLPanelPinera.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.PMarco7.ResumeLayout(false);
            this.PMarco7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDCaudal_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDApertura_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDCaudal_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDApertura_2)).EndInit();
            this.PMarco5.ResumeLayout(false);
            this.PMarco5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDCilindrada)).EndInit();
            this.TP04.ResumeLayout(false);
            this.PPaso3.ResumeLayout(false);
            this.PPaso3.PerformLayout();
            this.PMarco9.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.PMarco8.ResumeLayout(false);
            this.PMarco8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDLatencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDDuracionBob)).EndInit();
            this.TP05.ResumeLayout(false);
            this.PPaso4.ResumeLayout(false);
            this.PPaso4.PerformLayout();
            this.PMarco12.ResumeLayout(false);
            this.PMarco12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDMapEtapa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDTpsEtapa2)).EndInit();
            this.PMarco11.ResumeLayout(false);
            this.PMarco11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NDMapMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NDRpmMax)).EndInit();
            this.PMarco10.ResumeLayout(false);
            this.PMarco10.PerformLayout();
            this.TLPanelPasos.ResumeLayout(false);
            this.PPanelBotonPaso1.ResumeLayout(false);
            this.PPanelBotonPaso1.PerformLayout();
            this.PPanelBotonPaso2.ResumeLayout(false);
            this.PPanelBotonPaso2.PerformLayout();
            this.PPanelBotonPaso3.ResumeLayout(false);
            this.PPanelBotonPaso3.PerformLayout();
            this.PPanelBotonPaso4.ResumeLayout(false);
            this.PPanelBotonPaso4.PerformLayout();
            this.PPanelBotonPaso5.ResumeLayout(false);
            this.PPanelBotonPaso5.PerformLayout();
            this.PPanelAyuda.ResumeLayout(false);
            this.PTitulo.ResumeLayout(false);
            this.PTitulo_Bienvenido_Right.ResumeLayout(false);
            this.PTitulo_Bienvenido_Left.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox CBCaptor, CBCaptorSenal, CBCilindros, CBCompresionMotor,
            CBCorreccion, CBDientes, CBFaseSeq, CBLeva, CBLevaSenal, CBPerfilLeva, CBPin0, CBPin1, CBPin10,
            CBPin11, CBPin12, CBPin13, CBPin14, CBPin15, CBPin2, CBPin3, CBPin4, CBPin5, CBPin6, CBPin7,
            CBPin8, CBPin9, CBPinEnc0, CBPinEnc1, CBPinEnc10, CBPinEnc11, CBPinEnc12, CBPinEnc13, CBPinEnc14,
            CBPinEnc15, CBPinEnc2, CBPinEnc3, CBPinEnc4, CBPinEnc5, CBPinEnc6, CBPinEnc7, CBPinEnc8,
            CBPinEnc9, CBRampas, CBSalidaEnc, CBSalidaIny, CBTiempos, CBTipoCombustible_1,
            CBTipoCombustible_2, CBTipoEnc, CBTipoIny;
        private System.Windows.Forms.ImageList ILAnt, ILSig;
        private System.Windows.Forms.Label label1, label10, label11, label12, label13, label14, label15,
            label2, label21, label22, label23, label24, label25, label26, label27, label28, label3, label33,
            label34, label35, label4, label40, label41, label42, label43, label44, label45, label46, label47,
            label48, label49, label5, label50, label51, label52, label53, label54, label55, label56, label57,
            label58, label59, label6, label60, label61, label62, label63, label64, label65, label66, label67,
            label68, label7, label8, label9, LApertura_1, LCaudal_Total_1, LCigRechazo, LCigTriguer,
            LCigVentana, LCm32, LCombustible_1, LFileExist, LIniciarLuego, LLevaRechazo, LLevaTriguer,
            LMapInicia, LMapIniciaKg, Lms2, LPin0, LPin1, LPin10, LPin11, LPin12, LPin13, LPin14, LPin15,
            LPin2, LPin3, LPin4, LPin5, LPin6, LPin7, LPin8, LPin9, LPinEnc0, LPinEnc1, LPinEnc10, LPinEnc11,
            LPinEnc12, LPinEnc13, LPinEnc14, LPinEnc15, LPinEnc2, LPinEnc3, LPinEnc4, LPinEnc5, LPinEnc6,
            LPinEnc7, LPinEnc8, LPinEnc9, LRampa2, LRampa2Tabla, LTiempos, LTituloProyectos, LTpsInicia,
            LTpsInicia100, NextLabel, PreviousLabel;
        private System.Windows.Forms.NumericUpDown NDApertura_1, NDApertura_2, NDCaudal_1, NDCaudal_2,
            NDCilindrada, NDDuracionBob, NDFonicaRechazo, NDFonicaTriguer, NDFonicaVentana, NDLatencia,
            NDLevaRechazo, NDLevaTriguer, NDMapEtapa2, NDMapMax, NDOffset, NDRpmMax, NDTpsEtapa2;
        private System.Windows.Forms.Panel PMarco0, PMarco1, PMarco10, PMarco11, PMarco12, PMarco2, PMarco3,
            PMarco4, PMarco5, PMarco6, PMarco7, PMarco8, PMarco9, PPanelAyuda, PPanelBotonPaso1,
            PPanelBotonPaso2, PPanelBotonPaso3, PPanelBotonPaso4, PPanelBotonPaso5, PPaso0, PPaso1, PPaso2,
            PPaso3, PPaso4, PPasoFirst, PTitulo, PTitulo_Bienvenido_Left, PTitulo_Bienvenido_Right, PVersion;
        private System.Windows.Forms.RichTextBox RTAyudaNuevo;
        private System.Windows.Forms.SaveFileDialog SFileGeneral;
        private System.Windows.Forms.TabControl TCAsistente;
        private System.Windows.Forms.TabPage TP01, TP02, TP03, TP04, TP05;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1, tableLayoutPanel2, tableLayoutPanel3,
            TLPanelPasos, TLPanelPinera, TLPanelPrincipal, TLPanelTitulo, TLPpasos;
        private System.Windows.Forms.TextBox TBNombreArchivo;
        internal System.Windows.Forms.TextBox TBUbicacionArchivo;
        private System.Windows.Forms.Timer TSerie;
    }
}
