using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AplicacionGenerica
{
    /// <summary>
    /// Live gauge for one channel on the online panel: a title bar, the value with its unit and
    /// icon, and, in the "Barra" look, a horizontal bar between Minimo and Maximo with the red
    /// zone marked. Values arrive raw and are shown multiplied by the step DecimalesAux.
    /// </summary>
    public class WidgetOL
    {
        public delegate void DelegadoSetValue(int Variable, double PuntoRojoAux, byte Condicion, double Maximo, double Minimo, double DecimalesAux, byte WidgetIndex, Image IUnidad);

        public TableLayoutPanel PWidget, PanelInf;
        public Panel PanelSup, PValue, PUnity, PBarra, PBarraGray, PBarraValue, PBarraRed;
        public Label Titulo, Value, Unity, Maximo, Minimo, ValueBarra, TNumber;
        // 1 while SetSize is laying the widget out, 0 otherwise; values are only redrawn at 0.
        public byte fSetSize;
        public DelegadoSetValue myDelegate;

        private static readonly Color ColorFondo = Color.FromArgb(34, 34, 34);
        private static readonly Color ColorBarra = Color.FromArgb(0, 150, 220);
        private char Separador;
        private byte IndexWidget = 255;
        private double FraccionValor, FraccionRojo;
        private byte CondicionRojo;

        public WidgetOL(byte separador)
        {
            this.Separador = (char)separador;
            this.PWidget = new TableLayoutPanel();
            this.PanelSup = new Panel();
            this.PValue = new Panel();
            this.PUnity = new Panel();
            this.PanelInf = new TableLayoutPanel();
            this.PBarra = new Panel();
            this.PBarraGray = new Panel();
            this.PBarraValue = new Panel();
            this.PBarraRed = new Panel();
            this.Titulo = NuevoLabel(ContentAlignment.MiddleLeft, 8f);
            this.Value = NuevoLabel(ContentAlignment.MiddleRight, 20f);
            this.Unity = NuevoLabel(ContentAlignment.BottomCenter, 8f);
            this.Minimo = NuevoLabel(ContentAlignment.TopLeft, 7f);
            this.TNumber = NuevoLabel(ContentAlignment.TopCenter, 7f);
            this.Maximo = NuevoLabel(ContentAlignment.TopRight, 7f);
            this.ValueBarra = NuevoLabel(ContentAlignment.MiddleRight, 7f);

            this.PWidget.BackColor = ColorFondo;
            this.PWidget.Margin = new Padding(0);
            this.PWidget.Size = new Size(198, 98);
            this.PWidget.ColumnCount = 2;
            this.PWidget.RowCount = 3;
            this.PWidget.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.PWidget.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
            this.PWidget.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
            this.PWidget.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.PWidget.RowStyles.Add(new RowStyle(SizeType.Absolute, 0f));

            // Title bar, a little lighter than the body.
            this.PanelSup.BackColor = Color.FromArgb(50, 50, 50);
            this.PanelSup.Dock = DockStyle.Fill;
            this.PanelSup.Margin = new Padding(0);
            this.PanelSup.Controls.Add(this.Titulo);

            this.PValue.Dock = DockStyle.Fill;
            this.PValue.Margin = new Padding(0);
            this.PValue.Controls.Add(this.Value);
            // The unit icon is drawn as the background of PUnity, so clicks on it still reach
            // the click handler of the caller.
            this.PUnity.Dock = DockStyle.Fill;
            this.PUnity.Margin = new Padding(0, 2, 2, 2);
            this.PUnity.BackgroundImageLayout = ImageLayout.Zoom;
            this.Unity.Dock = DockStyle.Bottom;
            this.Unity.Height = 14;
            this.PUnity.Controls.Add(this.Unity);

            // Bar: PBarra is the frame, PBarraGray the empty background, PBarraValue the fill
            // and PBarraRed a strip along the bottom marking the red zone.
            this.PBarra.BackColor = Color.Gray;
            this.PBarra.Padding = new Padding(1);
            this.PBarra.Dock = DockStyle.Fill;
            this.PBarra.Margin = new Padding(4, 2, 0, 1);
            this.PBarraGray.BackColor = Color.FromArgb(70, 70, 70);
            this.PBarraGray.Dock = DockStyle.Fill;
            this.PBarraValue.BackColor = ColorBarra;
            this.PBarraRed.BackColor = Color.Red;
            this.PBarraGray.Controls.Add(this.PBarraRed);
            this.PBarraGray.Controls.Add(this.PBarraValue);
            this.PBarra.Controls.Add(this.PBarraGray);
            this.PBarraGray.Resize += new EventHandler(this.PBarraGray_Resize);

            // Lower part: bar and percentage on top, Minimo, red limit and Maximo under it.
            this.PanelInf.Dock = DockStyle.Fill;
            this.PanelInf.Margin = new Padding(0);
            this.PanelInf.ColumnCount = 4;
            this.PanelInf.RowCount = 2;
            this.PanelInf.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this.PanelInf.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            this.PanelInf.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this.PanelInf.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36f));
            this.PanelInf.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.PanelInf.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.PanelInf.Controls.Add(this.PBarra, 0, 0);
            this.PanelInf.SetColumnSpan(this.PBarra, 3);
            this.PanelInf.Controls.Add(this.ValueBarra, 3, 0);
            this.PanelInf.Controls.Add(this.Minimo, 0, 1);
            this.PanelInf.Controls.Add(this.TNumber, 1, 1);
            this.PanelInf.Controls.Add(this.Maximo, 2, 1);
            this.Minimo.Padding = new Padding(2, 0, 0, 0);
            this.ValueBarra.Padding = new Padding(0, 0, 2, 0);

            this.PWidget.Controls.Add(this.PanelSup, 0, 0);
            this.PWidget.SetColumnSpan(this.PanelSup, 2);
            this.PWidget.Controls.Add(this.PValue, 0, 1);
            this.PWidget.Controls.Add(this.PUnity, 1, 1);
            this.PWidget.Controls.Add(this.PanelInf, 0, 2);
            this.PWidget.SetColumnSpan(this.PanelInf, 2);
            this.PanelInf.Visible = false;

            this.myDelegate = new DelegadoSetValue(this.SetValue);
        }

        public void SetValueInit(string Canal, string Unidad)
        {
            this.Titulo.Text = Canal;
            this.Unity.Text = Unidad;
        }

        /// <summary>
        /// Shows a raw reading. Maximo, Minimo and PuntoRojoAux are raw too, as PROPIEDAD keeps
        /// them; DecimalesAux is the step (0.1 shows one decimal). Condicion 0 makes values at or
        /// above the red point the alarm side, any other value makes those at or below it.
        /// WidgetIndex 0 is "Digital" (number only), 1 is "Barra" (number and bar).
        /// </summary>
        public void SetValue(int Variable, double PuntoRojoAux, byte Condicion, double Maximo, double Minimo, double DecimalesAux, byte WidgetIndex, Image IUnidad)
        {
            int decimales = ContarDecimales(DecimalesAux);
            bool alarma = Condicion == 0 ? Variable >= PuntoRojoAux : Variable <= PuntoRojoAux;
            this.Value.Text = this.Formatear(Variable * DecimalesAux, decimales);
            this.Value.ForeColor = alarma ? Color.Red : Color.White;
            if (this.PUnity.BackgroundImage != IUnidad)
                this.PUnity.BackgroundImage = IUnidad;
            if (this.IndexWidget != WidgetIndex)
            {
                this.IndexWidget = WidgetIndex;
                this.Distribuir(this.PWidget.Width, this.PWidget.Height);
            }
            if (WidgetIndex == 0)
                return;
            this.FraccionValor = Fraccion(Variable, Minimo, Maximo);
            this.FraccionRojo = Fraccion(PuntoRojoAux, Minimo, Maximo);
            this.CondicionRojo = Condicion;
            this.PBarraValue.BackColor = alarma ? Color.Red : ColorBarra;
            this.Minimo.Text = this.Formatear(Minimo * DecimalesAux, decimales);
            this.Maximo.Text = this.Formatear(Maximo * DecimalesAux, decimales);
            this.TNumber.Text = (Condicion == 0 ? "> " : "< ") + this.Formatear(PuntoRojoAux * DecimalesAux, decimales);
            this.TNumber.ForeColor = alarma ? Color.Red : Color.Silver;
            this.ValueBarra.Text = Math.Round(this.FraccionValor * 100.0).ToString(CultureInfo.InvariantCulture) + "%";
            this.PintarBarra();
        }

        public void SetSize(int w, int h)
        {
            this.fSetSize = 1;
            // w and h are the size of the bordered cell holding PWidget; 2 pixels go to the border.
            this.PWidget.Size = new Size(Math.Max(w - 2, 0), Math.Max(h - 2, 0));
            this.Distribuir(this.PWidget.Width, this.PWidget.Height);
            this.fSetSize = 0;
        }

        /// <summary>
        /// Splits the height between title, value and bar, and scales the value font to fit.
        /// </summary>
        private void Distribuir(int w, int h)
        {
            bool barra = this.IndexWidget != 0 && this.IndexWidget != 255;
            int alturaTitulo = Math.Max(14, h / 6);
            int alturaInf = barra ? Math.Max(24, h * 3 / 10) : 0;
            int alturaValor = Math.Max(h - alturaTitulo - alturaInf, 1);
            this.PWidget.SuspendLayout();
            this.PWidget.RowStyles[0].Height = alturaTitulo;
            this.PWidget.RowStyles[2].Height = alturaInf;
            this.PWidget.ColumnStyles[1].Width = Math.Max(20, Math.Min(w / 4, alturaValor));
            this.PanelInf.Visible = barra;
            Font anterior = this.Value.Font;
            this.Value.Font = new Font("Arial", Math.Max(alturaValor * 0.55f, 6f), FontStyle.Bold, GraphicsUnit.Pixel);
            anterior.Dispose();
            this.PWidget.ResumeLayout(true);
        }

        private void PBarraGray_Resize(object sender, EventArgs e)
        {
            this.PintarBarra();
        }

        private void PintarBarra()
        {
            int ancho = this.PBarraGray.ClientSize.Width;
            int alto = this.PBarraGray.ClientSize.Height;
            int xRojo = (int)Math.Round(this.FraccionRojo * ancho);
            int altoRojo = Math.Max(alto / 4, 2);
            this.PBarraValue.SetBounds(0, 0, (int)Math.Round(this.FraccionValor * ancho), alto);
            if (this.CondicionRojo == 0)
                this.PBarraRed.SetBounds(xRojo, alto - altoRojo, ancho - xRojo, altoRojo);
            else
                this.PBarraRed.SetBounds(0, alto - altoRojo, xRojo, altoRojo);
        }

        private string Formatear(double valor, int decimales)
        {
            string texto = valor.ToString("F" + decimales, CultureInfo.InvariantCulture);
            return texto.Replace('.', this.Separador);
        }

        // Number of decimals a step implies: 1 gives 0, 0.1 gives 1, 0.25 gives 2.
        private static int ContarDecimales(double paso)
        {
            int n = 0;
            if (double.IsNaN(paso) || double.IsInfinity(paso) || paso <= 0)
                return 0;
            while (n < 6 && Math.Abs(paso - Math.Round(paso)) > 1e-9)
            {
                paso *= 10.0;
                n++;
            }
            return n;
        }

        private static double Fraccion(double valor, double minimo, double maximo)
        {
            if (maximo <= minimo)
                return 0.0;
            return Math.Max(0.0, Math.Min(1.0, (valor - minimo) / (maximo - minimo)));
        }

        private static Label NuevoLabel(ContentAlignment alineacion, float tamano)
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Margin = new Padding(0);
            label.AutoEllipsis = true;
            label.TextAlign = alineacion;
            label.ForeColor = Color.White;
            label.BackColor = Color.Transparent;
            label.Font = new Font("Arial", tamano, FontStyle.Regular, GraphicsUnit.Point);
            return label;
        }
    }
}
