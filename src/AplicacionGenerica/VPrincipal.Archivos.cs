/*
 * Partial helpers of the main window: bit masks, decimal separator setup, serial port selector
 * copying, matching file names against a list of extensions, and opening, loading and saving
 * project and log files. Opening a file goes through SetDirectoriosDefault, which fills
 * DirectorioDefaultCompleto, DirectorioDefault and NombreDefault; later saves and dialogs read
 * those fields, so it must run before them. Loaded text sits in RFileText, GetFileDatos splits it
 * on '%' into Dato, and both loading and saving start the same BWGuardar worker, with fGuardando
 * set only on the save path. Other methods handle widget resizing by mouse, menu selection,
 * disconnection and reading small configuration text files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AplicacionGenerica
{
    public partial class VPrincipal : Form
    {
        /// <summary>
        /// Scans bits 15 down to 0 and returns at the first set bit, so only the highest set bit p
        /// matters: p of 8 or more gives 23 - p, lower p gives 7 - p. For example, 0x8000 gives 8,
        /// 0x0100 gives 15, 0x0080 gives 0 and 0x0001 gives 7. With no bit set the loop ends with e
        /// at 16, which is returned.
        /// </summary>
        private byte GetInverseCorrimiento8(ushort Variable)
        {
            int c;
            byte e;
            int j;
            ushort s = 0;
            e = 0;
            c = 15;
            j = 0;
            while (c > -1)
            {
                // s is zero until the bit at position c is set, so the test below fires at the
                // highest set bit.
                s = ((ushort)(s | ((Variable & (1 << c)) >> c)));
                if (s != 0)
                {
                    // j equals 15 - c, so j < 8 means the bit lies in the high byte.
                    if (j < 8)
                    {
                        return ((byte)(e + 8));
                    }
                    return ((byte)(e - 8));
                }
                e = ((byte)(e + 1));
                c--;
                j++;
            }
            return e;
        }

        /// <summary>
        /// Builds a mask of NBits consecutive ones starting at bit Corrimiento. For example, NBits
        /// 3 and Corrimiento 4 set bits 4, 5 and 6, which gives 0x70. Positions from 16 to 31 fall
        /// off in the ushort cast, and NBits 0 returns 0.
        /// </summary>
        private ushort GetByte16(ushort NBits, byte Corrimiento)
        {
            int c;
            ushort e = 0;
            for (c = 0; c < NBits; c++)
            {
                e = ((ushort)(e | (1 << (Corrimiento + c))));
            }
            ushort result = e;
            return result;
        }
        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection on the runtime
        /// type. In a remote desktop session the control is left unchanged.
        /// </summary>
        public void SetDoubleBuffered(Control c)
        {
            PropertyInfo e;
            Type type;
            e = null;
            type = c.GetType();
            if (SystemInformation.TerminalServerSession)
            {
                return;
            }
            e = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            e.SetValue(c, true, null);
        }

        /// <summary>
        /// The culture's decimal separator becomes the good one and the other mark becomes the bad
        /// one; 44 and 46 are the character codes of ',' and '.'. For example, a culture using "."
        /// gives good "." (46) and bad "," (44). Any separator other than these two keeps the comma
        /// default set first.
        /// </summary>
        public void InitStringSeparator()
        {
            string c;
            c = null;
            c = GetNumberDecimalSeparator();
            S_NDSeparator_Good = ",";
            S_NDSeparator_Bad = ".";
            C_NDSeparator_Good = 44;
            C_NDSeparator_Bad = 46;
            if (c == ".")
            {
                S_NDSeparator_Good = ".";
                S_NDSeparator_Bad = ",";
                C_NDSeparator_Good = 46;
                C_NDSeparator_Bad = 44;
                return;
            }
            if (c == ",")
            {
                S_NDSeparator_Good = ",";
                S_NDSeparator_Bad = ".";
                C_NDSeparator_Good = 44;
                C_NDSeparator_Bad = 46;
            }
        }
        public string GetNumberDecimalSeparator()
        {
            System.Globalization.CultureInfo c;
            String e;
            c = null;
            c = System.Globalization.CultureInfo.CurrentCulture;
            e = c.NumberFormat.NumberDecimalSeparator;
            return e;
        }
        /// <summary>
        /// Copies the check state, the port, model and version indexes, and the label texts from
        /// one selector to another. SetFunc_Conectar passes the same object twice, which only
        /// refreshes the version list and the label visibility.
        /// </summary>
        public void VSPortCopy(VSPort VSPortDestino, VSPort VSPortOrigen)
        {
            VSPortDestino.CBOnline.Checked = VSPortOrigen.CBOnline.Checked;
            // Setting an index beyond the destination's port list throws
            // ArgumentOutOfRangeException; it is ignored, so the destination keeps its own port.
            try
            {
                VSPortDestino.CBPuerto.SelectedIndex = VSPortOrigen.CBPuerto.SelectedIndex;
            }
            catch (Exception)
            {
            }
            VSPortDestino.CBModelo.SelectedIndex = VSPortOrigen.CBModelo.SelectedIndex;
            // Called after the model index is copied and before the version index, so the version
            // index is applied to the list rebuilt by this call.
            VSPortDestino.UpdateCBVersion();
            VSPortDestino.CBVersion.SelectedIndex = VSPortOrigen.CBVersion.SelectedIndex;
            VSPortDestino.LAnalizando.Text = VSPortOrigen.LAnalizando.Text;
            VSPortDestino.LCOMN.Text = VSPortOrigen.LCOMN.Text;
            // The status labels show only while the connection state is nonzero.
            if (Module1.EstadoConexion != 0)
            {
                VSPortDestino.LAnalizando.Visible = true;
                VSPortDestino.LCOMN.Visible = true;
            }
            else
            {
                VSPortDestino.LAnalizando.Visible = false;
                VSPortDestino.LCOMN.Visible = false;
            }
            VSPortDestino.PuertoDefault = VSPortOrigen.PuertoDefault;
        }
        /// <summary>
        /// Replace changes every occurrence of ".origin" in the string, not just the suffix; for
        /// example, "a.rcf" with rcb and rcf gives "a.rcb".
        /// </summary>
        private string ChangeString_OfExtension(string CadenaS, string ExtensionDestino, string ExtensionOrigen)
        {
            string Cadena = CadenaS.Replace("." + ExtensionOrigen, "." + ExtensionDestino);
            return Cadena;
        }
        /// <summary>
        /// The first extension in list order that the string ends with is cut from its last
        /// occurrence, which is the suffix. A name with no match is returned unchanged; the test is
        /// case-sensitive.
        /// </summary>
        private string RemoveExtension_OfString(string CadenaS, string[] Extension)
        {
            int Indice = 0;
            while (Indice < Extension.Length && !CadenaS.EndsWith("." + Extension[Indice]))
            {
                Indice++;
            }
            if (Indice < Extension.Length)
            {
                CadenaS = CadenaS.Remove(CadenaS.LastIndexOf("." + Extension[Indice]));
            }
            return CadenaS;
        }
        /// <summary>
        /// Returns the first listed extension that ends the string, or "Error" when none does;
        /// callers compare against that text. For example, "C:\p\x.dtg" with {"rcf","dtg"} gives
        /// "dtg".
        /// </summary>
        private string String_OfExtension(string CadenaS, string[] Extension)
        {
            int Indice = 0;
            while (Indice < Extension.Length && !CadenaS.EndsWith("." + Extension[Indice]))
            {
                Indice++;
            }
            if (Indice < Extension.Length)
            {
                return Extension[Indice];
            }
            return "Error";
        }
        /// <summary>
        /// Returns the 1-based position of the matching extension, or 0 when none matches, so
        /// callers subtract 1 before indexing the array.
        /// </summary>
        private byte String_IsEndsWith(string CadenaS, string[] Extension)
        {
            int Indice = 0;
            while (Indice < Extension.Length && !CadenaS.EndsWith("." + Extension[Indice]))
            {
                Indice++;
            }
            if (Indice < Extension.Length)
            {
                return (byte)(Indice + 1);
            }
            return 0;
        }
        private int GetNFiles(string[] Extension)
        {
            return 0;
        }
        /// <summary>
        /// Each call uses up one pending change from the fFileSystemChanged counter, so a count of
        /// 3 gives three true results and then false.
        /// </summary>
        private bool IsFilesChange(string[] Extension)
        {
            bool result;
            if (fFileSystemChanged != 0)
            {
                fFileSystemChanged -= 1;
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        private void GetProyectos()
        {
            // Layout is suspended while the list is sorted and refilled, so it is laid out once at
            // ResumeLayout.
            LVArchivo.SuspendLayout();
            OrdenarProyectos(Extension_VectorH);
            GetLVArchivo_Orden();
            LVArchivo.ResumeLayout();
        }
        /// <summary>
        /// Returns the first selected item, or null when none is selected. It also sets ASelected
        /// to 1 or 0, and callers test that flag rather than the return value, so ASelected is only
        /// valid right after this call.
        /// </summary>
        private ListViewItem GetSelectedItem(ListView ListViewX)
        {
            ListViewItem listViewItem;
            IEnumerator enumerator;
            ListView.SelectedListViewItemCollection selectedListViewItemCollection;
            listViewItem = null;
            selectedListViewItemCollection = ListViewX.SelectedItems;
            enumerator = selectedListViewItemCollection.GetEnumerator();
            listViewItem = null;
            if (enumerator.MoveNext())
            {
                listViewItem = (ListViewItem)enumerator.Current;
                ASelected = 1;
            }
            else
            {
                ASelected = 0;
            }
            ListViewItem result = listViewItem;
            return result;
        }
        private void SetFunc_LVArchivo_SelectedIndexChanged()
        {
            int Indice;
            string Detalle;
            ListViewItem selectedItem;
            Detalle = null;
            selectedItem = GetSelectedItem(LVArchivo);
            RTAyuda_1.Clear();
            if (ASelected != 0)
            {
                // The item's Tag holds an index into LVCItemX, whose entries give the computer,
                // version, last access and location shown.
                Indice = Convert.ToInt32(selectedItem.Tag);
                Detalle = "Computadora" + LVCItemX[Indice].LVComputadora + "\n" + "Versión" + LVCItemX[Indice].LVVersion + "\n" + "Último acceso" + LVCItemX[Indice].LVFecha + "\n" + "Ubicación" + LVCItemX[Indice].LVUbicacion;
                RTAyuda_1.Text = Detalle;
                return;
            }
            // With nothing selected, a help RTF is loaded from a path relative to the working
            // directory; if it cannot be read, the box is left empty.
            try
            {
                RTAyuda_1.LoadFile("Recursos\\R\\1.00\\VProyect\\Detalles.rtf");
            }
            catch (FileNotFoundException)
            {
                RTAyuda_1.Clear();
            }
            catch (Exception)
            {
                RTAyuda_1.Clear();
            }
        }
        private void LVArchivo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFunc_LVArchivo_SelectedIndexChanged();
        }
        /// <summary>
        /// True only when a project is open, the program is not closing and
        /// fGuardadoProyecto_Exitoso is nonzero. Opening another file then goes through the save
        /// prompt first.
        /// </summary>
        private bool GetStateProyect()
        {
            bool result;
            if (Module1.EstadoProyecto != 0 && fCerrarPrograma == 0 && fGuardadoProyecto_Exitoso != 0)
            {
                result = true;
                return result;
            }
            result = false;
            return result;
        }
        /// <summary>
        /// The order matters: the path fields are set first, the file text is loaded, the current
        /// project is closed (which disconnects and clears the tables), and then GetFileDatos
        /// parses RFileText with file type 1. Any exception along the way ends in the read error
        /// message.
        /// </summary>
        private void LVArchivo_DoubleClick_Func(string RutaArchivo)
        {
            try
            {
                SetDirectoriosDefault(RutaArchivo, Extension_VectorH);
                if (String_OfExtension(RutaArchivo, Extension_VectorH) != "Error")
                {
                    RFileText.LoadFile(RutaArchivo);
                }
                SetFunc_CerrarProyecto();
                TipoFinalDeArchivo = 1;
                GetFileDatos();
                Module1.fTituloProyecto = 1;
            }
            catch (Exception)
            {
                MessageBox.Show("No se ha podido abrir el archivo", "Error de lectura", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
        }
        /// <summary>
        /// The path comes from LVCItemX through the item's Tag and is kept in RutaArchivoAux, so
        /// the save prompt can open it later. Log files (dtg) open directly, without the save
        /// prompt.
        /// </summary>
        private void LVArchivo_DoubleClick(object sender, EventArgs e)
        {
            FormClosingEventArgs e2;
            String Ruta;
            ListViewItem selectedItem;
            ListView listView = (ListView)sender;
            selectedItem = GetSelectedItem(listView);
            Ruta = LVCItemX[Convert.ToInt32(selectedItem.Tag)].LVUbicacion;
            RutaArchivoAux = Ruta;
            if (String_OfExtension(Ruta, Extension_VectorH) == "dtg")
            {
                SetFunc_AbrirLog(Ruta);
            }
            else if (GetStateProyect())
            {
                e2 = null;
                SetFunc_AskGuardarProyecto(e2, 1);
            }
            else
            {
                LVArchivo_DoubleClick_Func(RutaArchivoAux);
            }
        }
        /// <summary>
        /// FilterIndex is 1-based, so the dialog starts on the second filter. Only rcf files are
        /// loaded into RFileText here. An unrecognized extension stops with a message before any
        /// path field changes.
        /// </summary>
        public void AbrirProyecto(string Filtros, string[] Extension)
        {
            String ExtensionArchivo;
            FormClosingEventArgs e;
            ExtensionArchivo = null;
            OFileGeneral.InitialDirectory = DirectorioDefault;
            OFileGeneral.Filter = Filtros;
            OFileGeneral.FilterIndex = 2;
            if (OFileGeneral.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ExtensionArchivo = String_OfExtension(OFileGeneral.FileName, Extension);
                    if (ExtensionArchivo == "rcf")
                    {
                        RFileText.LoadFile(OFileGeneral.FileName);
                    }
                    else if (ExtensionArchivo == "Error")
                    {
                        MessageBox.Show("No se ha podido abrir el archivo", "Error de lectura", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        return;
                    }
                    SetDirectoriosDefault(OFileGeneral.FileName, Extension);
                }
                catch (Exception)
                {
                    MessageBox.Show("No se ha podido abrir el archivo", "Error de lectura", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    return;
                }
                // The project is replaced only when the file type is 0 or 1. The chosen file is
                // then read by LVArchivo_DoubleClick_Func, now or after the save prompt's answer,
                // so GetFileDatos below runs only for other types.
                if (TipoFinalDeArchivo == 0 || TipoFinalDeArchivo == 1)
                {
                    if (GetStateProyect())
                    {
                        RutaArchivoAux = OFileGeneral.FileName;
                        e = null;
                        SetFunc_AskGuardarProyecto(e, 1);
                    }
                    else
                    {
                        LVArchivo_DoubleClick_Func(DirectorioDefaultCompleto);
                    }
                    return;
                }
                // For other file types, the text already in RFileText is parsed, and the title
                // shows the project path unless the file is a dtg log.
                GetFileDatos();
                if (ExtensionArchivo != "dtg")
                {
                    Module1.fTituloProyecto = 1;
                }
            }
        }
        /// <summary>
        /// Splits on backslashes only, e.g. "C:\Proy\a.rcf" gives NombreDefault "a" and
        /// DirectorioDefault "C:\Proy\". A path with no backslash makes the whole string both the
        /// name and, with "\" appended, the directory.
        /// </summary>
        private void SetDirectoriosDefault(string DirectorioDefaultCompletoX, string[] Extension)
        {
            DirectorioDefaultCompleto = DirectorioDefaultCompletoX;
            Directorios = DirectorioDefaultCompletoX.Split(new char[]
            {
                '\\'
            });
            NombreDefault = Directorios[Directorios.Length - 1];
            byte IndiceExtension = String_IsEndsWith(NombreDefault, Extension);
            if (IndiceExtension != 0)
            {
                try
                {
                    string Nombre = NombreDefault;
                    NombreDefault = Nombre.Remove(Nombre.LastIndexOf("." + Extension[IndiceExtension - 1]));
                }
                catch (Exception)
                {
                }
            }
            // The directory is rebuilt from every piece except the last, each followed by a
            // backslash.
            DirectorioDefault = Directorios[0] + "\\";
            int Indice = 1;
            while (Indice < Directorios.Length - 1)
            {
                DirectorioDefault = DirectorioDefault + Directorios[Indice] + "\\";
                Indice++;
            }
        }

        /// <summary>
        /// Dato receives the '%'-separated fields of the loaded text. A nonzero SetFileSelected
        /// result stops with the open-datalogger limit message before the worker starts. If
        /// BWGuardar is already busy, this call starts nothing.
        /// </summary>
        private void GetFileDatos()
        {
            Dato = RFileText.Text.Split(new char[]
            {
                '%'
            });
            if (SetFileSelected() != 0)
            {
                MessageBox.Show("Se ha superado el número máximo de dataloggers abiertos simultaneamente" + ", cierre uno para poder abrir otro", "EvsaTix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                return;
            }
            IndexOfTabPage = fTablaLogSelected;
            if (!BWGuardar.IsBusy)
            {
                BWGuardar.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Saves to the current full path without a dialog, so the path fields must be set first,
        /// as SetFunc_GuardarProyecto does.
        /// </summary>
        public void GuardarProyecto()
        {
            SFileGeneral.InitialDirectory = DirectorioDefault;
            SFileGeneral.FileName = DirectorioDefaultCompleto;
            SaveFileGeneral();
        }
        public void GuardarComoProyecto(string Filtro)
        {
            SFileGeneral.Filter = Filtro;
            SFileGeneral.InitialDirectory = DirectorioDefault;
            SFileGeneral.FileName = DirectorioDefaultCompleto;
            // Overwrites the full path set just above, so the dialog opens in DirectorioDefault
            // with only the bare name filled in. Saving happens only when the dialog returns OK.
            SFileGeneral.FileName = NombreDefault;
            if (SFileGeneral.ShowDialog() == DialogResult.OK)
            {
                SaveFileGeneral();
            }
        }
        private void SaveFileGeneral()
        {
            SetFileDatos();
        }
        /// <summary>
        /// BWGuardar is shared with GetFileDatos; only this path sets fGuardando to 1 before
        /// starting it.
        /// </summary>
        private void SetFileDatos()
        {
            try
            {
                // With no tab selected, SelectedIndex is -1 and the lookup throws; the catch keeps
                // the previous IndexOfTabPage.
                IndexOfTabPage = fLog_SelectedIndex[TCGraficoLog.SelectedIndex];
            }
            catch (Exception)
            {
            }
            fGuardando = 1;
            if (!BWGuardar.IsBusy)
            {
                BWGuardar.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Reads comma-separated switches: field 0 shows PEstadoPc and TBoxLine, field 1 chooses
        /// whether PEstadoPc goes to the front or the back, and field 2 sets Cont2Init. There is no
        /// try here, so a missing file or a non-numeric field throws to the caller.
        /// </summary>
        private void GetCompileConfig()
        {
            String[] Campos;
            RichTextBox richTextBox;
            Campos = null;
            richTextBox = new RichTextBox();
            richTextBox.LoadFile("Recursos\\Compiler\\Debug.txt");
            Campos = richTextBox.Text.Split(new char[]
            {
                ','
            });
            ND_Sleep.Value = (decimal)ND_SleepI;
            if (Convert.ToByte(Campos[0]) != 0)
            {
                PEstadoPc.Visible = true;
            }
            else
            {
                PEstadoPc.Visible = false;
            }
            if (Convert.ToByte(Campos[0]) != 0)
            {
                VActualizacionM.TBoxLine.Visible = true;
            }
            else
            {
                VActualizacionM.TBoxLine.Visible = false;
            }
            if (Convert.ToByte(Campos[1]) == 0)
            {
                PEstadoPc.SendToBack();
            }
            else
            {
                PEstadoPc.BringToFront();
            }
            // The value is parsed as Int16 and then cut to a byte, so "300" becomes 44. Any
            // nonzero value makes the window fully transparent and sets fCont2Init to 2.
            Cont2Init = (byte)Convert.ToInt16(Campos[2]);
            if (Cont2Init != 0)
            {
                Opacity = 0.0;
                fCont2Init = 2;
            }
        }
        /// <summary>
        /// Applies a dark style and turns on double buffering. Unlike SetDoubleBuffered, this is
        /// done even in remote sessions. Columns[0] requires at least one column to exist, or the
        /// call throws.
        /// </summary>
        private void InitDataGridTable(DataGridView DataGridViewX)
        {
            PropertyInfo Propiedad;
            Type type;
            Propiedad = null;
            type = DataGridViewX.GetType();
            DataGridViewX.EnableHeadersVisualStyles = false;
            DataGridViewX.RowTemplate.DividerHeight = 0;
            DataGridViewX.Columns[0].DividerWidth = 0;
            Color backgroundColor = Color.FromArgb(34, 34, 34);
            DataGridViewX.BackgroundColor = backgroundColor;
            Color backColor = Color.FromArgb(34, 34, 34);
            DataGridViewX.RowHeadersDefaultCellStyle.BackColor = backColor;
            Color foreColor = Color.White;
            DataGridViewX.RowHeadersDefaultCellStyle.ForeColor = foreColor;
            Color gridColor = Color.FromArgb(34, 34, 34);
            DataGridViewX.GridColor = gridColor;
            Propiedad = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            Propiedad.SetValue(DataGridViewX, true, null);
        }
        /// <summary>
        /// The file holds model names before the '%' and, after it, one '&amp;'-separated version
        /// list per model, in the same order. For example, "A,B%1.00,1.01&amp;2.00" returns 1 for
        /// model B with version 2.00. Matching is exact string equality, and 0 means no match.
        /// </summary>
        internal static byte IsExistSoport(string ModeloI, string VersionI)
        {
            String[] Modelos;
            int Indice;
            String[] Versiones;
            String[] VersionesModelos;
            String ListaVersiones;
            RichTextBox richTextBox;
            byte IndiceModelo;
            ListaVersiones = null;
            Versiones = null;
            Modelos = null;
            VersionesModelos = null;
            richTextBox = new RichTextBox();
            richTextBox.LoadFile("Recursos\\VConexion\\Versiones.txt");
            String[] Partes = richTextBox.Text.Split(new char[]
            {
                '%'
            });
            richTextBox.Dispose();
            Modelos = Partes[0].Split(new char[]
            {
                ','
            });
            VersionesModelos = Partes[1].Split(new char[]
            {
                '&'
            });
            IndiceModelo = 0;
            while (IndiceModelo < Modelos.Length && ModeloI != Modelos[IndiceModelo])
            {
                IndiceModelo += 1;
            }
            // A model found past the last '&' group makes the lookup below throw, so the file
            // needs as many version groups as models.
            if (IndiceModelo != Modelos.Length)
            {
                ListaVersiones = VersionesModelos[IndiceModelo];
                Versiones = ListaVersiones.Split(new char[]
                {
                    ','
                });
                for (Indice = 0; Indice < Versiones.Length; Indice++)
                {
                    if (VersionI == Versiones[Indice])
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
        private void GuardaArchivo()
        {
        }
        private void WidgetOL_MouseUp(object sender, MouseEventArgs e)
        {
            fResizeWidget = 0;
        }
        /// <summary>
        /// While resizing from vertex 2, the top right corner, the widget follows the mouse; its
        /// left and bottom sides stay. Its place and size are kept in its property.
        /// </summary>
        private void WidgetOL_MouseMove(object sender, MouseEventArgs e)
        {
            if (fResizeWidget != 0 && IdVertice == 2)
            {
                // The mouse is converted from screen to POnline coordinates, the space of PosX and
                // PosY. For example, with PosY 100 and SizeY 50 the bottom is 150: the mouse at y
                // 80 gives SizeY 70 and PosY 80, while y 130 is held at the minimum height, giving
                // SizeY 40 and PosY 110.
                PROPIEDAD p = VProperty.OpPropiedad[(int)IdWidget];
                Point m = POnline.PointToClient(MousePosition);
                int abajo = p.PosY + p.SizeY;
                p.SizeX = Math.Max(m.X - p.PosX, 60);
                p.SizeY = Math.Max(abajo - m.Y, 40);
                p.PosY = abajo - p.SizeY;
                PSizeWidget[(int)IdWidget].SetBounds(p.PosX, p.PosY, p.SizeX, p.SizeY);
                WidgetOL_X[(int)IdWidget].SetSize(p.SizeX, p.SizeY);
                SetPosVertices();
            }
        }
        private void WidgetOL_MouseDown(object sender, MouseEventArgs e)
        {
            Panel panel;
            panel = (Panel)sender;
            // The handle pressed starts a resize from its corner.
            IdVertice = (byte)(panel == IVertice2 ? 2 : panel == IVertice4 ? 4 : panel == IVertice6 ? 6 : 0);
            // The flag is set for any handle, but WidgetOL_MouseMove acts only on vertex 2, so
            // handles 4 and 6 move nothing there.
            fResizeWidget = 1;
        }
        private void IVResize_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the vertex stops WidgetOL_MouseMove from resizing, even though
            // fResizeWidget stays set.
            IdVertice = 0;
        }
        private void PSizeWidget_Click(object sender, EventArgs e)
        {
            int i;
            Control control;
            control = (Control)sender;
            // Tag must be a boxed int from 0 to 49 for Equals to match. Otherwise IdWidget keeps
            // its previous value, and a null Tag throws.
            for (i = 0; i <= 49; i++)
            {
                if (control.Tag.Equals(i))
                {
                    IdWidget = (byte)i;
                    break;
                }
            }
            PSizeWidgetSelect = PSizeWidget[(int)IdWidget];
            PSizeWidgetSelect.BringToFront();
            SetPosVertices();
            SetWVerticesState(true, true);
            fResizeWidget = 1;
        }
        private void SetAyudaIzq(bool State, string TituloX)
        {
        }
        private void SetFontDock(Label LabelX, int MaxWidth)
        {
        }
        private void SetFunc_MostrarVProcesoM(byte Tipo)
        {
        }
        /// <summary>
        /// Modes 1 and 2 call SetFunc_MostrarVProcesoM only while VProcesoM is hidden. Any other
        /// value hides it.
        /// </summary>
        private void SetFunc_Loading(byte fMostrarLoadingX)
        {
            if (fMostrarLoadingX == 2)
            {
                if (VProcesoM.Visible == false)
                {
                    SetFunc_MostrarVProcesoM(fMostrarLoadingX);
                    return;
                }
            }
            else if (fMostrarLoadingX == 1)
            {
                if (VProcesoM.Visible == false)
                {
                    SetFunc_MostrarVProcesoM(fMostrarLoadingX);
                    return;
                }
            }
            else if (VProcesoM.Visible)
            {
                VProcesoM.Visible = false;
            }
        }
        /// <summary>
        /// The minor number is written as two digits, e.g. 1 and 5 give "1.05", and 2 and 37 give
        /// "2.37". Values of 100 or more print all their digits, so 123 gives "1.123".
        /// </summary>
        private string GetStringVersion(int Entero, int Decimal)
        {
            string Cadena = Convert.ToString(Entero) + "." + Convert.ToString(Decimal / 10) + Convert.ToString(Decimal % 10);
            return Cadena;
        }
        /// <summary>
        /// For example, 1 and 5 give 105. This keeps the same order as GetStringVersion while the
        /// minor number is 0 to 99.
        /// </summary>
        private int GetIntegerVersion(int Entero, int Decimal)
        {
            return Entero * 100 + Decimal;
        }


        /// <summary>
        /// Packs the eight property values in the order SetValue takes them and runs the widget's
        /// delegate on the UI thread. Invoke waits for it to finish, and any failure, such as a
        /// disposed form, skips the update.
        /// </summary>
        private void Func_SetValue_WidgetOL_Invoke_X(byte Id)
        {
            var ListArgs = new List<Object>();
            ListArgs.Add(VProperty.OpPropiedad[Id].Variable);
            ListArgs.Add(VProperty.OpPropiedad[Id].PuntoRojo);
            ListArgs.Add(VProperty.OpPropiedad[Id].Condicion);
            ListArgs.Add(VProperty.OpPropiedad[Id].Maximo);
            ListArgs.Add(VProperty.OpPropiedad[Id].Minimo);
            ListArgs.Add(VProperty.OpPropiedad[Id].DecimalesAux);
            ListArgs.Add(VProperty.OpPropiedad[Id].WidgetIndex);
            ListArgs.Add(VProperty.OpPropiedad[Id].IUnidad);
            try
            {
                this.Invoke(WidgetOL_X[Id].myDelegate, ListArgs.ToArray());
            }
            catch(Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Calls the widget directly, so it must run on the UI thread; the Invoke variant above is
        /// for other threads.
        /// </summary>
        private void Func_SetValue_WidgetOL_X(byte Id)
        {
            WidgetOL_X[Id].SetValue(VProperty.OpPropiedad[Id].Variable,
                VProperty.OpPropiedad[Id].PuntoRojo,
                VProperty.OpPropiedad[Id].Condicion,
                VProperty.OpPropiedad[Id].Maximo,
                VProperty.OpPropiedad[Id].Minimo,
                VProperty.OpPropiedad[Id].DecimalesAux,
                VProperty.OpPropiedad[Id].WidgetIndex,
                VProperty.OpPropiedad[Id].IUnidad);
        }
        /// <summary>
        /// With project state 2 the file is saved without a dialog, and an rcf path is changed to
        /// rcb, e.g. "C:\p\a.rcf" becomes "C:\p\a.rcb". The old path is kept in
        /// DirectorioDefaultCompletoHAux and fChangeExtension is set. Other states use Save As.
        /// </summary>
        private void SetFunc_GuardarProyecto()
        {
            if (Module1.EstadoProyecto == 2)
            {
                IndexOfNivel1[1] = 0;
                TipoFinalDeArchivo = 0;
                if (String_OfExtension(DirectorioDefaultCompletoH, Extension_VectorH) == "rcf")
                {
                    DirectorioDefaultCompletoHAux = DirectorioDefaultCompletoH;
                    DirectorioDefaultCompletoH = ChangeString_OfExtension(DirectorioDefaultCompletoH, "rcb", "rcf");
                    fChangeExtension = 1;
                }
                // Must come before GuardarProyecto, which reads the path fields set here.
                SetDirectoriosDefault(DirectorioDefaultCompletoH, Extension_VectorH);
                GuardarProyecto();
                return;
            }
            SetFunc_GuardarComoProyecto();
        }
        private void SetFunc_GuardarComoProyecto()
        {
            TipoFinalDeArchivo = 0;
            GuardarComoProyecto(FileFiltro_Guardar);
        }
        private void SetFunc_Conectar()
        {
            byte IndicePuerto;
            VConexionM.VSPortVentana.BuscarPuertos(VConexionM.VSPortVentana.CBPuerto);
            // FindString returns -1 when no item starts with the port name, and the byte cast
            // turns that into 255, which picks item 0. FindString matches by prefix, ignoring
            // case, and takes the first such item.
            IndicePuerto = (byte)VConexionM.VSPortVentana.CBPuerto.FindString(serialPort.PortName);
            if (IndicePuerto == byte.MaxValue)
            {
                VConexionM.VSPortVentana.CBPuerto.SelectedIndex = 0;
            }
            else
            {
                VConexionM.VSPortVentana.CBPuerto.SelectedIndex = IndicePuerto;
            }
            VConexionM.VSPortVentana.PuertoDefault = serialPort.PortName;
            VSPortCopy(VConexionM.VSPortVentana, VConexionM.VSPortVentana);
            // Item 0 selects mode 0; any other port selects mode 1.
            if (VConexionM.VSPortVentana.CBPuerto.SelectedIndex != 0)
            {
                VConexionM.VSPortVentana.ActiveMode(1);
                return;
            }
            VConexionM.VSPortVentana.ActiveMode(0);
        }
        private void SetFunc_Desconectar()
        {
            // Close errors are ignored so that the connection state below is always reset. The
            // final step sets the state to 0.
            Module1.SubState = 0u;
            try
            {
                serialPort.Close();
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
            VConexionM.VSPortVentana.SetDesconectarState();
            // The log window cannot be used without the link.
            VPFlashLogM.SetRestriccion(2);
            Module1.ty = 0;
            SetStateConexion_Func(0);
            Module1.State = 0u;
        }

        /// <summary>
        /// OpPropiedad, WidgetOL_X and PSizeWidget share an index, so the two widget arrays must be
        /// at least as long as OpPropiedad. Entries with State 1 are placed, filled and added to
        /// POnline; all others are removed from it.
        /// </summary>
        private void Func_Init_Widgets_X()
        {
            int Indice = 0;
            while (Indice < VProperty.OpPropiedad.Length)
            {
                if (VProperty.OpPropiedad[Indice].State == 1)
                {
                    WidgetOL_X[Indice].SetValueInit(VProperty.OpPropiedad[Indice].Canal, VProperty.OpPropiedad[Indice].Unidad);
                    Point location = new Point(VProperty.OpPropiedad[Indice].PosX, VProperty.OpPropiedad[Indice].PosY);
                    PSizeWidget[Indice].Location = location;
                    PSizeWidget[Indice].Width = VProperty.OpPropiedad[Indice].SizeX;
                    PSizeWidget[Indice].Height = VProperty.OpPropiedad[Indice].SizeY;
                    POnline.Controls.Add(PSizeWidget[Indice]);
                    Func_SetValue_WidgetOL_X((byte)Indice);
                    WidgetOL_X[Indice].SetSize(VProperty.OpPropiedad[Indice].SizeX, VProperty.OpPropiedad[Indice].SizeY);
                }
                else
                {
                    POnline.Controls.Remove(PSizeWidget[Indice]);
                }
                Indice++;
            }
        }
        /// <summary>
        /// Returns 0 when the first Largo bytes are equal, and 255 at the first difference. Largo 0
        /// returns 0. Both buffers must hold Largo bytes.
        /// </summary>
        private unsafe byte CompareChar(byte* ptrDestino, byte* ptrOrigen, byte Largo)
        {
            int Indice = 0;
            while (Indice < Largo)
            {
                if (ptrDestino[Indice] != ptrOrigen[Indice])
                {
                    return byte.MaxValue;
                }
                Indice++;
            }
            return 0;
        }
        /// <summary>
        /// For example, "Name - Version - [path]": with a project open, menus 0 to 2 show the H
        /// path and higher menus the D path; with none open, DirectorioPrincipal is shown.
        /// </summary>
        private string GetProgramTitle()
        {
            string Titulo = SoftwareName + " - " + SoftwareVersion;
            if (Module1.fTituloProyecto != 0)
            {
                if (IndexOfNivel0 <= 2)
                {
                    Titulo = Titulo + " - [" + DirectorioDefaultCompletoH + "]";
                }
                else
                {
                    Titulo = Titulo + " - [" + DirectorioDefaultCompletoD + "]";
                }
            }
            else
            {
                Titulo = Titulo + " - [" + DirectorioPrincipal + "]";
            }
            return Titulo;
        }
        /// <summary>
        /// Disconnects first, then clears the four tables and resets the project flags.
        /// LVArchivo_DoubleClick_Func calls it before parsing a new file.
        /// </summary>
        private void SetFunc_CerrarProyecto()
        {
            SetFunc_Desconectar();
            SetPanel(0);
            TLEntradas.Controls.Clear();
            TLSalidas.Controls.Clear();
            TLFunciones.Controls.Clear();
            TLSalidas_Adj.Controls.Clear();
            Module1.fTituloProyecto = 0;
            Module1.EstadoProyecto = 0;
            fAbrirArchivo = 0;
            TipoFinalDeArchivo = 0;
            Module1.ComandoDatalog = 0;
            Module1.yr = 0;
        }
        /// <summary>
        /// TLFuncionX_Func needs OpPinesFunc.Length + 1 entries; the extra one is the
        /// "Sincronizado" panel in column 1, with TLSalidas put back in column 0. A failure leaves
        /// the tables partly filled.
        /// </summary>
        private void InitTLFunciones()
        {
            try
            {
                TLSalidas_Adj.Controls.Clear();
                TLFunciones.Controls.Clear();
                byte Indice = 0;
                while (Indice < OpPinesFunc.Length)
                {
                    TLFuncionX_Func[Indice].SetTitulo(OpPinesFunc[Indice], OpPinesFunc_D[Indice]);
                    TLFunciones.Controls.Add(TLFuncionX_Func[Indice].TPanel,Indice, 0);
                    Indice += 1;
                }
                TLFuncionX_Func[OpPinesFunc.Length].SetTitulo("Sincronizado");
                TLSalidas_Adj.Controls.Add(TLFuncionX_Func[OpPinesFunc.Length].TPanel, 1, 0);
                TLSalidas_Adj.Controls.Add(TLSalidas, 0, 0);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// For example, level-1 index 3 and level-2 index 1 under the current top menu give "3_1".
        /// </summary>
        private string GetStringDirectory_SubMenu()
        {
            string result;
            string text = Convert.ToString(IndexOfNivel1[(int)IndexOfNivel0]) + "_";
            result = text + Convert.ToString(IndexOfNivel2[(int)IndexOfNivel0]);
            return result;
        }
        /// <summary>
        /// Indexes are 1-based, and 0 skips that level. The collapse flags, fRecursivo and
        /// EtapaCargar are set before the clicks run.
        /// </summary>
        private void SetOpcion(byte Idex0, byte Idex1, byte Idex2, bool fCollapsedUpX, bool fCollapsedIzqX)
        {
            fCollapsedUp[Idex0] = (byte)(fCollapsedUpX ? 1 : 0);
            fCollapsedIzq[Idex0] = (byte)(fCollapsedIzqX ? 1 : 0);
            fRecursivo = 1;
            EtapaCargar = 1;
            if (Idex0 != 0)
            {
                LTMenu_X_Click_Func(LTMenu_X[Idex0 - 1], fCollapsedUpX);
            }
            if (Idex1 != 0)
            {
                // On top menu 2, a two-space entry is blank, so the index moves to the next entry.
                if (IndexOfNivel0 == 2 && Menu_Top[IndexOfNivel0 - 1][Idex1 - 1] == "  ")
                {
                    Idex1 += 1;
                }
                LBMenu_X_Click_Func(LBMenu_X[Idex1 - 1], fCollapsedIzqX);
            }
            if (Idex2 != 0)
            {
                LSubMenu1_Click_Func(LSubMenu_X[IndexOfNivel0 - 1][Idex2 - 1]);
            }
        }
        /// <summary>
        /// Copies Size shorts; zero or negative copies nothing. The caller must size both buffers.
        /// </summary>
        private unsafe void SetVectorOnline(short* ptrVectorDestino, short* ptrVectorOrigen, short Size)
        {
            int Indice = 0;
            while (Indice < Size)
            {
                ptrVectorDestino[Indice] = ptrVectorOrigen[Indice];
                Indice++;
            }
        }
        /// <summary>
        /// Divides by 10, rounding up when the last digit is 5 or more: 125 gives 13 and 124 gives
        /// 12. A negative remainder never reaches 5, so -15 gives -1.
        /// </summary>
        private short GetRedondeo(short ValorX)
        {
            if (ValorX % 10 >= 5)
            {
                ValorX /= 10;
                ValorX += 1;
            }
            else
            {
                ValorX /= 10;
            }
            return ValorX;
        }
        private void ClearGraphics(Label Fondo)
        {
        }
        private void SetCirculo(Control PrincipalX, Point PosicionX, int Radio, Color ColorX)
        {
            SolidBrush solidBrush;
            Graphics graphics;
            solidBrush = null;
            // Whatever is drawn disappears on the next repaint. Radio is used as the diameter.
            graphics = PrincipalX.CreateGraphics();
            solidBrush = new SolidBrush(ColorX);
            graphics.FillEllipse(solidBrush, PosicionX.X, PosicionX.Y, Radio, Radio);
            solidBrush.Dispose();
            graphics.Dispose();
        }
    }
}
