using System;
using System.Drawing;
using System.Windows.Forms;

namespace AplicacionGenerica
{
    /// <summary>
    /// Flash administration
    /// </summary>
    public class VPFlashLog : System.Windows.Forms.Form
    {
       
        private System.Windows.Forms.Timer Timer;
        private System.Windows.Forms.Label LMensaje;
        public static byte FileLog_Selected;



        #region  Constructor 

        /// <summary>
        /// Flash administration
        /// </summary>
        public VPFlashLog()
        {
            this.InitializeComponent();
            // OpPropiedad is static, so every new form replaces all 16 entries with fresh
            // ARCHIVO_DATALOG objects indexed 0 to 15. Timer_Tick assumes exactly 16.
            for (ushort i = 0; i < OpPropiedad.Length; i++)
            { 
                OpPropiedad[i] = new ARCHIVO_DATALOG(i);
            }
            this.Init4Lenguaje();
        }

        #endregion



        private System.Windows.Forms.TableLayoutPanel TLPrincipal;
        private System.Windows.Forms.TableLayoutPanel TLPropiedades;
        private System.Windows.Forms.Panel PTabla;
        private System.Windows.Forms.TableLayoutPanel TLBotones;
        private System.Windows.Forms.RichTextBox RTFileLoad;
        private System.Windows.Forms.Button BDescargar;
        private System.Windows.Forms.Button BBorrar;
        private System.Windows.Forms.Button BDescargarLog;
        private System.Windows.Forms.DataGridView DTablaMemory;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private static byte fGrabando_VPFlashLog;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    // base.Dispose still runs if disposing the components throws. The Timer
                    // belongs to components, so this also stops it.
                    bbt();
                }
                finally {
                    base.Dispose(disposing);
                }
            }
            else {
                base.Dispose(disposing);
            }
        }
        private void bbt()
        {
           
            if (components != null) {
                components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VPFlashLog));
            TLPrincipal = new System.Windows.Forms.TableLayoutPanel();
            TLPropiedades = new System.Windows.Forms.TableLayoutPanel();
            PTabla = new System.Windows.Forms.Panel();
            DTablaMemory = new System.Windows.Forms.DataGridView();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            TLBotones = new System.Windows.Forms.TableLayoutPanel();
            RTFileLoad = new System.Windows.Forms.RichTextBox();
            BDescargar = new System.Windows.Forms.Button();
            BBorrar = new System.Windows.Forms.Button();
            BDescargarLog = new System.Windows.Forms.Button();
            LMensaje = new System.Windows.Forms.Label();
            Timer = new System.Windows.Forms.Timer(components);
            TLPrincipal.SuspendLayout();
            TLPropiedades.SuspendLayout();
            PTabla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DTablaMemory).BeginInit();
            TLBotones.SuspendLayout();
            this.SuspendLayout();
            //
            //TLPrincipal
            //
            TLPrincipal.ColumnCount = 1;
            TLPrincipal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLPrincipal.Controls.Add(TLPropiedades, 0, 1);
            TLPrincipal.Controls.Add(TLBotones, 0, 2);
            TLPrincipal.Controls.Add(LMensaje, 0, 0);
            TLPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            TLPrincipal.Location = new Point(0, 0);
            TLPrincipal.Margin = new System.Windows.Forms.Padding(0);
            TLPrincipal.Name = "TLPrincipal";
            TLPrincipal.RowCount = 3;
            TLPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
            TLPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLPrincipal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
            TLPrincipal.Size = new Size(625, 461);
            TLPrincipal.TabIndex = 13;
            //
            //TLPropiedades
            //
            TLPropiedades.ColumnCount = 3;
            TLPropiedades.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            TLPropiedades.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLPropiedades.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            TLPropiedades.Controls.Add(PTabla, 1, 0);
            TLPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            TLPropiedades.Location = new Point(0, 50);
            TLPropiedades.Margin = new System.Windows.Forms.Padding(0);
            TLPropiedades.Name = "TLPropiedades";
            TLPropiedades.RowCount = 1;
            TLPropiedades.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLPropiedades.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 361f));
            TLPropiedades.Size = new Size(625, 361);
            TLPropiedades.TabIndex = 0;
            //
            //PTabla
            //
            PTabla.Controls.Add(DTablaMemory);
            PTabla.Dock = System.Windows.Forms.DockStyle.Fill;
            PTabla.Location = new Point(20, 0);
            PTabla.Margin = new System.Windows.Forms.Padding(0);
            PTabla.Name = "PTabla";
            PTabla.Size = new Size(585, 361);
            PTabla.TabIndex = 11;
            //
            //DTablaMemory
            //
            DTablaMemory.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            DTablaMemory.BackgroundColor = Color.White;
            DTablaMemory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            DTablaMemory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            DTablaMemory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
       Column4,
       Column1,
       Column2,
       Column6,
       Column3
    });
            DTablaMemory.Dock = System.Windows.Forms.DockStyle.Fill;
            DTablaMemory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            DTablaMemory.EnableHeadersVisualStyles = false;
            DTablaMemory.GridColor = Color.LightBlue;
            DTablaMemory.Location = new Point(0, 0);
            DTablaMemory.Margin = new System.Windows.Forms.Padding(0);
            DTablaMemory.AllowUserToAddRows = false;
            DTablaMemory.MultiSelect = false;
            DTablaMemory.Name = "DTablaMemory";
            DTablaMemory.RowHeadersVisible = false;
            DTablaMemory.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            DTablaMemory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DTablaMemory.Size = new Size(585, 361);
            DTablaMemory.TabIndex = 12;
            DTablaMemory.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(DTablaMemory_CellMouseDoubleClick);
            //
            //Column4
            //
            Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Column4.HeaderText = "Id";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Column4.Width = 30;
            //
            //Column1
            //
            Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Column1.HeaderText = "Nombre";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //Column2
            //
            Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Column2.HeaderText = "Frecuencia";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //Column6
            //
            Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Column6.HeaderText = "Variables";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //Column3
            //
            Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Column3.HeaderText = "Duración";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            //TLBotones
            //
            TLBotones.ColumnCount = 5;
            TLBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
            TLBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
            TLBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
            TLBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
            TLBotones.Controls.Add(RTFileLoad, 1, 0);
            TLBotones.Controls.Add(BDescargar, 4, 0);
            TLBotones.Controls.Add(BBorrar, 3, 0);
            TLBotones.Controls.Add(BDescargarLog, 2, 0);
            TLBotones.Dock = System.Windows.Forms.DockStyle.Fill;
            TLBotones.Location = new Point(0, 411);
            TLBotones.Margin = new System.Windows.Forms.Padding(0);
            TLBotones.Name = "TLBotones";
            TLBotones.RowCount = 1;
            TLBotones.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLBotones.Size = new Size(625, 50);
            TLBotones.TabIndex = 1;
            //
            //RTFileLoad
            //
            RTFileLoad.Location = new Point(103, 3);
            RTFileLoad.Name = "RTFileLoad";
            RTFileLoad.Size = new Size(100, 44);
            RTFileLoad.TabIndex = 1;
            RTFileLoad.Text = "";
            RTFileLoad.Visible = false;
            //
            //BDescargar
            //
            BDescargar.BackColor = Color.White;
            BDescargar.Enabled = false;
            BDescargar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BDescargar.Location = new Point(530, 5);
            BDescargar.Margin = new System.Windows.Forms.Padding(5);
            BDescargar.Name = "BDescargar";
            BDescargar.Size = new Size(75, 23);
            BDescargar.TabIndex = 0;
            BDescargar.Text = "Abrir";
            BDescargar.UseVisualStyleBackColor = false;
            BDescargar.Click += new System.EventHandler(BDescargar_Click);
            //
            //BBorrar
            //
            BBorrar.BackColor = Color.White;
            BBorrar.Enabled = false;
            BBorrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BBorrar.Location = new Point(430, 5);
            BBorrar.Margin = new System.Windows.Forms.Padding(5);
            BBorrar.Name = "BBorrar";
            BBorrar.Size = new Size(75, 23);
            BBorrar.TabIndex = 2;
            BBorrar.Text = "Borrar";
            BBorrar.UseVisualStyleBackColor = false;
            BBorrar.Click += new System.EventHandler(BBorrar_Click);
            //
            //BDescargarLog
            //
            BDescargarLog.BackColor = Color.White;
            BDescargarLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BDescargarLog.Location = new Point(330, 5);
            BDescargarLog.Margin = new System.Windows.Forms.Padding(5);
            BDescargarLog.Name = "BDescargarLog";
            BDescargarLog.Size = new Size(75, 23);
            BDescargarLog.TabIndex = 3;
            BDescargarLog.Text = "Actualizar";
            BDescargarLog.UseVisualStyleBackColor = false;
            BDescargarLog.Click += new System.EventHandler(BBorrarTodo_Click);
            //
            //LMensaje
            //
            LMensaje.AutoSize = true;
            LMensaje.Location = new Point(20, 15);
            LMensaje.Margin = new System.Windows.Forms.Padding(20, 15, 0, 0);
            LMensaje.Name = "LMensaje";
            LMensaje.Size = new Size(0, 13);
            LMensaje.TabIndex = 2;
            //
            //Timer
            //
            Timer.Enabled = true;
            Timer.Interval = 1;
            Timer.Tick += new System.EventHandler(Timer_Tick);
            //
            //VPFlashLog
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(625, 461);
            Controls.Add(TLPrincipal);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "VPFlashLog";
            Text = "VPFlashLog";
            TLPrincipal.ResumeLayout(false);
            TLPrincipal.PerformLayout();
            TLPropiedades.ResumeLayout(false);
            PTabla.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DTablaMemory).EndInit();
            TLBotones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void Init4Lenguaje()
        {
            this.Text = "Logs";
            BDescargarLog.Text = "Actualizar";
            BBorrar.Text = "Borrar";
            BDescargar.Text = "Abrir";
            DTablaMemory.Columns[1].HeaderText = "Nombre";
            DTablaMemory.Columns[2].HeaderText = "Frecuencia";
            DTablaMemory.Columns[3].HeaderText = "Variables";
            DTablaMemory.Columns[4].HeaderText = "Duración";
        
        }

        #region  Eventos botones comandos


        private void BDescargar_Click(System.Object sender, System.EventArgs e)
        {
            this.FuncAbrir();
        }


        private void DTablaMemory_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            this.FuncAbrir();
        }

        private void FuncAbrir()
        {
            this.SetRowSelected();
            // 0 means no row is selected or the slot is not occupied. In that case Abrir does
            // nothing and the form stays open.
            if (FileLog_Selected != 0)
            {
                Module1.ComandoDatalog = 2;
                Close();
            }
        }

        private void BBorrar_Click(System.Object sender, System.EventArgs e)
        {
            // This form only writes 2, 3 and 4 to Module1.ComandoDatalog and only ever reads back
            // 1. Acting on these codes is not done here.
            Module1.ComandoDatalog = 3;
        }

        private void BBorrarTodo_Click(System.Object sender, System.EventArgs e)
        {
            Module1.ComandoDatalog = 4;
        }

        private void SetRowSelected()
        {
            DataGridViewSelectedRowCollection filas = this.DTablaMemory.SelectedRows;
            if (filas.Count != 0)
            {
                // FileLog_Selected is 1-based: row 0 gives 1 and row 15 gives 16, which leaves 0
                // for no selection. That is why OpPropiedad is read at FileLog_Selected - 1.
                FileLog_Selected = (byte)(filas[0].Index + 1);
                if (OpPropiedad[FileLog_Selected - 1].Ocupado)
                    this.SetStateSelected(true);
                else
                {
                    this.SetStateSelected(false);
                    FileLog_Selected = 0;
                }
            }
            else
            {
                this.SetStateSelected(false);
                FileLog_Selected = 0;
            }
        }

        #endregion

        #region  Funciones lista carga de archivos 

        /// <summary>
        /// With a 1 ms interval this polls the shared command. A value of 1 refills the grid once
        /// and is then reset to 0.
        /// </summary>
        private void Timer_Tick(System.Object sender, System.EventArgs e)
        {
            if (Module1.ComandoDatalog == 1)
            {
                // This matches the 16 entries of OpPropiedad.
                this.DTablaMemory.RowCount = 16;
                for (int i = 0; i < 16; i++)
                {
                    // Id is shown 1-based, matching FileLog_Selected.
                    this.DTablaMemory.Rows[i].Cells[0].Value = OpPropiedad[i].Id + 1;
                    this.DTablaMemory.Rows[i].Cells[1].Value = OpPropiedad[i].Nombre;

                    this.DTablaMemory.Rows[i].Cells[2].Value = OpPropiedad[i].SFrecuencia;
                    this.DTablaMemory.Rows[i].Cells[3].Value = OpPropiedad[i].SVariables;
                    this.DTablaMemory.Rows[i].Cells[4].Value = OpPropiedad[i].STiempo;
                }
                // StateFirstOpen is static, so only the first fill in the process selects row 0.
                // Later forms keep the grid's own selection.
                if (StateFirstOpen == 0)
                {
                    this.DTablaMemory.Rows[0].Selected = true;
                    StateFirstOpen = 1;
                }
                Module1.ComandoDatalog = 0;
            }
            // This runs every tick, so the buttons follow selection, occupancy and the restriction
            // without any selection events.
            this.SetRowSelected();
        }


        private void SetStateSelected_Final(bool State)
        {
            BDescargar.Enabled = State;
            BBorrar.Enabled = State;
        }


        /// <summary>
        /// A value of 0 lets both buttons follow State, 1 keeps Borrar off, and 2 keeps both off.
        /// Any other value leaves the buttons as they are.
        /// </summary>
        private void SetStateSelected(bool State)
        {
            if(fGrabando_VPFlashLog == 0)
            {
                BDescargar.Enabled = State;
                BBorrar.Enabled = State;
            }
            else if(fGrabando_VPFlashLog == 1)
            {
                BDescargar.Enabled = State;
                BBorrar.Enabled = false;
            }
            else if(fGrabando_VPFlashLog == 2)
            {
                BDescargar.Enabled = false;
                BBorrar.Enabled = false;
            }
        }


        /// <summary>
        /// The restriction is static, so later instances see it too. State 1 disables Borrar at
        /// once instead of waiting for the next tick. State 2 only hides the form.
        /// </summary>
        public void SetRestriccion(byte State)
        {
            fGrabando_VPFlashLog = State;
            if (State == 0)
            {
                LMensaje.Text = "";
            }
            else if (State == 1)
            {
                LMensaje.Text = "No se puede borrar archivo de datalogger durante la grabación";
                BBorrar.Enabled = false;
            }
            else if (State == 2)
            {
                this.Hide();
            }
        }

        public static ARCHIVO_DATALOG[] OpPropiedad = new ARCHIVO_DATALOG[16];
        private static string[] FileName = new string[16];
        private static byte StateFirstOpen = 0;
        #endregion
    }
}
