/*
 * Part of the main window that handles the hardware link, the editable tables and the menus. The
 * serial helpers drive a small state machine kept in Module1 fields: GotoState sets it,
 * RecibirDatos fills DataRx with pending bytes, and GetSCI_Q drops the link after repeated invalid
 * exchanges. The four table grids share RowOffset, fBotonPlus and CopyClipboard_Table, so keys,
 * copy and paste act on whichever grid raised the event. Menu labels keep their highlight through
 * the MouseLeaveTop, MouseLeaveSup and MouseLeaveLeft flag arrays, and parameter controls push
 * their changes to StackComando only while EtapaCargar is 3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace AplicacionGenerica
{
    public partial class VPrincipal : Form
    {
        /// <summary>
        /// Rebuilds the combo with one item per character of SPines. With fSetRampaX, uppercase
        /// letters get " (Rampa 1)" and lowercase letters " (Rampa 2)", so "Ab3" gives "A (Rampa
        /// 1)", "b (Rampa 2)" and "3".
        /// </summary>
        private void SetFuelPin(ComboBox ComboBoxSel, string SPines, int PinSelectIndex, [MarshalAs(UnmanagedType.U1)] bool fSetRampaX)
        {
            int Indice;
            string str = null;
            ComboBoxSel.Items.Clear();
            for (Indice = 0; Indice < SPines.Length; Indice = Indice + 1)
            {
                str = Convert.ToString(SPines[Indice]);
                if (fSetRampaX)
                {
                    // 65..90 and 97..122 are the ASCII ranges 'A'..'Z' and 'a'..'z'; digits and
                    // other characters get no suffix.
                    if (SPines[Indice] >= 65 && SPines[Indice] <= 90)
                    {
                        str += " (Rampa 1)";
                    }
                    else if (SPines[Indice] >= 97 && SPines[Indice] <= 122)
                    {
                        str += " (Rampa 2)";
                    }
                }
                ComboBoxSel.Items.Add(str);
            }
            // An index past the last pin falls back to the first item, so a stored choice that no
            // longer exists in a shorter pin string selects item 0.
            if (PinSelectIndex < SPines.Length)
            {
                ComboBoxSel.SelectedIndex = PinSelectIndex;
            }
            else
            {
                ComboBoxSel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns 1 when OpPin equals any entry of OpExcepcion by ordinal string comparison and 0
        /// otherwise. An empty array always gives 0.
        /// </summary>
        private byte GetExcepcionString(string OpPin, string[] OpExcepcion)
        {
            int Indice;
            for (Indice = 0; Indice < OpExcepcion.Length; Indice = Indice + 1)
            {
                if (OpPin == OpExcepcion[Indice])
                {
                    return 1;
                }
            }
            return 0;
        }

        /* Métodos para la comunicación con la unidad - ECU */

        public void GotoState(byte StateX, byte SubStateX, byte SubStateLoadX)
        {
            // Every state change restarts the load at section 0 and zeroes Module1.qh along with
            // the three state fields below.
            Module1.SeccionCarga = 0;
            // Only entering state 4 clears ContErrorGuardar; BGuardar_Click uses this path.
            if (StateX == 4)
            {
                ContErrorGuardar = 0;
            }
            Module1.State = StateX;
            Module1.SubState = SubStateX;
            Module1.SubStateLoad = SubStateLoadX;
            Module1.qh = 0;
        }

        /// <summary>
        /// Does nothing until NInvalidos exceeds 10, so the reset happens on the 11th counted
        /// failure. It then zeroes the transfer counters, returns to state 0/0/0, closes the port,
        /// warns the user, and puts the connection window into its disconnected state.
        /// </summary>
        private void GetSCI_Q()
        {
            if (NInvalidos > 10)
            {
                NInvalidos = 0;
                TimerSerialCont = 0;
                Module1.xr = 0;
                // fCerrarCarga is cleared with the other counters here and set to 1 only after the
                // message box returns, so the method always ends with it at 1.
                Module1.fCerrarCarga = 0;
                Module1.NBytesCargados = 0;
                Module1.ty = 0;
                this.GotoState(0, 0, 0);
                // With the port closed, RecibirDatos sees IsOpen false and leaves
                // ReceivedByteCount at 0 from then on.
                this.serialPort.Close();
                MessageBox.Show(string.Concat(new string[]
				{
					"Se ha producido errores en la comunicación",
					". ",
					"La versión seleccionada podria ocasionar el problema",
					"."
				}), "Error de comunicación", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification, false);
                try
                {
                    Module1.fCerrarCarga = 1;
                }
                catch (Exception)
                {
                }
                VConexionM.VSPortVentana.SetDesconectarState();
            }
        }

        private void RecibirDatos()
        {
            // Zeroed first, so a closed port or an empty input buffer reports 0 bytes to the
            // caller.
            Module1.ReceivedByteCount = 0u;
            
            if (this.serialPort.IsOpen && this.serialPort.BytesToRead != 0)
            {
                Module1.ReceivedByteCount = (uint)this.serialPort.BytesToRead;
                // Caps one read at NBytes2ReadMax bytes into DataRx. For a cap of 64 with 100
                // bytes waiting, 64 are requested and 36 stay in the port buffer for the next
                // call.
                if (Module1.ReceivedByteCount > NBytes2ReadMax)
                {
                    Module1.ReceivedByteCount = NBytes2ReadMax;
                }
                // Every read failure is swallowed. The stored count is the number of bytes read,
                // 0 when the read fails.
                try
                {
                    // The requested count is kept in a local because the field is then reset and
                    // overwritten with the count Read actually returns, which may be smaller.
                    int pedidos = (int)Module1.ReceivedByteCount;
                    Module1.ReceivedByteCount = 0u;
                    Module1.ReceivedByteCount = (uint)this.serialPort.Read(DataRx, 0, pedidos);
                }
                catch (TimeoutException)
                {
                }
                catch (ArgumentNullException)
                {
                }
                catch (InvalidOperationException)
                {
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                catch (ArgumentException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
                catch (IOException)
                {
                }
            }
        }

        /* FIN - Métodos para la comunicación con la unidad - ECU */

        private void InitVentanaCarga(uint NumBytesCargaX, string Titulo, string Subtitulo)
        {
            // Any previous progress window is disposed before a new one is built, so VCargaM holds
            // a single live instance.
            if (VCargaM != null)
            {
                VCargaM.Dispose();
                VCargaM.Close();
            }
            VCargaM = new VCarga();
            Module1.SeccionCarga = 0;
            Module1.fCerrarCarga = 0;
            Module1.NBytesCargados = 0;
            Module1.NBytesCarga = NumBytesCargaX;
            // Tolerance of 5% over the expected size, using integer division: 1000 bytes gives
            // 1050, and 99 gives 10395 / 100 = 103.
            Module1.NBytesCargaMax = Module1.NBytesCarga * 105u / 100u;
            VCargaM.LCargando.Text = Titulo;
            Module1.CodigoSeccion = 0u;
            VCargaM.LMensaje.Text = Subtitulo;
            // The bar and label start at 0%, so the progress shown relates only to this load.
            VCargaM.PBarraRellena.Width = 0;
            VCargaM.LProgress.Text = "0%";
        }

        /// <summary>
        /// Sets only the caption and text of VMessageM; showing the window is left to the caller.
        /// </summary>
        private void InitVentanaMessage(string Titulo, string Texto)
        {
            VMessageM.Text = Titulo;
            VMessageM.LMessage.Text = Texto;
        }

        private void CBoxPuerto_DropDown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lists "Automático" first and then the system's port names. Each port therefore sits one
        /// place after its ArrayPuertos index. FindString picks the first item that starts with
        /// PuertoDefault, ignoring case; it returns -1, which leaves nothing selected, when no item
        /// matches.
        /// </summary>
        private void BuscarPuertos(ComboBox ComboBoxPuerto)
        {
            ArrayPuertos = SerialPort.GetPortNames();
            ComboBoxPuerto.Items.Clear();
            ComboBoxPuerto.Items.Add("Automático");
            ComboBoxPuerto.Items.AddRange(ArrayPuertos);
            ComboBoxPuerto.SelectedIndex = ComboBoxPuerto.FindString(PuertoDefault);
        }

        private void BDesconectar_Click(object sender, EventArgs e)
        {
            // The button only zeroes qTimerMax. It neither closes the port nor changes
            // Module1.State here.
            qTimerMax = 0.0;
        }

        private void TBConectar_Click(object sender, EventArgs e)
        {
            SetPanel(1);
        }

        private void TBHerramientas_Click(object sender, EventArgs e)
        {
            // fBarraHerramientas 0 means the top panel is shown: a click collapses it and stores
            // 1, and the next click restores it and stores 0.
            if (fBarraHerramientas == 0)
            {
                SCBotonesSup.Panel1Collapsed = true;
                this.fBarraHerramientas = 1;
            }
            else
            {
                SCBotonesSup.Panel1Collapsed = false;
                this.fBarraHerramientas = 0;
            }
        }

        /// <summary>
        /// Toggles the second panel of a split container. The container comes from the label's Tag,
        /// except that TSButonDer_1 and TSButonDer_2 are mapped to fixed containers. Any other
        /// label must carry a SplitContainer in its Tag.
        /// </summary>
        private void TSButonDer_Click(object sender, EventArgs e)
        {
            SplitContainer splitContainer;
            Label DTablaSButon = null;
            splitContainer = null;
            DTablaSButon = (System.Windows.Forms.Label)sender;
            splitContainer = new SplitContainer();
            splitContainer = (SplitContainer)DTablaSButon.Tag;
            if (sender == TSButonDer_1)
            {
                splitContainer = SContainerDer_1;
            }
            else if (sender == TSButonDer_2)
            {
                splitContainer = RightSplitContainer;
            }
            if (splitContainer.Panel2Collapsed)
            {
                splitContainer.Panel2Collapsed = false;
            }
            else
            {
                splitContainer.Panel2Collapsed = true;
            }

        }

        private void TSButonIzq_Click(object sender, EventArgs e)
        {
            SplitContainer splitContainer;
            Label DTablaSButon = null;
            splitContainer = null;
            DTablaSButon = (System.Windows.Forms.Label)sender;
            splitContainer = new SplitContainer();

            // Layout is suspended so the collapse and any log repaint below are laid out in one
            // pass at ResumeLayout.
            this.SuspendLayout();

            // Only TSButonIzq_2 and TSButonIzq_3 map to containers on the form.
            if (sender == TSButonIzq_2)
            {
                splitContainer = LeftSplitContainer;
            }
            else if (sender == TSButonIzq_3)
            {
                splitContainer = SContainerIzq_3;
            }
            if (splitContainer.Panel1Collapsed)
            {
                splitContainer.Panel1Collapsed = false;
            }
            else
            {
                splitContainer.Panel1Collapsed = true;
            }
            // Repaints the log only when the panel has just been opened while page 3, entry 4 is
            // the current menu position.
            if (!splitContainer.Panel1Collapsed && (int)this.IndexOfNivel0 == 3 && (int)IndexOfNivel1[(int)this.IndexOfNivel0] == 4)
            {
                SetPaintLog();
            }
            this.ResumeLayout();
        }

        private void SetStateTabla(byte NTabla, float Heigth)
        {
            // NTabla is 1-based: tables 1..4 set the height of rows 0..3. For NTabla 0 the
            // expression is -1 and values above 4 match no case, so the layout is left unchanged.
            switch (NTabla - 1)
            {
                case 0:
                    TLTablas.RowStyles[0].Height = Heigth;
                    break;
                case 1:
                    TLTablas.RowStyles[1].Height = Heigth;
                    break;
                case 2:
                    TLTablas.RowStyles[2].Height = Heigth;
                    break;
                case 3:
                    TLTablas.RowStyles[3].Height = Heigth;
                    break;
            }
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        /// <summary>
        /// Returns the index of the leftmost visible column, or -1 when the grid has no columns or
        /// all are hidden.
        /// </summary>
        private int GetFirstColumnVisible(DataGridView DataGridViewX)
        {
            for (int i = 0; i < DataGridViewX.ColumnCount; i = i + 1)
            {
                if (DataGridViewX.Columns[i].Visible)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the end of the run of visible columns that follows OffsetX; OffsetX itself is
        /// not checked. With visibility [T,T,T,F,T] and OffsetX 0, the loop stops at column 3 and
        /// returns 2. If no hidden column follows, it returns the last index.
        /// </summary>
        private int GetLastColumnVisible(int OffsetX, DataGridView DataGridViewX)
        {
            for (int i = OffsetX + 1; i < DataGridViewX.ColumnCount; i = i + 1)
            {
                if (!DataGridViewX.Columns[i].Visible)
                {
                    return i - 1;
                }
            }
            return DataGridViewX.ColumnCount - 1;
        }

        private void DTablaView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView DataGridViewAux = null;
            DataGridViewAux = (DataGridView)sender;
            ValorCell = Convert.ToDouble(DataGridViewAux.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        private void DTablaViewX_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void DTablaViewX_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool KeyIsPlus(int ValorKey)
        {
            // Accepts the keypad Add key, the character code of '+', and the main-keyboard plus
            // key.
            if (ValorKey != (int)Keys.Add && ValorKey != '+' && ValorKey != (int)Keys.Oemplus)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts the numeric-keypad minus and the main-keyboard minus key.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool KeyIsLess(int ValorKey)
        {
            if (ValorKey != (int)Keys.Subtract && ValorKey != (int)Keys.OemMinus)
            {
                return false;
            }
            return true;
        }

        private void DTablaView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView DataGridViewAux = null;
            DataGridViewAux = (DataGridView)sender;
            // Each grid maps to a fixed RowOffset from 0 to 3. For any other sender, RowOffset
            // keeps its previous value.
            if (sender == DTablaView)
            {
                RowOffset = 0;
            }
            else if (sender == DTablaView2)
            {
                RowOffset = 1;
            }
            else if (sender == DTablaView3)
            {
                RowOffset = 2;
            }
            else if (sender == DTablaView4)
            {
                RowOffset = 3;
            }

            // The integer and fractional steps are passed with opposite signs for plus and minus.
            // Shift is forwarded unchanged, and fBotonPlus stays 1 until the next key release.
            if (this.KeyIsPlus(e.KeyValue))
            {
                fBotonPlus = 1;
                SetTecladoPlus(DataGridViewAux, 1.0, 0.1, e.Shift, RowOffset, 0);
            }
            else if (this.KeyIsLess(e.KeyValue))
            {
                fBotonPlus = 1;
                SetTecladoPlus(DataGridViewAux, -1.0, -0.1, e.Shift, RowOffset, 0);
            }

            // Copy and paste are checked separately from plus and minus, so they act on the same
            // grid and RowOffset.
            if (e.Control && e.KeyValue == (int)Keys.C)
            {
                this.CopySelectedCells(DataGridViewAux, RowOffset);
            }
            if (e.Control && e.KeyValue == (int)Keys.V)
            {
                this.PasteSelectedCells(DataGridViewAux, RowOffset);
            }
        }

        private void DTablaView_KeyUp(object sender, KeyEventArgs e)
        {
            DataGridView DataGridViewAux = null;
            DataGridViewAux = (DataGridView)sender;
            if (sender == DTablaView)
            {
                RowOffset = 0;
            }
            else if (sender == DTablaView2)
            {
                RowOffset = 1;
            }
            else if (sender == DTablaView3)
            {
                RowOffset = 2;
            }
            else if (sender == DTablaView4)
            {
                RowOffset = 3;
            }
            // The empty catch below swallows any failure in this block.
            try
            {
                // Enter moves the current cell one row up. On the top row Rows[-1] throws, the
                // catch takes it, and the two steps after it are skipped for that key.
                if (e.KeyData == Keys.Return)
                {
                    Point currentCellAddress = DataGridViewAux.CurrentCellAddress;
                    DataGridViewAux.CurrentCell = DataGridViewAux.Rows[currentCellAddress.Y - 1].Cells[currentCellAddress.X];
                }
                if (fBotonPlus != 0)
                {
                    fBotonPlus = 0;
                }
                // The grid is made editable again on every key release that reaches this line.
                DataGridViewAux.ReadOnly = false;
            }
            catch (Exception)
            {
            }
        }

        private void PasteSelectedCells(DataGridView DataGridViewAuxX, byte RowOffsetX)
        {
            int i;
            DataGridViewSelectedCellCollection selectedCells = null;
            selectedCells = DataGridViewAuxX.SelectedCells;
            // With nothing copied yet, paste does nothing.
            if (CopyClipboard_Table == null)
            {
                return;
            }
            // Only the topmost selected row is passed as the paste anchor. The copied rows,
            // CopyClipboard_Table, are applied from there by RefreshTable.
            byte RowIndexInicial = (byte)selectedCells[0].RowIndex;
            for (i = 0; i < selectedCells.Count; i = i + 1)
            {
                if (selectedCells[i].RowIndex < RowIndexInicial)
                {
                    RowIndexInicial = (byte)selectedCells[i].RowIndex;
                }
            }
            RefreshTable(DataGridViewAuxX, RowIndexInicial, RowOffsetX, 0.0, 255);
        }
 
        /// <summary>
        /// Builds CopyClipboard_Table with one array for each row from the first to the last
        /// selected row. Each array holds that row's selected values from left to right. Selecting
        /// (2,1), (2,2) and (4,3) gives three rows: [v21, v22], an empty row for row 3, and [v43].
        /// </summary>
        private void CopySelectedCells(DataGridView DataGridViewAuxX, byte RowOffsetX)
        {
            DataGridViewSelectedCellCollection selectedCells1 = null;
            selectedCells1 = DataGridViewAuxX.SelectedCells;
            byte RowIndexInicial = (byte)selectedCells1[0].RowIndex;
            byte RowIndexFinal = (byte)selectedCells1[0].RowIndex;
            for (int i = 0; i < selectedCells1.Count; i = i + 1)
            {
                if (selectedCells1[i].RowIndex < RowIndexInicial)
                {
                    RowIndexInicial = (byte)selectedCells1[i].RowIndex;
                }
                if (selectedCells1[i].RowIndex > RowIndexFinal)
                {
                    RowIndexFinal = (byte)selectedCells1[i].RowIndex;
                }
            }
            byte NFilas = (byte)(RowIndexFinal - RowIndexInicial + 1);
            CopyClipboard_Table = new double[NFilas][];
            for (int j = 0; j < CopyClipboard_Table.Length; j = j + 1)
            {
                CopyClipboard_Table[j] = new double[0];
            }
            // Scanning rows and then columns stores the values in row-major order, whatever order
            // SelectedCells lists them in.
            for (int k = 0; k < DataGridViewAuxX.RowCount; k = k + 1)
            {
                for (int l = 0; l < DataGridViewAuxX.ColumnCount; l = l + 1)
                {
                    if (DataGridViewAuxX.Rows[k].Cells[l].Selected)
                    {
                        byte RowIndexX = (byte)k;
                        byte Fila = (byte)(RowIndexX - RowIndexInicial);
                        byte Largo = (byte)CopyClipboard_Table[Fila].Length;
                        Array.Resize<double>(ref CopyClipboard_Table[Fila], Largo + 1);
                        CopyClipboard_Table[Fila][Largo] = Convert.ToDouble(DataGridViewAuxX.Rows[k].Cells[l].Value);
                    }
                }
            }
        }

        /// <summary>
        /// Bilinear interpolation over the rectangle (x1,y1)-(x2,y2). fQ11 is the corner value at
        /// (x1,y1), fQ21 at (x2,y1), fQ12 at (x1,y2) and fQ22 at (x2,y2). With x1=y1=0, x2=y2=10,
        /// the point (5,5) and corners 0, 10, 10, 20, each weight is 25 and the result is
        /// (0+10+10+20)*25/100 = 10. Points outside the rectangle are extrapolated, not clamped.
        /// </summary>
        private double GetInterpoladoBilineal(double fQ11, double fQ21, double fQ12, double fQ22, double x, double y, double x1, double x2, double y1, double y2)
        {
            // A zero-width or zero-height cell would divide by zero, so it yields 0 instead.
            if (x1 == x2 || y1 == y2)
            {
                return 0;
            }
            return (fQ11 * (x2 - x) * (y2 - y) + fQ21 * (x - x1) * (y2 - y) + fQ12 * (x2 - x) * (y - y1) + fQ22 * (x - x1) * (y - y1)) / ((x2 - x1) * (y2 - y1));
        }

        /// <summary>
        /// Linear interpolation from (x1,y1) to (x2,y2). For x=15 between (10,100) and (20,200) it
        /// gives 150. With Extrapolar 0 it clamps to y1 or y2, so x=25 gives 200; any other value
        /// gives 250.
        /// </summary>
        private double GetInterpolado_Double(double x, double x1, double x2, double y1, double y2, byte Extrapolar)
        {
            if (x1 == x2)
            {
                return 0;
            }
            // The clamp compares x with x1 and x2 on the assumption that x1 is below x2.
            if (Extrapolar == 0)
            {
                if (x < x1)
                {
                    return y1;
                }
                if (x > x2)
                {
                    return y2;
                }
            }
            return (x - x1) * (y2 - y1) / (x2 - x1) + y1;
        }

        private void DTablaView4_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mono's grid keeps no focus after Escape cancels an edit: a click on a cell gives it back.
            ((DataGridView)sender).Focus();
            // fSelectedTabla becomes 1..4 for the clicked grid, or 0 for another sender. The other
            // three grids lose their selection, so copy and paste only ever see cells in one grid.
            fSelectedTabla = 0;
            if (sender != DTablaView)
            {
                this.DTablaView.ClearSelection();
            }
            else
            {
                fSelectedTabla = 1;
            }
            if (sender != DTablaView2)
            {
                this.DTablaView2.ClearSelection();
            }
            else
            {
                fSelectedTabla = 2;
            }
            if (sender != DTablaView3)
            {
                this.DTablaView3.ClearSelection();
            }
            else
            {
                fSelectedTabla = 3;
            }
            if (sender != DTablaView4)
            {
                this.DTablaView4.ClearSelection();
            }
            else
            {
                fSelectedTabla = 4;
            }
        }

        /// <summary>
        /// Entering state 4 also zeroes ContErrorGuardar, SeccionCarga, SubState and SubStateLoad
        /// through GotoState.
        /// </summary>
        private void BGuardar_Click(object sender, EventArgs e)
        {
            // GotoState has just written Module1.State, so this check sees 4 rather than the earlier state.
            this.GotoState(4, 0, 0);
            if (Module1.State == 3)
            {
                SetState(4);
            }
        }

        private void LTMenu_X_Click(object sender, EventArgs e)
        {
            // Any top-menu click re-enables the TSerie timer.
            if (!TSerie.Enabled)
            {
                TSerie.Enabled = true;
            }
            // The option number is the label's column plus one, so the first column is option 1.
            byte Opcion = (byte)(PTPanelMenu.GetColumn((Label)sender) + 1);
            if (Opcion == 4)
            {
                // The connection window's state is refreshed from Module1.State, and it is opened
                // modally only when it is not already showing.
                SetStateConexion_Func((byte)Module1.State);
                if (!VConexionM.Visible)
                {
                    VConexionM.ShowDialog(this);
                }
            }
            else if (Opcion == 5)
            {
                VActualizacionM.ShowDialog(this);
            }
            else if (Opcion == IndexOfNivel0)
            {
                // Clicking the page already shown re-runs that page's click logic instead of
                // switching panels.
                LTMenu_X_Click_Func((System.Windows.Forms.Label)sender, false);
                if (Opcion == 2)
                {
                    // ImageIndex 1 and a MouseLeaveSup flag of 1 keep the chosen level-1 label
                    // looking hovered, because LBMenu_X_MouseLeave only reverts labels whose flag
                    // is 0.
                    LBMenu_X[IndexOfNivel1[Opcion] - 1].ImageIndex = 1;
                    MouseLeaveSup[(int)IndexOfNivel1[(int)IndexOfNivel0] - 1] = 1;
                }
            }
            else
            {
                // Options 1, 2 and 3 open panels 0, 7 and 6.
                if (Opcion == 1)
                {
                    SetPanel(0);
                }
                else if (Opcion == 2)
                {
                    SetPanel(7);
                }
                else if (Opcion == 3)
                {
                    SetPanel(6);
                }

                byte up, izq;
                // The page's stored collapse flags are turned into booleans, nonzero meaning true,
                // and passed to SetOpcion so the page reopens with its panels as they were.
                if (fCollapsedIzq[Opcion] != 0)
                {
                    izq = 1;
                }
                else
                {
                    izq = 0;
                }
                if (fCollapsedUp[Opcion] != 0)
                {
                    up = 1;
                }
                else
                {
                    up = 0;
                }
                SetOpcion(Opcion, 0, 0, (up != 0), (izq != 0));

                if (Opcion == 2)
                {
                    LBMenu_X[IndexOfNivel1[Opcion] - 1].ImageIndex = 1;
                    MouseLeaveSup[(int)IndexOfNivel1[(int)IndexOfNivel0] - 1] = 1;
                }
            }
        }

        private void LTMenu_X_MouseLeave(object sender, EventArgs e)
        {
            Label label = null;
            label = (System.Windows.Forms.Label)sender;
            label.BackColor = Color.White;
            label.ForeColor = Color.Black;
            // The label is first painted in hover colours and reverted to transparent with white
            // text only when its column's MouseLeaveTop flag is 0, so the selected top label keeps
            // its highlight.
            if (MouseLeaveTop[PTPanelMenu.GetColumn(label)] == 0)
            {
                label.BackColor = Color.Transparent;
                label.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Hover look for top-menu labels: white background, black text.
        /// </summary>
        private void LTMenu_X_MouseEnter(object sender, EventArgs e)
        {
            Label label = null;
            label = (System.Windows.Forms.Label)sender;
            Color white = Color.White;
            label.BackColor = Color.White;
            Color black = Color.Black;
            label.ForeColor = black;
        }

        /// <summary>
        /// Formats a count of hundredths of a second as HH:MM:SS:CC, writing each field as two
        /// digits with /10 and %10. 366150 gives hours 1, minutes 61 % 60 = 1, seconds 3661 % 60 =
        /// 1 and hundredths 50, so "01:01:01:50".
        /// </summary>
        private string GetTimeInt2String(uint Time)
        {
            string str = null;
            uint Horas = Time / 360000;
            uint Minutos = Time / 6000 % 60;
            uint Segundos = Time / 100 % 60;
            uint Centesimas = Time % 100;
            // Hours are not wrapped at 24, and 123 hours print as "123" because Horas / 10 is
            // itself two digits.
            str = str + (Horas / 10) + (Horas % 10) + ":" + (Minutos / 10) + (Minutos % 10) + ":" + (Segundos / 10) + (Segundos % 10) + ":" + (Centesimas / 10) + (Centesimas % 10);
            return str;
        }

        /// <summary>
        /// Marks log slot NFile as free and fills it with placeholder text. STiempo uses the same
        /// four-field shape that GetTimeInt2String produces.
        /// </summary>
        private void SetFileName_Empty(int NFile)
        {
            VPFlashLog.OpPropiedad[NFile].Nombre = "VACIO";
            VPFlashLog.OpPropiedad[NFile].Ocupado = false;
            VPFlashLog.OpPropiedad[NFile].Frecuencia = 0;
            VPFlashLog.OpPropiedad[NFile].SFrecuencia = " ";
            VPFlashLog.OpPropiedad[NFile].Variables = 0;
            VPFlashLog.OpPropiedad[NFile].SVariables = " ";
            VPFlashLog.OpPropiedad[NFile].Tiempo = 0;
            VPFlashLog.OpPropiedad[NFile].STiempo = "--:--:--:--";
        }

        /// <summary>
        /// Hover look for second-level labels: white background and image 1.
        /// </summary>
        private void LBMenu_X_MouseEnter(object sender, EventArgs e)
        {
            Label label = null;
            label = (System.Windows.Forms.Label)sender;
            Color white = Color.White;
            label.BackColor = Color.White;
            label.ImageIndex = 1;
        }

        private void LBMenu_X_MouseLeave(object sender, EventArgs e)
        {
            Label label = null;
            label = (System.Windows.Forms.Label)sender;
            Color transparent = Color.Transparent;
            label.BackColor = Color.White;
            label.ImageIndex = 1;
            // Reverts to transparent and image 0 only when the label's column is not flagged in
            // MouseLeaveSup, so the selected entry stays highlighted.
            if (MouseLeaveSup[TLPanelMenu.GetColumn(label)] == 0)
            {
                transparent = Color.Transparent;
                label.BackColor = transparent;
                label.ImageIndex = 0;
            }
        }

        private void LSubMenu1_Click(object sender, EventArgs e)
        {
            LSubMenu1_Click_Func((Label)sender);
        }

        private void LSubMenu1_Click_Func(Label SubMenuAux)
        {
            int i, j;
            Color ColorTexto, ColorFondo, transparent, systemColorWhite;
            // On page 2, a submenu row with height 0 is hidden, and clicks on it are ignored.
            if (IndexOfNivel0 == 2 && TLPanelSubMenu_X[IndexOfNivel0 - 1].RowStyles[TLPanelSubMenu_X[IndexOfNivel0 - 1].GetRow(SubMenuAux)].Height == 0.0)
            {
            }
            else
            {
                // NSubOpciones is set for pages 2 and 3 only; on other pages the count from the
                // previous call is reused.
                if ((int)this.IndexOfNivel0 == 3)
                {
                    NSubOpciones = (byte)Menu_Op[2][3].Length;
                }
                if ((int)this.IndexOfNivel0 == 2)
                {
                    NSubOpciones = (byte)LSubMenu_X[1].Length;
                }
                // Resets every submenu label to the normal font and a transparent background
                // before the clicked one is highlighted below.
                for (i = 0; i < NSubOpciones; i = i + 1)
                {
                    transparent = Color.Transparent;
                    LSubMenu_X[this.IndexOfNivel0 - 1][i].BackColor = transparent;
                    LSubMenu_X[this.IndexOfNivel0 - 1][i].Font = new Font("Mircosoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
                    // On page 3 with logs loaded, rows below the shown log's NSerie count get
                    // white text and the rest gray. With NSerie 3, rows 0..2 are white and rows 3
                    // and up are gray.
                    if (NTablasLog == 0 || (int)this.IndexOfNivel0 != 3)
                    {
                        systemColorWhite = Color.White;
                        LSubMenu_X[this.IndexOfNivel0 - 1][i].ForeColor = systemColorWhite;
                    }
                    else if (i < TCGraphicLogX[(int)fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].NSerie)
                    {
                        ColorTexto = Color.White;
                        LSubMenu_X[this.IndexOfNivel0 - 1][i].ForeColor = ColorTexto;
                    }
                    else
                    {
                        ColorTexto = Color.Gray;
                        LSubMenu_X[this.IndexOfNivel0 - 1][i].ForeColor = ColorTexto;
                    }
                }
                if (NTablasLog != 0 && (int)this.IndexOfNivel0 == 3)
                {
                    this.InitSubMenu();
                }
                // Clears all flags and then marks only the clicked row, so LSubMenu1_MouseLeave
                // keeps the highlight on that row alone.
                for (j = 0; j < MouseLeaveLeft.Length; j = j + 1)
                {
                    MouseLeaveLeft[j] = 0;
                }
                MouseLeaveLeft[TLPanelSubMenu_X[this.IndexOfNivel0 - 1].GetRow(SubMenuAux)] = 1;
                if ((int)this.IndexOfNivel0 == 2)
                {
                    // 0 means no level-1 entry is chosen yet. It is forced to 1 so the table
                    // lookup below never uses index -1.
                    if (IndexOfNivel1[(int)this.IndexOfNivel0] == 0)
                    {
                        IndexOfNivel1[(int)this.IndexOfNivel0] = 1;
                    }
                    // On page 2 the level-2 index is looked up in Conversion_OF_IndexOfNivel2 by
                    // level-1 entry and row, not taken from the row directly.
                    IndexOfNivel2[(int)this.IndexOfNivel0] = Conversion_OF_IndexOfNivel2[(int)IndexOfNivel1[(int)this.IndexOfNivel0] - 1][TLPanelSubMenu_X[(int)this.IndexOfNivel0 - 1].GetRow(SubMenuAux)];
                }
                else
                {
                    // Elsewhere the level-2 index is the 1-based row, so row 0 gives 1.
                    IndexOfNivel2[(int)this.IndexOfNivel0] = (byte)(TLPanelSubMenu_X[(int)this.IndexOfNivel0 - 1].GetRow(SubMenuAux) + 1);
                    // On the datalog page the chosen channel sets the shown log's axis.
                    SetCanalLog();
                }
                // Level-1 entry 9 on page 2 leaves the title text and image as they were.
                if ((int)this.IndexOfNivel0 == 2 && (int)IndexOfNivel1[(int)this.IndexOfNivel0] != 9)
                {
                    ColorFondo = Color.Transparent;
                    this.LTituloSubMenu.BackColor = ColorFondo;
                    this.LTituloSubMenu.Text = SubMenuAux.Text;
                    // The chosen tool's own image, found by its row as its level-2 index is above.
                    this.PTituloSubMenu.BackgroundImage = IMenu_Op[(int)IndexOfNivel1[(int)this.IndexOfNivel0] - 1][TLPanelSubMenu_X[(int)this.IndexOfNivel0 - 1].GetRow(SubMenuAux)];
                }
                // The chosen entry is drawn bold, 10 point and red, and stays so until the next
                // click resets all entries.
                SubMenuAux.Font = new Font("Mircosoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point);
                Color red = Color.Red;
                SubMenuAux.ForeColor = red;
                Color transparent2 = Color.Transparent;
                SubMenuAux.BackColor = transparent2;
            }
        }

        private void LSubMenu1_MouseLeave(object sender, EventArgs e)
        {
            Label label = null;
            label = (System.Windows.Forms.Label)sender;
            // The background is cleared only for rows not marked in MouseLeaveLeft, so the clicked
            // row keeps its look.
            if (MouseLeaveLeft[TLPanelSubMenu_X[this.IndexOfNivel0 - 1].GetRow(label)] == 0)
            {
                Color transparent = Color.Transparent;
                label.BackColor = transparent;
            }
        }

        private void LSubMenu1_MouseEnter(object sender, EventArgs e)
        {
            Label label = null;
            label = (System.Windows.Forms.Label)sender;
            if ((int)this.IndexOfNivel0 == 2)
            {
                float height = TLPanelSubMenu_X[(int)this.IndexOfNivel0 - 1].RowStyles[TLPanelSubMenu_X[(int)this.IndexOfNivel0 - 1].GetRow(label)].Height;
            }
        }

        /// <summary>
        /// Returns the position of sender in ControlX by reference. 255 means not found, so the
        /// result only tells controls apart in arrays of up to 255 entries.
        /// </summary>
        private byte GetIndexOfControl(object sender, Control[] ControlX)
        {
            for (int i = 0; i < ControlX.Length; i = i + 1)
            {
                if (sender == ControlX[i])
                {
                    return (byte)i;
                }
            }
            return 255;
        }

        private void CB_1_Enter(object sender, EventArgs e)
        {
            ComboBox CB_XX = null;
            CB_XX = (System.Windows.Forms.ComboBox)sender;
            // Only in load stage 3, and with fChangeCombo false, is the index at focus kept as the
            // undo starting value.
            if (EtapaCargar == 3 && !fChangeCombo)
            {
                ValorCB_Ant = (byte)CB_XX.SelectedIndex;
            }
        }

        private void CB_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox CB_XX = null;
            CB_XX = (System.Windows.Forms.ComboBox)sender;
            if (EtapaCargar == 3 && !fChangeCombo)
            {
                byte IndexX = GetIndexOfControl(sender, comboBoxes);
                if (IndexX != 255)
                {
                    // The second argument differs by control kind: 0 for combos, 20 for numeric
                    // boxes and 40 for buttons.
                    SetFunc_FilaXX_Botones(IndexX, 0);
                    // Records the new and previous index, then moves the previous index forward so
                    // changes chain. A change from 2 to 5 records (5, 2), and a following change
                    // from 5 to 1 records (1, 5).
                    StackComando.AddCommand(CB_XX, (byte)CB_XX.SelectedIndex, ValorCB_Ant);
                    ValorCB_Ant = (byte)CB_XX.SelectedIndex;
                }
            }
        }

        private void ND_1_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown ND_XX = null;
            ND_XX = (NumericUpDown)sender;
            // fBotonDown is raised here and cleared again further down in the same call when the
            // change is recorded. It stays 1 only when fChangeCombo is true.
            if (EtapaCargar == 3 && fBotonDown == 0)
            {
                fBotonDown = 1;
            }
            // Mono's box raises no KeyUp, and an arrow click neither focuses it (Enter) nor raises
            // its MouseUp: each change the user makes goes into the data and the undo history here,
            // from the value the box last held (its Tag), and KeyUp and MouseUp record it no more.
            if (EtapaCargar == 3 && !fChangeCombo)
            {
                byte IndexX = GetIndexOfControl(sender, numericUpDowns);
                SetFunc_FilaXX_Botones(IndexX, 20);
                // A Tag that is still null converts to 0, so the first recorded change of a box
                // starts from 0.
                StackComando.AddCommand(ND_XX, Convert.ToDouble(ND_XX.Value), Convert.ToDouble(ND_XX.Tag), IndexX);
                fBotonDown = 0;
            }
            // The Tag is updated on every change, even outside stage 3 or with fChangeCombo set,
            // so the next recorded change starts from the value actually shown.
            ND_XX.Tag = ND_XX.Value;
        }

        private void ND_1_Enter(object sender, EventArgs e)
        {
            NumericUpDown ND_XX = null;
            ND_XX = (NumericUpDown)sender;
            if (EtapaCargar == 3)
            {
                // Keeps the value at focus as the starting point for the KeyUp and MouseUp
                // records.
                ValorNUD_Ant = Convert.ToDouble(ND_XX.Value);
            }
        }

        private void ND_1_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown ND_XX = null;
            ND_XX = (NumericUpDown)sender;
            // Only Enter and the arrow keys lead to a record.
            if ((e.KeyData == Keys.Return || e.KeyData == Keys.Up) || e.KeyData == Keys.Down)
            {
                if (EtapaCargar == 3)
                {
                    byte IndexX = GetIndexOfControl(sender, numericUpDowns);
                    if (IndexX != 255)
                    {
                        SetFunc_FilaXX_Botones(IndexX, 20);
                        // Reached with 1 only when ValueChanged ran with fChangeCombo true,
                        // because it otherwise resets fBotonDown after recording.
                        if (fBotonDown == 1)
                        {
                            decimal ValorX = ND_XX.Value;
                            StackComando.AddCommand(ND_XX, Convert.ToDouble(ValorX), ValorNUD_Ant, IndexX);
                            ValorNUD_Ant = Convert.ToDouble(ND_XX.Value);
                        }
                    }
                    // Cleared after any qualifying key in stage 3, whether or not the box was
                    // found in numericUpDowns.
                    fBotonDown = 0;
                }
            }
        }

        private void ND_1_MouseUp(object sender, MouseEventArgs e)
        {
            NumericUpDown ND_XX = null;
            ND_XX = (NumericUpDown)sender;
            // Same rule as ND_1_KeyUp, but it acts on any mouse release over the box.
            if (EtapaCargar == 3)
            {
                byte IndexX = GetIndexOfControl(sender, numericUpDowns);
                if (IndexX != 255)
                {
                    SetFunc_FilaXX_Botones(IndexX, 20);
                    if (fBotonDown == 1)
                    {
                        decimal ValorX = ND_XX.Value;
                        StackComando.AddCommand(ND_XX, Convert.ToDouble(ValorX), ValorNUD_Ant, IndexX);
                        ValorNUD_Ant = Convert.ToDouble(ND_XX.Value);
                    }
                }
                fBotonDown = 0;
            }
        }

        private void ND_1_Leave(object sender, EventArgs e)
        {
            NumericUpDown ND_XX = null;
            ND_XX = (NumericUpDown)sender;
            // Leaving a box in stage 3 only refreshes its row's buttons and records nothing.
            if (EtapaCargar == 3)
            {
                byte IndexX = GetIndexOfControl(sender, numericUpDowns);
                if (IndexX != 255)
                {
                    SetFunc_FilaXX_Botones(IndexX, 20);
                }
            }
        }

        private void BN_1_Click(object sender, EventArgs e)
        {
            // Refreshes the row of the clicked button, using kind 40; clicks outside stage 3 or
            // from buttons not in BN_X do nothing.
            if (EtapaCargar == 3)
            {
                byte IndexX = GetIndexOfControl(sender, BN_X);
                if (IndexX != 255)
                {
                    SetFunc_FilaXX_Botones(IndexX, 40);
                }
            }
        }

        /// <summary>
        /// Gives a white background to whichever of the six operation buttons raised the event;
        /// other senders change nothing.
        /// </summary>
        private void BSuma_MouseEnter(object sender, EventArgs e)
        {
            Color white;
            if (sender == BSuma)
            {
                white = Color.White;
                this.BSuma.BackColor = white;
            }
            if (sender == BResta)
            {
                white = Color.White;
                this.BResta.BackColor = white;
            }
            if (sender == BProducto)
            {
                white = Color.White;
                this.BProducto.BackColor = white;
            }
            if (sender == BProductoLess)
            {
                white = Color.White;
                this.BProductoLess.BackColor = white;
            }
            if (sender == BIgual)
            {
                white = Color.White;
                this.BIgual.BackColor = white;
            }
            if (sender == BInterpolado)
            {
                white = Color.White;
                this.BInterpolado.BackColor = white;
            }
        }
    }
}
