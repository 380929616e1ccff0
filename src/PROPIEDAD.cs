/*
 * Holds one channel's display settings and layout; the constructor copies its arguments, turns the
 * visible byte into a flag and tries to read Unidad as a number into the shared
 * Module1.UnidadPropiedad.
 */
using System.Drawing;

public class PROPIEDAD
{
    public bool IsVisible;
    public ushort Id;
    public Image IUnidad;
	public string Canal;
	public string Unidad;
	public double Decimales;
	public double DecimalesAux;
	public double PuntoRojoAux;
	public double Divisiones;
	public double Maximo;
	public double Minimo;
	public double PuntoRojo;
	public byte WidgetIndex;
	public byte State;
	public int PosX;
	public int PosY;
	public int SizeX;
	public int SizeY;
	public byte Condicion;
	public int Variable;

	public PROPIEDAD(ushort id, Image iUnidad, string canal, string unidad, double decimales, double divisiones, byte condicion, double puntoRojo, double minimo, double maximo, byte widgetIndex, byte state, short posX, short posY, short sizeX, short sizeY, byte visible)
	{
		Id = id;
		IUnidad = iUnidad;
		Canal = canal;
		Unidad = unidad;
		Decimales = decimales;
		Divisiones = divisiones;
		Maximo = maximo;
		Minimo = minimo;
		Condicion = condicion;
		PuntoRojo = puntoRojo;
		WidgetIndex = widgetIndex;
		DecimalesAux = decimales;
		PuntoRojoAux = puntoRojo;
		// Any nonzero byte, such as 2, gives true.
		if(visible != 0)
			IsVisible = true;
		else
			IsVisible = false;
		State = state;
		PosX = posX;
		PosY = posY;
		SizeX = sizeX;
		SizeY = sizeY;
		try
		{
			// Text like "0" sets UnidadPropiedad to 0 and Unidad to a space; non-numeric text
			// throws, leaving both unchanged.
			Module1.UnidadPropiedad = System.Convert.ToInt16(Unidad);
			if(Module1.UnidadPropiedad == 0)
				Unidad = " ";
		}
		catch(System.Exception)
		{
		}
	}

	/// <summary>
	/// Leaves every field at its default value.
	/// </summary>
	public PROPIEDAD()
	{
	}
}
