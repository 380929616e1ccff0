/*
 * Exercises the undo/redo history of control edits, the bit packing of datalog channels into
 * 16-bit words, and the point storage, interpolation, cursor and drawing of the log chart. Each
 * check follows a sequence of calls and then compares the values the shown members report.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class ReglasTests
{
    [Fact]
    public void DeshacerYRehacerDevuelvenLosValoresALosControles()
    {
        NumericUpDown nd = new NumericUpDown { Maximum = 100 };
        ComboBox cb = new ComboBox();
        cb.Items.AddRange(new object[] { "a", "b", "c" });
        cb.SelectedIndex = 0;
        // The constructor argument caps how many entries are kept; with 3 the oldest drop out, as
        // the next test shows.
        StackComand pila = new StackComand(100);
        nd.Value = 5;
        // The new value comes first and the previous one second, so undoing this entry puts the
        // control back to 0.
        pila.AddCommand(nd, 5, 0, 0);
        Assert.False(pila.IsLast_Different(nd));
        cb.SelectedIndex = 2;
        pila.AddCommand(cb, 2, 0);
        Assert.False(pila.IsLast_Different(cb));

        pila.UndoCommand();
        Assert.Equal(0, cb.SelectedIndex);
        Assert.Equal(5, nd.Value);
        pila.UndoCommand();
        Assert.Equal(0, nd.Value);
        // Both undos are spent here, and two redos below replay both edits in order.
        Assert.Equal(1, pila.Inicio);
        pila.RedoCommand();
        Assert.Equal(5, nd.Value);
        pila.RedoCommand();
        Assert.Equal(2, cb.SelectedIndex);
        Assert.Equal(1, pila.Final);

        // A new edit after an undo drops the undone one.
        pila.UndoCommand();
        nd.Value = 7;
        pila.AddCommand(nd, 7, 5, 0);
        Assert.Equal(2u, pila.NumOp);
        pila.RedoCommand();
        Assert.Equal(0, cb.SelectedIndex);
    }

    [Fact]
    public void ConElHistorialLlenoSeDescartaLoDeshechoYLuegoLoMasViejo()
    {
        NumericUpDown nd = new NumericUpDown { Maximum = 100 };
        // Adds 1 to 5 into room for 3, so only the entries for 3, 4 and 5 remain, and the oldest
        // kept one holds 3.
        StackComand pila = new StackComand(3);
        for (int v = 1; v <= 5; v++)
        {
            nd.Value = v;
            pila.AddCommand(nd, v, v - 1, 0);
        }
        Assert.Equal(3u, pila.NumOp);
        Assert.Equal(3.0, pila.SControl[0].NUD_Valor);
        // Undoing 5 and then 4 leaves the control at 3.
        pila.UndoCommand();
        pila.UndoCommand();
        Assert.Equal(3, nd.Value);
        nd.Value = 9;
        // The two undone entries are discarded, leaving the entry for 3 and this one for 9.
        pila.AddCommand(nd, 9, 3, 0);
        Assert.Equal(2u, pila.NumOp);
        pila.UndoCommand();
        Assert.Equal(3, nd.Value);
        // Undoing the entry for 3 restores the previous value 2 that was stored with it.
        pila.UndoCommand();
        Assert.Equal(2, nd.Value);
    }

    [Fact]
    public void LosCanalesDelDatalogOcupanSusBitsEnLaPalabra()
    {
        // Each channel is placed after the one built before it, so the shared packing state is
        // reset first.
        new DATALOG_CANAL().InitFlags();
        // The last argument is the width in bits. Three bits at the top give 0xE000 and a shift of
        // 13; b's five bits follow at 0x1F00 with a shift of 8.
        DATALOG_CANAL a = new DATALOG_CANAL(0, "Rpm", "rpm", 0, 0, 1, 1, 0, 0, 0, 3);
        DATALOG_CANAL b = new DATALOG_CANAL(1, "Tps", "%", 0, 0, 1, 1, 0, 0, 0, 5);
        // A type other than 0 reads the same bits as the channel before it.
        DATALOG_CANAL c = new DATALOG_CANAL(2, "Tps2", "%", 0, 1, 1, 1, 0, 0, 0, 5);
        // Bit 7 starts the channel at the top of a fresh word.
        DATALOG_CANAL d = new DATALOG_CANAL(3, "Map", "kPa", 0, 0x80, 1, 1, 0, 0, 0, 4);
        // Six bits follow d's four, giving bits 11 to 6: 0x0FC0, shift 6.
        DATALOG_CANAL e = new DATALOG_CANAL(4, "Lambda", "", 0, 0, 1, 1, 0, 0, 0, 6);
        Assert.Equal(new[] { 0xE000, 0x1F00, 0x1F00, 0xF000, 0x0FC0 }, new[] { a.Mask_Datalog, b.Mask_Datalog, c.Mask_Datalog, d.Mask_Datalog, e.Mask_Datalog });
        Assert.Equal(new byte[] { 13, 8, 8, 12, 6 }, new[] { a.Mask_Datalog_Corrimiento, b.Mask_Datalog_Corrimiento, c.Mask_Datalog_Corrimiento, d.Mask_Datalog_Corrimiento, e.Mask_Datalog_Corrimiento });
        // Word position 12 also starts a fresh word.
        DATALOG_CANAL f = new DATALOG_CANAL(5, "Vel", "km/h", 12, 0, 1, 1, 0, 0, 0, 2);
        Assert.Equal(0xC000, f.Mask_Datalog);
        ushort palabra = 0xB5C3;
        // 0xB5C3 & 0x1F00 is 0x1500, and shifted right by 8 it is 0x15.
        Assert.Equal(0x15, (palabra & b.Mask_Datalog) >> b.Mask_Datalog_Corrimiento);
    }

    [Fact]
    public void ElGraficoGuardaSusPuntosEInterpola()
    {
        TCGraphicLog g = new TCGraphicLog("Log 1", 0.5);
        Assert.True(g.IsExists);
        Assert.Equal("Log 1", g.GetTabPage().Text);
        g.AddSerie(Color.Red, 5);
        Assert.Equal(Color.Red, g.SeriesX[0].Color);
        Assert.Equal(Color.Red, g.SeriesRealX[0].Color);
        // The points are (0,0), (0.5,10) up to (2,40). At 0.6: 10 + (0.1/0.5)·10 = 12. Past the
        // end, 9.0 reads the last y, 40.
        for (int i = 0; i < 5; i++) g.AddPoint(0, i, i * 0.5, 10 * i);
        g.NPoints = 5;
        Assert.Equal(12.0, g.GetPointInterpolado(0, 0.6), 6);
        Assert.Equal(40.0, g.GetPointInterpolado(0, 9.0), 6);
        g.SetPoint(0, 1, 0.5, 99);
        Assert.Equal(99.0, g.GetPointY(0, 1));
        // The filtered copy changed; interpolation keeps the real value.
        Assert.Equal(12.0, g.GetPointInterpolado(0, 0.6), 6);

        // State 1 fills the drawn series from the filtered points and leaves the real series
        // empty.
        g.SetLine(0, 1);
        Assert.Equal(5, g.SeriesX[0].Points.Count);
        Assert.Equal(0, g.SeriesRealX[0].Points.Count);
        // The cursor is placed at x 1.0 and shows its vertical line.
        g.SetCruz(1.0, 20);
        Assert.True(g.SCruz_Y.Enabled);
        Assert.Equal(1.0, g.C_Y1.XValue);
        g.ClearCruz();
        // Clearing the cursor restores the default axis title.
        Assert.Equal("(x ; y)", g.ChartAreaX.AxisX.Title);
        // A cursor just left of the start reads like one past the end.
        Assert.Equal(40.0, g.GetPointInterpolado(0, -0.2), 6);
        // Line 2 draws the real copy, as state 2 says.
        g.SetLine(0, 2);
        Assert.Equal(5, g.SeriesRealX[0].Points.Count);
        g.RemoveSerie(0);
        // Removing the only data series leaves just the two cursor series on the chart.
        Assert.Equal(new[] { g.SCruz_X, g.SCruz_Y }, g.ChartX.Series);

        // TCGraphicData counts the samples of a series, not every point of every series.
        TCGraphicData d = new TCGraphicData(0.5);
        for (byte s = 0; s < 2; s++)
        {
            d.SeriesX[s] = new System.Windows.Forms.DataVisualization.Charting.Series();
            // Both arrays are filled by hand, and the filtered and real copies share one array per
            // series.
            d.DataPointX[s] = d.DataPointRealX[s] = new System.Windows.Forms.DataVisualization.Charting.DataPoint[3];
            for (int i = 0; i < 3; i++) d.AddPoint(s, i, i * 0.5, 10 * i + s);
        }
        // Series 0 ends at (1,20), so a cursor past the end reads 20.
        Assert.Equal(20.0, d.GetPointInterpolado(0, 5.0), 6);
        Assert.Equal(20.0, d.GetPointInterpolado(0, -0.2), 6);
    }

    [Fact]
    public void UnaSerieLargaSeDibujaReducidaConSusExtremos()
    {
        TCGraphicLog g = new TCGraphicLog("Log 2", 1);
        g.AddSerie(Color.Blue, 6000);
        // 6000 samples of y = i % 7, with a single spike of 500 at x 3000.
        for (int i = 0; i < 6000; i++) g.AddPoint(0, i, i, i == 3000 ? 500 : i % 7);
        g.SetLine(0, 1);
        var puntos = g.SeriesX[0].Points;
        // The drawn series is reduced to between 600 and 1300 points, yet it keeps the first x,
        // the last x and the spike.
        Assert.InRange(puntos.Count, 600, 1300);
        Assert.Equal(0.0, puntos[0].XValue);
        Assert.Contains(puntos, p => p.XValue == 5999);
        Assert.Contains(puntos, p => p.YValues[0] == 500);
    }
}
