/*
 * Shows an alert form: a fixed tool window where the public label LMessage sits over a stretched
 * background image, with one centered button that closes the window. The constructor builds the
 * controls and then replaces the caption and button text with localized strings from Textos. If
 * either step throws, it disposes the partly built form before the exception propagates.
 */
namespace AplicacionGenerica
{
    using Language.Lang;
    using System;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class VMessage : Form
    {
        private Button BAceptar;
        private TableLayoutPanel TLMessagePrincipal;
        private TableLayoutPanel TLBotonCol;
        private TableLayoutPanel TLBotonFila;
        private Panel PMensaje;
        public Label LMessage;
        private System.ComponentModel.Container components;

        public VMessage()
        {
            // Only becomes true after both setup steps finish, so the finally block disposes only
            // on failure.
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
                    base.Dispose(true);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Base disposal runs in finally, so it still happens even if disposing
                    // components throws.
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

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMessage));
            this.BAceptar = new Button();
            this.TLMessagePrincipal = new TableLayoutPanel();
            this.TLBotonCol = new TableLayoutPanel();
            this.TLBotonFila = new TableLayoutPanel();
            this.PMensaje = new Panel();
            this.LMessage = new Label();
            this.TLMessagePrincipal.SuspendLayout();
            this.TLBotonCol.SuspendLayout();
            this.TLBotonFila.SuspendLayout();
            this.PMensaje.SuspendLayout();
            base.SuspendLayout();
            this.BAceptar.Dock = DockStyle.Fill;
            this.BAceptar.Location = new Point(0, 11);
            this.BAceptar.Margin = new Padding(0);
            this.BAceptar.Name = "BAceptar";
            this.BAceptar.Size = new Size(120, 32);
            this.BAceptar.TabIndex = 0;
            this.BAceptar.Text = "Aceptar";
            this.BAceptar.UseVisualStyleBackColor = true;
            this.BAceptar.Click += new EventHandler(this.BAceptar_Click);
            this.TLMessagePrincipal.BackColor = Color.Transparent;
            this.TLMessagePrincipal.ColumnCount = 1;
            this.TLMessagePrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TLMessagePrincipal.Controls.Add(this.TLBotonCol, 0, 1);
            this.TLMessagePrincipal.Controls.Add(this.PMensaje, 0, 0);
            this.TLMessagePrincipal.Dock = DockStyle.Fill;
            this.TLMessagePrincipal.Location = new Point(0, 0);
            this.TLMessagePrincipal.Margin = new Padding(0);
            this.TLMessagePrincipal.Name = "TLMessagePrincipal";
            this.TLMessagePrincipal.RowCount = 2;
            this.TLMessagePrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TLMessagePrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 54f));
            this.TLMessagePrincipal.Size = new Size(344, 268);
            this.TLMessagePrincipal.TabIndex = 1;
            this.TLBotonCol.BackColor = Color.Transparent;
            this.TLBotonCol.ColumnCount = 3;
            this.TLBotonCol.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TLBotonCol.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
            this.TLBotonCol.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TLBotonCol.Controls.Add(this.TLBotonFila, 1, 0);
            this.TLBotonCol.Dock = DockStyle.Fill;
            this.TLBotonCol.Location = new Point(0, 214);
            this.TLBotonCol.Margin = new Padding(0);
            this.TLBotonCol.Name = "TLBotonCol";
            this.TLBotonCol.RowCount = 1;
            this.TLBotonCol.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TLBotonCol.Size = new Size(344, 54);
            this.TLBotonCol.TabIndex = 0;
            this.TLBotonFila.ColumnCount = 1;
            this.TLBotonFila.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TLBotonFila.Controls.Add(this.BAceptar, 0, 1);
            this.TLBotonFila.Dock = DockStyle.Fill;
            this.TLBotonFila.Location = new Point(112, 0);
            this.TLBotonFila.Margin = new Padding(0);
            this.TLBotonFila.Name = "TLBotonFila";
            this.TLBotonFila.RowCount = 3;
            this.TLBotonFila.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.TLBotonFila.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.TLBotonFila.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.TLBotonFila.Size = new Size(120, 54);
            this.TLBotonFila.TabIndex = 1;
            this.PMensaje.BackColor = Color.Transparent;
            this.PMensaje.Controls.Add(this.LMessage);
            this.PMensaje.Dock = DockStyle.Fill;
            this.PMensaje.Location = new Point(0, 0);
            this.PMensaje.Margin = new Padding(0);
            this.PMensaje.Name = "PMensaje";
            this.PMensaje.Size = new Size(344, 214);
            this.PMensaje.TabIndex = 1;
            this.LMessage.BackColor = Color.Transparent;
            this.LMessage.Font = new Font("Arial", 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.LMessage.ForeColor = Color.White;
            this.LMessage.Location = new Point(0, 148);
            this.LMessage.Margin = new Padding(0);
            this.LMessage.Name = "LMessage";
            this.LMessage.Padding = new Padding(5, 5, 0, 0);
            this.LMessage.Size = new Size(344, 67);
            this.LMessage.TabIndex = 2;
            this.LMessage.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(344, 268);
            base.Controls.Add(this.TLMessagePrincipal);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "VMessage";
            this.Text = "Alerta";
            this.TLMessagePrincipal.ResumeLayout(false);
            this.TLBotonCol.ResumeLayout(false);
            this.TLBotonFila.ResumeLayout(false);
            this.PMensaje.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void Init4Lenguaje()
        {
            // Runs after InitializeComponent, so these strings replace the default "Alerta" and
            // "Aceptar" text.
            this.Text = Textos.GetAvailableString(IdTexto.MensajeAlerta);
            this.BAceptar.Text = Textos.GetAvailableString(IdTexto.BotonAceptar);
        }

        private void BAceptar_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
