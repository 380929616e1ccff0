using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace AplicacionGenerica
{
	public partial class VPrincipal : System.Windows.Forms.Form
	{
		//Form reemplaza a los métodos dispose para limpiar la lista de componentes.
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					bbw();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		private void BSuma_MouseLeave(object sender, EventArgs e)
		{
			if (sender == this.BSuma)
			{
				this.BSuma.BackColor = Color.Transparent;
			}
			if (sender == this.BResta)
			{
				this.BResta.BackColor = Color.Transparent;
			}
			if (sender == this.BProducto)
			{
				this.BProducto.BackColor = Color.Transparent;
			}
			if (sender == this.BProductoLess)
			{
				this.BProductoLess.BackColor = Color.Transparent;
			}
			if (sender == this.BIgual)
			{
				this.BIgual.BackColor = Color.Transparent;
			}
			if (sender == this.BInterpolado)
			{
				this.BInterpolado.BackColor = Color.Transparent;
			}
		}
		private void SContainerIzq_SplitterMoved(object sender, SplitterEventArgs e)
		{
			
			if ((this.IndexOfNivel0 == 3))
			{
				this.InitSubMenu();
			}
		}
		/// <summary>
		/// Formats Numero as fixed-point text with exactly NDecimales digits after
		/// S_NDSeparator_Good, independent of the current culture. Example: Numero 3.14159 with
		/// NDecimales 2 gives p 100, c 314, so the result is "3" + separator + "14".
		/// </summary>
		private string Convert2String(double Numero, byte NDecimales)
		{
			string Cadena = null;
			int i;
			int PrimerExponente;
			Cadena = Convert.ToString(Numero);
			int p = Convert.ToInt32(Math.Pow(10d, NDecimales));
			int c = Convert.ToInt32(Numero * p);
			// With zero decimals, Cadena keeps the plain Convert.ToString(Numero) result, and no
			// separator or rounding is applied.
			if (NDecimales != 0)
			{
				// When the scaled value is negative but smaller in size than p, integer division c
				// / p gives 0 and the sign would be lost. Writing "-0" keeps it, so -0.05 with two
				// decimals becomes "-0" + separator + "05".
				if ((p > Math.Abs(c) & c < 0))
				{
					Cadena = "-0";
				}
				else
				{
					Cadena = Convert.ToString(c / p);
				}
				Cadena = Cadena + VPrincipal.S_NDSeparator_Good;
				// Once the integer part carries the sign, the fraction digits are taken from the
				// absolute value. This prevents the % 10 results from coming out negative.
				c = Math.Abs(c);
				PrimerExponente = NDecimales - 1;
				// Emits the fraction digits from the most significant one down. With c 314, the p
				// values 10 and then 1 produce the digits 1 and then 4.
				for (i = PrimerExponente; i >= 0; i += -1)
				{
					p = Convert.ToInt32(Math.Pow(10d, i));
					Cadena = Cadena + Convert.ToString(c / p % 10);
				}
			}
			return Cadena;

		}
		/// <summary>
		/// Derives the number of decimals from the channel's IntervaloBase by multiplying by ten
		/// until the value reaches 1. For example, 0.01 needs 2 steps, so 2 decimals; any interval
		/// of 1 or more needs 0.
		/// </summary>
		private void SetValDataLog(byte SerieI)
		{
			double CantDecimal;
			string LVA;
			LVA = null;
			double Intervalo = Dataloguer_Canal[(int)SerieI].IntervaloBase;
			CantDecimal = 0d;
			// The loop only ends once the value reaches 1, so an IntervaloBase of zero or below
			// keeps it running indefinitely.
			for (; ; )
			{
				if (Intervalo >= 1d) break;
				Intervalo *= 10d;
				CantDecimal += 1d;
			}
			Dataloguer_Canal[(int)SerieI].LPosXY.AutoSize = true;
			double Yvalor;
			Yvalor = TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].GetPointInterpolado(SerieI, VPrincipal.PosicionX);
			Yvalor = Math.Round(Yvalor, (int)CantDecimal);
			LVA = Convert2String(Yvalor, (byte)CantDecimal) + Dataloguer_Canal[(int)SerieI].Unidad;
			Dataloguer_Canal[(int)SerieI].LPosXY.Text = Convert2String(Yvalor, (byte)CantDecimal) + Dataloguer_Canal[(int)SerieI].Unidad;

			// Keeps the readout label right-aligned, 20 pixels from the right edge of
			// SubMenuLayoutPanel. It is placed after AutoSize and the new text, so the Width it
			// uses is already current.
			Dataloguer_Canal[(int)SerieI].LPosXY.Location = new Point(SubMenuLayoutPanel.Width - Dataloguer_Canal[(int)SerieI].LPosXY.Width - 20, 5);


			// Only the channel selected in the submenu writes its "(x seg ; value)" readout into
			// the X axis title. IndexOfNivel2 is 1-based, hence the - 1.
			if ((int)SerieI == IndexOfNivel2[(int)IndexOfNivel0] - 1)
			{

				TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ChartAreaX.AxisX.Title = "(" + PosicionXX + "seg ; " + LVA + ")";
			}
			else if (VPrincipal.StateCursor == false)
			{
				TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ClearCruz();
			}
		}

		

		private void ChartX_MouseEnter(object sender, EventArgs e)
		{
			VPrincipal.StateCursor = true;
		}

		private void ChartX_MouseHover(object sender, EventArgs e)
		{
			VPrincipal.StateCursor = true;
		}

		private void ChartX_MouseLeave(object sender, EventArgs e)
		{
			TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ClearCruz();
			VPrincipal.StateCursor = false;
		}



		/// <summary>
		/// Narrows the view by intervalo on both sides when the remaining width allows it.
		/// Otherwise it moves only the lower bound and keeps the upper bound. All three values are
		/// rounded to 2 decimals first, so the bounds stay stable.
		/// </summary>
		private void SetZoomIn(double minimo, double maximo, double intervalo)
		{
			minimo = Math.Round(minimo, 2);
			maximo = Math.Round(maximo, 2);
			intervalo = Math.Round(intervalo, 2);
			if ((minimo + intervalo < maximo - intervalo))
			{
				this.SetZoom(minimo + intervalo, maximo - intervalo);

			}
			else if ((minimo + intervalo < maximo))
			{

				this.SetZoom(minimo + intervalo, maximo);
			}
			else if ((maximo - intervalo > minimo))
			{
				this.SetZoom(minimo, maximo + intervalo);
			}
		}

		/// <summary>
		/// Widens the view by intervalo on each side, but only while both new bounds stay within
		/// the axis Minimum and Maximum. Otherwise it snaps to the full axis range.
		/// </summary>
		private void SetZoomOut(double minimo, double maximo, double intervalo)
		{
			minimo = Math.Round(minimo, 2);
			maximo = Math.Round(maximo, 2);
			intervalo = Math.Round(intervalo, 2);
			if ((minimo - intervalo >= TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ChartAreaX.AxisX.Minimum & maximo + intervalo <= TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ChartAreaX.AxisX.Maximum))
			{
				this.SetZoom(minimo - intervalo, maximo + intervalo);
			}
			else
			{
				this.SetZoom(TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ChartAreaX.AxisX.Minimum, TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].ChartAreaX.AxisX.Maximum);
			}
		}
		/// <summary>
		/// Starts from the chart's base Intervalo and doubles it until the visible span holds at
		/// most 10 intervals. Example: a span of 100 with a base of 3 gives 3, then 6, then 12,
		/// which is about 8.3 divisions.
		/// </summary>
		private double GetIntervaloView(double maximo, double minimo)
		{
			double Intervalo;
			Intervalo = TCGraphicLogX[(int)VPrincipal.fLog_SelectedIndex[TCGraficoLog.SelectedIndex]].Intervalo;
			while (true)
			{
				double div = (maximo - minimo) / Intervalo;
				if ((div > 10d))
				{
					Intervalo *= 2d;
				}
				else
				{
					break;
				}
			}
			return Intervalo;
		}
		private void ChartX_AxisViewChanged(object sender, System.Windows.Forms.DataVisualization.Charting.ViewEventArgs e)
		{
			SetZoom(e.Axis.ScaleView.ViewMinimum, e.Axis.ScaleView.ViewMaximum);
		}
		private	void Set_fStateVentanas()
		{
		}
		/// <summary>
		/// Replaces the cell with a modified clone, with its value converted to double, instead of
		/// restyling it in place. If the value cannot be converted, the exception is swallowed and
		/// the cell stays unchanged.
		/// </summary>
		private void SetCellBackColor(DataGridView DataGridViewX, int y, int x, Color ColorX, Color ColorSelectedX)
		{
			double Valor;
			DataGridView dataGridView = null;
			object val = null;
			object val2 = null;

			dataGridView = null;
			val = null;
			val2 = null;
			try
			{
				Valor = Convert.ToDouble(DataGridViewX.Rows[y].Cells[x].Value);
				DataGridViewCellXX = (DataGridViewCell)DataGridViewX.Rows[y].Cells[x].Clone();
				DataGridViewCellXX.Value = Valor;
				DataGridViewCellXX.Style.BackColor = ColorX;
				DataGridViewCellXX.Style.SelectionBackColor = ColorSelectedX;
				DataGridViewX.Rows[y].Cells[x] = DataGridViewCellXX;
			}
			catch (Exception)
			{
			}
		}
		private void Func_SetValue_Widgets()
		{
			try
			{


				int IndexAux;
				IndexAux = 0;
				while (IndexAux < VProperty.OpPropiedad.Length)
				{


					// WidgetOL_X is indexed in parallel with VProperty.OpPropiedad, so both must
					// have at least as many entries. Any failure aborts the remaining widgets
					// silently.
					VProperty.OpPropiedad[IndexAux].Variable = (int)GetVar_Online(VProperty.OpPropiedad[IndexAux].Id);
					// Only widgets whose fSetSize flag is 0 are redrawn here.
					if (WidgetOL_X[IndexAux].fSetSize == 0)
					{
						this.Func_SetValue_WidgetOL_X((byte)IndexAux);
					}
					IndexAux++;
				}
			}
			catch (Exception)
			{
			}
		}
		private void BWorkDatalog_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.Func_SetValue_Widgets();
		}
		
		private void ND_X_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == C_NDSeparator_Bad)
			{
				e.KeyChar = (char)(C_NDSeparator_Good);
			}
		}
		

		/// <summary>
		/// Runs on the background worker. It moves TipoFinalDeArchivo from a request code to a
		/// completion code: 0 and 2 become 255 and append "$" to Datos, 1 becomes 253, 3 becomes
		/// 254, and 128 becomes 129.
		/// </summary>
		private void BWGuardar_DoWork(object sender, DoWorkEventArgs e)
		{
			
			Module1.yr = 1;
			this.SetGetFiles(VPrincipal.TipoFinalDeArchivo);


			VPrincipal.fGuardando = 0;
			// A close requested by BClose2 (state 8) is completed to state 9 as soon as saving
			// finishes. In that case the TipoFinalDeArchivo completion codes are not set.
			if ((VPrincipal.fCerrarPrograma == 8))
			{

				VPrincipal.fCerrarPrograma = 9;
				return;
			}
			if ((VPrincipal.TipoFinalDeArchivo == 0))
			{
				VPrincipal.Datos = VPrincipal.Datos + "$";
				VPrincipal.TipoFinalDeArchivo = 255;
				return;
			}
			else if ((VPrincipal.TipoFinalDeArchivo == 1))
			{
				VPrincipal.TipoFinalDeArchivo = 253;
				return;
			}
			else if ((VPrincipal.TipoFinalDeArchivo == 2))
			{
				VPrincipal.Datos = VPrincipal.Datos + "$";
				VPrincipal.TipoFinalDeArchivo = 255;
				return;
			}
			else if ((VPrincipal.TipoFinalDeArchivo == 3))
			{
				VPrincipal.TipoFinalDeArchivo = 254;
				return;
			}
			else if ((VPrincipal.TipoFinalDeArchivo == 128))
			{
				VPrincipal.TipoFinalDeArchivo = 129;
				return;
			}
		}

		private void agregarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Cursor Cursor;
			Cursor = this.POnline.Cursor;
			Cursor Current;
			Current = Cursor.Current;
			Point MousePosition;
			MousePosition = Cursor.Position;
			VPrincipal.PCursorWidget = this.POnline.PointToClient(MousePosition);

			this.SetWVerticesState(false, false);
			Module1.ComandoPropiedad = 1;
			VPrincipal.VPropertyM.ShowDialog(this);
			this.SetFunc_Property();
		}
		private void SetWVerticesState([MarshalAs(UnmanagedType.U1)] bool State, [MarshalAs(UnmanagedType.U1)] bool B2Front)
		{
			if (B2Front)
			{
				this.IVResize.BringToFront();
				this.IVertice0.BringToFront();
				this.IVertice2.BringToFront();
				this.IVertice4.BringToFront();
				this.IVertice6.BringToFront();
			}
			this.IVResize.Visible = State;
			this.IVertice0.Visible = State;
			this.IVertice2.Visible = State;
			this.IVertice4.Visible = State;
			this.IVertice6.Visible = State;
		}
		private void POnline_Click(object sender, EventArgs e)
		{
			this.SetWVerticesState(false, false);
		}
		private void BSuma_MouseDown(object sender, MouseEventArgs e)
		{
			Label label;

			label = (Label)sender;
			label.ImageIndex = 1;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			VPrincipal.NInvalidos_Aux = 0;
			VPrincipal.SciTiempoMax = 0;
			VPrincipal.qTimerMax = 0d;
		}
		private void RTAyuda_2_TextChanged(object sender, EventArgs e)
		{
		}
		private void button1_Click_1(object sender, EventArgs e)
		{
			VPrincipal.SciTiempoMax = 0;
		}
		/// <summary>
		/// Returns false when GetStateProyect reports no pending changes. Tipo selects the caller:
		/// 0 is form closing, 3 is BClose2, and 1 and 2 map to their own fCerrarPrograma codes.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool SetFunc_AskGuardarProyecto(FormClosingEventArgs e, byte Tipo)
		{
			bool result;

			if ((this.GetStateProyect() == true))
			{
				switch (MessageBox.Show("¿Desea guardar los cambios a" + " " + VPrincipal.NombreDefaultH + "?", "EvsaTix", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,MessageBoxOptions.ServiceNotification, false))
				{
					case DialogResult.Cancel:
					{
						if (Tipo == 0)
						{
							// Only Tipo 0 touches e, because other callers may pass a null
							// FormClosingEventArgs.
							e.Cancel = true;

						}
						break;
					}
					case DialogResult.Yes:
					{
						SetFunc_GuardarProyecto();
						if (Tipo == 0)
						{
							// The close is cancelled here and flagged as state 1, so that it can
							// be resumed after the save completes.
							VPrincipal.fCerrarPrograma = 1;
							e.Cancel = true;
						}
						else if ((Tipo == 1))
						{
							VPrincipal.fCerrarPrograma = 4;
						}
						else if ((Tipo == 2))
						{
							VPrincipal.fCerrarPrograma = 6;
						}
						else if (Tipo == 3)
						{
							VPrincipal.fCerrarPrograma = 8;
						}

						break;
					}
					case DialogResult.No:
					{
						VPrincipal.fGuardadoProyecto_Exitoso = 0;
						if ((Tipo == 1))
						{
							VPrincipal.fCerrarPrograma = 5;
						}
						else if ((Tipo == 2))
						{
							VPrincipal.fCerrarPrograma = 7;
						}
						else if (Tipo == 3)
						{

							VPrincipal.fCerrarPrograma = 9;
						}
						break;
					}
				}
				result = true;
				return result;
			}
			result = false;
			return result;
		}
		private void VPrincipal_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.SetFunc_AskGuardarProyecto(e, 0);

		}
		
		private void TCGraficoLog_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				this.EvaluatePosCloseXY(1);
			}
			catch (Exception)
			{
			}
		}
		
		
		
		
		
		
		
		private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			// The log's name and, at the tab's right end, its close mark (EvaluatePosCloseXY).
			Rectangle r = TCGraficoLog.GetTabRect(e.Index);
			e.Graphics.DrawString(TCGraficoLog.TabPages[e.Index].Text, e.Font, Brushes.Black, r.X + 4, r.Y + 4);
			e.Graphics.DrawImage(ICloseLog[0], r.Right - 16, r.Y + (r.Height - 12) / 2);
		}
		
		private void button1_Click_2(object sender, EventArgs e)
		{
			LEtapa6.Text = "No";
			VPrincipal.qTimerMax = 0;
		}
		private void NDFactor_ValueChanged(object sender, EventArgs e)
		{
		}
		private void button2_Click(object sender, EventArgs e)
		{
			this.PEstadoPc.Visible = false;
		}

		private void BClose2_Click(object sender, EventArgs e)
		{
			FormClosingEventArgs e2;

			// A null argument is acceptable here because Tipo 3 never dereferences e.
			e2 = null;
			if ((!this.SetFunc_AskGuardarProyecto(e2, 3)))
			{
				// When there was nothing to save, the close goes straight to its final state, 9.
				VPrincipal.fCerrarPrograma = 9;
			}
		}

		/// <summary>
		/// The watcher handlers only raise a flag; the file list is processed elsewhere, based on
		/// fFileSystemChanged.
		/// </summary>
		private void FSWatcher_Created(object sender,System.IO.FileSystemEventArgs e)
		{
			VPrincipal.fFileSystemChanged = 1;
		}
		private void FSWatcher_Deleted(object sender,System.IO.FileSystemEventArgs e)
		{
			VPrincipal.fFileSystemChanged = 1;
		}
		private void FSWatcher_Renamed(object sender,System.IO.RenamedEventArgs e)
		{
			VPrincipal.fFileSystemChanged = 1;
		}

		private void SetButtonState(Button BotonX, [MarshalAs(UnmanagedType.U1)] bool State)
		{
			if ((State == false))
			{
				Color background;
				background = Color.LightGray;
				BotonX.BackColor = background;
			}
			else
			{
				Color background;
				background = Color.White;
				BotonX.BackColor = background;
			}
		}
		/// <summary>
		/// Undo is enabled only when Inicio is 0, and redo only when Final is 0. An empty stack
		/// (NumOp 0) disables both.
		/// </summary>
		private void SetBCommands_State()
		{
			if ((VPrincipal.StackComando.NumOp == 0u))
			{
				this.BRedo.Enabled = false;
				this.BUndo.Enabled = false;
				return;
			}
			else
			{
				if ((VPrincipal.StackComando.Inicio != 0))
				{
					this.BUndo.Enabled = false;
				}
				else
				{
					this.BUndo.Enabled = true;
				}
				if ((VPrincipal.StackComando.Final != 0))
				{
					this.BRedo.Enabled = false;
					return;
				}
				else
				{
					this.BRedo.Enabled = true;
					return;
				}
			}
		}
		/// <summary>
		/// Attaches or detaches the handlers on exactly 16 combo boxes and 20 numeric controls, so
		/// those arrays must hold at least that many entries. Attaching twice adds duplicate
		/// subscriptions.
		/// </summary>
		private void SetState_Events([MarshalAs(UnmanagedType.U1)] bool State)
		{
			try
			{
				if (State)
				{
					int IndexSelect;
					for (IndexSelect = 0; IndexSelect < 16; IndexSelect++)
					{
						VPrincipal.comboBoxes[IndexSelect].SelectedIndexChanged += CB_1_SelectedIndexChanged;
					}
					for (IndexSelect = 0; IndexSelect < 20; IndexSelect++)
					{
						VPrincipal.numericUpDowns[IndexSelect].ValueChanged += ND_1_ValueChanged;
					}
				}
				else
				{
					int IndexSelect;
					for (IndexSelect = 0; IndexSelect < 16; IndexSelect++)
					{
						VPrincipal.comboBoxes[IndexSelect].SelectedIndexChanged -= CB_1_SelectedIndexChanged;
					}
					for (IndexSelect = 0; IndexSelect < 20; IndexSelect++)
					{
						VPrincipal.numericUpDowns[IndexSelect].ValueChanged -= ND_1_ValueChanged;
					}
				}
			}
			catch (Exception)
			{
			}
		}
		
		private void BUndo_Click(object sender, EventArgs e)
		{
			this.SetFunc_BUndoRedo(0);
		}
		private void BRedo_Click(object sender, EventArgs e)
		{
			this.SetFunc_BUndoRedo(1);
		}

		private void CBoxGuardar_CheckedChanged(object sender, EventArgs e)
		{
			this.SaveProgramConfig();
		}

		private void BHelp_Click(object sender, EventArgs e)
		{
			if (this.RightSplitContainer.Panel2Collapsed)
			{
				this.RightSplitContainer.Panel2Collapsed = false;
			}
			else
			{
				this.RightSplitContainer.Panel2Collapsed = true;
			}
		}

		/// <summary>
		/// Full screen collapses the left panel, the help panel and SContainerM's Panel2. Leaving
		/// full screen restores the left panel and Panel2 but keeps help collapsed.
		/// </summary>
		private void BFullScreen_Click(object sender, EventArgs e)
		{
			if ((this.SContainerM.Panel2Collapsed == false))
			{
				this.RightSplitContainer.Panel2Collapsed = true;
				this.LeftSplitContainer.Panel1Collapsed = true;
				this.SCBotonesSup.Panel1Collapsed = false;
				this.SContainerM.Panel2Collapsed = true;
			}
			else
			{
				this.RightSplitContainer.Panel2Collapsed = true;
				this.LeftSplitContainer.Panel1Collapsed = false;
				this.SCBotonesSup.Panel1Collapsed = false;
				this.SContainerM.Panel2Collapsed = false;
			}
		}

		private void VPrincipal_KeyUp(object sender, KeyEventArgs e)
		{
			EventArgs args = null;
			// Nor on the release of a key that the table acts on, Ctrl or Shift let go first: the
			// grid's own KeyUp (DTablaView_KeyUp) then makes it editable again.
			if (this.DTablaView.Focused && !this.DTablaView.IsCurrentCellInEditMode && (IsTeclaAtajo(e.KeyCode) || this.KeyIsPlus(e.KeyValue) || this.KeyIsLess(e.KeyValue)))
			{
				this.DTablaView.ReadOnly = true;
			}
			if ((this.ProgramPanel.Visible && e.KeyData == Keys.F1))
			{
				this.BHelp_Click(this.BHelp, args);
			}
		}

		private static bool IsTeclaAtajo(Keys Tecla)
		{
			return Tecla == Keys.C || Tecla == Keys.V || Tecla == Keys.Z;
		}

		private void VPrincipal_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		/// <summary>
		/// The file is deleted before the list item is removed. A file that cannot be deleted (in
		/// use, read-only, no rights) stays in the list.
		/// </summary>
		private void DeleteSelected_Archivo()
		{
			string Ubicacion;
			int IndexItem;
			ListViewItem itemSelected = null;
			Ubicacion = null;
			itemSelected = this.GetSelectedItem(this.LVArchivo);
			Ubicacion = null;
			IndexItem = Convert.ToInt32(itemSelected.Tag);
			Ubicacion = VPrincipal.LVCItemX[IndexItem].LVUbicacion;
			try
			{
				File.Delete(Ubicacion);
				this.LVArchivo.Items.Remove(VPrincipal.LVCItemX[IndexItem].LVItem);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			VPrincipal.fFileSystemChanged = 1;
		}

		/// <summary>
		/// fSelect is a bit mask choosing the lines to include: 1 Nombre, 2 Computadora, 4 Versión,
		/// 8 Último acceso, 16 Ubicación. The last line has no trailing newline.
		/// </summary>
		private string GetName_LVArchivo(ListViewItem ListViewItemAuxX, byte fSelect)
		{
			string Cadena = null;
			Cadena = "";
			int IndexItem = Convert.ToInt32(ListViewItemAuxX.Tag);
			if (((fSelect & 1) != 0))
			{
				Cadena = Cadena + "Nombre" + ": " + ListViewItemAuxX.Text + "\n";
			}
			if (((fSelect & 2) != 0))
			{
				Cadena = Cadena + "Computadora" + ": " + VPrincipal.LVCItemX[IndexItem].LVComputadora + "\n";
			}
			if (((fSelect & 4) != 0))
			{
				Cadena = Cadena + "Versión" + ": " + VPrincipal.LVCItemX[IndexItem].LVVersion + "\n";
			}
			if (((fSelect & 8) != 0))
			{
				Cadena = Cadena + "Último acceso" + ": " + VPrincipal.LVCItemX[IndexItem].LVFecha + "\n";
			}
			if (((fSelect & 16) != 0))
			{
				Cadena = Cadena + "Ubicación" + ": " + VPrincipal.LVCItemX[IndexItem].LVUbicacion;
			}
			return Cadena;
		}

		private void Set_FuncEliminarLVarchivo()
		{
			int IndexItem;
			string Detalle;
			ListViewItem itemSelected = null;
			Detalle = null;
			itemSelected = this.GetSelectedItem(this.LVArchivo);
			// Nothing is deleted when no file is selected: the Delete key with none, or the menu
			// of a list refreshed while it was open.
			if ((VPrincipal.ASelected == 0))
			{
				return;
			}
			Detalle = null;
			IndexItem = Convert.ToInt32(itemSelected.Tag);
			Detalle = "Nombre" + ": " + itemSelected.Text + "\n"
				+ "Computadora" + ": " + VPrincipal.LVCItemX[IndexItem].LVComputadora + "\n"
				+ "Versión" + ": " + VPrincipal.LVCItemX[IndexItem].LVVersion + "\n"
				+ "Último acceso" + ": " + VPrincipal.LVCItemX[IndexItem].LVFecha + "\n"
				+ "Ubicación" + ": " + VPrincipal.LVCItemX[IndexItem].LVUbicacion;
			if ((MessageBox.Show("¿Esta seguro de que desea eliminar este archivo de forma permanente?" + "\n\n" + Detalle, "Eliminar archivo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification, false) == DialogResult.Yes))
			{
				this.DeleteSelected_Archivo();
			}
		}

		private void VPrincipal_KeyDown(object sender, KeyEventArgs e)
		{
			// Mono's grid starts typing in its current cell on the letter of Ctrl+C, Ctrl+V and
			// Ctrl+Z (VPrincipal_KeyUp for their release): the key stops here.
			e.Handled = e.Control && IsTeclaAtajo(e.KeyCode);
			// Ctrl+Shift+Z is redo and Ctrl+Z is undo. Each acts only while its button is visible
			// and enabled, so the keyboard follows the same rules as the buttons.
			if ((e.KeyCode == Keys.Z && e.Control))
			{
				if (e.Shift)
				{
					if ((this.BRedo.Visible && this.BRedo.Enabled))
					{
						this.SetFunc_BUndoRedo(1);
					}
				}
				else if ((this.BUndo.Visible && this.BUndo.Enabled))
				{
					this.SetFunc_BUndoRedo(0);
				}
			}
			else if ((e.KeyCode == Keys.Delete && this.IndexOfNivel0 == 1))
			{
				this.Set_FuncEliminarLVarchivo();
			}
		}

		private void BWGetProyectos_DoWork(object sender, DoWorkEventArgs e)
		{
		}

		private void Func_BRecargar()
		{
			byte Resultado = this.InitVCarga_Index(VPrincipal.ModeloProyecto, VPrincipal.VersionProyecto, 3);
			// A non-zero result from InitVCarga_Index means the reload failed, and the state is
			// left as it was.
			if ((Resultado != 0))
			{
				MessageBox.Show("No se ha podido recargar la información", "Error de lectura", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification, false);
			}
			else
			{
				Module1.fTituloProyecto = 6;
				this.GotoState(2, 0, 1);
				VPrincipal.BWorkFuncion = 2;
				VPrincipal.fRecargarInfo = 3;
				VPrincipal.fCambioPorRecarga = 0;
			}
		}

		private void BRecargar_Click(object sender, EventArgs e)
		{
			this.Func_BRecargar();
		}

		private void CMenu_LVArchivo_Opening(object sender, CancelEventArgs e)
		{
			ListViewItem itemSelected = null;
			itemSelected = this.GetSelectedItem(this.LVArchivo);
			// GetSelectedItem is called so that ASelected is current; the menu does not open when
			// no file is selected.
			if ((VPrincipal.ASelected == 0))
			{
				e.Cancel = true;
			}
		}

		private void CMenu_LVArchivo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if ((e.ClickedItem.Text == "Eliminar"))
			{
				this.Set_FuncEliminarLVarchivo();
			}
		}

		private void BUndo_MouseEnter(object sender, EventArgs e)
		{
			Button boton = null;
			boton = null;
			try
			{
				boton = (Button)sender;
				boton.ImageIndex = 1;
			}
			catch (Exception)
			{
			}
		}

		private void BUndo_MouseLeave(object sender, EventArgs e)
		{
			Button boton = null;
			boton = null;
			try
			{
				boton = (Button)sender;
				boton.ImageIndex = 0;
			}
			catch (Exception)
			{
			}
		}

		private void TLPanelSubMenu_2_Paint(object sender, PaintEventArgs e)
		{
		}
		
		private void CBoxSeguir_CheckedChanged(object sender, EventArgs e)
		{
			bool Value;

			Value = this.CBoxSeguir.Checked;
			if (Value)
			{
				VPrincipal.fCBoxSeguir = 1;
			}
			else
			{
				VPrincipal.fCBoxSeguir = 0;
			}
			this.DTablaView.Focus();
			this.SaveProgramConfig();
		}

		private void LGuardar_MouseEnter(object sender, EventArgs e)
		{
			this.LGuardar.ImageIndex = 1;
		}
		private void LGuardar_MouseLeave(object sender, EventArgs e)
		{
			this.LGuardar.ImageIndex = 0;
		}
		
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((this.comboBox1.SelectedIndex == 0))
			{
				this.TSerie.Enabled = true;
				return;
			}
			else
			{
				this.TSerie.Enabled = false;
				return;
			}
		}
	}
}
