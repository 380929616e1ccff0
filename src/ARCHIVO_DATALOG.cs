/*
 * Holds one datalog file slot: the constructor sets its Id, marks it not occupied and names it
 * "VACIO", while the frequency, variable and time fields stay unset.
 */
using System.Runtime.CompilerServices;

public class ARCHIVO_DATALOG
	{
		public ushort Id = 0;

		public string Nombre = "VACIO";

		public bool Ocupado = false;

		public string SFrecuencia = null;

		public int Frecuencia = 0;

		public string SVariables = null;

		public int Variables = 0;

		public string STiempo = null;

		public uint Tiempo = 0u;

		public ARCHIVO_DATALOG(ushort Pid)
		{
			Id = Pid;
			Ocupado = false;
			Nombre = "VACIO";
		}
	}
