/*
 * Builds the main window in one constructor pass and holds the small helpers it uses. The
 * constructor sets the default project and datalog folders and the file dialog filters. It then
 * creates fixed-size pools of controls inside Panel2_Botones, each copying a hidden designer
 * template, and rebuilds the top menu bar through ShowNodoUp. Next it loads resource images and
 * files for model "R", version "1.00", builds the sub-windows and the undo stack, and finally sets
 * docking and splitters. The order of steps matters: designer controls exist only after
 * InitializeComponent, and the project folder must exist before the file watcher points at it. The
 * remaining methods convert raw bytes and scaled numbers, and add labels to the menu bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AplicacionGenerica
{
    public partial class VPrincipal : System.Windows.Forms.Form
    {
        #region "Inicialización de Variables"
        /// <summary>
        /// Any step that touches a designer control must stay below InitializeComponent. Every
        /// resource file is read through a relative path, and the constructor has no guard around
        /// the image loads, so a missing image stops the window from being created.
        /// </summary>
        public VPrincipal()
        {
            // Both arrays hold 50 entries to match the widget loop further down, which fills index
            // 0 to 49 of each.
            this.WidgetOL_X = new WidgetOL[50];
            this.PSizeWidget = new TableLayoutPanel[50];
            this.SoftwareName = "EvsaTix Manager";
            this.SoftwareVersion = "v1.00";
            // This creates the designer controls (SFileGeneral, ND_1, CB_1, BN_1, PB_1 and others)
            // that the pools below copy their styles from.
            this.InitializeComponent();
            this.Visible = false;
            // The Personal special folder is the user's Documents folder. The trailing backslash
            // lets a file name be appended directly, so NombreDefault gives "...\Configuracion".
            DirectorioDefault = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DirectorioDefault += @"\RaceTec Projects\";
            DirectorioPrincipal = DirectorioDefault;
            // CreateDirectory does nothing if the folder already exists. It must run before
            // FSWatcher.Path is set below, because FileSystemWatcher rejects a path that does not
            // exist.
            Directory.CreateDirectory(DirectorioDefault);
            NombreDefault = "Configuracion";
            DirectorioDefaultCompleto = DirectorioDefault + NombreDefault;
            this.SFileGeneral.Filter = FileFiltro_Guardar;
            // FilterIndex counts from 1, so this selects the first filter in FileFiltro_Guardar.
            this.SFileGeneral.FilterIndex = 1;
            this.SFileGeneral.RestoreDirectory = true;
            this.Controls.Add(RFileText);
            this.OFileGeneral.Filter = FileFiltro;
            this.OFileGeneral.FilterIndex = 1;
            // The H and D sets of defaults both start from the same project root and default name.
            NombreDefaultH = NombreDefault;
            DirectorioDefaultH = DirectorioDefault;
            DirectorioDefaultCompletoH = DirectorioDefaultCompleto;
            NombreDefaultD = "Datalog";
            DirectorioDefaultD = DirectorioDefault;
            // Datalogs go in a "Dataloggers" subfolder of the project root, with "Datalog" as the
            // default file name.
            DirectorioDefaultCompletoD = (DirectorioDefaultD + "Dataloggers" + @"\") + NombreDefaultD;
            this.Text = this.GetProgramTitle();
            // Tables 2 to 4 are each given the value 0, while table 1 is not passed here, and the
            // table layout starts hidden.
            this.SetStateTabla(2, 0f);
            this.SetStateTabla(3, 0f);
            this.SetStateTabla(4, 0f);
            this.TLTablas.Visible = false;
            this.SetPanel(0);
            this.SetState(0);
            PuertoDefault = "Automático";
            // Each operation button's width is set equal to its height, so every one is square at
            // its designed height.
            this.BSuma.Width = this.BSuma.Height;
            this.BResta.Width = this.BResta.Height;
            this.BProducto.Width = this.BProducto.Height;
            this.BProductoLess.Width = this.BProductoLess.Height;
            this.BIgual.Width = this.BIgual.Height;
            this.BInterpolado.Width = this.BInterpolado.Height;
            // Builds a pool of 20 numeric inputs, each with a label. Every copy shares the ND_1
            // event handlers, so those handlers must work out which copy raised the event from the
            // sender. numericUpDowns and LND_X must each hold at least 20 slots.
            for (int i = 0; i < 20; i++)
            {
                numericUpDowns[i] = new NumericUpDown();
                numericUpDowns[i].BorderStyle = this.ND_1.BorderStyle;
                numericUpDowns[i].TextAlign = this.ND_1.TextAlign;
                numericUpDowns[i].KeyUp += new KeyEventHandler(this.ND_1_KeyUp);
                numericUpDowns[i].ValueChanged += new EventHandler(this.ND_1_ValueChanged);
                numericUpDowns[i].Enter += new EventHandler(this.ND_1_Enter);
                numericUpDowns[i].MouseUp += new MouseEventHandler(this.ND_1_MouseUp);
                numericUpDowns[i].Leave += new EventHandler(this.ND_1_Leave);
                numericUpDowns[i].KeyPress += new KeyPressEventHandler(this.ND_X_KeyPress);
                this.Panel2_Botones.Controls.Add(numericUpDowns[i]);
                LND_X[i] = new Label();
                LND_X[i].AutoSize = true;
                this.Panel2_Botones.Controls.Add(LND_X[i]);
            }
            // Builds 16 combo boxes and labels, styled like CB_1 and sharing its selection and
            // enter handlers. comboBoxes and LCB_X need at least 16 slots.
            for (int i = 0; i < 0x10; i++)
            {
                comboBoxes[i] = new ComboBox();
                comboBoxes[i].FlatStyle = this.CB_1.FlatStyle;
                comboBoxes[i].DropDownStyle = this.CB_1.DropDownStyle;
                comboBoxes[i].SelectedIndexChanged += new EventHandler(this.CB_1_SelectedIndexChanged);
                comboBoxes[i].Enter += new EventHandler(this.CB_1_Enter);
                this.Panel2_Botones.Controls.Add(comboBoxes[i]);
                LCB_X[i] = new Label();
                LCB_X[i].AutoSize = true;
                this.Panel2_Botones.Controls.Add(LCB_X[i]);
            }
            // Builds 5 white buttons styled like BN_1. Each one reports clicks to the single
            // BN_1_Click handler.
            for (int i = 0; i < 5; i++)
            {
                BN_X[i] = new Button();
                BN_X[i].FlatStyle = this.BN_1.FlatStyle;
                BN_X[i].UseVisualStyleBackColor = this.BN_1.UseVisualStyleBackColor;
                BN_X[i].BackColor = Color.White;
                BN_X[i].Click += new EventHandler(this.BN_1_Click);
                this.Panel2_Botones.Controls.Add(BN_X[i]);
                LBN_X[i] = new Label();
                LBN_X[i].AutoSize = true;
                this.Panel2_Botones.Controls.Add(LBN_X[i]);
            }
            // Each bar is an outer PB_X panel with an inner PBR_X panel docked to its left edge.
            // Because of the docking, only the inner panel's width decides how much of the outer
            // panel it covers. Outer and inner copy the size, border and colours of PB_1 and
            // PBR_1.
            for (int i = 0; i < 5; i++)
            {
                PB_X[i] = new Panel();
                PB_X[i].BorderStyle = this.PB_1.BorderStyle;
                PB_X[i].Width = this.PB_1.Width;
                PB_X[i].Height = this.PB_1.Height;
                PB_X[i].BackColor = Color.White;
                this.Panel2_Botones.Controls.Add(PB_X[i]);
                PBR_X[i] = new Panel();
                PBR_X[i].BorderStyle = this.PBR_1.BorderStyle;
                PBR_X[i].BackColor = this.PBR_1.BackColor;
                PB_X[i].Controls.Add(PBR_X[i]);
                PBR_X[i].Dock = DockStyle.Left;
                LPB_X[i] = new Label();
                LPB_X[i].AutoSize = true;
                LPB_X[i].ForeColor = Color.White;
                LPB_X[i].TextAlign = ContentAlignment.MiddleRight;
                this.Panel2_Botones.Controls.Add(LPB_X[i]);
            }
            for (int i = 0; i < 10; i++)
            {
                PL_X[i] = new Panel();
                PL_X[i].Visible = false;
                // The pool index goes in Tag, so the shared PDatos_Paint handler can tell which of
                // the 10 panels it is painting.
                PL_X[i].Tag = i;
                PL_X[i].Paint += new PaintEventHandler(this.PDatos_Paint);
                this.Panel2_Botones.Controls.Add(PL_X[i]);
                LPL_X[i] = new Label();
                LPL_X[i].Visible = false;
                this.Panel2_Botones.Controls.Add(LPL_X[i]);
            }
            // Builds 100 hidden labels with white text on the panel's own background colour, shown
            // as needed elsewhere.
            for (int i = 0; i < 100; i++)
            {
                LL_X[i] = new Label();
                LL_X[i].Visible = false;
                LL_X[i].ForeColor = Color.White;
                LL_X[i].BackColor = this.Panel2_Botones.BackColor;
                LL_X[i].Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
                LL_X[i].AutoSize = true;
                LL_X[i].TextAlign = ContentAlignment.BottomLeft;
                this.Panel2_Botones.Controls.Add(LL_X[i]);
            }
            // The menu bar is rebuilt from nothing. Clearing it and setting zero columns lets each
            // ShowNodoUp call below place its label at a column equal to its index.
            this.PTPanelMenu.Controls.Clear();
            this.PTPanelMenu.ColumnCount = 0;
            Module1.MenuNodeCount = (byte)Menu_Up.Length;
            PTMenu_X = new Panel[Module1.MenuNodeCount];
            LTMenu_X = new Label[Module1.MenuNodeCount];
            for (int i = 0; i < Module1.MenuNodeCount; i++)
            {
                this.ShowNodoUp(Menu_Up[i], i);
            }
            // A filler label goes in the column after the last menu entry. With 5 entries it lands
            // in column 5, and the bar ends with 6 columns.
            Label control = new Label();
            this.PTPanelMenu.Controls.Add(control, Module1.MenuNodeCount, 0);
            this.PTPanelMenu.ColumnCount++;
            // Slot 0 of each of these three arrays gets a new control that is never added to the
            // form. Only slots 1 and 2 refer to designer controls.
            SContainerIzq_X[0] = new SplitContainer();
            SContainerIzq_X[1] = this.LeftSplitContainer;
            SContainerIzq_X[2] = this.SContainerIzq_3;
            // Only slot 2 reports splitter moves to SContainerIzq_SplitterMoved.
            SContainerIzq_X[2].SplitterMoved += new SplitterEventHandler(this.SContainerIzq_SplitterMoved);
            TLPanelSubMenu_X[0] = new TableLayoutPanel();
            TLPanelSubMenu_X[1] = this.TLPanelSubMenu_2;
            TLPanelSubMenu_X[2] = this.SubMenuLayoutPanel;
            LSubMenuTitle_X[0] = new Label();
            LSubMenuTitle_X[1] = this.LSubMenuTitle_2;
            LSubMenuTitle_X[2] = this.LSubMenuTitle_3;
            // Image.FromFile throws FileNotFoundException if the file is missing. The relative
            // path is resolved against the process's working directory.
            this.TLPanelSubMenu_2.BackgroundImage = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\SubMenuBackground.png");
            this.InitDataLog("R", "1.00");


            for (int i = 0; i < TCGraphicLogX.Length; i++)
            {
                TCGraphicLogX[i] = new TCGraphicLog();
            }
            TCGraficoLog.Margin = new Padding(0);
            // TabControl.Padding is a Point, giving the horizontal and vertical space around each
            // tab's text.
            TCGraficoLog.Padding = new Point(15, 3);
            this.PGraficoLog.Controls.Add(TCGraficoLog);
            TCGraficoLog.MouseClick += new MouseEventHandler(this.TCGraficoLog_MouseClick);

            TCGraphicDataX = new TCGraphicData();
            TCGraphicDataX.AddChartAreaX(200);


            this.SetDoubleBuffered(PPrograma_1);
            this.SetDoubleBuffered(ProgramPanel);
            this.SetDoubleBuffered(PPrograma_3);
            this.SetDoubleBuffered(TSButonDer_1);
            this.SetDoubleBuffered(TSButonIzq_2);
            this.SetDoubleBuffered(TSButonDer_2);
            this.SetDoubleBuffered(TSButonIzq_3);
            this.SetDoubleBuffered(LVArchivo);
            this.SetDoubleBuffered(SContainerDer_1);
            this.SetDoubleBuffered(TSButonDer_1);
            this.SetDoubleBuffered(tableLayoutPanel13);
            this.SetDoubleBuffered(TLCentral_1);
            this.SetDoubleBuffered(LTituloProyectos);
            this.SetDoubleBuffered(PContainerM);
            this.SetDoubleBuffered(TSButonDer_1);
            this.SetDoubleBuffered(TSButonIzq_3);
            this.SetDoubleBuffered(tableLayoutPanel11);
            this.SetDoubleBuffered(RTAyuda_1);
            this.SetDoubleBuffered(tableLayoutPanel8);
            this.SetDoubleBuffered(LAyuda_2);
            this.SetDoubleBuffered(RTAyuda_2);
            this.SetDoubleBuffered(LSubMenuTitle_2);
            this.SetDoubleBuffered(LAyuda_1);
            this.SetDoubleBuffered(TLCentral_3);
            this.SetDoubleBuffered(TCGraficoLog);
            this.SetDoubleBuffered(LSubMenuTitle_3);
            this.SetDoubleBuffered(PTitleSubMenu_3);
            this.SetDoubleBuffered(SubMenuLayoutPanel);
            this.SetDoubleBuffered(PNDFactor);
            this.SetDoubleBuffered(TLPanelSubMenu_2);
            this.SetDoubleBuffered(SubMenuLayoutPanel);
            this.SetDoubleBuffered(TLPanelMenu);
            this.SetDoubleBuffered(SCBotonesSup);
            this.SetDoubleBuffered(PTituloSubMenu);
            this.SetDoubleBuffered(SContainerM);
            this.SetDoubleBuffered(PContainerMB);
            this.SetDoubleBuffered(SContainerMB);
            this.SetDoubleBuffered(SContainerGT);
            this.SetDoubleBuffered(PGraficoData);
            this.SetDoubleBuffered(Panel2_Botones);
            this.SetDoubleBuffered(TLCalculos);
            this.SetDoubleBuffered(TLPanelGrafico);
            this.SetDoubleBuffered(LTituloSubMenu);
            this.SetDoubleBuffered(TLTablas);
            this.SetDoubleBuffered(TLTabla1);
            this.SetDoubleBuffered(TLTabla2);
            this.SetDoubleBuffered(TLTabla3);
            this.SetDoubleBuffered(TLTabla4);
            this.SetDoubleBuffered(LTituloTabla1);
            this.SetDoubleBuffered(LTituloTabla2);
            this.SetDoubleBuffered(LTituloTabla3);
            this.SetDoubleBuffered(LTituloTabla4);
            this.SetDoubleBuffered(PTituloTabla1);
            this.SetDoubleBuffered(PTituloTabla2);
            this.SetDoubleBuffered(PTituloTabla3);
            this.SetDoubleBuffered(PTituloTabla4);
            this.SetDoubleBuffered(BInterpolado);
            this.SetDoubleBuffered(BIgual);
            this.SetDoubleBuffered(BProductoLess);
            this.SetDoubleBuffered(BProducto);
            this.SetDoubleBuffered(BResta);
            this.SetDoubleBuffered(BSuma);
            this.SetDoubleBuffered(NDFactor);
            this.SetDoubleBuffered(POnline);

            // Setting the panel height to the image height shows the background at its natural
            // height.
            Image image = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\MenuTopBackground_Sup.png");
            this.PTituloSubMenu_Sup.BackgroundImage = image;
            this.PTituloSubMenu_Sup.Height = image.Height;
            this.InitDataGridTable(this.DTablaView);
            this.InitDataGridTable(this.DTablaView2);
            this.InitDataGridTable(this.DTablaView3);
            this.InitDataGridTable(this.DTablaView4);
            this.InitDataGridTable(this.DTablaViewY);
            this.InitDataGridTable(this.DTablaViewX);
            this.PTituloMatrizXY.BackgroundImage = Image.FromFile(@"Recursos\R\1.00\VPrincipal\Line_MatrizXY.bmp");
            this.LTituloTabla1.BackColor = Color.FromArgb(34, 34, 34);
            this.LTituloTabla2.BackColor = Color.FromArgb(34, 34, 34);
            this.LTituloTabla3.BackColor = Color.FromArgb(34, 34, 34);
            this.LTituloTabla4.BackColor = Color.FromArgb(34, 34, 34);
            this.TLCalculos.BackColor = Color.FromArgb(34, 34, 34);
            // ColumnStyle is a reference type, so changing the object taken from the collection
            // resizes the first column of TLCalculos to 150 pixels.
            ColumnStyle columnStyle = this.TLCalculos.ColumnStyles[0];
            columnStyle.Width = 150f;
            this.PNDFactor.BackColor = Color.FromArgb(34, 34, 34);
            this.SContainerMB.BackColor = Color.FromArgb(34, 34, 34);
            this.PGraficoData.BackColor = Color.FromArgb(34, 34, 34);

            this.Panel2_Botones.BackColor = Color.FromArgb(34, 34, 34);
            this.InitStringSeparator();
            this.SetWVerticesState(false, false);
            // Each of the 50 widgets sits alone in a 1×1 TableLayoutPanel of 200×100. Every
            // visible part of widget i gets Tag = i and the same click handler. As a result, a
            // click anywhere on widget i reaches PSizeWidget_Click with a sender whose Tag is i.
            for (int i = 0; i < 50; i++)
            {
                this.WidgetOL_X[i] = new WidgetOL(C_NDSeparator_Good);
                this.PSizeWidget[i] = new TableLayoutPanel();
                this.PSizeWidget[i].BorderStyle = BorderStyle.FixedSingle;
                this.PSizeWidget[i].BackColor = Color.FromArgb(34, 34, 34);
                this.PSizeWidget[i].Margin = new Padding(0);
                this.PSizeWidget[i].MinimumSize = new Size(0, 0);
                this.PSizeWidget[i].Size = new Size(200, 100);
                this.PSizeWidget[i].RowCount = 1;
                this.PSizeWidget[i].ColumnCount = 1;
                this.PSizeWidget[i].Controls.Add(this.WidgetOL_X[i].PWidget, 0, 0);
                this.WidgetOL_X[i].PanelSup.Tag = i;
                this.WidgetOL_X[i].PanelInf.Tag = i;
                this.WidgetOL_X[i].Titulo.Tag = i;
                this.WidgetOL_X[i].PBarraValue.Tag = i;
                this.WidgetOL_X[i].PBarra.Tag = i;
                this.WidgetOL_X[i].PBarraRed.Tag = i;
                this.WidgetOL_X[i].PBarraGray.Tag = i;
                this.WidgetOL_X[i].Maximo.Tag = i;
                this.WidgetOL_X[i].Minimo.Tag = i;
                this.WidgetOL_X[i].ValueBarra.Tag = i;
                this.WidgetOL_X[i].Value.Tag = i;
                this.WidgetOL_X[i].Unity.Tag = i;
                this.WidgetOL_X[i].PValue.Tag = i;
                this.WidgetOL_X[i].PUnity.Tag = i;
                this.WidgetOL_X[i].TNumber.Tag = i;
                this.WidgetOL_X[i].PanelSup.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].PanelInf.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].Titulo.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].PBarraValue.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].PBarra.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].PBarraRed.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].PBarraGray.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].Maximo.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].Minimo.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].ValueBarra.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].Value.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].Unity.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].PValue.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].PUnity.Click += new EventHandler(this.PSizeWidget_Click);
                this.WidgetOL_X[i].TNumber.Click += new EventHandler(this.PSizeWidget_Click);
            }
            // Creates 20 entries in each of the three TLFuncion arrays, named by their index as
            // text, from "0" to "19".
            for (int i = 0; i < 20; i++)
            {
                TLFuncionX_In[i] = new TLFuncion(Convert.ToString(i));
                TLFuncionX_Out[i] = new TLFuncion(Convert.ToString(i));
                TLFuncionX_Func[i] = new TLFuncion(Convert.ToString(i));
            }
            IConectado = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\Conectado.png");
            IDesconectado = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\Desconectado.png");
            // The connection indicator starts in the disconnected state.
            this.PBConexion.Image = IDesconectado;
            // ICloseLog holds two close icons, at index 0 and 1, for the log tabs.
            ICloseLog = new Image[2];
            ICloseLog[0] = Image.FromFile("Recursos\\R\\1.00\\VDataloguer\\CloseNegro.png");
            ICloseLog[1] = Image.FromFile("Recursos\\R\\1.00\\VDataloguer\\CloseRojo.png");
            // With OwnerDrawFixed, the tab control raises DrawItem for each tab and does not paint
            // the tab content itself. TabControl_DrawItem therefore has to draw every tab,
            // including its text.
            TCGraficoLog.DrawMode = TabDrawMode.OwnerDrawFixed;
            TCGraficoLog.DrawItem += new DrawItemEventHandler(this.TabControl_DrawItem);

            this.InitPanelCalculos("R", "1.00");
            this.InitPanelProyecto("R", "1.00");
            this.InitLVArchivo("R", "1.00");
            // Top images are set up for index 0 and index 2 only.
            this.InitImagesTop_Index(0, "R", "1.00");
            this.InitImagesTop_Index(2, "R", "1.00");
            // The model's own menus (top row 1 and its submenus, which InitImagesMenu reads), pins
            // and widgets load once the model and version are known.
            ModeloProyecto = "R";
            VersionProyecto = "1.00";
            this.InitMenusModelo();
            // The alert messages take the version in underscore form, "1_00", unlike the "1.00"
            // used in the resource paths.
            this.InitMessagesAlerta("1_00");


            // This step requires Menu_Up to have at least 5 entries. Otherwise LTMenu_X has no
            // index 4 and the constructor throws.
            LTMenu_X[1].Enabled = false;
            LTMenu_X[4].Enabled = false;
            for (int i = 0; i < LVCItemX.Length; i++)
            {
                LVCItemX[i] = new LVCItem();
            }
            // Any failure to load the help file, including a missing file, leaves the box empty so
            // that the constructor can continue. Both catch clauses do the same thing.
            try
            {
                this.RTAyuda_1.LoadFile(@"Recursos\R\1.00\VProyect\Detalles.rtf");
            }
            catch (FileNotFoundException)
            {
                this.RTAyuda_1.Clear();
            }
            catch (Exception)
            {
                this.RTAyuda_1.Clear();
            }

            // Builds 16×16 hidden picture boxes as children of DTablaView. Each box loads its own
            // copy of the image from disk.
            for (int i = 0; i < PBTabla.Length; i++)
            {
                PBTabla[i] = new PictureBox();
                PBTabla[i].BackgroundImage = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\PTabla3.png");
                PBTabla[i].BackgroundImageLayout = ImageLayout.Stretch;
                PBTabla[i].BackColor = Color.Transparent;
                PBTabla[i].Visible = false;
                PBTabla[i].Size = new Size(0x10, 0x10);
                this.DTablaView.Controls.Add(PBTabla[i]);
            }
            // The watcher's path is set before the project list is first read, so both use the
            // same root folder. The watcher takes the system's own separators, as the list does.
            this.FSWatcher.Path = DirectorioPrincipal.Replace('\\', Path.DirectorySeparatorChar);
            // Events start once raising is enabled. fFileSystemChanged is zeroed only after
            // GetProyectos has read the list for the first time.
            this.FSWatcher.EnableRaisingEvents = true;
            this.GetProyectos();

            fFileSystemChanged = 0;
            TimerSerialCont_MAX = 50;
            SciTiempo_Carga_MAX = 30;
            // The sub-windows and the undo stack are built once, here, before their first use.
            VConexionM = new VConexion();
            VActualizacionM = new VActualizacion();
            VPropertyM = new VProperty();
            VPFlashLogM = new VPFlashLog();
            VMessageM = new VMessage();
            VProcesoM = new VProceso();
            VNuevoM = new NewProjectForm();
            // The command stack is created with a capacity argument of 100.
            StackComando = new StackComand(100);
            VPFlashLogM.StartPosition = FormStartPosition.CenterScreen;
            VPropertyM.StartPosition = FormStartPosition.CenterScreen;
            VMessageM.StartPosition = FormStartPosition.CenterScreen;
            // The designer templates are hidden now that their pooled copies have taken their
            // styles and handlers.
            this.LCB_1.Visible = false;
            this.LND_1.Visible = false;
            this.LBN_1.Visible = false;
            this.LPB_1.Visible = false;
            this.CB_1.Visible = false;
            this.ND_1.Visible = false;
            this.BN_1.Visible = false;
            this.PB_1.Visible = false;
            this.PBR_1.Visible = false;
            this.InitDefaultValues();
            StateCursor = true;
            this.PPrograma_1.Dock = DockStyle.Fill;
            this.ProgramPanel.Dock = DockStyle.Fill;
            this.PPrograma_3.Dock = DockStyle.Fill;
            this.Panel1_Botones.Visible = false;
            this.Panel2_Botones.Visible = false;
            this.SContainerM.Dock = DockStyle.Fill;
            this.SCBotonesSup.Panel1Collapsed = true;
            this.SContainerDer_1.Panel2Collapsed = false;
            this.LeftSplitContainer.Panel1Collapsed = true;
            this.RightSplitContainer.Panel2Collapsed = false;
            this.SContainerIzq_3.Panel1Collapsed = false;
            // Splitter distances are in pixels from the left or top edge of each container.
            this.LeftSplitContainer.SplitterDistance = 200;
            this.SContainerIzq_3.SplitterDistance = 250;
            this.TLPanelGrafico.Dock = DockStyle.Fill;
            this.Panel1_Botones.Dock = DockStyle.Fill;
            this.Panel_Bienvenido.Dock = DockStyle.Fill;
            this.Panel2_Botones.Dock = DockStyle.Fill;
            TCGraficoLog.Dock = DockStyle.Fill;
            this.PGraficoData.Dock = DockStyle.Fill;
            this.PGraficoLog.Dock = DockStyle.Fill;
            this.SetOpcion(1, 0, 0, true, false);
            this.GetCompileConfig();
            // The serial-port helper is given Panel1_Botones and the value 0.
            VSPortP = new VSPort(this.Panel1_Botones, 0);
            this.InitProgramConfig();
            // KeyPreview makes the form receive key events before the focused control does.
            this.KeyPreview = true;
            this.TSerie.Enabled = true;
            // These splitters are set after the Dock settings above so that the panel widths
            // reflect the filled layout. The right side ends up 200 pixels wide. For example, a
            // panel 1000 wide puts the splitter at 800.
            this.SContainerDer_1.SplitterDistance = this.PPrograma_1.Width - 200;
            this.RightSplitContainer.SplitterDistance = this.ProgramPanel.Width - 200;
            this.Init4Lenguaje();
        }
        #endregion

        #region "Controles del Formulario Principal"
        /// <summary>
        /// The body is empty, so calls such as SetState(0) in the constructor change nothing.
        /// </summary>
        public void SetState(byte state)
        {
        }
        #endregion

        #region "Comandos Principales"
        /// <summary>
        /// Joins two bytes with the high byte first, giving 0 to 65535, then divides as a double.
        /// For example, 0x01 and 0x2C give 300, and with divisor 10 the result is 30.0. A divisor
        /// of 0 gives infinity, or NaN if both bytes are 0.
        /// </summary>
        public double GetUint2Double(byte highByte, byte lowByte, byte divisor)
        {
            return (double)((highByte << 8) + lowByte) / divisor;
        }
        /// <summary>
        /// The factor is first rounded to 4 places. From 1.0 upward it is rounded to a whole
        /// divisor, using banker's rounding, so 2.5 becomes 2 and value 250 gives 125. Below 1 the
        /// value is divided by the factor itself, so factor 0.5 and value 3 give 6. A factor of
        /// 0.99995 rounds up to 1.0 and takes the first branch.
        /// </summary>
        public double GetInt_2_Double(int value, double factor)
        {
            factor = Math.Round(factor, 4);
            if (factor >= 1.0)
            {
                byte Divisor = (byte)(Math.Round(factor, 0));
                return (double)value / Divisor;
            }
            return (value) / factor;
        }
        /// <summary>
        /// The cast truncates toward zero after scaling. For example, 12.37 × 10 = 123.7 becomes
        /// 123.
        /// </summary>
        public uint GetDouble_2_UInt32(double value, byte factor)
        {
            return (uint)(value * factor);
        }
        /// <summary>
        /// Same truncating scale for signed 16-bit values. For example, -1.25 × 100 gives -125.
        /// </summary>
        public short GetDouble_2_Int16(double value, byte factor)
        {
            return (short)(value * factor);
        }

        #region "Comandos Generales"
        /// <summary>
        /// Masks one byte in place and shifts it down. For 0x12345678 with shift 8, the mask gives
        /// 0x5600 and the shift gives 0x56. With shift 24 the intermediate value is negative and
        /// the shift fills with sign bits, but the byte cast keeps only the low 8 bits, so the
        /// result is still 0x12.
        /// </summary>
        public byte GetByteOfInt32(int value, byte shift)
        {
            return (byte)((value & (0xff << shift)) >> shift);
        }
        /// <summary>
        /// Copies length bytes from the pointer, one char per byte, so each byte becomes the
        /// character with the same code from 0 to 255. When trimming is requested, it walks back
        /// from the last byte and removes one trailing space per step, stopping at the first
        /// non-space. "AB  " becomes "AB", and a buffer of only spaces becomes an empty string.
        /// </summary>
        public unsafe string Char2String(byte* buffer, byte length, byte trimTrailingSpaces)
        {
            string str = null;
            char[] chArray = new char[100];
            chArray[0] = (char)(buffer)[0];
            str = Convert.ToString(chArray[0]);
            for (int i = 1; i < length; i++)
            {
                chArray[i] = (char)(buffer)[i];
                str = str + Convert.ToString(chArray[i]);
            }
            if (trimTrailingSpaces != 0)
            {
                for (int j = length - 1; j > -1; j--)
                {
                    if ((buffer)[j] == ' ')
                    {
                        str = str.Remove(str.LastIndexOf(" "));
                    }
                    else
                    {
                        return str;
                    }
                }
            }
            return str;
        }
        /// <summary>
        /// Swaps the two bytes, so 0x1234 becomes 0x3412. This converts between little- and
        /// big-endian order.
        /// </summary>
        public ushort InvertUint16(ushort value)
        {
            return (ushort)(((value & 0xff) << 8) | ((value & 0xff00) >> 8));
        }
        /// <summary>
        /// Returns the shared received-byte counter from Module1, cast to 16 bits, or 0 when the
        /// counter is zero.
        /// </summary>
        public ushort NBytesRecibidos()
        {
            if (Module1.ReceivedByteCount != 0)
            {
                return (ushort)Module1.ReceivedByteCount;
            }
            return 0;
        }
        /// <summary>
        /// Turning AutoSize on before setting the text lets the label's width follow the new
        /// number. The label is placed 5 pixels from the top. Its x is the SubMenuLayoutPanel width
        /// minus the width of LPosXY[channel], minus 20. For example, a 600-pixel panel and a
        /// 60-pixel label give x = 520.
        /// </summary>
        public void SetLPosXY(double position, byte channel)
        {
            Dataloguer_Canal[channel].LPosXY.AutoSize = true;
            Dataloguer_Canal[channel].LPosXY.Text = Convert.ToString(position);
            Point point = new Point((this.SubMenuLayoutPanel.Width - LPosXY[channel].Width) - 20, 5);
            Dataloguer_Canal[channel].LPosXY.Location = point;
        }
        /// <summary>
        /// Adds one menu entry as a new column: it inserts a 100-pixel absolute column style at the
        /// index, places the label in row 0 at that column, and grows ColumnCount by one. LTMenu_X
        /// must already be allocated with room for the index. The constructor calls this in index
        /// order after clearing the bar, so each index equals the current column count.
        /// </summary>
        public void ShowNodoUp(string text, int index)
        {
            LTMenu_X[index] = new Label();
            ColumnStyle item = new ColumnStyle();
            item.SizeType = SizeType.Absolute;
            item.Width = 100;
            LTMenu_X[index].BackColor = Color.Transparent;
            LTMenu_X[index].Margin = new Padding(0, 5, 0, 0);
            LTMenu_X[index].AutoSize = true;
            LTMenu_X[index].TextAlign = ContentAlignment.MiddleCenter;
            LTMenu_X[index].Click += new EventHandler(this.LTMenu_X_Click);
            LTMenu_X[index].MouseLeave += new EventHandler(this.LTMenu_X_MouseLeave);
            LTMenu_X[index].MouseEnter += new EventHandler(this.LTMenu_X_MouseEnter);
            LTMenu_X[index].Dock = DockStyle.Fill;
            LTMenu_X[index].Visible = true;
            LTMenu_X[index].Text = text;
            LTMenu_X[index].Padding = new Padding(0, 5, 0, 0);
            this.PTPanelMenu.ColumnStyles.Insert(index, item);
            this.PTPanelMenu.Controls.Add(LTMenu_X[index], index, 0);
            this.PTPanelMenu.ColumnCount++;
        }

        /// <summary>
        /// Adds a sub-entry as a child of the menu label, docked to its bottom edge at a fixed
        /// 26-pixel height with a transparent background. AutoSize is turned off so that the fixed
        /// height holds.
        /// </summary>
        public void ShowSubNodoTop(Label parentLabel, string text, Control control)
        {
            parentLabel.Controls.Add(control);
            control.BackColor = Color.Transparent;
            control.Text = text;
            control.Dock = DockStyle.Bottom;
            control.AutoSize = false;
            control.Height = 26;
            control.Margin = new Padding(0, 0, 0, 0);
        }
        #endregion


        #endregion
    }
}
