/*
 * Groups a list view row with a file time and text fields; both constructors keep the
 * initializers, and the int argument is ignored.
 */
using System;

internal class LVCItem
{
	public System.Windows.Forms.ListViewItem LVItem = new System.Windows.Forms.ListViewItem();

	public System.ValueType FileTime = default(System.DateTime);

	public string LVFecha;

	public string LVUbicacion;

	public string LVComputadora;

	public string LVVersion;

	public LVCItem()
	{
	}

	public LVCItem(int n)
	{
	}
}
