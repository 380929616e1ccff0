/*
 * Shows a borderless loading window whose progress bar, percentage and section caption are
 * refreshed by the TCarga timer, which reads static values in Module1. The constructor builds the
 * controls and then Init4Lenguaje replaces two captions; if either step throws, the form is
 * disposed before the exception leaves the constructor. On each tick, NBytesCargados and
 * NBytesCarga go through SetBarra to size the filled panel, CodigoSeccion picks the caption text,
 * and a nonzero fCerrarCarga closes the window. The only shared value the form writes back is
 * fCerrarCarga, which it clears when it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AplicacionGenerica
{
    /// <summary>
    /// Splash form with no border or control box. It closes itself from TCarga_Tick once
    /// Module1.fCerrarCarga is set, or when it is closed from elsewhere.
    /// </summary>
    public class VCarga : Form
    {
        /// <summary>
        /// Static, so every VCarga instance shares this one flag; the end of each TCarga_Tick sets
        /// it to false.
        /// </summary>
        private static bool ForMain = false;
        public VCarga()
        {
            // Becomes true only after both setup calls return. The finally block checks it so that
            // a throw from InitializeComponent or Init4Lenguaje still releases the form while the
            // exception propagates to the caller.
            bool creado = false;
            try
            {
                this.InitializeComponent();
                this.Init4Lenguaje();
                creado = true;
            }
            finally
            {
                if (!creado)
                {
                    // Calls Form.Dispose(true) directly instead of going through this class's
                    // Dispose override.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Called only from the disposing branch of Dispose. The null check covers a form whose
        /// InitializeComponent threw before the container was created.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// PPrincipal fills the form and holds the title strip, both labels and the bar.
        /// PBarraRellena is docked left inside PBarra, so SetBarra only has to change its Width to
        /// draw progress. The half-filled bar, "100%" and "Conectando" are starting values that the
        /// first tick replaces. TCarga is enabled here and added to components, so it starts
        /// ticking on the creating thread's message loop without any further call, and it stops
        /// when components is disposed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(VCarga));
            this.PBarra = new System.Windows.Forms.Panel();
            this.PBarraRellena = new System.Windows.Forms.Panel();
            this.LProgress = new System.Windows.Forms.Label();
            this.PPrincipal = new System.Windows.Forms.Panel();
            this.LMensaje = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PTitulo = new System.Windows.Forms.Panel();
            this.LCargando = new System.Windows.Forms.Label();
            this.TCarga = new System.Windows.Forms.Timer(this.components);
            this.BWMain = new System.ComponentModel.BackgroundWorker();
            this.PBarra.SuspendLayout();
            this.PPrincipal.SuspendLayout();
            this.PTitulo.SuspendLayout();
            this.SuspendLayout();
            this.PBarra.BackColor = System.Drawing.Color.White;
            this.PBarra.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PBarra.Controls.Add(this.PBarraRellena);
            this.PBarra.Location = new System.Drawing.Point(12, 81);
            this.PBarra.Margin = new System.Windows.Forms.Padding(0);
            this.PBarra.Name = "PBarra";
            this.PBarra.Size = new System.Drawing.Size(500, 43);
            this.PBarra.TabIndex = 1;
            this.PBarraRellena.BackColor = System.Drawing.Color.FromArgb(145, 185, 216);
            this.PBarraRellena.Dock = System.Windows.Forms.DockStyle.Left;
            this.PBarraRellena.Location = new System.Drawing.Point(0, 0);
            this.PBarraRellena.Margin = new System.Windows.Forms.Padding(0);
            this.PBarraRellena.Name = "PBarraRellena";
            this.PBarraRellena.Size = new System.Drawing.Size(250, 39);
            this.PBarraRellena.TabIndex = 2;
            this.LProgress.AutoSize = true;
            this.LProgress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LProgress.Location = new System.Drawing.Point(238, 125);
            this.LProgress.Name = "LProgress";
            this.LProgress.Size = new System.Drawing.Size(52, 19);
            this.LProgress.TabIndex = 2;
            this.LProgress.Text = "100%";
            this.PPrincipal.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.PPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PPrincipal.CausesValidation = false;
            this.PPrincipal.Controls.Add(this.LMensaje);
            this.PPrincipal.Controls.Add(this.label1);
            this.PPrincipal.Controls.Add(this.PTitulo);
            this.PPrincipal.Controls.Add(this.LProgress);
            this.PPrincipal.Controls.Add(this.PBarra);
            this.PPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PPrincipal.Location = new System.Drawing.Point(0, 0);
            this.PPrincipal.Margin = new System.Windows.Forms.Padding(0);
            this.PPrincipal.Name = "PPrincipal";
            this.PPrincipal.Size = new System.Drawing.Size(524, 163);
            this.PPrincipal.TabIndex = 2;
            this.LMensaje.AutoSize = true;
            this.LMensaje.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMensaje.Location = new System.Drawing.Point(104, 41);
            this.LMensaje.Name = "LMensaje";
            this.LMensaje.Size = new System.Drawing.Size(0, 18);
            this.LMensaje.TabIndex = 5;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(21, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Abriendo:";
            this.PTitulo.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.PTitulo.Controls.Add(this.LCargando);
            this.PTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.PTitulo.Location = new System.Drawing.Point(0, 0);
            this.PTitulo.Margin = new System.Windows.Forms.Padding(0);
            this.PTitulo.Name = "PTitulo";
            this.PTitulo.Size = new System.Drawing.Size(522, 26);
            this.PTitulo.TabIndex = 3;
            this.LCargando.AutoSize = true;
            this.LCargando.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LCargando.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LCargando.Location = new System.Drawing.Point(0, 0);
            this.LCargando.Name = "LCargando";
            this.LCargando.Size = new System.Drawing.Size(103, 19);
            this.LCargando.TabIndex = 0;
            this.LCargando.Text = "Conectando";
            this.TCarga.Enabled = true;
            this.TCarga.Interval = 1;
            this.TCarga.Tick += new System.EventHandler(this.TCarga_Tick);
            this.BWMain.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BWMain_DoWork);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(524, 163);
            this.ControlBox = false;
            this.Controls.Add(this.PPrincipal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VCarga";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cargando";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VCarga_FormClosed);
            this.PBarra.ResumeLayout(false);
            this.PPrincipal.ResumeLayout(false);
            this.PPrincipal.PerformLayout();
            this.PTitulo.ResumeLayout(false);
            this.PTitulo.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs after InitializeComponent, so these texts replace the ones set there. For example,
        /// label1 goes from "Abriendo:" to "Abriendo" without the colon.
        /// </summary>
        private void Init4Lenguaje()
        {
            this.LCargando.Text = "Conectando";
            this.label1.Text = "Abriendo";
        }
        /// <summary>
        /// Fills the bar in proportion to Valor over Module1.NBytesCarga. Valor equal to it gives a full bar
        /// and 100%.
        /// </summary>
        private void SetBarra(uint Valor)
        {
            uint ancho = 0u;
            // NBytesCarga is the divisor below, so a zero total resets the bar to empty instead of dividing
            // by zero.
            if (Module1.NBytesCarga == 0u)
            {
                this.PBarraRellena.Width = 0;
                this.LProgress.Text = "0%";
                // When SetBarra is called from TCarga_Tick, the caption switch runs right after it
                // and replaces this blank for every listed section code. Only an unlisted code
                // leaves the blank in place.
                this.LMensaje.Text = " ";
                return;
            }

            // The bar uses the outer panel width, which includes the 3D border. With Width 500,
            // Valor 50 and NBytesCarga 200 the filler is 500 * 50 / 200 = 125 px wide, and integer division
            // drops any fraction.
            ancho = ((uint)(this.PBarra.Width * (int)Valor) / Module1.NBytesCarga);
            // The percentage is truncated, not rounded. Valor 199 of NBytesCarga 200 gives 19900 / 200 =
            // 99%, so only Valor equal to NBytesCarga shows 100%.
            this.LProgress.Text = (System.Convert.ToString((Valor * 100) / Module1.NBytesCarga) + "%");
            // Valor is not clamped to the total. With Width 500, Valor 300 and NBytesCarga 200,
            // the filler is set to 750 px and the label reads "150%". Both results come from the
            // same Valor and NBytesCarga, so the bar and the percentage stay in step.
            this.PBarraRellena.Width = ((int)(ancho));
        }

        /// <summary>
        /// This runs on the UI thread each time TCarga fires and polls the shared values in
        /// Module1.NBytesCargados is passed to SetBarra as the progress value against the total NBytesCarga, CodigoSeccion
        /// selects the section caption, and fCerrarCarga ends the window.
        /// </summary>
        private void TCarga_Tick(object sender, System.EventArgs e)
        {
            string sufijo = null;
            // Appended to the caption after the switch. Every listed code rewrites LMensaje from
            // scratch before this suffix is added, so "..." appears exactly once, for example
            // "Tabla de Combustible..." for code 38.
            sufijo = "...";
            // The bar is updated before the caption. In the zero-total case, SetBarra blanks
            // LMensaje first, and the switch below may then overwrite that blank.
            this.SetBarra(Module1.NBytesCargados);
            // Codes with no case, such as 0, 17, 59 or anything above 197, go to default. Several
            // codes share one caption: 48 to 50 all show "Duty", 55 and 56 show "Calculos
            // Activos", and 184 and 185 show "Dataloguer".
            switch (Module1.CodigoSeccion)
            {
                case 1u:
                    {
                        this.LMensaje.Text = "Configuración";
                        break;
                    }

                case 2u:
                    {
                        this.LMensaje.Text = "Pines de Salida";
                        break;
                    }

                case 3u:
                    {
                        this.LMensaje.Text = "Pines de Entrada";
                        break;
                    }

                case 4u:
                    {
                        this.LMensaje.Text = "Avance en funcion de Rpm(1)";
                        break;
                    }

                case 5u:
                    {
                        this.LMensaje.Text = "Avance en funcion de Rpm(2)";
                        break;
                    }

                case 6u:
                    {
                        this.LMensaje.Text = "Rpm de Avance(1)";
                        break;
                    }

                case 7u:
                    {
                        this.LMensaje.Text = "Rpm de Avance(2)";
                        break;
                    }

                case 8u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Rpm(1)";
                        break;
                    }

                case 9u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Rpm(2)";
                        break;
                    }

                case 10u:
                    {
                        this.LMensaje.Text = "Rpm de Eficiencia Vol(1)";
                        break;
                    }

                case 11u:
                    {
                        this.LMensaje.Text = "Rpm de Eficiencia Vol(2)";
                        break;
                    }

                case 12u:
                    {
                        this.LMensaje.Text = "Angulo de Iny. de Rpm";
                        break;
                    }

                case 13u:
                    {
                        this.LMensaje.Text = "Rpm de Angulo de Iny";
                        break;
                    }

                case 14u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Tps Etapa 1";
                        break;
                    }

                case 15u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Tps Etapa 2";
                        break;
                    }

                case 16u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Tps Etapa Secundaria";
                        break;
                    }

                case 18u:
                    {
                        this.LMensaje.Text = "Avance de Map";
                        break;
                    }

                case 19u:
                    {
                        this.LMensaje.Text = "Avance de Tps";
                        break;
                    }

                case 20u:
                    {
                        this.LMensaje.Text = "Tps de Avance";
                        break;
                    }

                case 21u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Map Etapa 1";
                        break;
                    }

                case 22u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Map Etapa 2";
                        break;
                    }

                case 23u:
                    {
                        this.LMensaje.Text = "Eficiencia Vol. de Map Etapa Secundaria";
                        break;
                    }

                case 24u:
                    {
                        this.LMensaje.Text = "Map de Eficiencia Vol";
                        break;
                    }

                case 25u:
                    {
                        this.LMensaje.Text = "Avance de Temperatura de Motor";
                        break;
                    }

                case 26u:
                    {
                        this.LMensaje.Text = "Corrección de Temperatura de Motor";
                        break;
                    }

                case 27u:
                    {
                        this.LMensaje.Text = "Arranque de Temperatura de Motor";
                        break;
                    }

                case 28u:
                    {
                        this.LMensaje.Text = "Arranque Primario de Temperatura de Motor";
                        break;
                    }

                case 29u:
                    {
                        this.LMensaje.Text = "Tiempo Post de Temperatura de Motor";
                        break;
                    }

                case 30u:
                    {
                        this.LMensaje.Text = "Corrección Post de Temperatura de Motor";
                        break;
                    }

                case 31u:
                    {
                        this.LMensaje.Text = "Temperatura de Motor";
                        break;
                    }

                case 32u:
                    {
                        this.LMensaje.Text = "Avance de Temperatura de Aire";
                        break;
                    }

                case 33u:
                    {
                        this.LMensaje.Text = "Correccón de Temperatura de Aire";
                        break;
                    }

                case 34u:
                    {
                        this.LMensaje.Text = "Temperatura de Aire";
                        break;
                    }

                case 35u:
                    {
                        this.LMensaje.Text = "Tabla de largada de Rpm";
                        break;
                    }

                case 36u:
                    {
                        this.LMensaje.Text = "Tabla de Rpm";
                        break;
                    }

                case 37u:
                    {
                        this.LMensaje.Text = "Tabla de Control";
                        break;
                    }

                case 38u:
                    {
                        this.LMensaje.Text = "Tabla de Combustible";
                        break;
                    }

                case 39u:
                    {
                        this.LMensaje.Text = "Corrección de Tensión por combustible";
                        break;
                    }

                case 40u:
                    {
                        this.LMensaje.Text = "Corrección de Tensión por ignición";
                        break;
                    }

                case 41u:
                    {
                        this.LMensaje.Text = "Tensión de batería";
                        break;
                    }

                case 42u:
                    {
                        this.LMensaje.Text = "Corrección por marcha/tiempo";
                        break;
                    }

                case 43u:
                    {
                        this.LMensaje.Text = "Funciones porgramables";
                        break;
                    }

                case 44u:
                    {
                        this.LMensaje.Text = "Limites de sonda";
                        break;
                    }

                case 45u:
                    {
                        this.LMensaje.Text = "Lambda";
                        break;
                    }

                case 46u:
                    {
                        this.LMensaje.Text = "Lambda - Map";
                        break;
                    }

                case 47u:
                    {
                        this.LMensaje.Text = "Lambda - Tps";
                        break;
                    }

                case 48u:
                    {
                        this.LMensaje.Text = "Duty";
                        break;
                    }

                case 49u:
                    {
                        this.LMensaje.Text = "Duty";
                        break;
                    }

                case 50u:
                    {
                        this.LMensaje.Text = "Duty";
                        break;
                    }

                case 51u:
                    {
                        this.LMensaje.Text = "Filtro";
                        break;
                    }

                case 52u:
                    {
                        this.LMensaje.Text = "Alerta";
                        break;
                    }

                case 53u:
                    {
                        this.LMensaje.Text = "Trim";
                        break;
                    }

                case 54u:
                    {
                        this.LMensaje.Text = "Configuracion de Dataloguer";
                        break;
                    }

                case 55u:
                    {
                        this.LMensaje.Text = "Calculos Activos";
                        break;
                    }

                case 56u:
                    {
                        this.LMensaje.Text = "Calculos Activos";
                        break;
                    }

                case 57u:
                    {
                        this.LMensaje.Text = "Limites";
                        break;
                    }

                case 58u:
                    {
                        this.LMensaje.Text = "Archivos de Dataloguer";
                        break;
                    }

                case 74u:
                    {
                        this.LMensaje.Text = "Válvula de ralenti";
                        break;
                    }

                case 75u:
                    {
                        this.LMensaje.Text = "Matriz de Avance en funcion de Rpm";
                        break;
                    }

                case 107u:
                    {
                        this.LMensaje.Text = "Matriz de Rampa 1";
                        break;
                    }

                case 139u:
                    {
                        this.LMensaje.Text = "Matriz de Rampa 2";
                        break;
                    }

                case 171u:
                    {
                        this.LMensaje.Text = "Rpm - Avance";
                        break;
                    }

                case 172u:
                    {
                        this.LMensaje.Text = "Rpm - Etapa 1";
                        break;
                    }

                case 173u:
                    {
                        this.LMensaje.Text = "Rpm - Etapa 2";
                        break;
                    }

                case 174u:
                    {
                        this.LMensaje.Text = "Tps - Avance";
                        break;
                    }

                case 175u:
                    {
                        this.LMensaje.Text = "Tps - Etapa 1";
                        break;
                    }

                case 176u:
                    {
                        this.LMensaje.Text = "Tps - Etapa 2";
                        break;
                    }

                case 177u:
                    {
                        this.LMensaje.Text = "Map - Avance";
                        break;
                    }

                case 178u:
                    {
                        this.LMensaje.Text = "Map - Etapa 1";
                        break;
                    }

                case 179u:
                    {
                        this.LMensaje.Text = "Map - Etapa 2";
                        break;
                    }

                case 184u:
                    {
                        this.LMensaje.Text = "Dataloguer";
                        break;
                    }

                case 185u:
                    {
                        this.LMensaje.Text = "Dataloguer";
                        break;
                    }

                case 187u:
                    {
                        this.LMensaje.Text = "Autotune";
                        break;
                    }

                case 188u:
                    {
                        this.LMensaje.Text = "Corrección barómetrica";
                        break;
                    }

                case 190u:
                    {
                        this.LMensaje.Text = "Sensor de Velocidad";
                        break;
                    }

                case 191u:
                    {
                        this.LMensaje.Text = "Tiempo de Carrera";
                        break;
                    }

                case 192u:
                    {
                        this.LMensaje.Text = "Control de Traccón (2º Version)";
                        break;
                    }

                case 193u:
                    {
                        this.LMensaje.Text = "BurnOut (2º Version)";
                        break;
                    }

                case 194u:
                    {
                        this.LMensaje.Text = "Sensor de temperatura";
                        break;
                    }

                case 195u:
                    {
                        this.LMensaje.Text = "Antilag (Rally)";
                        break;
                    }

                case 196u:
                    {
                        this.LMensaje.Text = "Nitro (2º Version)";
                        break;
                    }

                case 197u:
                    {
                        this.LMensaje.Text = "Configuracion de Dataloguer (2º Version)";
                        break;
                    }

                default:
                    {
                        // An empty suffix keeps an unknown code from changing the caption.
                        // LMensaje keeps its previous text, and any "..." already on it is not
                        // added again on each tick.
                        sufijo = "";
                        break;
                    }

            }

            // For a listed code, LMensaje was just set by the switch, so the text here is that
            // caption plus "...". For default, it is whatever text the previous tick or SetBarra
            // left.
            this.LMensaje.Text = (this.LMensaje.Text + sufijo);
            // A nonzero fCerrarCarga is the signal that loading is done. It is cleared before closing so
            // that a later VCarga does not close on its first tick.
            if (Module1.fCerrarCarga != 0)
            {
                Module1.fCerrarCarga = 0;
                this.LMensaje.Text = " ";
                this.Dispose();
                this.Close();
            }

            // Runs on every tick, including the tick that closes the window, because the close
            // branch above does not return early.
            ForMain = false;
        }

        private void BWMain_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (true)
            {
            }
        }

        /// <summary>
        /// Disposing here frees components and therefore TCarga, so a form that is closed from
        /// elsewhere also stops polling Module1.
        /// </summary>
        private void VCarga_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// With disposing true, the container that holds TCarga is released first. Base disposal is
        /// in a finally block, so it still runs if that release throws. With disposing false, only
        /// the base class is called and components is not touched.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Container created in InitializeComponent that owns TCarga. BWMain is created without it,
        /// so disposing this container does not dispose BWMain.
        /// </summary>
        private IContainer components;
        private Panel PBarra;
        /// <summary>
        /// Public, but SetBarra resets its Width on every tick. A width set from outside this class
        /// lasts only until the next TCarga tick.
        /// </summary>
        public Panel PBarraRellena;
        private Panel PPrincipal;
        /// <summary>
        /// Its Interval is 1 ms and it drives all the polling of Module1. It lives until components
        /// is disposed in Dispose(true).
        /// </summary>
        private Timer TCarga;
        /// <summary>
        /// Public, but SetBarra rewrites it on every tick, either with the computed percentage or
        /// with "0%" when the total is zero.
        /// </summary>
        public Label LProgress;
        /// <summary>
        /// Public, but TCarga_Tick rebuilds it on every tick from CodigoSeccion. Text written from
        /// outside survives a tick only when the code is unlisted, because default just appends an
        /// empty suffix.
        /// </summary>
        public Label LMensaje;
        private Label label1;
        private Panel PTitulo;
        /// <summary>
        /// Only the constructor sets this caption, through InitializeComponent and then
        /// Init4Lenguaje. The tick handler never writes it, so a value assigned from outside stays
        /// on screen.
        /// </summary>
        public Label LCargando;
        /// <summary>
        /// Only its DoWork handler is attached in InitializeComponent, and it is not added to
        /// components.
        /// </summary>
        private BackgroundWorker BWMain;
    }
}
