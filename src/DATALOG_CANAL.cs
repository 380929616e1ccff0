/*
 * Builds one datalog channel, mainly deriving which bits of a 16-bit word hold its value and how
 * far to shift them down. Channels share a bit cursor in Module1.BitInicioCanal and BitFinCanal,
 * so constructing them in sequence packs each type-0 channel right after the previous one. The
 * order of construction therefore fixes every mask, and InitFlags restarts the packing.
 */
using System;
using System.Drawing;

internal class DATALOG_CANAL
	{
		public ushort Id = 0;

		public string Nombre = null;

		public string Unidad = null;

		public double MaxLogBase = 0.0;

		public double MinLogBase = 0.0;

		public short IntervaloLogBase = 0;

		public double IntervaloBase = 0.0;

		public ValueType ColorLogBase = default(Color);

		public byte Mask_Datalog_Bits = 0;

		public byte Tipo_Var;

		public byte SetMaskTo0;

		public short PosInt16 = 0;

		public int Mask_Datalog = 0;

		public byte Mask_Datalog_Corrimiento = 0;

		public bool StateViewLog = false;

		public bool fStateChannel = false;

		public System.Windows.Forms.Panel PCheckBox = new System.Windows.Forms.Panel();

		public System.Windows.Forms.Label LPosXY = new System.Windows.Forms.Label();

		/// <summary>
		/// Resets the shared cursor so the next constructed channel starts again at bit 0; without
		/// it, a new set of channels continues from the last set's end.
		/// </summary>
		public void InitFlags()
		{
			Module1.BitInicioCanal = 0u;
			Module1.BitFinCanal = 0u;
		}

		public DATALOG_CANAL(ushort canal_Id, string canal_Nombre, string canal_Unidad, int canal_PosInt16, byte canal_Tipo_Var, short canal_IntervaloLogBase, double canal_IntervaloBase, byte RGB_R, byte RGB_G, byte RGB_B, uint canal_Mask_Datalog_Bits)
		{
			Id = canal_Id;
			Nombre = canal_Nombre;
			Unidad = canal_Unidad;
			PosInt16 = (short)canal_PosInt16;
			// The low 7 bits are the type and the top bit is a separate flag, e.g. 0x81 gives
			// Tipo_Var 1 and SetMaskTo0 1.
			Tipo_Var = (byte)(canal_Tipo_Var & 127);
			SetMaskTo0 = (byte)((canal_Tipo_Var & 128) >> 7);
			IntervaloLogBase = canal_IntervaloLogBase;
			IntervaloBase = canal_IntervaloBase;
			ColorLogBase = Color.FromArgb(RGB_R, RGB_G, RGB_B);
			Mask_Datalog_Bits = (byte)canal_Mask_Datalog_Bits;
			// Setting the end to 0 makes a following type-0 channel start a new word at bit 0.
			if (SetMaskTo0 != 0 || PosInt16 == 12)
			{
				Module1.BitFinCanal = 0u;
			}
			// Only type 0 advances the cursor; other types reuse the previous BitInicioCanal..BitFinCanal range.
			if (Tipo_Var == 0)
			{
				Module1.BitInicioCanal = Module1.BitFinCanal;
				Module1.BitFinCanal += Mask_Datalog_Bits;
			}
			Mask_Datalog = 0;
			// Bits are numbered from the most significant one down. Example: BitInicioCanal=2, BitFinCanal=5 gives
			// 0x2000|0x1000|0x0800 = 0x3800.
			int Bit = 32768 >> (int)(Module1.BitInicioCanal % 16);
			for (int i = (int)Module1.BitInicioCanal; (uint)i < Module1.BitFinCanal; i++)
			{
				Mask_Datalog |= Bit;
				Bit >>= 1;
			}
			Mask_Datalog_Corrimiento = 0;
			int BitPrueba = 1;
			int Corrimiento = 0;
			// Counts trailing zero bits of the mask to get the right shift; for 0x3800 the loop
			// stops at bit 11, so Corrimiento is 11. On an empty mask BitPrueba shifts out to 0
			// after 32 steps and the shift stays 0.
			while (BitPrueba != 0 && (Mask_Datalog & BitPrueba) == 0)
			{
				BitPrueba <<= 1;
				Corrimiento++;
			}
			if (BitPrueba != 0)
			{
				Mask_Datalog_Corrimiento = (byte)Corrimiento;
			}
			fStateChannel = false;
			StateViewLog = false;
		}

		/// <summary>
		/// Leaves every field at its initializer; no mask or shift is computed.
		/// </summary>
		public DATALOG_CANAL()
		{
		}
	}
