namespace AplicacionGenerica
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Drawing;

    public class VSeguridad : Form
    {
        
        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(A_0);
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        public VSeguridad()
        {
            InitializeComponent();
            TBClave.MaxLength = 4;
            Init4Lenguaje();

        }
        private TableLayoutPanel TLPrincipalR;
        private TableLayoutPanel TLPrincipalInf;
        private Button BAceptar;
        private Label LClave;
        private TableLayoutPanel TLClave;
        public TextBox TBClave;
        private Timer Timer;
        public Label LVerificado;
        private Button BSalir;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VSeguridad));
            this.TLPrincipalR = new System.Windows.Forms.TableLayoutPanel();
            this.TLPrincipalInf = new System.Windows.Forms.TableLayoutPanel();
            this.BSalir = new System.Windows.Forms.Button();
            this.BAceptar = new System.Windows.Forms.Button();
            this.LClave = new System.Windows.Forms.Label();
            this.TLClave = new System.Windows.Forms.TableLayoutPanel();
            this.TBClave = new System.Windows.Forms.TextBox();
            this.LVerificado = new System.Windows.Forms.Label();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.TLPrincipalR.SuspendLayout();
            this.TLPrincipalInf.SuspendLayout();
            this.TLClave.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLPrincipalR
            // 
            this.TLPrincipalR.ColumnCount = 1;
            this.TLPrincipalR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.TLPrincipalR.Controls.Add(this.TLPrincipalInf, 0, 2);
            this.TLPrincipalR.Controls.Add(this.LClave, 0, 0);
            this.TLPrincipalR.Controls.Add(this.TLClave, 0, 1);
            this.TLPrincipalR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPrincipalR.Location = new System.Drawing.Point(0, 0);
            this.TLPrincipalR.Margin = new System.Windows.Forms.Padding(0);
            this.TLPrincipalR.Name = "TLPrincipalR";
            this.TLPrincipalR.RowCount = 3;
            this.TLPrincipalR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TLPrincipalR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TLPrincipalR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0F));
            this.TLPrincipalR.Size = new System.Drawing.Size(292, 120);
            this.TLPrincipalR.TabIndex = 1;
            // 
            // TLPrincipalInf
            // 
            this.TLPrincipalInf.ColumnCount = 5;
            this.TLPrincipalInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TLPrincipalInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75.0F));
            this.TLPrincipalInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10.0F));
            this.TLPrincipalInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75.0F));
            this.TLPrincipalInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TLPrincipalInf.Controls.Add(this.BSalir, 3, 0);
            this.TLPrincipalInf.Controls.Add(this.BAceptar, 1, 0);
            this.TLPrincipalInf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPrincipalInf.Location = new System.Drawing.Point(0, 88);
            this.TLPrincipalInf.Margin = new System.Windows.Forms.Padding(0);
            this.TLPrincipalInf.Name = "TLPrincipalInf";
            this.TLPrincipalInf.RowCount = 1;
            this.TLPrincipalInf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.TLPrincipalInf.Size = new System.Drawing.Size(292, 32);
            this.TLPrincipalInf.TabIndex = 0;
            // 
            // BSalir
            // 
            this.BSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BSalir.Location = new System.Drawing.Point(151, 0);
            this.BSalir.Margin = new System.Windows.Forms.Padding(0);
            this.BSalir.Name = "BSalir";
            this.BSalir.Size = new System.Drawing.Size(75, 25);
            this.BSalir.TabIndex = 1;
            this.BSalir.Text = "Cancelar";
            this.BSalir.UseVisualStyleBackColor = true;
            this.BSalir.Click += new System.EventHandler(this.BSalir_Click);
            // 
            // BAceptar
            // 
            this.BAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BAceptar.Location = new System.Drawing.Point(66, 0);
            this.BAceptar.Margin = new System.Windows.Forms.Padding(0);
            this.BAceptar.Name = "BAceptar";
            this.BAceptar.Size = new System.Drawing.Size(75, 25);
            this.BAceptar.TabIndex = 0;
            this.BAceptar.Text = "Aceptar";
            this.BAceptar.UseVisualStyleBackColor = true;
            this.BAceptar.Click += new System.EventHandler(this.BAceptar_Click);
            // 
            // LClave
            // 
            this.LClave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LClave.Font = new System.Drawing.Font("Segoe UI", 14.25F);
            this.LClave.Location = new System.Drawing.Point(0, 0);
            this.LClave.Margin = new System.Windows.Forms.Padding(0);
            this.LClave.Name = "LClave";
            this.LClave.Size = new System.Drawing.Size(292, 44);
            this.LClave.TabIndex = 1;
            this.LClave.Text = "Ingresar contraseña";
            this.LClave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TLClave
            // 
            this.TLClave.ColumnCount = 3;
            this.TLClave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TLClave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100.0F));
            this.TLClave.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.TLClave.Controls.Add(this.TBClave, 1, 0);
            this.TLClave.Controls.Add(this.LVerificado, 2, 0);
            this.TLClave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLClave.Location = new System.Drawing.Point(0, 44);
            this.TLClave.Margin = new System.Windows.Forms.Padding(0);
            this.TLClave.Name = "TLClave";
            this.TLClave.RowCount = 1;
            this.TLClave.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.TLClave.Size = new System.Drawing.Size(292, 44);
            this.TLClave.TabIndex = 2;
            // 
            // TBClave
            // 
            this.TBClave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBClave.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.TBClave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBClave.Location = new System.Drawing.Point(96, 11);
            this.TBClave.Margin = new System.Windows.Forms.Padding(0, 11, 0, 11);
            this.TBClave.Name = "TBClave";
            this.TBClave.Size = new System.Drawing.Size(100, 20);
            this.TBClave.TabIndex = 0;
            this.TBClave.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TBClave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBClave_KeyPress);
            // 
            // LVerificado
            // 
            this.LVerificado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LVerificado.ForeColor = System.Drawing.Color.Red;
            this.LVerificado.Location = new System.Drawing.Point(196, 0);
            this.LVerificado.Margin = new System.Windows.Forms.Padding(0);
            this.LVerificado.Name = "LVerificado";
            this.LVerificado.Size = new System.Drawing.Size(96, 44);
            this.LVerificado.TabIndex = 1;
            this.LVerificado.Text = "Clave Incorrecta";
            this.LVerificado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LVerificado.Visible = false;
            // 
            // Timer
            // 
            this.Timer.Enabled = true;
            this.Timer.Interval = 1;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // VSeguridad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 14.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 120);
            this.Controls.Add(this.TLPrincipalR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VSeguridad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seguridad";
            this.TLPrincipalR.ResumeLayout(false);
            this.TLPrincipalInf.ResumeLayout(false);
            this.TLClave.ResumeLayout(false);
            this.TLClave.PerformLayout();
            this.ResumeLayout(false);
        }

        private void Init4Lenguaje()
        {

            Text = "Seguridad";
            LClave.Text = "Ingresar contraseña";
            LVerificado.Text = "Clave incorrecta";
            BAceptar.Text = "Aceptar";
            BSalir.Text = "Cancelar";

        }

        public void Timer_Main(string SClave)
        {

            string SClaveT;
            SClaveT = TBClave.Text;
            if (Module1.rm == 1)
            {
                if ((SClave == SClaveT))
                {
                    Close();

                }
                else
                {
                    Module1.rm = 0;
                    LVerificado.Visible = true;

                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            bool Shown = true;
            if ((Module1.up != 0 && (this.Visible == Shown)))
            {
                TBClave.Focus();
                Module1.up = 0;
            }
        }
        private void BAceptar_Click(object sender, EventArgs e)
        {

            Module1.rm = 1;

        }

        private void BSalir_Click(object sender, EventArgs e)
        {
            Module1.rm = 2;
        }

        private void TBClave_KeyPress(object sender, KeyPressEventArgs e)
        {

            LVerificado.Visible = false;
            if ((e.KeyChar == 13))
            {
                Module1.rm = 1;

            }


        }
    }
}
