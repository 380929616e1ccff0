/*
 * Lets the user pick a .bin firmware file, shows its name and the connected device's version, and
 * starts an update by setting flags in Module1. The 1 ms timer calls SetState on every tick, so
 * the buttons follow Module1.fActualizando and Module1.EstadoConexion. Examinar loads the file
 * into the static RT_FileS19 buffer. Actualizar splits that text into records, clears the high bit
 * of each character, cuts one record into two-character pairs in S19_SData, and sets fActualizando
 * to 1. While that flag is nonzero, the window cannot be closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AplicacionGenerica
{
	public partial class VActualizacion : Form
	{
		private Label LVersionActual;
		private TextBox TBVersionFut;
		private Button BActualizar;
		public TextBox TBoxLine;
		/// <summary>
		/// Not assigned in this class; copied into TBVersion on load and on every timer tick.
		/// </summary>
		public string Firma;
		public Panel PActualizar;
		public Label LAEstado;
		private RichTextBox RT_FileS19Aux;
		private Timer TMain;
		private OpenFileDialog OFileGeneral;
		public Label LPorcentaje;
		private Panel PBarra;
		/// <summary>
		/// Public and docked left inside PBarra, so its Width is the filled part of the progress
		/// bar; Load sets it to 0.
		/// </summary>
		public Panel PBarraRellena;
		private Button BExaminar;
		private TextBox TBUbicacionArchivo;
		private Label label3;
		private Label LVersion;
		private TextBox TBVersion;
		private Button BVersion;
		private IContainer components;
		public VActualizacion()
		{
			bool creado = false;
			try
			{
				this.InitializeComponent();
				this.Init4Lenguaje();
				creado = true;
			}
			finally
			{
				// Disposes the half-built form, with its components and timer, when initialization
				// throws.
				if (!creado)
				{
					this.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Disposing the container also disposes TMain, which was created with it, so the timer
		/// stops ticking.
		/// </summary>
		private void bbv()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		/// <summary>
		/// TMain starts enabled with a 1 ms interval, so SetState runs from the first ticks after
		/// the form appears. RT_FileS19Aux and TBoxLine are created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = null;
			this.components = new Container();
			componentResourceManager = new ComponentResourceManager(typeof(VActualizacion));
			this.PActualizar = new Panel();
			this.TBoxLine = new TextBox();
			this.LVersionActual = new Label();
			this.TBVersionFut = new TextBox();
			this.LVersion = new Label();
			this.TBVersion = new TextBox();
			this.BVersion = new Button();
			this.BExaminar = new Button();
			this.LPorcentaje = new Label();
			this.TBUbicacionArchivo = new TextBox();
			this.label3 = new Label();
			this.PBarra = new Panel();
			this.PBarraRellena = new Panel();
			this.RT_FileS19Aux = new RichTextBox();
			this.LAEstado = new Label();
			this.BActualizar = new Button();
			this.TMain = new Timer(this.components);
			this.OFileGeneral = new OpenFileDialog();
			this.PActualizar.SuspendLayout();
			this.PBarra.SuspendLayout();
			base.SuspendLayout();
			this.PActualizar.Controls.Add(this.TBoxLine);
			this.PActualizar.Controls.Add(this.LVersionActual);
			this.PActualizar.Controls.Add(this.TBVersionFut);
			this.PActualizar.Controls.Add(this.LVersion);
			this.PActualizar.Controls.Add(this.TBVersion);
			this.PActualizar.Controls.Add(this.BVersion);
			this.PActualizar.Controls.Add(this.BExaminar);
			this.PActualizar.Controls.Add(this.LPorcentaje);
			this.PActualizar.Controls.Add(this.TBUbicacionArchivo);
			this.PActualizar.Controls.Add(this.label3);
			this.PActualizar.Controls.Add(this.PBarra);
			this.PActualizar.Controls.Add(this.RT_FileS19Aux);
			this.PActualizar.Controls.Add(this.LAEstado);
			this.PActualizar.Controls.Add(this.BActualizar);
			this.PActualizar.Dock = DockStyle.Fill;
			this.PActualizar.Location = new Point(0, 0);
			this.PActualizar.Name = "PActualizar";
			this.PActualizar.Size = new Size(606, 220);
			this.PActualizar.TabIndex = 27;
			this.TBoxLine.Location = new Point(25, 185);
			this.TBoxLine.Name = "TBoxLine";
			this.TBoxLine.Size = new Size(555, 20);
			this.TBoxLine.TabIndex = 36;
			this.TBoxLine.Visible = false;
			this.LVersionActual.AutoSize = true;
			this.LVersionActual.Location = new Point(36, 48);
			this.LVersionActual.Name = "LVersionActual";
			this.LVersionActual.Size = new Size(44, 14);
			this.LVersionActual.TabIndex = 35;
			this.LVersionActual.Text = "Nombre";
			this.TBVersionFut.BorderStyle = BorderStyle.FixedSingle;
			this.TBVersionFut.Location = new Point(87, 46);
			this.TBVersionFut.Name = "TBVersionFut";
			this.TBVersionFut.ReadOnly = true;
			this.TBVersionFut.Size = new Size(413, 20);
			this.TBVersionFut.TabIndex = 34;
			this.LVersion.AutoSize = true;
			this.LVersion.Location = new Point(6, 80);
			this.LVersion.Name = "LVersion";
			this.LVersion.Size = new Size(76, 14);
			this.LVersion.TabIndex = 33;
			this.LVersion.Text = "Versión actual";
			this.TBVersion.BorderStyle = BorderStyle.FixedSingle;
			this.TBVersion.Location = new Point(87, 76);
			this.TBVersion.Name = "TBVersion";
			this.TBVersion.ReadOnly = true;
			this.TBVersion.Size = new Size(412, 20);
			this.TBVersion.TabIndex = 32;
			this.BVersion.BackColor = Color.White;
			this.BVersion.FlatStyle = FlatStyle.Flat;
			this.BVersion.Location = new Point(505, 75);
			this.BVersion.Margin = new Padding(0);
			this.BVersion.Name = "BVersion";
			this.BVersion.Size = new Size(75, 24);
			this.BVersion.TabIndex = 31;
			this.BVersion.Text = "Detectar";
			this.BVersion.UseVisualStyleBackColor = false;
			this.BVersion.Visible = true;
			this.BVersion.Click += new EventHandler(this.BVersion_Click);
			this.BExaminar.BackColor = Color.White;
			this.BExaminar.FlatStyle = FlatStyle.Flat;
			this.BExaminar.Location = new Point(506, 16);
			this.BExaminar.Margin = new Padding(0);
			this.BExaminar.Name = "BExaminar";
			this.BExaminar.Size = new Size(75, 24);
			this.BExaminar.TabIndex = 30;
			this.BExaminar.Text = "Examinar";
			this.BExaminar.UseVisualStyleBackColor = false;
			this.BExaminar.Click += new EventHandler(this.button1_Click);
			this.LPorcentaje.AutoSize = true;
			this.LPorcentaje.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.LPorcentaje.Location = new Point(271, 134);
			this.LPorcentaje.Name = "LPorcentaje";
			this.LPorcentaje.Size = new Size(52, 19);
			this.LPorcentaje.TabIndex = 12;
			this.LPorcentaje.Text = "100%";
			this.TBUbicacionArchivo.BorderStyle = BorderStyle.FixedSingle;
			this.TBUbicacionArchivo.Location = new Point(87, 16);
			this.TBUbicacionArchivo.Name = "TBUbicacionArchivo";
			this.TBUbicacionArchivo.ReadOnly = true;
			this.TBUbicacionArchivo.Size = new Size(413, 20);
			this.TBUbicacionArchivo.TabIndex = 29;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(27, 20);
			this.label3.Name = "label3";
			this.label3.Size = new Size(54, 14);
			this.label3.TabIndex = 28;
			this.label3.Text = "Ubicación";
			this.PBarra.BackColor = Color.White;
			this.PBarra.BorderStyle = BorderStyle.Fixed3D;
			this.PBarra.Controls.Add(this.PBarraRellena);
			this.PBarra.Location = new Point(86, 107);
			this.PBarra.Margin = new Padding(0);
			this.PBarra.Name = "PBarra";
			this.PBarra.Size = new Size(413, 23);
			this.PBarra.TabIndex = 11;
			this.PBarraRellena.BackColor = Color.FromArgb(145, 185, 216);
			this.PBarraRellena.Dock = DockStyle.Left;
			this.PBarraRellena.Location = new Point(0, 0);
			this.PBarraRellena.Margin = new Padding(0);
			this.PBarraRellena.Name = "PBarraRellena";
			this.PBarraRellena.Size = new Size(250, 19);
			this.PBarraRellena.TabIndex = 2;
			this.RT_FileS19Aux.BackColor = Color.Black;
			this.RT_FileS19Aux.Enabled = false;
			this.RT_FileS19Aux.Location = new Point(25, 157);
			this.RT_FileS19Aux.Margin = new Padding(0);
			this.RT_FileS19Aux.Name = "RT_FileS19Aux";
			this.RT_FileS19Aux.Size = new Size(559, 23);
			this.RT_FileS19Aux.TabIndex = 9;
			this.RT_FileS19Aux.Text = "";
			this.RT_FileS19Aux.Visible = false;
			this.LAEstado.AutoSize = true;
			this.LAEstado.Location = new Point(36, 110);
			this.LAEstado.Name = "LAEstado";
			this.LAEstado.Size = new Size(40, 14);
			this.LAEstado.TabIndex = 5;
			this.LAEstado.Text = "Estado";
			this.BActualizar.FlatStyle = FlatStyle.Flat;
			this.BActualizar.Location = new Point(505, 107);
			this.BActualizar.Margin = new Padding(0);
			this.BActualizar.Name = "BActualizar";
			this.BActualizar.Size = new Size(75, 24);
			this.BActualizar.TabIndex = 0;
			this.BActualizar.Text = "Actualizar";
			this.BActualizar.UseVisualStyleBackColor = false;
			this.BActualizar.Click += new EventHandler(this.BActualizar_Click);
			this.TMain.Enabled = true;
			this.TMain.Interval = 1;
			this.TMain.Tick += new EventHandler(this.TMain_Tick);
			this.OFileGeneral.FileName = "Version";
			base.AutoScaleDimensions = new SizeF(6f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(606, 220);
			base.Controls.Add(this.PActualizar);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "VActualizacion";
			this.Text = "Actualización";
			base.FormClosing += new FormClosingEventHandler(this.VActualizacion_FormClosing);
			base.Load += new EventHandler(this.VActualizacion_Load);
			this.PActualizar.ResumeLayout(false);
			this.PActualizar.PerformLayout();
			this.PBarra.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		/// <summary>
		/// The main window's loop does the serial work of the update and of "Detectar"; the window
		/// follows the link and shows the version it has.
		/// </summary>
		private void TMain_Tick(object sender, EventArgs e)
		{
			// Controls are enabled only when no update is running and the connection state is
			// nonzero. For example, once fActualizando is 1, all three buttons are disabled on the
			// next tick.
			this.SetState(Module1.fActualizando == 0 && Module1.EstadoConexion != 0);
			this.TBVersion.Text = this.Firma;
		}
		private void Init4Lenguaje()
		{
			this.Text = "Actualización";
			this.label3.Text = "Ubicación";
			this.LVersionActual.Text = "Nombre";
			this.LVersion.Text = "Versión actual";
			this.LAEstado.Text = "Estado";
			this.BExaminar.Text = "Examinar";
			this.BVersion.Text = "Detectar";
			this.BActualizar.Text = "Actualizar";
		}
		/// <summary>
		/// Tipo 1 sets the bits of 0x7F0000 (8323072). Tipo 2 keeps the low 14 bits, moves bits 16
		/// and up down by two into bits 14-21, and sets bit 22; e.g. 0x14000 gives 0x4000 |
		/// 0x400000 = 0x404000. Any other Tipo returns the address unchanged.
		/// </summary>
		internal uint Logical2Global(byte Tipo, uint AddrLogical)
		{
			if (Tipo == 1)
			{
				AddrLogical = (AddrLogical | 8323072u);
			}
			else if (Tipo == 2)
			{
				AddrLogical = (((AddrLogical >> 2 & 4177920u) | (AddrLogical & 16383u)) | 4194304u);
			}
			return AddrLogical;
		}
		private void BActualizar_Click(object sender, EventArgs e)
		{
			// Does anything only while Module1.fActualizando is 0; setting Module1.fActualizando to 1 below also makes FormClosing
			// refuse to close the window.
			if (Module1.fActualizando == 0)
			{
				char[] separator = new char[]
				{
					'Ó'
				};
				// Records are separated by the character 'Ó'. A text with no separator yields a
				// single record.
				this.S19_SData_Total = VActualizacion.RT_FileS19.Text.Split(separator);
				int linea = 0;
				while (linea < this.S19_SData_Total.Length)
				{
					int codigo = 0;
					// Maps every char 128-255 to the same code minus 128, clearing the high bit of
					// each character.
					while (codigo < 128)
					{
						this.S19_SData_Total[linea] = this.S19_SData_Total[linea].Replace((char)(codigo + 128), (char)codigo);
						codigo++;
					}
					linea++;
				}
				int registro = 0;
				// Only the first three records are searched. Each blank one increments aux, a byte
				// that wraps after 255.
				while (registro < 3 && registro < this.S19_SData_Total.Length)
				{
					if (string.IsNullOrWhiteSpace(this.S19_SData_Total[registro]))
					{
						VActualizacion.aux += 1;
					}
					else
					{
						if (this.S19_SData_Total[registro][0] == '0')
						{
							// Skips the leading '0' and splits the rest into two-char pairs; an
							// odd last char is dropped. E.g. "0A1B2" gives "A1", "B2". If no
							// record matches, S19_SData keeps its earlier value.
							this.S19_SData = new string[(this.S19_SData_Total[registro].Length - 1) / 2];
							int indice = 0;
							while (indice < (this.S19_SData_Total[registro].Length - 1) / 2)
							{
								this.S19_SData[indice] = this.S19_SData_Total[registro].Substring(indice * 2 + 1, 2);
								indice++;
							}
							break;
						}
					}
					registro++;
				}
				this.LAEstado.Text = "Iniciando Bootloader";
				// From here on SetState disables the buttons and FormClosing refuses to close the
				// window.
				Module1.fActualizando = 1;
			}
		}
		private void VActualizacion_Load(object sender, EventArgs e)
		{
			try
			{
				// Resets the progress display. BActualizar stays disabled until a tick's SetState
				// enables it again.
				this.PBarraRellena.Width = 0;
				this.LPorcentaje.Text = "0.0%";
				Module1.PasoActualizacion = 0;
				this.BActualizar.Enabled = false;
				this.TBUbicacionArchivo.Clear();
				this.TBVersionFut.Clear();
				this.TBVersion.Text = this.Firma;
			}
			catch (Exception)
			{
			}
			// Set even when the reset above throws.
			Module1.fVActualizacionCargada = 1;
		}
		private void button1_Click(object sender, EventArgs e)
		{
			// Limits the dialog to *.bin files, which matches the ".bin" check in SetState.
			this.OFileGeneral.Filter = VActualizacion.FileFiltro;
			if (this.OFileGeneral.ShowDialog() == DialogResult.OK)
			{
				// A file that is not RTF, such as a plain S19 text, is read as plain text.
				RichTextBoxStreamType tipo = System.IO.File.ReadAllText(this.OFileGeneral.FileName).StartsWith("{\\rtf") ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText;
				VActualizacion.RT_FileS19.Clear();
				VActualizacion.RT_FileS19.LoadFile(this.OFileGeneral.FileName, tipo);
				this.TBUbicacionArchivo.Text = this.OFileGeneral.FileName;
				this.RT_FileS19Aux.LoadFile(this.OFileGeneral.FileName, tipo);
				// SafeFileName is the name without its path; SetState tests this text to decide
				// whether Actualizar can be enabled.
				this.TBVersionFut.Text = this.OFileGeneral.SafeFileName;
			}
		}
		private void SetState([MarshalAs(UnmanagedType.U1)] bool State)
		{
			// Update is enabled only for a name ending in ".bin", compared case-sensitively.
			if (State && this.TBVersionFut.Text.EndsWith(".bin"))
			{
				this.BActualizar.Enabled = true;
			}
			else
			{
				this.BActualizar.Enabled = false;
			}
			// Detectar and Examinar follow State alone, without the file-name check.
			this.BVersion.Enabled = State;
			this.BExaminar.Enabled = State;
		}
		private void BVersion_Click(object sender, EventArgs e)
		{
			// Only raises the request flag; nothing in this class clears it.
			Module1.fDetectarVersion = 1;
		}
		private void VActualizacion_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (Module1.fActualizando != 0)
			{
				MessageBox.Show("No puede cerrar ventana durante la actualización", "EvsaTix", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification, false);
				// Cancelling keeps the window open while the message box explains why.
				e.Cancel = true;
			}
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// When disposing, bbv runs first and base.Dispose(true) follows in the finally block
			// even if bbv throws. The return skips base.Dispose(false).
			if (disposing)
			{
				try
				{
					this.bbv();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
		/// <summary>
		/// Two-character pairs cut from the first of the first three records that starts with '0'.
		/// </summary>
		public string[] S19_SData;
		/// <summary>
		/// Every record of the loaded text after its characters 128-255 have been mapped down by
		/// 128.
		/// </summary>
		public string[] S19_SData_Total;
		/// <summary>
		/// Static, so every instance of the window shares this file buffer.
		/// </summary>
		private static RichTextBox RT_FileS19 = new RichTextBox();
		/// <summary>
		/// Static, so the count of blank records keeps growing across clicks and across windows.
		/// </summary>
		private static byte aux;
		private static string FileFiltro = "bin files (*.bin)|*.bin";
		private static string FileFormat = "txt";
		private static string TextInfo;
		private static string SubTextInfo;
	}
}
