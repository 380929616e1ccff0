using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AplicacionGenerica
{
    /// <summary>
    /// The page switch, the top menu and its icon row, the project list, the program options,
    /// and the main loop's work: the serial link, the firmware update, the map-editing page, the
    /// loading and saving of the ECU's data and the project files.
    /// </summary>
    public partial class VPrincipal : System.Windows.Forms.Form
    {
        // Size of one serial transfer, as VSPort's own buffers.
        private const int COMND001 = 200;
        // Room for every load-section code that VCarga names (1 to 197).
        private const int gNTABLA = 200;
        // The ECU keeps 16 datalogs, so at most 16 can be open as tabs.
        private const int NMaxLogs = 16;

        /// <summary>
        /// 0 is the projects page (Archivo), 7 the map-editing page (Configuracion) and 6 the
        /// datalog page (Ingenieria); the other pages are hidden.
        /// </summary>
        private void SetPanel(byte Panel)
        {
            this.PPrograma_1.Visible = Panel == 0;
            this.ProgramPanel.Visible = Panel == 7;
            this.PPrograma_3.Visible = Panel == 6;
        }

        /// <summary>
        /// The two check boxes of the window are kept in Config.txt beside Debug.txt as
        /// "guardar,seguir"; with no file both start unchecked.
        /// </summary>
        private void InitProgramConfig()
        {
            string[] partes;
            try
            {
                partes = File.ReadAllText("Recursos\\Compiler\\Config.txt").Split(',');
                fCBoxGuardar = Convert.ToByte(partes[0]);
                fCBoxSeguir = Convert.ToByte(partes[1]);
            }
            catch (Exception)
            {
                fCBoxGuardar = 0;
                fCBoxSeguir = 0;
            }
            this.CBoxGuardar.Checked = fCBoxGuardar != 0;
            this.CBoxSeguir.Checked = fCBoxSeguir != 0;
        }

        private void SaveProgramConfig()
        {
            fCBoxGuardar = (byte)(this.CBoxGuardar.Checked ? 1 : 0);
            try
            {
                File.WriteAllText("Recursos\\Compiler\\Config.txt", fCBoxGuardar + "," + fCBoxSeguir);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lays out the lower panel: one lamp per input pin and per output pin, all off, greyed
        /// where the model marks the pin disabled.
        /// </summary>
        private void ResetPanelInf()
        {
            TLEntradas.Controls.Clear();
            TLSalidas.Controls.Clear();
            for (int i = 0; i < OpPinesEntradaA.Length && i < TLFuncionX_In.Length; i++)
            {
                TLFuncionX_In[i].SetTitulo(OpPinesEntradaA[i]);
                TLFuncionX_In[i].SetEnabled((byte)OpPinesEntrada_Enabled[i]);
                TLFuncionX_In[i].SetStateGreen(0);
                TLEntradas.Controls.Add(TLFuncionX_In[i].TPanel, i, 0);
            }
            for (int i = 0; i < OpPinesSalida.Length && i < TLFuncionX_Out.Length; i++)
            {
                TLFuncionX_Out[i].SetTitulo(OpPinesSalida[i]);
                TLFuncionX_Out[i].SetEnabled((byte)OpPinesSalida_Enabled[i]);
                TLFuncionX_Out[i].SetStateGreen(0);
                TLSalidas.Controls.Add(TLFuncionX_Out[i].TPanel, i, 0);
            }
        }

        /// <summary>
        /// Collects the project files under the projects folder, newest access first, as many as
        /// LVCItemX holds.
        /// </summary>
        private void OrdenarProyectos(string[] Extension)
        {
            List<FileInfo> archivos = new List<FileInfo>();
            foreach (string archivo in Directory.GetFiles(Path.GetFullPath(DirectorioPrincipal.Replace('\\', Path.DirectorySeparatorChar)), "*", SearchOption.AllDirectories))
            {
                if (String_IsEndsWith(archivo, Extension) != 0)
                {
                    archivos.Add(new FileInfo(archivo));
                }
            }
            archivos.Sort((a, b) => b.LastAccessTime.CompareTo(a.LastAccessTime));
            NArchivosAct = Math.Min(archivos.Count, LVCItemX.Length);
            for (int i = 0; i < NArchivosAct; i++)
            {
                LVCItemX[i].FileTime = archivos[i].LastAccessTime;
                LVCItemX[i].LVFecha = archivos[i].LastAccessTime.ToString("g");
                // In the program's own form of a path, whose folders SetDirectoriosDefault splits.
                LVCItemX[i].LVUbicacion = archivos[i].FullName.Replace(Path.DirectorySeparatorChar, '\\');
                LVCItemX[i].LVComputadora = Environment.MachineName;
                LVCItemX[i].LVVersion = SoftwareVersion;
            }
        }

        /// <summary>
        /// Fills the project list in the order OrdenarProyectos left: files used in the last week
        /// in the first group, older ones in the second. Tag is the index into LVCItemX.
        /// </summary>
        private void GetLVArchivo_Orden()
        {
            LVArchivo.Items.Clear();
            for (int i = 0; i < NArchivosAct; i++)
            {
                LVCItemX[i].LVItem = new ListViewItem(RemoveExtension_OfString(Path.GetFileName(LVCItemX[i].LVUbicacion), Extension_VectorH), 0);
                LVCItemX[i].LVItem.Tag = i;
                LVCItemX[i].LVItem.Group = LVArchivo.Groups[(DateTime.Now - (DateTime)LVCItemX[i].FileTime).TotalDays <= 7 ? 0 : 1];
                LVArchivo.Items.Add(LVCItemX[i].LVItem);
            }
        }

        /// <summary>
        /// Makes the top menu entry the active page: it stays highlighted, the icon row shows that
        /// page's icons (top row page - 1), and the row is collapsed or shown as asked.
        /// </summary>
        private void LTMenu_X_Click_Func(Label LabelX, bool fCollapsedUpX)
        {
            int i;
            IndexOfNivel0 = (byte)(PTPanelMenu.GetColumn(LabelX) + 1);
            for (i = 0; i < LTMenu_X.Length; i++)
            {
                MouseLeaveTop[i] = 0;
                LTMenu_X[i].BackColor = Color.Transparent;
                LTMenu_X[i].ForeColor = Color.White;
            }
            MouseLeaveTop[IndexOfNivel0 - 1] = 1;
            LabelX.BackColor = Color.White;
            LabelX.ForeColor = Color.Black;
            TLPanelMenu.Controls.Clear();
            TLPanelMenu.ColumnStyles.Clear();
            TLPanelMenu.ColumnCount = 0;
            string[] iconos = Menu_Top[IndexOfNivel0 - 1] ?? new string[0];
            LBMenu_X = new Label[iconos.Length];
            LBMenuText_X = new Label[iconos.Length];
            for (i = 0; i < iconos.Length; i++)
            {
                MouseLeaveSup[i] = 0;
                LBMenu_X[i] = new Label();
                LBMenu_X[i].ImageList = ILMenu_Top[IndexOfNivel0 - 1][i];
                LBMenu_X[i].ImageIndex = 0;
                LBMenu_X[i].ImageAlign = ContentAlignment.TopCenter;
                LBMenu_X[i].Size = new Size(ILMenu_Top[IndexOfNivel0 - 1][i].ImageSize.Width + 20, ILMenu_Top[IndexOfNivel0 - 1][i].ImageSize.Height + 26);
                LBMenu_X[i].Click += delegate(object sender, EventArgs e) { LBMenu_X_Click_Func((Label)sender, false); };
                LBMenu_X[i].MouseEnter += new EventHandler(this.LBMenu_X_MouseEnter);
                LBMenu_X[i].MouseLeave += new EventHandler(this.LBMenu_X_MouseLeave);
                LBMenuText_X[i] = new Label();
                LBMenuText_X[i].ForeColor = Color.White;
                LBMenuText_X[i].TextAlign = ContentAlignment.MiddleCenter;
                // A click on the caption counts as a click on its icon.
                LBMenuText_X[i].Click += delegate(object sender, EventArgs e) { LBMenu_X_Click_Func((Label)((Control)sender).Parent, false); };
                this.ShowSubNodoTop(LBMenu_X[i], iconos[i], LBMenuText_X[i]);
                TLPanelMenu.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                TLPanelMenu.Controls.Add(LBMenu_X[i], i, 0);
                TLPanelMenu.ColumnCount++;
            }
            SCBotonesSup.Panel1Collapsed = fCollapsedUpX;
            // The map-editing page opens on its icon last chosen, the first at first, with its
            // submenu, as LTMenu_X_Click expects.
            if (IndexOfNivel0 == 2)
            {
                IndexOfNivel1[2] = Math.Max(IndexOfNivel1[2], (byte)1);
                LBMenu_X_Click_Func(LBMenu_X[IndexOfNivel1[2] - 1], fCollapsedIzq[2] != 0);
            }
        }

        /// <summary>
        /// An icon of the active page: it stays highlighted and becomes the page's level 1. On
        /// Archivo the first icon, Nuevo, opens the new-project wizard; on a page with submenus the
        /// icon's submenu fills the left panel.
        /// </summary>
        private void LBMenu_X_Click_Func(Label LabelX, bool fCollapsedIzqX)
        {
            int i;
            byte icono = (byte)(TLPanelMenu.GetColumn(LabelX) + 1);
            IndexOfNivel1[IndexOfNivel0] = icono;
            for (i = 0; i < LBMenu_X.Length; i++)
            {
                MouseLeaveSup[i] = 0;
                LBMenu_X[i].BackColor = Color.Transparent;
                LBMenu_X[i].ImageIndex = 0;
            }
            MouseLeaveSup[icono - 1] = 1;
            LabelX.ImageIndex = 1;
            if (IndexOfNivel0 == 1 && icono == 1)
            {
                // The wizard starts in the projects folder, so the new project lands in the list.
                VNuevoM.TBUbicacionArchivo.Text = DirectorioPrincipal;
                VNuevoM.ShowDialog(this);
                if (Module1.fProyectoNuevo == 1)
                {
                    Module1.fProyectoNuevo = 0;
                    SetFunc_ProyectoNuevo();
                }
                return;
            }
            if (IndexOfNivel0 == 1 && icono == 2)
            {
                AbrirProyecto(FileFiltro, Extension_VectorH);
                return;
            }
            if (IndexOfNivel0 == 3 && icono == 1)
            {
                // Logs: the ECU's log list, read again each time it opens.
                Module1.ComandoDatalog = 4;
                VPFlashLogM.ShowDialog(this);
                return;
            }
            string[][] submenus = Menu_Op[IndexOfNivel0 - 1];
            if (submenus == null || icono > submenus.Length || submenus[icono - 1] == null)
            {
                return;
            }
            TableLayoutPanel tabla = TLPanelSubMenu_X[IndexOfNivel0 - 1];
            tabla.Controls.Clear();
            tabla.RowStyles.Clear();
            tabla.RowCount = 0;
            LSubMenu_X[IndexOfNivel0 - 1] = new Label[submenus[icono - 1].Length];
            for (i = 0; i < submenus[icono - 1].Length; i++)
            {
                Label label = new Label();
                label.Text = submenus[icono - 1][i];
                label.ForeColor = Color.White;
                label.Dock = DockStyle.Fill;
                label.Click += new EventHandler(this.LSubMenu1_Click);
                label.MouseEnter += new EventHandler(this.LSubMenu1_MouseEnter);
                label.MouseLeave += new EventHandler(this.LSubMenu1_MouseLeave);
                LSubMenu_X[IndexOfNivel0 - 1][i] = label;
                tabla.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                tabla.Controls.Add(label, 0, i);
                tabla.RowCount++;
            }
            LSubMenuTitle_X[IndexOfNivel0 - 1].Text = Menu_Top[IndexOfNivel0 - 1][icono - 1];
            SContainerIzq_X[IndexOfNivel0 - 1].Panel1Collapsed = fCollapsedIzqX;
        }

        /// <summary>
        /// Shows the connection state of the main loop (0 is no link) by the status icon.
        /// </summary>
        private void SetStateConexion_Func(byte Conexion)
        {
            this.PBConexion.Image = Conexion != 0 ? IConectado : IDesconectado;
            this.LConexion.Text = Conexion != 0 ? "Conectado" : "Desconectado";
        }

        /// <summary>
        /// The main loop. It ends the program once a close has gone through the save prompt
        /// (fCerrarPrograma 9) and lists the projects again when their folder changed.
        /// </summary>
        private void TSerie_Tick(object sender, EventArgs e)
        {
            if (fCerrarPrograma == 9)
            {
                this.TSerie.Enabled = false;
                this.Close();
                return;
            }
            if (IsFilesChange(Extension_VectorH))
            {
                GetProyectos();
                SetFunc_LVArchivo_SelectedIndexChanged();
            }
            // The port that the connection dialog connected is this window's link while it lasts;
            // the status icon shows whether the window has it.
            VSPort puerto = VConexionM.VSPortVentana;
            bool enlace = puerto.StateNuevo == 5;
            if (enlace != (PBConexion.Image == IConectado))
            {
                if (enlace)
                {
                    serialPort = puerto.SPNuevo;
                    GotoState(1, 0, 0);
                    SetStateConexion_Func(1);
                    VActualizacionM.Firma = puerto.SciModelo + " " + puerto.SciVersionS;
                }
                else
                {
                    SetFunc_Desconectar();
                }
                LTMenu_X[4].Enabled = enlace;
            }
            SetFunc_Archivos();
            SetFunc_Edicion();
            if (!enlace)
            {
                Module1.State = 0;
            }
            // A reply of other work still awaited is taken first, so the loading never reads it
            // as its own.
            else if ((Module1.State == 2 || Module1.State == 4) && (ComandoEnCurso == 0 || ComandoEnCurso == 0x20 || ComandoEnCurso == 0x21))
            {
                SetFunc_Carga();
            }
            else if (!SetFunc_Actualizacion() && !SetFunc_Datalog())
            {
                SetFunc_Online();
            }
        }

        // The command whose reply is awaited, 0 when none is.
        private static byte ComandoEnCurso;
        // The firmware record that the update sends next.
        private static int iRegistro;

        /// <summary>
        /// Sends DataTx as a frame of the protocol at the top of stubs/ecu/Program.cs: the command,
        /// N data bytes, and the reply awaited has NRespuesta data bytes.
        /// </summary>
        private void EnviarTrama(byte Comando, byte N, byte NRespuesta)
        {
            DataTx[0] = Comando;
            DataTx[1] = N;
            NBytes2ReadMax = (uint)(NRespuesta + 2);
            TimerSerialCont = 0;
            ComandoEnCurso = Comando;
            try
            {
                serialPort.DiscardInBuffer();
                serialPort.Write(DataTx, 0, N + 2);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 0 while the reply is awaited, 1 when it came whole and answers the command, 2 when it is
        /// late or invalid; NInvalidos counts those.
        /// </summary>
        private byte RecibirTrama()
        {
            if (serialPort.IsOpen && serialPort.BytesToRead < NBytes2ReadMax && ++TimerSerialCont < TimerSerialCont_MAX)
            {
                return 0;
            }
            RecibirDatos();
            byte comando = ComandoEnCurso;
            ComandoEnCurso = 0;
            if (Module1.ReceivedByteCount == NBytes2ReadMax && DataRx[0] == comando && DataRx[1] == NBytes2ReadMax - 2)
            {
                NInvalidos = 0;
                return 1;
            }
            NInvalidos++;
            return 2;
        }

        /// <summary>
        /// The update window's requests: "Detectar" (Module1.fDetectarVersion) asks the ECU its version, and
        /// "Actualizar" (Module1.fActualizando) sends the file's records to its bootloader, one frame per
        /// tick. Module1.PasoActualizacion is the step: 0 the S0 header, 1 the data records, 2 the end. False
        /// when it has nothing to do, so the link is free for the next work.
        /// </summary>
        private bool SetFunc_Actualizacion()
        {
            VActualizacion v = VActualizacionM;
            if (ComandoEnCurso != 0 && ComandoEnCurso != 0x01 && (ComandoEnCurso < 0x10 || ComandoEnCurso > 0x12))
            {
                return false;
            }
            if (ComandoEnCurso != 0)
            {
                byte r = RecibirTrama();
                if (r == 0)
                {
                    return true;
                }
                if (Module1.fDetectarVersion == 1)
                {
                    if (r == 1)
                    {
                        v.Firma = Encoding.ASCII.GetString(DataRx, 2, 8).Replace('\0', ' ').Trim() + " " + GetStringVersion(DataRx[10], DataRx[11]);
                    }
                    Module1.fDetectarVersion = 0;
                }
                else if (r != 1)
                {
                    SetFinActualizacion("Error en la actualización");
                }
                else if (Module1.PasoActualizacion == 0)
                {
                    Module1.PasoActualizacion = 1;
                    iRegistro = 0;
                }
                else if (Module1.PasoActualizacion == 1)
                {
                    iRegistro++;
                    v.LPorcentaje.Text = (100.0 * iRegistro / v.S19_SData_Total.Length).ToString("0.0") + "%";
                    v.PBarraRellena.Width = v.PBarraRellena.Parent.ClientSize.Width * iRegistro / v.S19_SData_Total.Length;
                }
                else
                {
                    v.LPorcentaje.Text = "100.0%";
                    v.PBarraRellena.Width = v.PBarraRellena.Parent.ClientSize.Width;
                    SetFinActualizacion("Actualización finalizada");
                }
                return true;
            }
            if (Module1.fDetectarVersion == 1)
            {
                EnviarTrama(0x01, 0, 11);
            }
            else if (Module1.fActualizando == 1 && Module1.PasoActualizacion == 0)
            {
                if (v.S19_SData == null)
                {
                    SetFinActualizacion("Archivo sin cabecera S0");
                    return true;
                }
                for (int i = 0; i < v.S19_SData.Length; i++)
                {
                    DataTx[2 + i] = Convert.ToByte(v.S19_SData[i], 16);
                }
                v.LAEstado.Text = "Actualizando";
                EnviarTrama(0x10, (byte)v.S19_SData.Length, 0);
            }
            else if (Module1.fActualizando == 1 && Module1.PasoActualizacion == 1)
            {
                // Records S1 (16-bit address) and S2 (24-bit, paged) carry data; the others are
                // skipped. Their addresses go to the ECU as global ones.
                string registro = null;
                for (; iRegistro < v.S19_SData_Total.Length; iRegistro++)
                {
                    registro = v.S19_SData_Total[iRegistro].Trim();
                    if (registro.StartsWith("1") || registro.StartsWith("2"))
                    {
                        break;
                    }
                }
                if (iRegistro >= v.S19_SData_Total.Length)
                {
                    Module1.PasoActualizacion = 2;
                    EnviarTrama(0x12, 0, 0);
                    return true;
                }
                byte largo = Convert.ToByte(registro.Substring(1, 2), 16);
                byte tipo = (byte)(registro[0] - '0');
                uint direccion = v.Logical2Global(tipo, Convert.ToUInt32(registro.Substring(3, 2 * (tipo + 1)), 16));
                DataTx[2] = (byte)(direccion >> 16);
                DataTx[3] = (byte)(direccion >> 8);
                DataTx[4] = (byte)direccion;
                int n = largo - tipo - 2;
                for (int i = 0; i < n; i++)
                {
                    DataTx[5 + i] = Convert.ToByte(registro.Substring(5 + 2 * tipo + 2 * i, 2), 16);
                }
                EnviarTrama(0x11, (byte)(3 + n), 0);
            }
            else
            {
                return false;
            }
            return true;
        }

        private void SetFinActualizacion(string Estado)
        {
            VActualizacionM.LAEstado.Text = Estado;
            Module1.fActualizando = 0;
            Module1.PasoActualizacion = 0;
        }

        // The definitions of what the map-editing page shows: the table shown ("T", code, axis
        // code, divisor, axis divisor, title, live channel) and the parameter per combo and per
        // numeric box ("C", code, byte, caption, options; "N", code, byte, bytes, divisor, minimum,
        // maximum, caption), as Recursos\<model>\<version>\VPrincipal\MenuLeft\Items.txt has them.
        private static string[] ItemTabla;
        private static string[][] ItemCB = new string[16][], ItemND = new string[20][];

        /// <summary>
        /// The map-editing page's work in the main loop: the submenu item chosen is shown, staged
        /// through EtapaCargar (1 asked, 2 filling the controls, 3 shown and edited); the live
        /// value's marker follows the table's axis; the Guardar, undo and redo buttons follow the
        /// data and the history.
        /// </summary>
        private void SetFunc_Edicion()
        {
            SetStateGuardar_Func(IndexOfNivel0);
            SetBCommands_State();
            if (IndexOfNivel0 != 2 || VCargaTable_Convert[0] == 0)
            {
                return;
            }
            if (EtapaCargar == 1 || IndexOfNivel2[2] != IndexOfNivel2Ant[2])
            {
                EtapaCargar = 2;
                IndexOfNivel2Ant[2] = IndexOfNivel2[2];
                SetFunc_MostrarItem(IndexOfNivel2[2]);
                EtapaCargar = 3;
            }
            if (ItemTabla != null && Module1.State != 0 && ++RefrescoDGV % 10 == 0)
            {
                GetPos_VarOnline(4, 0, GetVar_Online(Convert.ToUInt16(ItemTabla[6])), Convert.ToInt32(ItemTabla[4]), 0, 1);
                byte i = fContPBAux < PBTabla.Length ? fContPBAux++ : fContPBInicio;
                if (fContPBAux == PBTabla.Length)
                {
                    fContPBInicio = (byte)((i + 1) % PBTabla.Length);
                }
                PBTablaAux[i] = new Point(PosRealTablaX, DTablaView.Rows[0].Height / 2 - 8);
                RefreshLinesTable();
            }
        }

        /// <summary>
        /// Shows a submenu item: its table in the grids (the axis above, the values in units
        /// through the divisor) or its parameters in the pools, and its help in the help pane.
        /// </summary>
        private void SetFunc_MostrarItem(byte Codigo)
        {
            RichTextBox rtb = new RichTextBox();
            rtb.LoadFile("Recursos\\" + ModeloProyecto + "\\" + VersionProyecto + "\\VPrincipal\\MenuLeft\\Items.txt");
            ItemTabla = null;
            // The history holds edits of the controls as they were, so it starts again with them.
            StackComando.RemoveAllCommand();
            Array.Clear(ItemCB, 0, ItemCB.Length);
            Array.Clear(ItemND, 0, ItemND.Length);
            fContPBAux = fContPBInicio = 0;
            foreach (PictureBox marcador in PBTabla)
            {
                marcador.Visible = false;
            }
            fChangeCombo = true;
            int nc = 0, nn = 0, y = 10;
            foreach (string registro in rtb.Text.Split('&'))
            {
                string[] d = registro.Split(',');
                if (Convert.ToByte(d[1]) != Codigo)
                {
                    continue;
                }
                byte[] datos = VCargaTable[Codigo];
                if (d[0] == "T")
                {
                    ItemTabla = d;
                    byte[] eje = VCargaTable[Convert.ToByte(d[2])];
                    Set_TablaHeader_Mat(DTablaViewX, 0, eje.Length / 2, 0, 1, 50, 4);
                    Set_TablaHeader_Mat(DTablaView, 0, datos.Length / 2, 0, 1, 50, 4);
                    DTablaViewX.AutoSizeColumnsMode = DTablaView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    for (int i = 0; i < datos.Length / 2; i++)
                    {
                        DTablaViewX.Rows[0].Cells[i].Value = BitConverter.ToInt16(eje, 2 * i) / Convert.ToDouble(d[4]);
                        DTablaView.Rows[0].Cells[i].Value = BitConverter.ToInt16(datos, 2 * i) / Convert.ToDouble(d[3]);
                    }
                    LTituloTabla1.Text = d[5];
                }
                else if (d[0] == "C")
                {
                    ItemCB[nc] = d;
                    comboBoxes[nc].Items.Clear();
                    comboBoxes[nc].Items.AddRange(d[4].Split('|'));
                    comboBoxes[nc].SelectedIndex = Math.Min(datos[Convert.ToInt32(d[2])], comboBoxes[nc].Items.Count - 1);
                    SetFunc_Parametro(comboBoxes[nc], LCB_X[nc], d[3], ref y);
                    nc++;
                }
                else
                {
                    ItemND[nn] = d;
                    double divisor = Convert.ToDouble(d[4]);
                    int valor = d[3] == "2" ? BitConverter.ToInt16(datos, Convert.ToInt32(d[2])) : datos[Convert.ToInt32(d[2])];
                    numericUpDowns[nn].DecimalPlaces = (int)Math.Log10(divisor);
                    numericUpDowns[nn].Minimum = Convert.ToDecimal(d[5]);
                    numericUpDowns[nn].Maximum = Convert.ToDecimal(d[6]);
                    numericUpDowns[nn].Value = Math.Max(numericUpDowns[nn].Minimum, Math.Min(numericUpDowns[nn].Maximum, (decimal)(valor / divisor)));
                    SetFunc_Parametro(numericUpDowns[nn], LND_X[nn], d[7], ref y);
                    nn++;
                }
            }
            for (int i = 0; i < comboBoxes.Length; i++)
            {
                comboBoxes[i].Visible = LCB_X[i].Visible = i < nc;
            }
            for (int i = 0; i < numericUpDowns.Length; i++)
            {
                numericUpDowns[i].Visible = LND_X[i].Visible = i < nn;
            }
            // No item of the model has buttons or bars.
            for (int i = 0; i < BN_X.Length; i++)
            {
                BN_X[i].Visible = LBN_X[i].Visible = PB_X[i].Visible = LPB_X[i].Visible = false;
            }
            fChangeCombo = false;
            TLTablas.Visible = ItemTabla != null;
            Panel2_Botones.Visible = nc + nn > 0;
            try
            {
                RTAyuda_2.LoadFile("Recursos\\" + ModeloProyecto + "\\" + VersionProyecto + "\\VPrincipal\\Ayuda\\" + Codigo + ".rtf");
            }
            catch (Exception)
            {
                RTAyuda_2.Clear();
            }
        }

        // A parameter's control with its caption on its left, one row under the other.
        private void SetFunc_Parametro(Control Control, Label Titulo, string Texto, ref int Y)
        {
            Titulo.Text = Texto;
            Titulo.Location = new Point(10, Y + 3);
            Control.Location = new Point(180, Y);
            Control.Width = 150;
            Y += 28;
        }

        /// <summary>
        /// A parameter's control edited (Offset 0 the combos, 20 the numeric boxes, 40 the
        /// buttons, which no item uses): its value goes into the ECU's data.
        /// </summary>
        private void SetFunc_FilaXX_Botones(byte Index, byte Offset)
        {
            string[] d = Offset == 0 ? ItemCB[Index] : Offset == 20 ? ItemND[Index] : null;
            if (d == null)
            {
                return;
            }
            byte[] datos = VCargaTable[Convert.ToByte(d[1])];
            int posicion = Convert.ToInt32(d[2]);
            if (Offset == 0)
            {
                datos[posicion] = (byte)comboBoxes[Index].SelectedIndex;
            }
            else
            {
                short valor = (short)Math.Round(numericUpDowns[Index].Value * Convert.ToDecimal(d[4]));
                datos[posicion] = (byte)valor;
                if (d[3] == "2")
                {
                    datos[posicion + 1] = (byte)(valor >> 8);
                }
            }
            SetDatosCambiados();
        }

        // The data changed: neither the ECU nor the project file holds it yet.
        private void SetDatosCambiados()
        {
            fGuardado_Exitoso = 1;
            fGuardadoProyecto_Exitoso = 1;
        }

        // The table's row, in units, goes back into the ECU's data through the divisor.
        private unsafe void SetTablaDatos()
        {
            fixed (byte* p = VCargaTable[Convert.ToByte(ItemTabla[1])])
            {
                Get_LoadTablaInt_Mat(DTablaView, 0, (short*)p, Convert.ToInt16(ItemTabla[3]), 0);
            }
            SetDatosCambiados();
        }

        // The +/- keys: the selected cells grow by Paso, or by PasoShift with Shift held.
        private void SetTecladoPlus(DataGridView DataGridViewX, double Paso, double PasoShift, bool Shift, byte RowOffsetX, byte Tipo)
        {
            // The key does not also start typing in the cell; its release makes the grid editable.
            DataGridViewX.ReadOnly = true;
            RefreshTable(DataGridViewX, 0, RowOffsetX, Shift ? PasoShift : Paso, Tipo);
        }

        /// <summary>
        /// Changes cells of a table, as one step of the undo history: Tipo 0 adds Valor to the
        /// selected cells, 1 subtracts it, 2 and 3 add or take off Valor percent, 4 sets the cells
        /// to Valor, 5 fills them between the selection's corners, and 255 pastes what Ctrl+C
        /// copied, from row RowInicial and the first selected column on.
        /// </summary>
        private void RefreshTable(DataGridView DataGridViewX, byte RowInicial, byte RowOffsetX, double Valor, byte Tipo)
        {
            if (ItemTabla == null || DataGridViewX != DTablaView || DataGridViewX.SelectedCells.Count == 0)
            {
                return;
            }
            DataGridViewX.EndEdit();
            int columna = DataGridViewX.ColumnCount, columna2 = 0, fila1 = DataGridViewX.RowCount, fila2 = 0;
            foreach (DataGridViewCell celda in DataGridViewX.SelectedCells)
            {
                columna = Math.Min(columna, celda.ColumnIndex);
                columna2 = Math.Max(columna2, celda.ColumnIndex);
                fila1 = Math.Min(fila1, celda.RowIndex);
                fila2 = Math.Max(fila2, celda.RowIndex);
            }
            Func<int, int, double> esquina = (f, c) => Convert.ToDouble(DataGridViewX.Rows[f].Cells[c].Value);
            double q11 = esquina(fila1, columna), q21 = esquina(fila1, columna2), q12 = esquina(fila2, columna), q22 = esquina(fila2, columna2);
            if (Tipo == 255)
            {
                DataGridViewX.ClearSelection();
                for (int i = 0; i < CopyClipboard_Table.Length && RowInicial + i < DataGridViewX.RowCount; i++)
                {
                    for (int j = 0; j < CopyClipboard_Table[i].Length && columna + j < DataGridViewX.ColumnCount; j++)
                    {
                        DataGridViewX.Rows[RowInicial + i].Cells[columna + j].Selected = true;
                    }
                }
            }
            DataGridViewSelectedCellCollection celdas = DataGridViewX.SelectedCells;
            double[] antes = new double[celdas.Count], despues = new double[celdas.Count];
            for (int i = 0; i < celdas.Count; i++)
            {
                antes[i] = Convert.ToDouble(celdas[i].Value);
                int f = celdas[i].RowIndex, c = celdas[i].ColumnIndex;
                switch (Tipo)
                {
                    case 255: despues[i] = CopyClipboard_Table[f - RowInicial][c - columna]; break;
                    case 1: despues[i] = antes[i] - Valor; break;
                    case 2: despues[i] = antes[i] * (100 + Valor) / 100; break;
                    case 3: despues[i] = antes[i] * (100 - Valor) / 100; break;
                    case 4: despues[i] = Valor; break;
                    // One row or column is the line between its ends; one cell stays as it is.
                    case 5: despues[i] = fila1 == fila2 ? (columna == columna2 ? antes[i] : GetInterpolado_Double(c, columna, columna2, q11, q21, 0)) : columna == columna2 ? GetInterpolado_Double(f, fila1, fila2, q11, q12, 0) : GetInterpoladoBilineal(q11, q21, q12, q22, c, f, columna, columna2, fila1, fila2); break;
                    default: despues[i] = antes[i] + Valor; break;
                }
                despues[i] = Math.Round(despues[i], 3);
                celdas[i].Value = despues[i];
            }
            StackComando.AddCommand(celdas, despues, antes, RowOffsetX);
            SetTablaDatos();
        }

        // A calculation button let go: its icon back, and the factor applied to the selected cells.
        private void BSuma_MouseUp(object sender, MouseEventArgs e)
        {
            ((Label)sender).ImageIndex = 0;
            RefreshTable(DTablaView, 0, 0, (double)NDFactor.Value, (byte)Array.IndexOf(new[] { BSuma, BResta, BProducto, BProductoLess, BIgual, BInterpolado }, sender));
        }

        // A cell typed in: the edit goes into the data and the undo history.
        private void DTablaView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell celda = DTablaView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (EtapaCargar == 3 && ItemTabla != null && Convert.ToDouble(celda.Value) != ValorCell)
            {
                StackComando.AddCommand(celda, Convert.ToDouble(celda.Value), ValorCell);
                SetTablaDatos();
            }
        }

        /// <summary>
        /// Undo (0) or redo (1): the history sets the control back or again, without recording
        /// that as a new edit, and the control's value goes back into the data.
        /// </summary>
        private void SetFunc_BUndoRedo(byte Tipo)
        {
            fChangeCombo = true;
            if (Tipo == 0)
            {
                StackComando.UndoCommand();
            }
            else
            {
                StackComando.RedoCommand();
            }
            fChangeCombo = false;
            StackControl paso = StackComando.SControl[StackComando.NumOpI];
            if (paso.TipoOperacion == 1)
            {
                SetFunc_FilaXX_Botones(paso.Indice, 20);
            }
            else if (paso.TipoOperacion == 2)
            {
                SetFunc_FilaXX_Botones(GetIndexOfControl(paso.CB, comboBoxes), 0);
            }
            else if (ItemTabla != null)
            {
                SetTablaDatos();
            }
            SetBCommands_State();
        }

        /// <summary>
        /// The sections of the ECU's data that Recursos\<model>\<version>\VCarga\Secciones.txt
        /// lists as "code,size" records, in the order they lie in the ECU's memory image:
        /// VCargaTable_Convert[i] is the code of the i-th (0 ends the list) and VCargaTable[code]
        /// its bytes; the codes are the sections that VCarga names. Tipo 3, the program's only one,
        /// is every section. Returns 1 when the model and version have no such file.
        /// </summary>
        private byte InitVCarga_Index(string Modelo, string Version, byte Tipo)
        {
            string[] secciones;
            try
            {
                RichTextBox rtb = new RichTextBox();
                rtb.LoadFile("Recursos\\" + Modelo + "\\" + Version + "\\VCarga\\Secciones.txt");
                secciones = rtb.Text.Split('&');
            }
            catch (Exception)
            {
                return 1;
            }
            Array.Clear(VCargaTable_Convert, 0, VCargaTable_Convert.Length);
            for (int i = 0; i < secciones.Length; i++)
            {
                string[] campos = secciones[i].Split(',');
                byte codigo = Convert.ToByte(campos[0]);
                int largo = Convert.ToInt32(campos[1]);
                VCargaTable_Convert[i] = codigo;
                if (VCargaTable[codigo] == null || VCargaTable[codigo].Length != largo)
                {
                    VCargaTable[codigo] = new byte[largo];
                }
            }
            return 0;
        }

        // The bytes of every section, as the ECU's memory image holds them.
        private uint GetNBytesCarga()
        {
            uint total = 0;
            for (int i = 0; VCargaTable_Convert[i] != 0; i++)
            {
                total += (uint)VCargaTable[VCargaTable_Convert[i]].Length;
            }
            return total;
        }

        /// <summary>
        /// The data to write, taken at once so that edits made meanwhile wait for the next write:
        /// every section, one after another, in DatosUChar.
        /// </summary>
        private void CopySaves()
        {
            DatosUChar = new byte[GetNBytesCarga()];
            int n = 0;
            for (int i = 0; VCargaTable_Convert[i] != 0; i++)
            {
                byte[] seccion = VCargaTable[VCargaTable_Convert[i]];
                Array.Copy(seccion, 0, DatosUChar, n, seccion.Length);
                n += seccion.Length;
            }
        }

        // The write starts at its first section.
        private void InitSubSaves(byte Tipo)
        {
            Module1.SeccionCarga = Tipo;
            Module1.SubState = 1;
        }

        /// <summary>
        /// Reading the ECU (state 2, Recargar) and writing it (state 4, Guardar), one section a
        /// frame, with the loading window: Module1.SeccionCarga is the section, Module1.NBytesCargados the bytes done,
        /// which is also where the section lies in the ECU's memory image, and Module1.CodigoSeccion the
        /// section that the window names. A refused or missing reply is asked again; GetSCI_Q drops
        /// the link after more than 10 of them.
        /// </summary>
        private void SetFunc_Carga()
        {
            if (Module1.SubState == 0)
            {
                InitVentanaCarga(GetNBytesCarga(), Module1.State == 2 ? "Cargando" : "Guardando", Module1.State == 2 ? "Leyendo la ECU" : "Escribiendo la ECU");
                if (Module1.State == 4)
                {
                    InitSaves(1);
                }
                else
                {
                    Module1.SubState = 1;
                }
                if (Module1.SubStateLoad == 1 || fMostrarVentana == 2)
                {
                    VCargaM.Show(this);
                }
                return;
            }
            byte codigo = VCargaTable_Convert[Module1.SeccionCarga];
            if (ComandoEnCurso != 0)
            {
                byte r = RecibirTrama();
                if (r == 2)
                {
                    ContErrorGuardar++;
                    GetSCI_Q();
                }
                else if (r == 1)
                {
                    if (Module1.State == 2)
                    {
                        Array.Copy(DataRx, 2, VCargaTable[codigo], 0, VCargaTable[codigo].Length);
                    }
                    Module1.NBytesCargados += (uint)VCargaTable[codigo].Length;
                    Module1.SeccionCarga++;
                }
                return;
            }
            if (codigo == 0)
            {
                Module1.fCerrarCarga = 1;
                fMostrarVentana = 0;
                if (Module1.State == 2)
                {
                    // The data read is the project's now, not yet saved in a file.
                    fGuardadoProyecto_Exitoso = 1;
                    if (Module1.EstadoProyecto == 0)
                    {
                        Module1.EstadoProyecto = 1;
                    }
                    this.Text = GetProgramTitle();
                    LTMenu_X[1].Enabled = true;
                    EtapaCargar = 1;
                }
                else
                {
                    fGuardado_Exitoso = 0;
                    if (fCBoxGuardar != 0)
                    {
                        SetFunc_GuardarProyecto();
                    }
                }
                GotoState(1, 0, 0);
                return;
            }
            Module1.CodigoSeccion = codigo;
            byte largo = (byte)VCargaTable[codigo].Length;
            DataTx[2] = (byte)(Module1.NBytesCargados >> 8);
            DataTx[3] = (byte)Module1.NBytesCargados;
            if (Module1.State == 2)
            {
                DataTx[4] = largo;
                EnviarTrama(0x20, 3, largo);
            }
            else
            {
                Array.Copy(DatosUChar, Module1.NBytesCargados, DataTx, 4, largo);
                EnviarTrama(0x21, (byte)(2 + largo), 0);
            }
        }

        /// <summary>
        /// The work of BWGuardar, off the window's thread. Tipo 1 and 3 open: the fields that
        /// GetFileDatos split (model, version, then each section in hexadecimal, then "$") become
        /// DatosUChar. Tipo 0 and 2 save: Datos gets that text and the file, SFileGeneral's, gets it
        /// as RTF, the form RFileText loads. Tipo 128 reads a log file (SetGetLog).
        /// </summary>
        private void SetGetFiles(byte Tipo)
        {
            if (Tipo == 1 || Tipo == 3)
            {
                if (Dato.Length < 3 || Dato[Dato.Length - 1].Trim() != "$")
                {
                    throw new FormatException();
                }
                DatosUChar = new byte[0];
                for (int i = 2; i < Dato.Length - 1; i++)
                {
                    int n = DatosUChar.Length;
                    Array.Resize(ref DatosUChar, n + Dato[i].Length / 2);
                    for (int j = 0; j < Dato[i].Length / 2; j++)
                    {
                        DatosUChar[n + j] = Convert.ToByte(Dato[i].Substring(2 * j, 2), 16);
                    }
                }
            }
            else if (Tipo == 0 || Tipo == 2)
            {
                StringBuilder texto = new StringBuilder(ModeloProyecto + "%" + VersionProyecto + "%");
                for (int i = 0; VCargaTable_Convert[i] != 0; i++)
                {
                    foreach (byte b in VCargaTable[VCargaTable_Convert[i]])
                    {
                        texto.Append(b.ToString("X2"));
                    }
                    texto.Append('%');
                }
                Datos = texto.ToString();
                File.WriteAllText(SFileGeneral.FileName, "{\\rtf1\\ansi " + Datos + "$}");
            }
            else if (Tipo == 128)
            {
                SetGetLog();
            }
        }

        /// <summary>
        /// What the file worker left, on the window's thread: an opened project (253) becomes the
        /// program's data, an opened log (129) a chart, a saved project (255) its file; the save
        /// prompt's answer then goes on with the close (1) or the project to open (4, 5). A project
        /// that cannot be read is said so.
        /// </summary>
        private void SetFunc_Archivos()
        {
            if (BWGuardar.IsBusy)
            {
                return;
            }
            if (TipoFinalDeArchivo == 253)
            {
                TipoFinalDeArchivo = 0;
                if (InitVCarga_Index(Dato[0], Dato[1], 3) != 0 || GetNBytesCarga() != DatosUChar.Length)
                {
                    TipoFinalDeArchivo = 1;
                }
                else
                {
                    ModeloProyecto = Dato[0];
                    VersionProyecto = Dato[1];
                    // The model's menus and pins, which closing the last project cleared.
                    InitMenusModelo();
                    SetDatosSecciones();
                    SetProyectoGuardado();
                    // The ECU does not hold the data opened yet.
                    fGuardado_Exitoso = 1;
                    EtapaCargar = 1;
                }
            }
            else if (TipoFinalDeArchivo == 129)
            {
                TipoFinalDeArchivo = 0;
                InitGraficoLog();
            }
            else if (TipoFinalDeArchivo == 255)
            {
                TipoFinalDeArchivo = 0;
                SetDirectoriosDefault(SFileGeneral.FileName.Replace(Path.DirectorySeparatorChar, '\\'), Extension_VectorH);
                SetProyectoGuardado();
                // A close whose save ended before the prompt set its state (8) ends as well.
                if (fCerrarPrograma == 1 || fCerrarPrograma == 8)
                {
                    fCerrarPrograma = 9;
                }
                else if (fCerrarPrograma == 4)
                {
                    fCerrarPrograma = 5;
                }
            }
            if (TipoFinalDeArchivo == 1)
            {
                TipoFinalDeArchivo = 0;
                MessageBox.Show("No se ha podido abrir el archivo", "Error de lectura", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            if (fCerrarPrograma == 5)
            {
                fCerrarPrograma = 0;
                LVArchivo_DoubleClick_Func(RutaArchivoAux);
            }
        }

        // The bytes a project file held (DatosUChar), back into their sections.
        private void SetDatosSecciones()
        {
            int n = 0;
            for (int i = 0; VCargaTable_Convert[i] != 0; i++)
            {
                byte[] seccion = VCargaTable[VCargaTable_Convert[i]];
                Array.Copy(DatosUChar, n, seccion, 0, seccion.Length);
                n += seccion.Length;
            }
        }

        // The project now is the file last opened or saved, with nothing left to save.
        private void SetProyectoGuardado()
        {
            NombreDefaultH = NombreDefault;
            DirectorioDefaultH = DirectorioDefault;
            DirectorioDefaultCompletoH = DirectorioDefaultCompleto;
            Module1.EstadoProyecto = 2;
            Module1.fTituloProyecto = 1;
            fGuardadoProyecto_Exitoso = 0;
            this.Text = GetProgramTitle();
            LTMenu_X[1].Enabled = true;
        }

        /// <summary>
        /// The finished wizard's project: the model and version's own data (VProyect\Defecto.rcf)
        /// with the wizard's choices, saved at the wizard's location and then opened. A wizard that
        /// found the ECU hands its port to the connection dialog.
        /// </summary>
        private void SetFunc_ProyectoNuevo()
        {
            string[] modelo = VNuevoM.GetModeloVersion();
            if (InitVCarga_Index(modelo[0], modelo[1], 3) != 0)
            {
                return;
            }
            RFileText.LoadFile("Recursos\\" + modelo[0] + "\\" + modelo[1] + "\\VProyect\\Defecto.rcf");
            Dato = RFileText.Text.Split('%');
            SetGetFiles(1);
            SetDatosSecciones();
            string puerto = VNuevoM.SetProyectoNuevo(VCargaTable[1], VCargaTable[6], VCargaTable[4], VCargaTable[10], VCargaTable[8], VCargaTable[24], VCargaTable[21]);
            ModeloProyecto = modelo[0];
            VersionProyecto = modelo[1];
            SFileGeneral.FileName = VNuevoM.TBUbicacionArchivo.Text;
            SetGetFiles(0);
            LVArchivo_DoubleClick_Func(SFileGeneral.FileName);
            if (puerto != null)
            {
                serialPort.PortName = puerto;
                SetFunc_Conectar();
            }
        }
    }
}
