using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AplicacionGenerica
{
    /// <summary>
    /// The datalogs: the model's channels, the ECU's log list that the log window (VPFlashLogM)
    /// shows and answers, the download of a log into a .dtg file in the project's Dataloggers
    /// folder, and the charts of the open logs on the Ingenieria page, with their channels in its
    /// submenu, the value at the cursor, zoom and the tabs' close mark.
    /// </summary>
    public partial class VPrincipal : System.Windows.Forms.Form
    {
        // The samples of each of the ECU's logs, as its list gave them.
        private static ushort[] MuestrasLog = new ushort[16];
        // The bytes of the log being downloaded, null when none is.
        private static byte[] DatosLog;
        // The log file that BWGuardar read: its frequency, its variables and its words.
        private static byte FrecuenciaLog, VariablesLog;
        private static ushort[] PalabrasLog;

        /// <summary>
        /// The model's datalog channels, from Recursos\<model>\<version>\VDataloguer\Canales.txt:
        /// '&amp;'-separated records "name,unit,word,type,axis step,resolution,R,G,B,bits" (the
        /// DATALOG_CANAL fields; each channel's bits follow the one before, from the top of word 0).
        /// The Ingenieria page's fourth icon lists them (Menu_Op[2][3]); every channel starts drawn.
        /// Room for NMaxLogs charts.
        /// </summary>
        private void InitDataLog(string Modelo, string Version)
        {
            TCGraphicLogX = new TCGraphicLog[NMaxLogs];
            fLog_SelectedIndex = new byte[NMaxLogs];
            TCGraficoLog = new TabControl();
            TCGraficoLog.SelectedIndexChanged += new EventHandler(this.TCGraficoLog_SelectedIndexChanged);
            NTablasLog = 0;
            DatosLog = null;
            VarNFile = 0;
            ModeloLogProyecto = Modelo;
            VersionLogProyecto = Version;
            RichTextBox rtb = new RichTextBox();
            rtb.LoadFile("Recursos\\" + Modelo + "\\" + Version + "\\VDataloguer\\Canales.txt");
            string[] canales = rtb.Text.Split('&');
            NMaxVariables_Datalog = (byte)canales.Length;
            Dataloguer_Canal = new DATALOG_CANAL[canales.Length];
            Menu_Op[2] = new string[4][];
            Menu_Op[2][3] = new string[canales.Length];
            new DATALOG_CANAL().InitFlags();
            for (int i = 0; i < canales.Length; i++)
            {
                string[] c = canales[i].Split(',');
                DATALOG_CANAL canal = new DATALOG_CANAL((ushort)i, c[0], c[1], Convert.ToInt32(c[2]), Convert.ToByte(c[3]), Convert.ToInt16(c[4]), Convert.ToDouble(c[5], CultureInfo.InvariantCulture), Convert.ToByte(c[6]), Convert.ToByte(c[7]), Convert.ToByte(c[8]), Convert.ToUInt32(c[9]));
                canal.StateViewLog = true;
                canal.PCheckBox.Size = new Size(10, 10);
                canal.PCheckBox.Location = new Point(4, 8);
                canal.PCheckBox.BorderStyle = BorderStyle.FixedSingle;
                canal.PCheckBox.Tag = canal;
                canal.PCheckBox.Click += new EventHandler(this.PCheckBox_Click);
                canal.LPosXY.ForeColor = Color.White;
                Dataloguer_Canal[i] = canal;
                Menu_Op[2][3][i] = c[0];
            }
        }

        /// <summary>
        /// The log window's requests (Module1.ComandoDatalog) through the link: 4 lists the ECU's slots, one
        /// frame each (VarNFile is the slot), and leaves 1 for the window; 3 deletes the selected
        /// slot and lists again; 2 downloads it, 99 words a frame with the loading window, then
        /// saves it as a .dtg and opens it. A refused or missing reply is asked again. False when
        /// it has nothing to do, so the link is free for the next work.
        /// </summary>
        private bool SetFunc_Datalog()
        {
            if (ComandoEnCurso != 0 && (ComandoEnCurso < 0x40 || ComandoEnCurso > 0x42))
            {
                return false;
            }
            if (ComandoEnCurso != 0)
            {
                byte comando = ComandoEnCurso;
                byte r = RecibirTrama();
                if (r == 2)
                {
                    GetSCI_Q();
                }
                else if (r == 1 && comando == 0x40)
                {
                    SetFileLog();
                }
                else if (r == 1 && comando == 0x41)
                {
                    Array.Copy(DataRx, 2, DatosLog, Module1.NBytesCargados, DataRx[1]);
                    Module1.NBytesCargados += DataRx[1];
                }
                else if (r == 1)
                {
                    Module1.ComandoDatalog = 4;
                }
                return true;
            }
            if (Module1.ComandoDatalog == 4)
            {
                DataTx[2] = VarNFile;
                EnviarTrama(0x40, 1, 6);
            }
            else if (Module1.ComandoDatalog == 3)
            {
                DataTx[2] = (byte)(VPFlashLog.FileLog_Selected - 1);
                EnviarTrama(0x42, 1, 0);
            }
            else if (Module1.ComandoDatalog == 2 && DatosLog == null)
            {
                VarNFile = (byte)(VPFlashLog.FileLog_Selected - 1);
                DatosLog = new byte[2 * MuestrasLog[VarNFile] * GetPalabrasLog((byte)VPFlashLog.OpPropiedad[VarNFile].Variables)];
                InitVentanaCarga((uint)DatosLog.Length, "Descargando", "Leyendo el datalog");
                Module1.CodigoSeccion = 184;
                VCargaM.Show(this);
            }
            else if (Module1.ComandoDatalog == 2 && Module1.NBytesCargados < DatosLog.Length)
            {
                int largo = Math.Min(198, DatosLog.Length - (int)Module1.NBytesCargados);
                DataTx[2] = VarNFile;
                DataTx[3] = (byte)(Module1.NBytesCargados >> 9);
                DataTx[4] = (byte)(Module1.NBytesCargados >> 1);
                DataTx[5] = (byte)(largo / 2);
                EnviarTrama(0x41, 4, (byte)largo);
            }
            else if (Module1.ComandoDatalog == 2)
            {
                SetFunc_GuardarLog();
            }
            else
            {
                // A download cut short (a project opened meanwhile) starts over when asked again.
                DatosLog = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// One slot of the list: a log is named by its slot ("Datalog 1" is the first) and shows
        /// its frequency, variables and length. A log being recorded cannot be deleted
        /// (SetRestriccion). After the 16th the list is ready for the window (Module1.ComandoDatalog 1).
        /// </summary>
        private void SetFileLog()
        {
            ARCHIVO_DATALOG log = VPFlashLog.OpPropiedad[VarNFile];
            if (DataRx[2] == 0)
            {
                SetFileName_Empty(VarNFile);
            }
            else
            {
                log.Nombre = NombreDefaultD + " " + (VarNFile + 1);
                log.Ocupado = true;
                log.Frecuencia = DataRx[4];
                log.SFrecuencia = DataRx[4] + " Hz";
                log.Variables = DataRx[5];
                log.SVariables = Convert.ToString(DataRx[5]);
                MuestrasLog[VarNFile] = (ushort)(DataRx[6] << 8 | DataRx[7]);
                log.Tiempo = (uint)(MuestrasLog[VarNFile] * 100 / DataRx[4]);
                log.STiempo = GetTimeInt2String(log.Tiempo);
            }
            if (VarNFile == 0)
            {
                VPFlashLogM.SetRestriccion(0);
            }
            if (DataRx[3] != 0)
            {
                VPFlashLogM.SetRestriccion(1);
            }
            if (++VarNFile == VPFlashLog.OpPropiedad.Length)
            {
                VarNFile = 0;
                Module1.ComandoDatalog = 1;
            }
        }

        /// <summary>
        /// The downloaded log, saved as "model%version%frequency%variables%words in hexadecimal%$"
        /// (RTF, as RFileText loads it) by its name in the Dataloggers folder of the open project,
        /// and opened.
        /// </summary>
        private void SetFunc_GuardarLog()
        {
            ARCHIVO_DATALOG log = VPFlashLog.OpPropiedad[VarNFile];
            StringBuilder texto = new StringBuilder(ModeloLogProyecto + "%" + VersionLogProyecto + "%" + log.Frecuencia + "%" + log.Variables + "%");
            foreach (byte b in DatosLog)
            {
                texto.Append(b.ToString("X2"));
            }
            DirectorioDefaultD = DirectorioDefaultH;
            string ruta = DirectorioDefaultD + "Dataloggers\\" + log.Nombre + ".dtg";
            Directory.CreateDirectory((DirectorioDefaultD + "Dataloggers").Replace('\\', Path.DirectorySeparatorChar));
            File.WriteAllText(ruta.Replace('\\', Path.DirectorySeparatorChar), "{\\rtf1\\ansi " + texto + "%$}");
            Module1.fCerrarCarga = 1;
            Module1.ComandoDatalog = 0;
            DatosLog = null;
            VarNFile = 0;
            SetFunc_AbrirLog(ruta);
        }

        // A .dtg file opens as a chart (TipoFinalDeArchivo 128), and the project stays open.
        private void SetFunc_AbrirLog(string RutaArchivo)
        {
            DirectorioDefaultCompletoD = RemoveExtension_OfString(RutaArchivo, Extension_VectorH);
            RFileText.LoadFile(RutaArchivo);
            TipoFinalDeArchivo = 128;
            GetFileDatos();
        }

        /// <summary>
        /// A log file takes the first free chart, fTablaLogSelected; 1 when all NMaxLogs are open.
        /// Other files take none.
        /// </summary>
        private byte SetFileSelected()
        {
            if (TipoFinalDeArchivo != 128)
            {
                return 0;
            }
            for (fTablaLogSelected = 0; fTablaLogSelected < NMaxLogs; fTablaLogSelected++)
            {
                if (!TCGraphicLogX[fTablaLogSelected].IsExists)
                {
                    return 0;
                }
            }
            return 1;
        }

        // The work of BWGuardar for a log file (Tipo 128): the fields that GetFileDatos split.
        private void SetGetLog()
        {
            FrecuenciaLog = Convert.ToByte(Dato[2]);
            VariablesLog = Convert.ToByte(Dato[3]);
            PalabrasLog = new ushort[Dato[4].Length / 4];
            for (int i = 0; i < PalabrasLog.Length; i++)
            {
                PalabrasLog[i] = Convert.ToUInt16(Dato[4].Substring(4 * i, 4), 16);
            }
        }

        // The words of a sample: up to the word of its last channel.
        private int GetPalabrasLog(byte Variables)
        {
            return Dataloguer_Canal[Variables - 1].PosInt16 + 1;
        }

        /// <summary>
        /// The log file read becomes chart IndexOfTabPage: a series per channel, a point per
        /// sample, the channel taken from its word by its mask. Its tab is shown on the Ingenieria
        /// page, with the channels in the submenu and the first one chosen.
        /// </summary>
        private void InitGraficoLog()
        {
            TCGraphicLog g = TCGraphicLogX[IndexOfTabPage];
            int palabras = GetPalabrasLog(VariablesLog);
            g.InitTCGraphicLog(DirectorioDefaultCompletoD.Substring(DirectorioDefaultCompletoD.LastIndexOf('\\') + 1), 1.0 / FrecuenciaLog);
            g.NPoints = (uint)(PalabrasLog.Length / palabras);
            for (byte c = 0; c < VariablesLog; c++)
            {
                DATALOG_CANAL canal = Dataloguer_Canal[c];
                g.AddSerie(canal.ColorLogBase, (int)g.NPoints);
                for (int i = 0; i < g.NPoints; i++)
                {
                    g.AddPoint(c, i, i * g.Intervalo, ((PalabrasLog[i * palabras + canal.PosInt16] & canal.Mask_Datalog) >> canal.Mask_Datalog_Corrimiento) * canal.IntervaloBase);
                }
            }
            g.MaxTime = (g.NPoints - 1) * g.Intervalo;
            g.ChartAreaX.AxisX.Minimum = 0;
            g.ChartAreaX.AxisX.Maximum = g.MaxTime;
            g.ChartX.MouseMove += new MouseEventHandler(this.ChartX_MouseMove);
            g.ChartX.MouseWheel += new MouseEventHandler(this.ChartX_MouseWheel);
            g.ChartX.MouseDown += new MouseEventHandler(this.ChartX_MouseDown);
            g.ChartX.MouseEnter += new EventHandler(this.ChartX_MouseEnter);
            g.ChartX.MouseHover += new EventHandler(this.ChartX_MouseHover);
            g.ChartX.MouseLeave += new EventHandler(this.ChartX_MouseLeave);
            g.ChartX.AxisViewChanged += new EventHandler<ViewEventArgs>(this.ChartX_AxisViewChanged);
            fLog_SelectedIndex[NTablasLog] = IndexOfTabPage;
            NTablasLog++;
            TCGraficoLog.TabPages.Add(g.GetTabPage());
            TCGraficoLog.SelectedIndex = NTablasLog - 1;
            SetPanel(6);
            SetOpcion(3, 4, 1, false, false);
        }

        // The shown log's chart set for the channel chosen in the submenu, when its log holds it.
        private void SetCanalLog()
        {
            if (IndexOfNivel0 == 3 && NTablasLog != 0 && IndexOfNivel2[3] != 0 && IndexOfNivel2[3] <= TCGraphicLogX[fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].NSerie)
            {
                UpdateTCGraphicLogX(fLog_SelectedIndex[TCGraficoLog.SelectedIndex]);
            }
        }

        /// <summary>
        /// Lays out the channel rows of the Ingenieria submenu: each holds its channel's check box
        /// at its left and its value at the cursor at its right, by the panel's width.
        /// </summary>
        private void InitSubMenu()
        {
            if (LSubMenu_X[2] == null)
            {
                return;
            }
            for (int i = 0; i < LSubMenu_X[2].Length; i++)
            {
                DATALOG_CANAL canal = Dataloguer_Canal[i];
                LSubMenu_X[2][i].Padding = new Padding(16, 6, 0, 0);
                LSubMenu_X[2][i].Controls.Add(canal.PCheckBox);
                LSubMenu_X[2][i].Controls.Add(canal.LPosXY);
                canal.LPosXY.Location = new Point(SubMenuLayoutPanel.Width - canal.LPosXY.Width - 20, 5);
            }
            SetPaintLog();
        }

        /// <summary>
        /// The rows for the shown log: a channel it holds shows its check box, filled with its
        /// colour while drawn, its value and its name in white; the others show neither, and their
        /// names in grey (white with no log), as LSubMenu1_Click_Func. The chosen row stays red.
        /// </summary>
        private void SetPaintLog()
        {
            int n = NTablasLog == 0 ? 0 : TCGraphicLogX[fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].NSerie;
            for (int i = 0; i < Dataloguer_Canal.Length; i++)
            {
                DATALOG_CANAL canal = Dataloguer_Canal[i];
                canal.PCheckBox.BackColor = canal.StateViewLog ? (Color)canal.ColorLogBase : Color.Transparent;
                canal.PCheckBox.Visible = i < n;
                canal.LPosXY.Visible = i < n;
                if (i != IndexOfNivel2[3] - 1)
                {
                    LSubMenu_X[2][i].ForeColor = n == 0 || i < n ? Color.White : Color.Gray;
                }
            }
        }

        // A channel's check box draws or hides it on the shown log.
        private void PCheckBox_Click(object sender, EventArgs e)
        {
            DATALOG_CANAL canal = (DATALOG_CANAL)((Control)sender).Tag;
            canal.StateViewLog = !canal.StateViewLog;
            TCGraphicLogX[fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].SetVisible((byte)canal.Id, canal.StateViewLog, (byte)(IndexOfNivel2[3] - 1));
            SetPaintLog();
        }

        // The shown tab's rows (InitSubMenu, once the submenu exists) and axis.
        private void TCGraficoLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitSubMenu();
            SetCanalLog();
        }

        /// <summary>
        /// The cursor: the time under the mouse in the shown part of the log, on a sample, gets the
        /// vertical line and each channel's value there in its submenu row.
        /// </summary>
        private void ChartX_MouseMove(object sender, MouseEventArgs e)
        {
            TCGraphicLog g = TCGraphicLogX[fLog_SelectedIndex[TCGraficoLog.SelectedIndex]];
            AxisScaleView vista = g.ChartAreaX.AxisX.ScaleView;
            PosicionX = vista.ViewMinimum + (vista.ViewMaximum - vista.ViewMinimum) * e.X / g.ChartX.Width;
            PosicionX = Math.Round(PosicionX / g.Intervalo) * g.Intervalo;
            PosicionXX = Convert2String(PosicionX, 2);
            g.SetCruz(PosicionX, 0);
            for (byte i = 0; i < g.NSerie; i++)
            {
                SetValDataLog(i);
            }
        }

        // A click gives the chart the focus, which the wheel goes to; Mono's own click does not
        // after a dialog closed by its close box.
        private void ChartX_MouseDown(object sender, MouseEventArgs e)
        {
            ((Control)sender).Focus();
        }

        // The wheel zooms the shown log in (forward) or out, by its grid step.
        private void ChartX_MouseWheel(object sender, MouseEventArgs e)
        {
            AxisScaleView vista = TCGraphicLogX[fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ChartAreaX.AxisX.ScaleView;
            double intervalo = GetIntervaloView(vista.ViewMaximum, vista.ViewMinimum);
            if (e.Delta > 0)
            {
                SetZoomIn(vista.ViewMinimum, vista.ViewMaximum, intervalo);
            }
            else
            {
                SetZoomOut(vista.ViewMinimum, vista.ViewMaximum, intervalo);
            }
        }

        /// <summary>
        /// Shows the log from Minimo to Maximo seconds with its grid step, and draws its series
        /// again over that part (StateZoom 2).
        /// </summary>
        private void SetZoom(double Minimo, double Maximo)
        {
            TCGraphicLog g = TCGraphicLogX[fLog_SelectedIndex[TCGraficoLog.SelectedIndex]];
            g.ChartAreaX.AxisX.ScaleView.Zoom(Minimo, Maximo);
            g.ChartAreaX.AxisX.Interval = GetIntervaloView(Maximo, Minimo);
            g.MinimoXViewAux = (uint)Minimo;
            g.MaximoXViewAux = (uint)Math.Ceiling(Maximo);
            g.StateZoom = 2;
            for (byte i = 0; i < g.NSerie; i++)
            {
                g.SetLineState(i, 0);
            }
            SetCanalLog();
        }

        /// <summary>
        /// A click (Tipo 1) on a tab's close mark, which TabControl_DrawItem draws at its right
        /// end, closes that log and frees its chart.
        /// </summary>
        private void EvaluatePosCloseXY(byte Tipo)
        {
            Point p = TCGraficoLog.PointToClient(Control.MousePosition);
            for (int i = 0; i < NTablasLog; i++)
            {
                Rectangle r = TCGraficoLog.GetTabRect(i);
                if (Tipo == 1 && r.Contains(p) && p.X >= r.Right - 16)
                {
                    // Mono neither shows nor announces the tab that takes the place of the selected
                    // one, so the next one is chosen first.
                    if (i == TCGraficoLog.SelectedIndex && i + 1 < NTablasLog)
                    {
                        TCGraficoLog.SelectedIndex = i + 1;
                    }
                    TCGraphicLogX[fLog_SelectedIndex[i]] = new TCGraphicLog();
                    Array.Copy(fLog_SelectedIndex, i + 1, fLog_SelectedIndex, i, NMaxLogs - i - 1);
                    NTablasLog--;
                    TCGraficoLog.TabPages.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
