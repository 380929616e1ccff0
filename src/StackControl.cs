/*
 * Records one reversible change to a form control and reapplies its old or new value.
 * TipoOperacion picks the kind: 1 numeric up-down, 2 combo box, 3 a selection of grid cells, 4 one
 * grid cell. Each constructor sets State to true; UndoControl sets it false and RedoControl true
 * again, which StackComand uses to know where it stands in the history.
 */
using System;
using System.Runtime.CompilerServices;

internal class StackControl
	{
		public bool State = false;

		public System.Windows.Forms.NumericUpDown NUD;

		public double NUD_Valor;

		public double NUD_ValorAnt;

		public System.Windows.Forms.ComboBox CB;

		public byte CB_Indice;

		public byte CB_IndiceAnt;

		public byte TableIndex;

		public System.Windows.Forms.DataGridViewSelectedCellCollection DGVSelectedCellCollection_Cell;

		public double[] Cell_Valor;

		public double[] Cell_ValorAnt;

		public byte[] RowsChanged;

		public double CellEdit_Valor;

		public double CellEdit_ValorAnt;

		public System.Windows.Forms.DataGridViewCell DGViewCell;

		public byte Indice;

		public byte TipoOperacion = 0;

		public StackControl(System.Windows.Forms.DataGridViewCell _DGViewCell, double _CellEdit_Valor, double _CellEdit_ValorAnt)
		{
			CellEdit_Valor = _CellEdit_Valor;
			CellEdit_ValorAnt = _CellEdit_ValorAnt;
			DGViewCell = _DGViewCell;
			TipoOperacion = 4;
			State = true;
		}

		/// <summary>
		/// Copies Count values from each array, so both arrays need at least that many elements.
		/// </summary>
		public StackControl(System.Windows.Forms.DataGridViewSelectedCellCollection CCollection, double[] _Cell_Valor, double[] _Cell_ValorAnt, byte _TableIndex)
		{
			TipoOperacion = 0;
			byte FilaAnterior = byte.MaxValue;
			DGVSelectedCellCollection_Cell = CCollection;
			Cell_Valor = new double[DGVSelectedCellCollection_Cell.Count];
			Cell_ValorAnt = new double[DGVSelectedCellCollection_Cell.Count];
			RowsChanged = new byte[DGVSelectedCellCollection_Cell.Count];
			int NFilas = 0;
			for (int i = 0; i < DGVSelectedCellCollection_Cell.Count; i++)
			{
				Cell_Valor[i] = _Cell_Valor[i];
				Cell_ValorAnt[i] = _Cell_ValorAnt[i];
				// RowsChanged keeps a cell's row only where it differs from the previous cell and
				// 255 otherwise; rows 2, 2, 5 give 2, 255, 5. Because FilaAnterior starts at 255,
				// the first cell's row is always kept unless it is row 255.
				if (DGVSelectedCellCollection_Cell[i].RowIndex != FilaAnterior)
				{
					RowsChanged[i] = (byte)DGVSelectedCellCollection_Cell[i].RowIndex;
					NFilas++;
				}
				else
				{
					RowsChanged[i] = byte.MaxValue;
				}
				FilaAnterior = (byte)DGVSelectedCellCollection_Cell[i].RowIndex;
			}
			TableIndex = _TableIndex;
			TipoOperacion = 3;
			State = true;
		}

		public StackControl(System.Windows.Forms.ComboBox _CB, byte _CB_Indice, byte _CB_IndiceAnt)
		{
			CB = _CB;
			CB_Indice = _CB_Indice;
			CB_IndiceAnt = _CB_IndiceAnt;
			TipoOperacion = 2;
			State = true;
		}

		public StackControl(System.Windows.Forms.NumericUpDown _NUD, double _NUD_Valor, double _NUD_ValorAnt, byte _Indice)
		{
			NUD = _NUD;
			NUD_Valor = _NUD_Valor;
			NUD_ValorAnt = _NUD_ValorAnt;
			Indice = _Indice;
			TipoOperacion = 1;
			State = true;
		}

		/// <summary>
		/// Writes back the previous values; any exception, such as a NumericUpDown value outside
		/// Minimum..Maximum, is ignored and State still becomes false.
		/// </summary>
		public void UndoControl()
		{
			try
			{
				switch (TipoOperacion)
				{
				case 1:
				{
					decimal value = System.Convert.ToDecimal(NUD_ValorAnt);
					NUD.Value = value;
					break;
				}
				case 2:
					CB.SelectedIndex = CB_IndiceAnt;
					break;
				case 3:
				{
					int i = 0;
					while (i < DGVSelectedCellCollection_Cell.Count)
					{
						DGVSelectedCellCollection_Cell[i].Value = Cell_ValorAnt[i];
						i++;
					}
					break;
				}
				case 4:
					DGViewCell.Value = CellEdit_ValorAnt;
					break;
				}
			}
			catch (Exception)
			{
			}
			State = false;
		}

		/// <summary>
		/// Reapplies the new values with the same exception handling, then marks the entry applied.
		/// </summary>
		public void RedoControl()
		{
			try
			{
				switch (TipoOperacion)
				{
				case 1:
				{
					decimal value = System.Convert.ToDecimal(NUD_Valor);
					NUD.Value = value;
					break;
				}
				case 2:
					CB.SelectedIndex = CB_Indice;
					break;
				case 3:
				{
					for (int i = 0; i < DGVSelectedCellCollection_Cell.Count; i++)
					{
						DGVSelectedCellCollection_Cell[i].Value = Cell_Valor[i];
					}
					break;
				}
				case 4:
					DGViewCell.Value = CellEdit_Valor;
					break;
				}
			}
			catch (Exception)
			{
			}
			State = true;
		}

		/// <summary>
		/// Reapplies the new value only for types 1 and 2, without catching exceptions and without
		/// changing State.
		/// </summary>
		public void SetControl()
		{
			switch (TipoOperacion)
			{
			case 1:
			{
				decimal value = System.Convert.ToDecimal(NUD_Valor);
				NUD.Value = value;
				break;
			}
			case 2:
				CB.SelectedIndex = CB_Indice;
				break;
			}
		}

		public void ClearControl()
		{
			// With type 0 the switches in UndoControl and RedoControl match no case, so they only
			// flip State.
			TipoOperacion = 0;
		}
	}
