/*
 * Keeps an undo/redo history of StackControl entries in a fixed array. NumOp is the number of
 * stored entries and NumOpI the entry that undo or redo last touched; each entry's State tells
 * whether it is currently applied. Adding a command first drops any undone entries after the
 * current point, and a full array loses its oldest entry. Inicio and Final are set to 1 when the
 * history is at its start or its end.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;

internal class StackComand
	{
		public uint NumOp;

		public uint NumOpI;

		public byte Inicio;

		public byte Final;

		public byte fPaso2;

		public StackControl[] SControl = new StackControl[100];

		public StackComand(uint MaxStackUndo)
		{
			SControl = new StackControl[MaxStackUndo];
			NumOp = 0u;
			NumOpI = 0u;
		}

		/// <summary>
		/// Cuts the history at the first undone entry, so a new command replaces what could have
		/// been redone. Example with capacity 3 and three applied entries: the array shifts left,
		/// NumOp becomes 2 and the new entry goes into slot 2.
		/// </summary>
		public void Pre_AddCommand()
		{
			for (int i = 0; i < NumOp; i++)
			{
				if (!SControl[i].State)
				{
					NumOp = (NumOpI = (uint)i);
					break;
				}
			}
			if (NumOp < SControl.Length)
			{
				return;
			}
			if (NumOp == SControl.Length)
			{
				NumOp = (uint)(SControl.Length - 1);
				NumOpI = NumOp - 1;
				Array.Copy(SControl, 1, SControl, 0, SControl.Length - 1);
				return;
			}
			// Reached only when NumOp exceeds the array length; the whole history is dropped.
			RemoveAllCommand();
		}

		public void AddCommand(DataGridViewCell _DGViewCell, double _CellEdit_Valor, double _CellEdit_ValorAnt)
		{
			Pre_AddCommand();
			SControl[NumOp] = new StackControl(_DGViewCell, _CellEdit_Valor, _CellEdit_ValorAnt);
			NumOpI = NumOp;
			NumOp++;
			Final = 1;
			Inicio = 0;
		}

		public void AddCommand(DataGridViewSelectedCellCollection CCollection, double[] _Cell_Valor, double[] _Cell_ValorAnt, byte _TableIndex)
		{
			Pre_AddCommand();
			SControl[NumOp] = new StackControl(CCollection, _Cell_Valor, _Cell_ValorAnt, _TableIndex);
			NumOpI = NumOp;
			NumOp++;
			Final = 1;
			Inicio = 0;
		}

		public void AddCommand(ComboBox _CB, byte _CB_Indice, byte _CB_IndiceAnt)
		{
			Pre_AddCommand();
			SControl[NumOp] = new StackControl(_CB, _CB_Indice, _CB_IndiceAnt);
			NumOpI = NumOp;
			NumOp++;
			Final = 1;
			Inicio = 0;
		}

		public void AddCommand(NumericUpDown _NUD, double _NUD_Valor, double _NUD_ValorAnt, byte _Indice)
		{
			Pre_AddCommand();
			SControl[NumOp] = new StackControl(_NUD, _NUD_Valor, _NUD_ValorAnt, _Indice);
			NumOpI = NumOp;
			NumOp++;
			Final = 1;
			Inicio = 0;
		}

		/// <summary>
		/// Returns false only when the last stored entry targets this control and holds its current
		/// selection, letting callers skip recording a repeat.
		/// </summary>
		public bool IsLast_Different(ComboBox _CB)
		{
			if (NumOp != 0 && SControl[NumOp - 1].CB == _CB && (NumOp == 0 || SControl[NumOp - 1].CB_Indice == _CB.SelectedIndex))
			{
				return false;
			}
			return true;
		}

		public bool IsLast_Different(NumericUpDown _NUD)
		{
			if (NumOp != 0 && SControl[NumOp - 1].NUD == _NUD)
			{
				decimal value = _NUD.Value;
				if (NumOp == 0 || SControl[NumOp - 1].NUD_Valor == System.Convert.ToDouble(value))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// These getters read the entry at NumOpI, which is the one just undone or redone.
		/// </summary>
		public byte GetIndice()
		{
			return SControl[NumOpI].Indice;
		}

		public byte GetTipoOperacion()
		{
			return SControl[NumOpI].TipoOperacion;
		}

		public byte GetTableIndex()
		{
			return SControl[NumOpI].TableIndex;
		}

		public byte[] GetRowsChanged()
		{
			return SControl[NumOpI].RowsChanged;
		}

		public byte GetRowChanged()
		{
			return (byte)SControl[NumOpI].DGViewCell.RowIndex;
		}

		/// <summary>
		/// If the current entry is already undone, steps back one first, so repeated calls walk
		/// backwards. Example with three applied entries and NumOpI 2: the first call undoes entry
		/// 2, the second moves to 1 and undoes it.
		/// </summary>
		public void UndoCommand()
		{
			if (NumOp != 0)
			{
				Final = 0;
				if (!SControl[NumOpI].State && NumOpI != 0)
				{
					NumOpI--;
				}
				SControl[NumOpI].UndoControl();
				if (NumOpI == 0)
				{
					Inicio = 1;
				}
			}
			else
			{
				Inicio = 1;
			}
		}

		/// <summary>
		/// Mirrors UndoCommand: steps forward past an applied entry, but never beyond NumOp - 1.
		/// </summary>
		public void RedoCommand()
		{
			if (NumOp != 0)
			{
				Inicio = 0;
				if (SControl[NumOpI].State && NumOpI < NumOp - 1)
				{
					NumOpI++;
				}
				SControl[NumOpI].RedoControl();
				if (NumOpI == NumOp - 1)
				{
					Final = 1;
				}
			}
			else
			{
				Final = 1;
			}
		}

		public void RemoveAllCommand()
		{
			// Replaces the array with a 100-slot one whatever size the constructor used.
			SControl = new StackControl[100];
			NumOp = 0u;
			NumOpI = 0u;
			Inicio = 1;
			Final = 1;
		}
	}
