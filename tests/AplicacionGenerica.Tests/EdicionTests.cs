using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AplicacionGenerica;
using Xunit;

/// <summary>
/// The map-editing page: a submenu item shows its table or parameters from the ECU's data, and
/// edits go into the data and the undo history.
/// </summary>
public class EdicionTests
{
    public EdicionTests()
    {
        Ayuda.Preparar();
    }

    private static T Estatico<T>(string nombre)
    {
        return (T)typeof(VPrincipal).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
    }

    // The model's own project opened, the map-editing page and its submenu item shown.
    private static VPrincipal Item(string ruta, int fila)
    {
        VPrincipal v = Ayuda.Principal();
        DatosTests.Abrir(v, ruta);
        Ayuda.Llamar(v, "LTMenu_X_Click", Estatico<Label[]>("LTMenu_X")[1], EventArgs.Empty);
        Ayuda.Llamar(v, "LSubMenu1_Click_Func", Estatico<Label[][]>("LSubMenu_X")[1][fila]);
        Assert.True(Ayuda.Esperar(() => Estatico<byte>("EtapaCargar") == 3));
        return v;
    }

    private static short Dato(int seccion, int i)
    {
        return BitConverter.ToInt16(Estatico<byte[][]>("VCargaTable")[seccion], 2 * i);
    }

