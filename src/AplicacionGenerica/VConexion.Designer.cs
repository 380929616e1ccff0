namespace AplicacionGenerica
{
    partial class VConexion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VConexion));
            this.PConexion = new System.Windows.Forms.Panel();
            this.TSerie = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // PConexion
            // 
            this.PConexion.BackColor = System.Drawing.Color.White;
            this.PConexion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PConexion.Location = new System.Drawing.Point(0, 0);
            this.PConexion.Margin = new System.Windows.Forms.Padding(0);
            this.PConexion.Name = "PConexion";
            this.PConexion.Size = new System.Drawing.Size(484, 120);
            this.PConexion.TabIndex = 0;
            // 
            // TSerie
            // 
            this.TSerie.Enabled = true;
            this.TSerie.Interval = 1;
            this.TSerie.Tick += new System.EventHandler(this.TSerie_Tick);
            // 
            // VConexion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 120);
            this.Controls.Add(this.PConexion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(500, 154);
            this.MinimumSize = new System.Drawing.Size(500, 154);
            this.Name = "VConexion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conexión";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PConexion;
        private System.Windows.Forms.Timer TSerie;
    }
}
