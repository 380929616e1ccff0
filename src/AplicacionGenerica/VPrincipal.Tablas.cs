/*
 * Draws frames and connecting lines straight onto panel surfaces, moves values between
 * DataGridView tables and short vectors scaled by a divisor, and works on breakpoint vectors
 * through unsafe pointers. GetPos_VarOnline locates a live value along one row or column of a
 * grid. It either returns the nearest cell index or writes an interpolated pixel position into
 * PosRealTablaX or PosRealTablaY. SetVectorMat, SetTabla_Limites and InterpolacionLineal build,
 * cut and read vectors of X and Y breakpoints. SetTabla_Limites and InitLcd_VectorSel both use
 * Module1.Indice as their loop counter, so each overwrites whatever value it held before the call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace AplicacionGenerica
{
	public partial class VPrincipal : Form
	{
		/// <summary>
		/// Draws a 1-pixel polyline through PointsX on the control's surface; drawing made through
		/// CreateGraphics is not kept by the control, so it disappears when the control repaints.
		/// </summary>
		private void SetLineasUnion(Control PrincipalX, Point[] PointsX, Color ColorX)
		{
			Pen pen;
			Graphics graphics = null;
			pen = null;
			graphics = PrincipalX.CreateGraphics();
			pen = new Pen(ColorX, 1.0f);
			graphics.DrawLines(pen, PointsX);
		}
		/// <summary>
		/// Draws a 3-pixel line from Begin's top-left corner to End's top-left corner; Location is
		/// relative to the parent, so both controls are expected to sit inside PrincipalX.
		/// </summary>
		private void SetLineaUnion(Control PrincipalX, Control Begin, Control End, Color ColorX)
		{
			Pen pen;
			Graphics graphics = null;
			pen = null;
			graphics = PrincipalX.CreateGraphics();
			pen = new Pen(ColorX, 3.0f);
			Point location;
			Point location2;
			Point location3;
			Point location4;
			location4 = End.Location;
			location3 = End.Location;
			location2 = Begin.Location;
			location = Begin.Location;
			graphics.DrawLine(pen, location.X, location2.Y, location3.X, location4.Y);
		}
		/// <summary>
		/// Tipo 0 draws a horizontal line at y = Nivel + Altura from x Begin to x End; Tipo 1 draws
		/// a vertical line at x = Nivel from Begin + Nivel down to End - 2*Nivel; any other Tipo
		/// draws nothing.
		/// </summary>
		private void SetLineaPos(Panel PanelX, byte Nivel, byte Tipo, int Altura, int Begin, int End, Color ColorX)
		{
			Pen pen;
			Graphics graphics = null;
			pen = null;
			graphics = PanelX.CreateGraphics();
			pen = new Pen(ColorX, 1.0f);
			int num = 0;
			int num2 = 0;
			if (Tipo == 0)
			{
				graphics.DrawLine(pen, Begin, Nivel + Altura, End, Nivel + Altura);
			}
			if (Tipo == 1)
			{
				graphics.DrawLine(pen, Nivel + num, Begin + num2 + Nivel, Nivel + num, End - Nivel * 2);
			}
		}
		/// <summary>
		/// Draws a rectangle inset by Nivel pixels whose top edge runs through the middle of the
		/// title label LL_X[IndexT]. Tipo 0 draws all four edges, and 1 to 4 draw only the bottom,
		/// left, right or top edge. Example: a 200x100 panel, Nivel 1 and a 20-pixel title give a
		/// top edge at y=11, a bottom edge at y=98, and sides at x=1 and x=198.
		/// </summary>
		private void SetColorMarco(Panel PanelX, byte Nivel, byte Tipo, Color ColorX, byte IndexT)
		{
			Pen pen;
			Graphics graphics = null;
			pen = null;
			graphics = PanelX.CreateGraphics();
			pen = new Pen(ColorX, 1.0f);
			int MitadTitulo = LL_X[IndexT].Height / 2;
			if (Tipo == 0 || Tipo == 1)
			{
				graphics.DrawLine(pen, Nivel, PanelX.Height - 1 - Nivel, PanelX.Width - Nivel * 2, PanelX.Height - 1 - Nivel);
			}
			if (Tipo == 0 || Tipo == 2)
			{
				graphics.DrawLine(pen, Nivel, MitadTitulo + Nivel, Nivel, PanelX.Height - Nivel * 2);
			}
			if (Tipo == 0 || Tipo == 3)
			{
				graphics.DrawLine(pen, PanelX.Width - 1 - Nivel, MitadTitulo + Nivel, PanelX.Width - 1 - Nivel, PanelX.Height - Nivel * 2);
			}
			if (Tipo == 0 || Tipo == 4)
			{
				graphics.DrawLine(pen, Nivel, MitadTitulo + Nivel, PanelX.Width - Nivel * 2, MitadTitulo + Nivel);
			}
			pen.Dispose();
			graphics.Dispose();
		}

		/// <summary>
		/// The panel's Tag holds its index as text and must parse as a byte. A dark frame at inset
		/// 0 and a lighter one at inset 1 give a two-tone border, drawn on PL_X at that index.
		/// </summary>
		private void PDatos_Paint(object sender, PaintEventArgs e)
		{
			Panel panel = (Panel)sender;
			string Indice = panel.Tag.ToString();
			Color ColorOscuro = Color.FromArgb(72, 72, 72);
			SetColorMarco(PL_X[Convert.ToByte(Indice)], 0, 0, ColorOscuro, Convert.ToByte(Indice));
			Color ColorClaro = Color.FromArgb(122, 122, 122);
			SetColorMarco(PL_X[Convert.ToByte(Indice)], 1, 0, ColorClaro, Convert.ToByte(Indice));
		}
		/// <summary>
		/// Formats a fixed-point integer with 1 or 2 implied decimals, using S_NDSeparator_Good as
		/// the separator. The sign is added separately so that small negatives keep it: -1234 with
		/// 2 decimals gives "-12", separator, "34", and -5 with 1 decimal gives "-0", separator,
		/// "5". Any other Decimales returns null, and int.MinValue makes Math.Abs throw
		/// OverflowException.
		/// </summary>
		private string GetInt2String(int Numero, byte Decimales)
		{
			string Texto = null;
			if (Decimales == 1)
			{
				Texto = Convert.ToString(Math.Abs(Numero) / 10) + S_NDSeparator_Good + Convert.ToString(Math.Abs(Numero) % 10);
				if (Numero < 0)
				{
					Texto = "-" + Texto;
				}
			}
			else if (Decimales == 2)
			{
				Texto = Convert.ToString(Math.Abs(Numero) / 100) + S_NDSeparator_Good + Convert.ToString(Math.Abs(Numero) / 10 % 10) + Convert.ToString(Math.Abs(Numero) % 10);
				if (Numero < 0)
				{
					Texto = "-" + Texto;
				}
			}
			return Texto;
		}
		/// <summary>
		/// Clamps VALOR into [MIN, MAX] and sizes the fill bar as per-mille of its container's
		/// width. Example: VALOR 250 in a 200-pixel PB_X gives a width of 50; multiplying before
		/// dividing keeps the precision.
		/// </summary>
		private void SET_PBR_RELLENO(byte NUMBER, int VALOR, int MAX, int MIN)
		{
			if (VALOR > MAX)
			{
				VALOR = MAX;
			}
			else if (VALOR < MIN)
			{
				VALOR = MIN;
			}
			PBR_X[NUMBER].Width = VALOR * PB_X[NUMBER].Width / 1000;
			PBR_X[NUMBER].Visible = true;
		}
		/// <summary>
		/// Maps table numbers 0 to 5 to their grids; any other number falls back to DTablaView.
		/// </summary>
		private DataGridView GetDataGridView(byte NTabla)
		{
			DataGridView result;
			if (NTabla == 0)
			{
				result = DTablaView;
			}
			else if (NTabla == 1)
			{
				result = DTablaView2;
			}
			else if (NTabla == 2)
			{
				result = DTablaView3;
			}
			else if (NTabla == 3)
			{
				result = DTablaView4;
			}
			else if (NTabla == 4)
			{
				result = DTablaViewX;
			}
			else if (NTabla == 5)
			{
				result = DTablaViewY;
			}
			else
			{
				result = DTablaView;
			}
			return result;
		}
		/// <summary>
		/// Tipo 0 searches along row NIndice, whose breakpoints rise from left to right; any other
		/// Tipo searches down column NIndice, whose top row holds the highest value. With Forma 1
		/// the result is a pixel position in PosRealTablaX or PosRealTablaY, shifted back 8 pixels,
		/// and the returned index stays 0. Otherwise the nearest cell index is returned.
		/// </summary>
		private int GetPos_VarOnline(byte NTabla, int NIndice, double Variable, int Divisor, byte Tipo, byte Forma)
		{
			DataGridView dGV = GetDataGridView(NTabla);
			// Brings the raw value into table units before it is compared with the cells.
			Variable /= Divisor;
			int AltoTotal = 0;
			int Indice = 0;
			int AnchoAcumulado = 0;
			int rowIndex = 0;
			while (rowIndex < dGV.RowCount)
			{
				AltoTotal += dGV.Rows[rowIndex].Height;
				rowIndex++;
			}
			if (Tipo == 0)
			{
				double ValorAlto = Convert.ToDouble(dGV.Rows[NIndice].Cells[dGV.ColumnCount - 1].Value);
				double ValorBajo = Convert.ToDouble(dGV.Rows[NIndice].Cells[0].Value);
				if (Variable >= ValorAlto)
				{
					if (Forma == 1)
					{
						PosRealTablaX = dGV.Width - dGV.Columns[dGV.ColumnCount - 2].Width - dGV.Columns[dGV.ColumnCount - 1].Width / 2 + Convert.ToInt32(GetInterpolado_Double(Variable, Convert.ToDouble(dGV.Rows[NIndice].Cells[dGV.ColumnCount - 2].Value), Convert.ToDouble(dGV.Rows[NIndice].Cells[dGV.ColumnCount - 1].Value), 0.0, (dGV.Columns[dGV.ColumnCount - 2].Width + dGV.Columns[dGV.ColumnCount - 1].Width) / 2, 1)) - 8;
						if (PosRealTablaX > dGV.Width - 8)
						{
							PosRealTablaX = dGV.Width - 8;
						}
					}
					else
					{
						// Without Forma 1, values at or beyond either end snap to the end cell.
						Indice = dGV.ColumnCount - 1;
					}
				}
				else if (Variable <= ValorBajo)
				{
					if (Forma == 1)
					{
						PosRealTablaX = dGV.Columns[0].Width / 2 + Convert.ToInt32(GetInterpolado_Double(Variable, Convert.ToDouble(dGV.Rows[NIndice].Cells[0].Value), Convert.ToDouble(dGV.Rows[NIndice].Cells[1].Value), 0.0, (dGV.Columns[0].Width + dGV.Columns[1].Width) / 2, 1)) - 8;
						if (PosRealTablaX < 0)
						{
							PosRealTablaX = 0;
						}
					}
					else
					{
						Indice = 0;
					}
				}
				else
				{
					// Scans adjacent column pairs. AnchoAcumulado sums the widths of the columns
					// already passed, so the pixel position is measured from the grid's left edge.
					AnchoAcumulado = 0;
					int Columna = 1;
					while (Columna < dGV.ColumnCount)
					{
						double ValorInferior = Convert.ToDouble(dGV.Rows[NIndice].Cells[Columna - 1].Value);
						double ValorSuperior = Convert.ToDouble(dGV.Rows[NIndice].Cells[Columna].Value);
						double Diferencia = ValorSuperior - ValorInferior;
						if (Variable >= ValorInferior && Variable <= ValorSuperior)
						{
							if (Forma == 1)
							{
								PosRealTablaX = AnchoAcumulado + dGV.Columns[Columna - 1].Width / 2 + Convert.ToInt32(GetInterpolado_Double(Variable, ValorInferior, ValorSuperior, 0.0, (dGV.Columns[Columna - 1].Width + dGV.Columns[Columna].Width) / 2, 0)) - 8;
								break;
							}
							// Picks the nearer breakpoint of the pair: with 1000 and 2000, a value
							// of 1400 gives the lower column and 1600 the upper one. The index
							// scan does not stop, so the last pair that matches decides.
							if (Variable < ValorInferior + Diferencia / 2.0)
							{
								Indice = Columna - 1;
							}
							else
							{
								Indice = Columna;
							}
						}
						if (Forma == 1)
						{
							AnchoAcumulado += dGV.Columns[Columna - 1].Width;
						}
						Columna++;
					}
				}
			}
			else
			{
				// In column mode the first row is the upper end and the last row the lower end of
				// the range.
				double ValorAlto = Convert.ToDouble(dGV.Rows[0].Cells[NIndice].Value);
				double ValorBajo = Convert.ToDouble(dGV.Rows[dGV.RowCount - 1].Cells[NIndice].Value);
				if (Variable >= ValorAlto)
				{
					if (Forma == 1)
					{
						// Above the top of the axis: rows 1 and 0, measured down from the grid's top.
						double ValorInferior = Convert.ToDouble(dGV.Rows[1].Cells[NIndice].Value);
						double ValorSuperior = Convert.ToDouble(dGV.Rows[0].Cells[NIndice].Value);
						PosRealTablaY = dGV.Rows[0].Height - Convert.ToInt32(GetInterpolado_Double(Variable, ValorInferior, ValorSuperior, 0.0, (dGV.Rows[1].Height + dGV.Rows[0].Height) / 2, 1)) + dGV.Rows[0].Height / 2 - 8;
						if (PosRealTablaY < 0)
						{
							PosRealTablaY = 0;
						}
					}
					else
					{
						Indice = 0;
					}
				}
				else if (Variable <= ValorBajo)
				{
					if (Forma == 1)
					{
						// Below the bottom of the axis: the last two rows, measured up from the
						// grid's bottom.
						double ValorInferior = Convert.ToDouble(dGV.Rows[dGV.RowCount - 1].Cells[NIndice].Value);
						double ValorSuperior = Convert.ToDouble(dGV.Rows[dGV.RowCount - 1 - 1].Cells[NIndice].Value);
						PosRealTablaY = AltoTotal - AnchoAcumulado - dGV.Rows[dGV.RowCount - 1].Height - Convert.ToInt32(GetInterpolado_Double(Variable, ValorInferior, ValorSuperior, 0.0, (dGV.Rows[dGV.RowCount - 1].Height + dGV.Rows[dGV.RowCount - 1 - 1].Height) / 2, 1)) + dGV.Rows[dGV.RowCount - 1 - 1].Height / 2 - 8;
						if (PosRealTablaY > AltoTotal - 8)
						{
							PosRealTablaY = AltoTotal - 8;
						}
					}
					else
					{
						Indice = dGV.RowCount - 1;
					}
				}
				else
				{
					int AltoAcumulado = 0;
					int FilaDesdeAbajo = 1;
					while (FilaDesdeAbajo < dGV.RowCount)
					{
						// FilaDesdeAbajo counts up from the bottom row, so ValorInferior is the lower breakpoint
						// and ValorSuperior is the one in the row above it.
						double ValorInferior = Convert.ToDouble(dGV.Rows[dGV.RowCount - 1 - (FilaDesdeAbajo - 1)].Cells[NIndice].Value);
						double ValorSuperior = Convert.ToDouble(dGV.Rows[dGV.RowCount - 1 - FilaDesdeAbajo].Cells[NIndice].Value);
						double Diferencia = ValorSuperior - ValorInferior;
						if (Variable >= ValorInferior && Variable <= ValorSuperior)
						{
							if (Forma == 1)
							{
								PosRealTablaY = AltoTotal - AltoAcumulado - dGV.Rows[dGV.RowCount - 1 - (FilaDesdeAbajo - 1)].Height - Convert.ToInt32(GetInterpolado_Double(Variable, ValorInferior, ValorSuperior, 0.0, (dGV.Rows[dGV.RowCount - 1 - (FilaDesdeAbajo - 1)].Height + dGV.Rows[dGV.RowCount - 1 - FilaDesdeAbajo].Height) / 2, 0)) + dGV.Rows[dGV.RowCount - 1 - FilaDesdeAbajo].Height / 2 - 8;
								break;
							}
							// The nearest-row rule matches the column case, but with row indices
							// counted back from the bottom.
							if (Variable < ValorInferior + Diferencia / 2.0)
							{
								Indice = dGV.RowCount - 1 - (FilaDesdeAbajo - 1);
							}
							else
							{
								Indice = dGV.RowCount - 1 - FilaDesdeAbajo;
							}
						}
						// AltoAcumulado sums the heights of the rows below the current pair, so
						// positions are measured up from the grid's bottom edge, AltoTotal.
						if (Forma == 1)
						{
							AltoAcumulado += dGV.Rows[dGV.RowCount - 1 - (FilaDesdeAbajo - 1)].Height;
						}
						FilaDesdeAbajo++;
					}
				}
			}
			return Indice;
		}
		/// <summary>
		/// Reads the table as shorts and counts the leading entries that are not above
		/// Limite_Tabla, stopping at the first larger one. Example: {100,200,300,400} with limit
		/// 250 gives 2; SizeOfVar 2 turns this into 1, the index of the last entry within the
		/// limit. Any other SizeOfVar returns 0.
		/// </summary>
		private unsafe short GetLargoLimite(byte* ptrTabla, int Largo, short Limite_Tabla, byte SizeOfVar)
		{
			int Cuenta = 0;
			if (SizeOfVar == 1 || SizeOfVar == 2)
			{
				Cuenta = 0;
				short* ptr = (short*)ptrTabla;
				while (Cuenta < Largo)
				{
					short Valor = ptr[Cuenta];
					if (Valor > Limite_Tabla)
					{
						break;
					}
					Cuenta++;
				}
			}
			if (SizeOfVar == 2)
			{
				Cuenta--;
			}
			return (short)Cuenta;
		}
		/// <summary>
		/// Acts only for level index 2. The save label is enabled only when both fGuardado_Exitoso
		/// and Module1.State are nonzero, and an exception leaves it unchanged.
		/// </summary>
		private void SetStateGuardar_Func(byte IndexOfNivel0X)
		{
			if (IndexOfNivel0X == 2)
			{
				try
				{
					if (fGuardado_Exitoso != 0 && Module1.State != 0)
					{
						LGuardar.Enabled = true;
					}
					else
					{
						LGuardar.Enabled = false;
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Clears all rows, then adds Alto editable rows with blank header text.
		/// </summary>
		private void Set_TablaColumn_Mat(DataGridView DataGridViewX, int Alto, int AnchoRowHeader)
		{
			DataGridViewX.RowCount = 0;
			DataGridViewX.RowHeadersVisible = false;
			int Fila;
			for (Fila = 0; Fila < Alto; Fila++)
			{
				DataGridViewX.Rows.Add();
				DataGridViewX.Rows[Fila].HeaderCell.Value = " ";
				DataGridViewX.RowHeadersWidth = AnchoRowHeader;
				DataGridViewX.Rows[Fila].ReadOnly = false;
			}
		}
		/// <summary>
		/// Raises ColumnCount one step at a time so that each new column is set up at once: not
		/// resizable, at least AnchoCelda wide and without a divider. The first AnchoInicio columns
		/// are hidden.
		/// </summary>
		private void Set_TablaHeader_Mat(DataGridView DataGridViewX, int AnchoInicio, int Ancho, int AltoInicio, int Alto, int AnchoCelda, int AnchoRowHeader)
		{
			int Columna;
			for (Columna = 0; Columna < Ancho; Columna++)
			{
				DataGridViewX.ColumnCount = Columna + 1;
				DataGridViewX.Columns[Columna].Resizable = DataGridViewTriState.False;
				DataGridViewX.Columns[Columna].MinimumWidth = AnchoCelda;
				DataGridViewX.Columns[Columna].DividerWidth = 0;
				if (Columna < AnchoInicio)
				{
					DataGridViewX.Columns[Columna].Visible = false;
				}
				else
				{
					DataGridViewX.Columns[Columna].Visible = true;
				}
			}
			// When Ancho is 0 the loop does not run, and this clears every column before the rows
			// are rebuilt.
			DataGridViewX.ColumnCount = Ancho;
			Set_TablaColumn_Mat(DataGridViewX, Alto, AnchoRowHeader);
		}
		/// <summary>
		/// Writes each cell of row NFila into ptrVector scaled by Divisor, so 12.3 with Divisor 10
		/// becomes 123. The vector needs one slot per column, and Convert.ToInt32 rounds halves to
		/// even.
		/// </summary>
		private unsafe void Get_LoadTablaInt_Mat(DataGridView DataGridViewX, byte NFila, short* ptrVector, short Divisor, byte Tipo)
		{
			int Columna = 0;
			while (Columna < DataGridViewX.ColumnCount)
			{
				double Valor = Convert.ToDouble(DataGridViewX.Rows[NFila].Cells[Columna].Value);
				ptrVector[Columna] = (short)Convert.ToInt32(Valor * Divisor);
				Columna++;
			}
		}
		/// <summary>
		/// Tipo 0 copies the column from top to bottom. Any other Tipo copies it from bottom to
		/// top, so the vector starts with the grid's bottom row.
		/// </summary>
		private unsafe void Get_LoadTablaInt_MatY(DataGridView DataGridViewX, byte NColumna, short* ptrVector, short Divisor, byte Tipo)
		{
			int Fila;
			double Valor;
			if (Tipo == 0)
			{
				Fila = 0;
				while (Fila < DataGridViewX.RowCount)
				{
					Valor = Convert.ToDouble(DataGridViewX.Rows[Fila].Cells[NColumna].Value);
					ptrVector[Fila] = (short)Convert.ToInt32(Valor * Divisor);
					Fila++;
				}
			}
			else
			{
				Fila = 0;
				while (Fila < DataGridViewX.RowCount)
				{
					Valor = Convert.ToDouble(DataGridViewX.Rows[DataGridViewX.RowCount - 1 - Fila].Cells[NColumna].Value);
					ptrVector[Fila] = (short)Convert.ToInt32(Valor * Divisor);
					Fila++;
				}
			}
		}
		/// <summary>
		/// The unit of Width follows the column style's SizeType.
		/// </summary>
		private void SetColumnWidth(TableLayoutPanel TLPanelX, byte Id, byte WidthX)
		{
			TableLayoutColumnStyleCollection columnStyles = TLPanelX.ColumnStyles;
			columnStyles[Id].Width = WidthX;
		}
		private void SetRowHeight(TableLayoutPanel TLPanelX, byte Id, byte HeigthX)
		{
			TableLayoutRowStyleCollection rowStyles = TLPanelX.RowStyles;
			rowStyles[Id].Height = HeigthX;
		}
		/// <summary>
		/// Packs a version as Entero*100 + Decimal, so 1 and 5 give 105; a Decimal of 100 or more
		/// runs into the next Entero.
		/// </summary>
		private uint GetSciVersion_Num(byte Entero, byte Decimal)
		{
			uint result = (uint)(Entero * 100) + Decimal;
			return result;
		}
		/// <summary>
		/// Finds the first X breakpoint at or above LimiteFinal. If it overshoots, it steps back to
		/// the previous index. With a nonzero Tipo, every Y entry after that index is then
		/// flattened to the Y value at that index. Module1.Indice is used as the shared loop counter.
		/// </summary>
		private unsafe void SetTabla_Limites(short* ptrVectorX, short* ptrVectorY, byte Tam, int LimiteFinal, byte Tipo)
		{
			// Example: X {10,20,30,40} with LimiteFinal 25 stops at 30, steps back to index 1, and
			// with a nonzero Tipo sets Y[2] and Y[3] to Y[1]. If no X reaches the limit, nothing
			// changes.
			byte Encontrado = 0;
			byte IndiceLimite = 0;
			Module1.Indice = 0;
			while (Module1.Indice < Tam)
			{
				if (Encontrado == 0 && ptrVectorX[(int)Module1.Indice] >= LimiteFinal)
				{
					// A first breakpoint already above the limit has none before it to step back to.
					if (ptrVectorX[(int)Module1.Indice] != LimiteFinal && Module1.Indice != 0)
					{
						Module1.Indice -= 1u;
					}
					IndiceLimite = (byte)Module1.Indice;
					Encontrado = 1;
				}
				else if (Encontrado != 0 && Tipo != 0)
				{
					ptrVectorY[(int)Module1.Indice] = ptrVectorY[IndiceLimite];
				}
				Module1.Indice += 1u;
			}
		}
		/// <summary>
		/// Builds Largo breakpoints. The step is (Maximo-Minimo)/(Largo-1), raised to the next
		/// multiple of Intervalo, and a full Intervalo is added even when the step is already a
		/// multiple. Largo 1 divides by zero.
		/// </summary>
		private unsafe void SetVectorMat(short* ptrVector, short Minimo, short Maximo, short MAX, short Intervalo, byte Largo, byte Tipo)
		{
			int Valor = Maximo - Minimo;
			Valor /= Largo - 1;
			int Paso;
			if (Intervalo > 1)
			{
				// Example: Minimo 0, Maximo 1000, Largo 5 gives 250; Intervalo 100 raises it to
				// 300.
				Paso = Valor - Valor % Intervalo + Intervalo;
			}
			else
			{
				Paso = Valor;
			}
			int Indice;
			// Tipo 0 starts one step above Minimo and is capped at MAX: with step 300 and MAX 1000
			// this gives 300,600,900,1000,1000.
			if (Tipo == 0)
			{
				Indice = 0;
				while (Indice < Largo)
				{
					Valor = Minimo + (Indice + 1) * Paso;
					if (Valor > MAX)
					{
						Valor = MAX;
					}
					ptrVector[Indice] = (short)Valor;
					Indice++;
				}
			}
			else
			{
				// The other Tipo anchors the last entry at Maximo and counts back, clamped to
				// [Minimo, MAX]: with the same numbers this gives 0,100,400,700,1000.
				Indice = 0;
				while (Indice < Largo)
				{
					Valor = Maximo - (Largo - 1 - Indice) * Paso;
					if (Valor > MAX)
					{
						Valor = MAX;
					}
					if (Valor < Minimo)
					{
						Valor = Minimo;
					}
					ptrVector[Indice] = (short)Valor;
					Indice++;
				}
			}
		}
		/// <summary>
		/// Outside the X range the end Y value is returned. Inside it, the scan starts at the top
		/// segment and goes down to the first X below PtoX, interpolates in tenths and rounds
		/// halves up, or returns Y directly on an exact hit.
		/// </summary>
		private unsafe short InterpolacionLineal(short* ptrPosAvance_Ram, short PtoX, short* ptrVectorPtoX, byte Largo)
		{
			short Valor;
			short result;
			if (PtoX >= ptrVectorPtoX[Largo - 1])
			{
				result = ptrPosAvance_Ram[Largo - 1];
			}
			else if (PtoX <= ptrVectorPtoX[0])
			{
				result = ptrPosAvance_Ram[0];
			}
			else
			{
				result = 0;
				int Indice = Largo - 2;
				while (Indice >= 0)
				{
					if (PtoX > ptrVectorPtoX[Indice])
					{
						// Example: X {0,100,200}, Y {0,50,80}, PtoX 115 gives 15*10*30/100 + 500 =
						// 545; that rounds up to 555, and dividing by 10 gives 55.
						Valor = (short)((PtoX - ptrVectorPtoX[Indice]) * 10 * (ptrPosAvance_Ram[Indice + 1] - ptrPosAvance_Ram[Indice]) / (ptrVectorPtoX[Indice + 1] - ptrVectorPtoX[Indice]) + ptrPosAvance_Ram[Indice] * 10);
						if (Valor % 10 > 4)
						{
							Valor += 10;
						}
						Valor /= 10;
						result = Valor;
						break;
					}
					if (PtoX == ptrVectorPtoX[Indice])
					{
						Valor = ptrPosAvance_Ram[Indice];
						result = Valor;
						break;
					}
					Indice--;
				}
			}
			return result;
		}
		/// <summary>
		/// Needs at least two markers. The markers form a ring walked from fContPBInicio; each is
		/// moved to its stored location in PBTablaAux, shown and brought to the front.
		/// </summary>
		private void RefreshLinesTable()
		{
			int Orden;
			int Marcador;
			int Contador;
			if (fContPBAux >= 2)
			{
				DTablaView.Refresh();
				Orden = 0;
				Marcador = fContPBInicio;
				for (Contador = 0; Contador < fContPBAux; Contador++)
				{
					if (Marcador == fContPBAux)
					{
						Marcador = 0;
					}
					PBTabla[Marcador].Location = PBTablaAux[Marcador];
					PBTabla[Marcador].Visible = true;
					PBTabla[Marcador].BringToFront();
					// The image loaded at the last refresh is let go, with its file.
					PBTabla[Marcador].BackgroundImage.Dispose();
					// Only the marker reached last, the one just before fContPBInicio in the ring,
					// gets the alternate image. Example: 4 markers starting at 2 visit 2,3,0,1,
					// and 1 gets it.
					if (Orden == fContPBAux - 1)
					{
						PBTabla[Marcador].Size = new Size(16, 16);
						PBTabla[Marcador].BackgroundImage = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\PTabla3G.png");
					}
					else
					{
						PBTabla[Marcador].Size = new Size(16, 16);
						PBTabla[Marcador].BackgroundImage = Image.FromFile("Recursos\\R\\1.00\\VPrincipal\\PTabla3.png");
					}
					Marcador++;
					Orden++;
				}
			}
		}
		/// <summary>
		/// Each label is set in its own try, so one failing assignment does not stop the others.
		/// </summary>
		private void InitOpcionesSensorVel_Datalog()
		{
			try
			{
				LSubMenu_X[2][39].Text = OpSensorVel_Datalog[0];
			}
			catch (Exception)
			{
			}
			try
			{
				LSubMenu_X[2][40].Text = OpSensorVel_Datalog[1];
			}
			catch (Exception)
			{
			}
			try
			{
				LSubMenu_X[2][41].Text = OpSensorVel_Datalog[2];
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Takes three texts from StringX_InAn_Excepcion in groups of three by sensor type: 0 uses
		/// entries 0 to 2, 1 uses 3 to 5, and any other type uses 6 to 8 and is the only case that
		/// sets the flag.
		/// </summary>
		private void InitOpcionesSensorVel(byte TipoSensorVel, string[] VecSensorVel, [MarshalAs(UnmanagedType.U1)] ref bool VecSensorVel_Arrastre)
		{
			if (TipoSensorVel == 0)
			{
				VecSensorVel[0] = StringX_InAn_Excepcion[0];
				VecSensorVel[1] = StringX_InAn_Excepcion[1];
				VecSensorVel[2] = StringX_InAn_Excepcion[2];
				VecSensorVel_Arrastre = false;
			}
			else if (TipoSensorVel == 1)
			{
				VecSensorVel[0] = StringX_InAn_Excepcion[3];
				VecSensorVel[1] = StringX_InAn_Excepcion[4];
				VecSensorVel[2] = StringX_InAn_Excepcion[5];
				VecSensorVel_Arrastre = false;
			}
			else
			{
				VecSensorVel[0] = StringX_InAn_Excepcion[6];
				VecSensorVel[1] = StringX_InAn_Excepcion[7];
				VecSensorVel[2] = StringX_InAn_Excepcion[8];
				VecSensorVel_Arrastre = true;
			}
		}
		/// <summary>
		/// Keeps the spinners at OffsetNDX, +2 and +4 strictly ascending with a gap of at least 1.
		/// Example: values 10, 20 and 30 give maxima of 19 and 29 and minima of 11 and 21.
		/// </summary>
		private void SetMenu_SensorTemp_Limites(byte OffsetNDX, byte OffsetCBX)
		{
			int num = 1;
			int index;
			bool enabled;
			decimal value;
			decimal value2;
			decimal value3;
			decimal value4;
			decimal value5;
			decimal value6;
			decimal value7 = numericUpDowns[OffsetNDX + 2].Value - num;
			numericUpDowns[OffsetNDX].Maximum = value7;
			value6 = num;
			value5 = numericUpDowns[OffsetNDX + 4].Value - value6;
			numericUpDowns[OffsetNDX + 2].Maximum = value5;
			value4 = num;
			value3 = numericUpDowns[OffsetNDX].Value + value4;
			numericUpDowns[OffsetNDX + 2].Minimum = value3;
			value2 = num;
			value = numericUpDowns[OffsetNDX + 2].Value + value2;
			numericUpDowns[OffsetNDX + 4].Minimum = value;
			// FindString returns -1 when there is no such entry, so with no entry and nothing
			// selected both sides are -1 and the six spinners are enabled.
			if (comboBoxes[OffsetCBX].SelectedIndex == comboBoxes[OffsetCBX].FindString("<Personalizado>"))
			{
				enabled = true;
			}
			else
			{
				enabled = false;
			}
			for (index = OffsetNDX; index < OffsetNDX + 6; index++)
			{
				numericUpDowns[index].Enabled = enabled;
			}
		}
		/// <summary>
		/// Maps 1 to 6 onto 0 to 5; 0 becomes -1 after the subtraction, and it and every other
		/// value give 255.
		/// </summary>
		private byte GetConfig_TipoIny2(byte TipoAltX)
		{
			byte result;
			switch (TipoAltX - 1)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 1;
				break;
			case 2:
				result = 2;
				break;
			case 3:
				result = 3;
				break;
			case 4:
				result = 4;
				break;
			case 5:
				result = 5;
				break;
			default:
				result = byte.MaxValue;
				break;
			}
			return result;
		}
		/// <summary>
		/// Reverses 1, 2 and 3 into 2, 1 and 0; any other value gives 255.
		/// </summary>
		private byte GetConfig_TipoEnc(byte TipoEncX)
		{
			byte result;
			switch (TipoEncX)
			{
			case 1:
				result = 2;
				break;
			case 2:
				result = 1;
				break;
			case 3:
				result = 0;
				break;
			default:
				result = byte.MaxValue;
				break;
			}
			return result;
		}
		/// <summary>
		/// Turns each digit character of VecOp into its value by subtracting the code of '0', then
		/// returns the position of the first value equal to *ptrVar, or 255. Example: "30125" with
		/// *ptrVar 1 gives 2. VecOp needs at least SizeVecOp characters.
		/// </summary>
		private unsafe byte InitLcd_VectorSel(byte* ptrVar, string VecOp, byte SizeVecOp)
		{
			OpVector_COMANDO = new byte[SizeVecOp];
			Module1.Indice = 0;
			while (Module1.Indice < (ulong)SizeVecOp)
			{
				OpVector_COMANDO[Module1.Indice] = (byte)((int)Convert.ToByte(VecOp[(int)Module1.Indice]) - 48);
				Module1.Indice += 1u;
			}
			Module1.Indice = 0;
			while (Module1.Indice < (ulong)SizeVecOp)
			{
				if (*ptrVar == OpVector_COMANDO[Module1.Indice])
				{
					return (byte)Module1.Indice;
				}
				Module1.Indice += 1u;
			}
			return byte.MaxValue;
		}
		/// <summary>
		/// Bit 0 replaces *Variable with the digit found at its position in CTipo, so "2013" turns
		/// 1 into 0. Bit 1 finds the value's position among the first 8 digits of ptrVec. With both
		/// bits set, bit 1 looks up the value bit 0 produced.
		/// </summary>
		private unsafe void SET_COMANDO_FULL(byte Comando, byte* Variable, byte NumOpciones, byte NumMaxPosiciones, byte Opc_Error, string CTipo, string ptrVec)
		{
			if ((Comando & 1) != 0)
			{
				if (*Variable > NumMaxPosiciones)
				{
					*Variable = Opc_Error;
				}
				*Variable = (byte)(Convert.ToByte(CTipo[(int)(*Variable)]) - 48);
			}
			if ((Comando & 2) != 0)
			{
				if (*Variable > NumMaxPosiciones)
				{
					*Variable = Opc_Error;
				}
				Lcd_Sel_COMANDO = InitLcd_VectorSel(Variable, ptrVec, 8);
				NOpciones_COMANDO = (byte)(NumOpciones - 1);
			}
		}
		/// <summary>
		/// ASCII uppercase letters map to "Rampa 1", lowercase to "Rampa 2", and anything else to
		/// an empty string.
		/// </summary>
		private string GetSRampa(byte LetraX)
		{
			string result;
			if ((LetraX >= 65) & (LetraX <= 90))
			{
				result = "Rampa 1";
			}
			else if ((LetraX >= 97) & (LetraX <= 122))
			{
				result = "Rampa 2";
			}
			else
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// The selected channel is IndexOfNivel2[IndexOfNivel0] - 1. Every other visible channel is
		/// drawn with line style 2; the selected one gets style 3 once its own points have set the
		/// Y-axis range.
		/// </summary>
		private void UpdateTCGraphicLogX(byte TabIndex)
		{
			int Canal;
			for (Canal = 0; Canal < TCGraphicLogX[TabIndex].NSerie; Canal++)
			{
				if (Dataloguer_Canal[Canal].StateViewLog && Canal != IndexOfNivel2[IndexOfNivel0] - 1)
				{
					TCGraphicLogX[TabIndex].SetLine((byte)Canal, 2);
				}
			}
			TCGraphicLogX[TabIndex].ChartAreaX.AxisY2.Enabled = AxisEnabled.True;
			TCGraphicLogX[TabIndex].ChartAreaX.AxisY2.Title = Menu_Op[2][3][IndexOfNivel2[IndexOfNivel0] - 1];
			TCGraphicLogX[TabIndex].Maximo = 0.0;
			// The scan starts from Maximo 0 and Minimo 2000, so the extremes only track data
			// inside that range.
			TCGraphicLogX[TabIndex].Minimo = 2000.0;
			int Punto;
			for (Punto = 0; Punto < TCGraphicLogX[TabIndex].NPoints; Punto++)
			{
				ValorY = Convert.ToDouble(TCGraphicLogX[TabIndex].DataPointRealX[IndexOfNivel2[IndexOfNivel0] - 1][Punto].YValues.GetValue(0));
				if (ValorY > TCGraphicLogX[TabIndex].Maximo)
				{
					TCGraphicLogX[TabIndex].Maximo = ValorY;
				}
				if (ValorY < TCGraphicLogX[TabIndex].Minimo)
				{
					TCGraphicLogX[TabIndex].Minimo = ValorY;
				}
			}
			// Widens a flat range. Example: values 100 to 105 with IntervaloBase 10 and
			// IntervaloLogBase 20 give an axis from 100 to 125.
			if (TCGraphicLogX[TabIndex].Maximo - TCGraphicLogX[TabIndex].Minimo < Dataloguer_Canal[IndexOfNivel2[IndexOfNivel0] - 1].IntervaloBase)
			{
				TCGraphicLogX[TabIndex].Maximo += Dataloguer_Canal[IndexOfNivel2[IndexOfNivel0] - 1].IntervaloLogBase;
			}
			TCGraphicLogX[TabIndex].ChartAreaX.AxisY.Maximum = TCGraphicLogX[TabIndex].Maximo;
			TCGraphicLogX[TabIndex].ChartAreaX.AxisY.Minimum = TCGraphicLogX[TabIndex].Minimo;
			Module1.CanalLogSeleccionado = (byte)(IndexOfNivel2[IndexOfNivel0] - 1u);
			if (Dataloguer_Canal[IndexOfNivel2[IndexOfNivel0] - 1].StateViewLog)
			{
				TCGraphicLogX[TabIndex].SetLine((byte)(IndexOfNivel2[IndexOfNivel0] - 1), 3);
			}
			VarDatalog = IndexOfNivel2[IndexOfNivel0];
			TCGraphicLogX[TabIndex].ChartAreaX.AxisY.Enabled = AxisEnabled.True;
		}
		/// <summary>
		/// While Comando_Guardar holds 60001 the new command is ignored; otherwise it is stored,
		/// and a nonzero one copies the saves and sets fMostrarVentana to 2. The current level
		/// indices are recorded before InitSubSaves(0) in both cases.
		/// </summary>
		private void InitSaves(ushort Comando_Guardarr)
		{
			if (Comando_Guardar != 60001)
			{
				Comando_Guardar = Comando_Guardarr;
				if (Comando_Guardarr != 0)
				{
					CopySaves();
					fMostrarVentana = 2;
				}
			}
			IndexOfNivel1Ant_Guardar = IndexOfNivel1[IndexOfNivel0];
			IndexOfNivel2Ant_Guardar = IndexOfNivel2[IndexOfNivel0];
			InitSubSaves(0);
		}
		private void SetCilindrosIny(byte NCilindrosX)
		{
		}
	}
}