    [Fact]
    public void UnaTablaSeMuestraYSusTeclasSeDeshacenYRehacen()
    {
        string ruta = DatosTests.Proyecto("Motor.rcf");
        VPrincipal v = Item(ruta, 1);
        DataGridView tabla = Ayuda.Campo<DataGridView>(v, "DTablaView");
        Assert.Equal(1000.0, Ayuda.Campo<DataGridView>(v, "DTablaViewX").Rows[0].Cells[0].Value);
        Assert.Equal(16000.0, Ayuda.Campo<DataGridView>(v, "DTablaViewX").Rows[0].Cells[15].Value);
        Assert.Equal(11.5, tabla.Rows[0].Cells[1].Value);
        Assert.Equal("Avance (grados) por rpm", Ayuda.Campo<Label>(v, "LTituloTabla1").Text);
        // The title shows the tool's own image (1_0_1.bmp), not the first tool's.
        System.Drawing.Image imagen = Ayuda.Campo<Panel>(v, "PTituloSubMenu").BackgroundImage;
        Assert.Same(Estatico<System.Drawing.Image[][]>("IMenu_Op")[0][1], imagen);
        using (System.Drawing.Bitmap propia = new System.Drawing.Bitmap("Recursos/R/1.00/VPrincipal/MenuTools/1_0_1.bmp"))
        {
            Assert.Equal(propia.GetPixel(4, 5).ToArgb(), ((System.Drawing.Bitmap)imagen).GetPixel(4, 5).ToArgb());
        }
        // The pins of Entradas_Independientes.txt: its 2 records, then its 2 numbered inputs, each
        // state in its own slot; only the first numbered input starts at state 0.
        Assert.Equal("Entrada2", Estatico<string[]>("OpFuncProgMagnitud")[3]);
        Assert.Equal(new byte[] { 0, 0, 0, 1 }, Estatico<byte[]>("OpFuncProg_State"));
        // The fold arrow beside the table fits its column, so its mark shows.
        Assert.InRange(Ayuda.Campo<Label>(v, "TSButonDer_2").Width, 1, 16);
        // Under Mono the grid has no focus after Escape, or after another control had it; a click
        // on a cell gives it back, so the keys below reach it.
        Ayuda.Campo<NumericUpDown>(v, "NDFactor").Focus();
        Ayuda.Llamar(v, "DTablaView4_CellMouseDown", tabla, new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        Assert.True(tabla.Focused);

        // "+" with Shift adds 0.1 to the selected cell, in the grid and in the data.
        tabla.CurrentCell = tabla.Rows[0].Cells[1];
        Ayuda.Llamar(v, "DTablaView_PreviewKeyDown", tabla, new PreviewKeyDownEventArgs(Keys.Add | Keys.Shift));
        Assert.Equal(11.6, tabla.Rows[0].Cells[1].Value);
        Assert.Equal(116, Dato(4, 1));
        Ayuda.Llamar(v, "SetFunc_BUndoRedo", (byte)0);
        Assert.Equal(11.5, tabla.Rows[0].Cells[1].Value);
        Assert.Equal(115, Dato(4, 1));
        Ayuda.Esperar(() => false, null, 1);
        Assert.True(Ayuda.Campo<Button>(v, "BRedo").Enabled);
        Ayuda.Llamar(v, "SetFunc_BUndoRedo", (byte)1);
        Assert.Equal(11.6, tabla.Rows[0].Cells[1].Value);
        Assert.Equal(116, Dato(4, 1));
        // A live value at the top or the bottom of an unevenly spaced Y axis (row 0 the top) puts
        // the marker on that end's row.
        DataGridView ejeY = Ayuda.Campo<DataGridView>(v, "DTablaViewY");
        ejeY.Rows.Clear();
        foreach (double y in new[] { 100.0, 90.0, 10.0 }) ejeY.Rows[ejeY.Rows.Add()].Cells[0].Value = y;
        int alto = ejeY.Rows[0].Height;
        Ayuda.Llamar(v, "GetPos_VarOnline", (byte)5, 0, 100.0, 1, (byte)1, (byte)1);
        Assert.Equal(alto / 2 - 8, Estatico<int>("PosRealTablaY"));
        Ayuda.Llamar(v, "GetPos_VarOnline", (byte)5, 0, 10.0, 1, (byte)1, (byte)1);
        Assert.Equal(2 * alto + alto / 2 - 8, Estatico<int>("PosRealTablaY"));
        v.Dispose();
    }

    [Fact]
    public void LosBotonesDeCalculoAplicanElFactorALasCeldasElegidasEnUnPaso()
    {
        string ruta = DatosTests.Proyecto("Motor.rcf");
        VPrincipal v = Item(ruta, 1);
        DataGridView tabla = Ayuda.Campo<DataGridView>(v, "DTablaView");
        Ayuda.Campo<NumericUpDown>(v, "NDFactor").Value = 5;
        Func<double[]> fila = () => new[] { 1, 2, 3, 4 }.Select(c => (double)tabla.Rows[0].Cells[c].Value).ToArray();
        Action<string> clic = nombre =>
        {
            Label boton = Ayuda.Campo<Label>(v, nombre);
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Ayuda.Llamar(v, "BSuma_MouseDown", boton, m);
            Ayuda.Llamar(v, "BSuma_MouseUp", boton, m);
            Assert.Equal(0, boton.ImageIndex);
        };
        // With no cell selected a click changes nothing.
        tabla.ClearSelection();
        double[] antes = fila();
        clic("BIgual");
        Assert.Equal(antes, fila());

        for (int c = 1; c <= 4; c++) tabla.Rows[0].Cells[c].Selected = true;
        clic("BSuma");
        Assert.Equal(antes.Select(x => x + 5), fila());
        Assert.Equal((short)Math.Round(10 * (antes[0] + 5)), Dato(4, 1));
        clic("BProductoLess");
        Assert.Equal(antes.Select(x => Math.Round((x + 5) * 0.95, 3)), fila());
        // Each click is one step of the undo history.
        Ayuda.Llamar(v, "SetFunc_BUndoRedo", (byte)0);
        Assert.Equal(antes.Select(x => x + 5), fila());
        clic("BIgual");
        tabla.Rows[0].Cells[4].Value = 20.0;
        clic("BInterpolado");
        Assert.Equal(new[] { 5.0, 10, 15, 20 }, fila());
        Ayuda.Llamar(v, "SetFunc_BUndoRedo", (byte)0);
        Assert.Equal(new[] { 5.0, 5, 5, 20 }, fila());
        v.Dispose();
    }

    [Fact]
    public void UnCambioDeOpcionODeCajaNumericaSeGuardaEnLosDatosYSeDeshace()
    {
        string ruta = DatosTests.Proyecto("Motor.rcf");
        VPrincipal v = Item(ruta, 0);
        ComboBox inyeccion = Estatico<ComboBox[]>("comboBoxes")[0];
        Assert.Equal("Tipo de inyección", Estatico<Label[]>("LCB_X")[0].Text);
        Assert.Equal(8000m, Estatico<NumericUpDown[]>("numericUpDowns")[1].Value);
        Ayuda.Llamar(v, "CB_1_Enter", inyeccion, EventArgs.Empty);
        inyeccion.SelectedIndex = 5;
        Assert.Equal(5, Estatico<byte[][]>("VCargaTable")[1][1]);
        Ayuda.Llamar(v, "SetFunc_BUndoRedo", (byte)0);
        Assert.Equal(0, inyeccion.SelectedIndex);
        Assert.Equal(0, Estatico<byte[][]>("VCargaTable")[1][1]);

        // A numeric box's arrow click, which under Mono raises neither Enter nor MouseUp.
        NumericUpDown rpm = Estatico<NumericUpDown[]>("numericUpDowns")[1];
        rpm.Value = 8001;
        Assert.Equal(8001, Dato(1, 2));
        Ayuda.Llamar(v, "SetFunc_BUndoRedo", (byte)0);
        Assert.Equal(8000m, rpm.Value);
        Assert.Equal(8000, Dato(1, 2));
        Ayuda.Llamar(v, "SetFunc_BUndoRedo", (byte)1);
        Assert.Equal(8001m, rpm.Value);
        v.Dispose();
    }
}
