using System;
using System.ComponentModel;
using System.Drawing;

namespace AplicacionGenerica
{
    /// <summary>
    /// The live dashboard: the ECU's live variables for the widgets on POnline, the channel
    /// picker's answer, and the handles of the selected widget.
    /// </summary>
    public partial class VPrincipal : System.Windows.Forms.Form
    {
        // The live variables of command 0x30, by the channel Id of Property.txt.
        private const byte NVarOnline = 5;
        private static readonly short[] VarOnline = new short[NVarOnline];
        // 1 when BWorkDatalog asks for new live values.
        private static byte fPedirOnline;

        /// <summary>
        /// BWorkDatalog paces the live values while the link lasts; the frames stay here, on the
        /// main loop, which owns the one port and has one frame at a time in flight.
        /// </summary>
        private void SetFunc_Online()
        {
            if (!BWorkDatalog.IsBusy)
            {
                BWorkDatalog.RunWorkerAsync();
            }
            if (ComandoEnCurso == 0x30)
            {
                byte r = RecibirTrama();
                if (r == 2)
                {
                    GetSCI_Q();
                }
                else if (r == 1)
                {
                    for (int i = 0; i < NVarOnline; i++)
                    {
                        VarOnline[i] = (short)(DataRx[2 + 2 * i] << 8 | DataRx[3 + 2 * i]);
                    }
                }
            }
            else if (ComandoEnCurso == 0 && fPedirOnline == 1)
            {
                fPedirOnline = 0;
                EnviarTrama(0x30, 0, 2 * NVarOnline);
            }
        }

        // Every 100 ms while linked: new values are asked for, and the widgets show the last ones
        // (BWorkDatalog_ProgressChanged, on the window's thread).
        private void BWorkDatalog_DoWork(object sender, DoWorkEventArgs e)
        {
            while (Module1.State != 0)
            {
                System.Threading.Thread.Sleep(100);
                fPedirOnline = 1;
                BWorkDatalog.ReportProgress(0);
            }
        }

        private double GetVar_Online(ushort Id)
        {
            return VarOnline[Id];
        }

        /// <summary>
        /// The picker's answer once it closes: the channel added last (Module1.ComandoPropiedad 3, its row
        /// Module1.FilaPropiedad) goes where the menu was opened, then each widget is placed or taken away as
        /// its State says, with the limits edited.
        /// </summary>
        private void SetFunc_Property()
        {
            if (Module1.ComandoPropiedad == 3)
            {
                // Where the menu's item was clicked, kept inside the panel so that the widget shows.
                Point p = (Point)PCursorWidget;
                VProperty.OpPropiedad[Module1.FilaPropiedad].PosX = Math.Max(0, Math.Min(p.X, POnline.ClientSize.Width - VProperty.OpPropiedad[Module1.FilaPropiedad].SizeX));
                VProperty.OpPropiedad[Module1.FilaPropiedad].PosY = Math.Max(0, Math.Min(p.Y, POnline.ClientSize.Height - VProperty.OpPropiedad[Module1.FilaPropiedad].SizeY));
            }
            Module1.ComandoPropiedad = 0;
            Func_Init_Widgets_X();
        }

        // The handles on the corners of the selected widget, clockwise from the top left: 0, 2, 4, 6.
        private void SetPosVertices()
        {
            Rectangle r = PSizeWidget[IdWidget].Bounds;
            IVertice0.Location = new Point(r.Left - 4, r.Top - 4);
            IVertice2.Location = new Point(r.Right - 4, r.Top - 4);
            IVertice4.Location = new Point(r.Right - 4, r.Bottom - 4);
            IVertice6.Location = new Point(r.Left - 4, r.Bottom - 4);
        }
    }
}
