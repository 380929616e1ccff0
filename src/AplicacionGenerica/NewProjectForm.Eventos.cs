/*
 * Event handlers for a wizard form that creates a new ".rcb" project and reads its settings from
 * numeric fields. A save dialog sets the location and name fields, and TBNombreArchivo_TextChanged
 * rebuilds the location from the name and flags an empty or existing name in LFileExist. The next
 * and previous labels move Module1.PasoAsistente between steps 0 and 5. Step 1 validates input and
 * creates the project folders, and fModelo == 1 skips step 2 in both directions. A timer polls
 * VSPortV and Module1's port state, and the numeric fields snap to their increments and keep the
 * MAP limits ordered.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace AplicacionGenerica
{
	public partial class NewProjectForm : System.Windows.Forms.Form
	{
		#region "Codigo Anterior"
		#region "Carpeta y ubicacion archivo"

		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			SFileGeneral.Filter = "rcb files (*.rcb)|*.rcb|txt files (*.txt)|*.txt|All files (*.*)|*.*";
			SFileGeneral.FilterIndex = 1;
			SFileGeneral.RestoreDirectory = true;
			SFileGeneral.FileName = "Configuracion0";
			SFileGeneral.AddExtension = false;

			SFileGeneral.InitialDirectory = TBUbicacionArchivo.Text;

			if (SFileGeneral.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// The wizard works on Windows paths; Mono's dialog gives '/' separators.
				Directorio = SFileGeneral.FileName.Replace('/', '\\');

				// The extension is cut only when the last dot comes after the last backslash, so a
				// dot in a folder name is kept. "C:\P.v\Proj" stays as it is, while
				// "C:\P\Proj.rcb" becomes "C:\P\Proj", giving a location of "C:\P\Proj\Proj.rcb"
				// and the name "Proj".
				int Punto = Directorio.LastIndexOf('.');
				if (Punto > Directorio.LastIndexOf('\\')) {
					Directorio = Directorio.Remove(Punto);
				}

				Carpetas = Directorio.Split('\\');
				// The location has the form <folder>\<Name>\<Name>.rcb that TBNombreArchivo_TextChanged
				// rebuilds, so the chosen folder is kept.
				TBUbicacionArchivo.Text = Directorio + '\\' + Carpetas[Carpetas.Length - 1] + ".rcb";
				TBNombreArchivo.Text = Carpetas[Carpetas.Length - 1];
			}
			
		}

		private void TBNombreArchivo_TextChanged(System.Object sender, System.EventArgs e)
		{
			string Dir = null;
			string Aux = null;

			int I = 0;
			byte Flag = 0;

			Carpetas = TBUbicacionArchivo.Text.Split('\\');
			Flag = 0;

			Dir = TBNombreArchivo.Text;
			if (TBNombreArchivo.Text != "") {

				// A backslash anywhere in the name is swapped for a look-alike character so the
				// name cannot add an extra folder level to the rebuilt path.
				if (Dir.IndexOf('\\') >= 0) {
					Dir = Dir.Replace('\\', '⼯');
				}
			}

			// The last two segments (name folder and file) are replaced by the new name.
			// "C:\P\Old\Old.rcb" splits into 4 parts, so "C:\" and "P\" are copied and at I == 2
			// "New\New.rcb" is appended.
			byte LenghtAux = (byte)Carpetas.Length;

			// An empty name leaves a location ending in '\', such as "C:\P\", which splits into
			// [C:, P, ""]. Counting one extra segment keeps "P" when a name is typed again.
			if (Carpetas[Carpetas.Length - 1] == "") {
				LenghtAux += 1;
			}

			for (I = 0; I < LenghtAux; I++) {
				if (I == (LenghtAux - 2)) {
					if (TBNombreArchivo.Text != "") {
						Aux = Aux + Dir + '\\' + Dir + ".rcb";
					} else {

						Flag = 1;
					}
					break;
				} else {
					Aux = Aux + Carpetas[I] + '\\';
				}
			}

			// Flag 0 hides the label, 1 means the name is empty, and 2 means the rebuilt file
			// already exists.
			TBUbicacionArchivo.Text = Aux;
			if (File.Exists(TBUbicacionArchivo.Text)) {
				Flag = 2;
			}

			if (Flag == 0) {
				LFileExist.Visible = false;
			} else {
				LFileExist.Visible = true;

				if (Flag == 1) {
					LFileExist.Text = "Escriba un nombre";
				} else if (Flag == 2) {
					LFileExist.Text = "El Nombre ya existe";
				}
			}

		}
		#endregion

		#region "Serie"



		private void CBPuerto_DropDown(System.Object sender, System.EventArgs e)
		{
		}

		private void TSerie_Tick(System.Object sender, System.EventArgs e)
		{
			// A result of 1 from MainTick means VSPortV has a port ready, and this form takes it
			// as PuertoSerie.
			if (VSPortV.MainTick(1) == 1) {
				PuertoSerie = VSPortV.SPNuevo;
			}

			// State 5 is consumed once and reset to 0. The version panel stays enabled only while
			// EstadoConexion is 0.
			if (Module1.EstadoPuertoNuevo == 5) {
				Module1.EstadoPuertoNuevo = 0;

				if (Module1.EstadoConexion != 0) {
					PVersion.Enabled = false;
				} else {
					PVersion.Enabled = true;
				}
			}
		}

		private void SPNuevo_DataReceived(System.Object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{



		}

		private int ConectarConPuerto(string PuertoName)
		{
			PuertoNameAux = PuertoName;
			// While the worker is running, the request is ignored, but PuertoNameAux has already
			// been overwritten. The result is always 0.
			if (!BWSerialPort.IsBusy) {

				// The step, state and timer are reset before the worker starts, so it begins from
				// step 1.
				Module1.PasoPuertoNuevo = 1;

				Module1.EstadoPuertoNuevo = 1;
				Module1.TiempoPuertoNuevo = 0;
				BWSerialPort.RunWorkerAsync();
			}


			return 0;
		}
		#endregion
		#region "Panel Numerico Version"

		private void CBCorreccion_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			int Ajustado = 6;

			// Lowering Maximum below the current value makes NumericUpDown pull Value down to it.
			if (CBCorreccion.SelectedIndex == 1) {
				NDMapMax.Maximum = System.Convert.ToDecimal(0.4);
			} else {
				NDMapMax.Maximum = (decimal)Ajustado;
			}
		}
		#region "Carrusel 1"
		private void SetFunc_LSig_Click()
		{
			string Aux = null;

			if (Module1.PasoAsistente < 5) {
				Module1.PasoAsistente += 1;

				// At step 4 the next label uses the image pair 2/3. It is shown at once because
				// the pointer is over the label on mouse-up.
				if (Module1.PasoAsistente != 4) {
					ImageIndexSig[0] = 0;
					ImageIndexSig[1] = 1;
				} else {
					ImageIndexSig[0] = 2;
					ImageIndexSig[1] = 3;
					NextLabel.ImageIndex = ImageIndexSig[1];
				}


				if (Module1.PasoAsistente == 1) {
					if (TBNombreArchivo.Text == "") {
						MessageBox.Show("Escriba un nombre de proyecto", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Module1.PasoAsistente -= 1;

					} else if (VSPortV.CBVersion.SelectedIndex < 1) {
						MessageBox.Show("Seleccione una versión", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Module1.PasoAsistente -= 1;
					} else if (GetVersionTabla_VectorX(VSPortV.CBModelo.SelectedItem.ToString(), VSPortV.CBVersion.SelectedItem.ToString()) != 0) {

						MessageBox.Show("Archivo de versión no encontrada", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Module1.PasoAsistente -= 1;

					} else {

						if (LFileExist.Visible) {
							int T = 0;
							Aux = TBUbicacionArchivo.Text;

							// Cuts at the last occurrence of the name, which is the file part, with
							// its backslashes swapped as in the location. "C:\P\New\New.rcb"
							// becomes "C:\P\New\", the project folder to create.
							T = Aux.LastIndexOf(TBNombreArchivo.Text.Replace('\\', '⼯'));
							Aux = Aux.Remove(T);

							// Folders are created only after confirmation. CreateDirectory does
							// nothing for a folder that already exists.
							if (MessageBox.Show(TBNombreArchivo.Text + ".rcb " + "ya existe ¿Desea reemplazarlo?", "Confirmar creación de proyecto", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
								Directory.CreateDirectory(Aux);
								Directory.CreateDirectory(Aux + "Dataloggers");

								SetPanel(Module1.PasoAsistente);

							} else {
								Module1.PasoAsistente -= 1;
							}
						} else if (LFileExist.Visible == false) {
							int T = 0;
							Aux = TBUbicacionArchivo.Text;

							T = Aux.LastIndexOf(TBNombreArchivo.Text.Replace('\\', '⼯'));
							Aux = Aux.Remove(T);
							Directory.CreateDirectory(Aux);
							Directory.CreateDirectory(Aux + "Dataloggers");

							SetPanel(Module1.PasoAsistente);

						} else {
							SetPanel(Module1.PasoAsistente);
						}
					}





				} else if (Module1.PasoAsistente == 2) {

					// With fModelo == 1, step 2 is passed over and step 3 is shown.
					if (fModelo == 1) {
						Module1.PasoAsistente += 1;
						SetPanel(Module1.PasoAsistente);


					} else {
						SetPanel(Module1.PasoAsistente);

					}

				} else {
					SetPanel(Module1.PasoAsistente);
				}

			}



		}

		/// <summary>
		/// ImageIndexSig[1] is the hover image and [0] the normal one of the current pair.
		/// </summary>
		private void LSig_MouseEnter(System.Object sender, System.EventArgs e)
		{
			NextLabel.ImageIndex = ImageIndexSig[1];
		}

		private void LSig_MouseLeave(System.Object sender, System.EventArgs e)
		{
			NextLabel.ImageIndex = ImageIndexSig[0];
		}

		private void SetFunc_LAnt_Click()
		{

			if (Module1.PasoAsistente > 0) {
				Module1.PasoAsistente -= 1;
			}


			if (Module1.PasoAsistente == 0) {
				PreviousLabel.Visible = false;
			} else if (Module1.PasoAsistente == 2 && fModelo == 1) {
				Module1.PasoAsistente -= 1;
			}



			// Going back from 5 to 4 keeps the step-4 pair. Below step 4 the normal pair returns.
			if (Module1.PasoAsistente < 4) {
				ImageIndexSig[0] = 0;
				ImageIndexSig[1] = 1;

				NextLabel.ImageIndex = ImageIndexSig[0];
			}

			SetPanel(Module1.PasoAsistente);

		}

		private void LAnt_MouseEnter(System.Object sender, System.EventArgs e)
		{
			PreviousLabel.ImageIndex = 1;
		}

		private void LAnt_MouseLeave(System.Object sender, System.EventArgs e)
		{
			PreviousLabel.ImageIndex = 0;
		}
		#endregion
		/// <summary>
		/// Turns the control's bounds into integer units and clamps Valor between them. With
		/// Maximum 6 and Divisor 10, the limit is 60, so 75 returns 60.
		/// </summary>
		private int SetLimites(NumericUpDown NDX, int Valor, int Divisor)
		{
			int Lay = Valor;
			int Max = 0, Min = 0;

			Max = System.Convert.ToInt32(NDX.Maximum * (decimal)Divisor);
			Min = System.Convert.ToInt32(NDX.Minimum * (decimal)Divisor);

			if (Lay > Max) {
				Lay = Max;
			} else if (Lay < Min) {
				Lay = Min;
			}

			return Lay;
		}

		#endregion


		private void VNuevo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Step 5 is the last step, so closing at any other step resets Module1.fProyectoNuevo.
			if (Module1.PasoAsistente != 5) {
				Module1.fProyectoNuevo = 0;
			}
		}

		private void NDRpmMax_ValueChanged(System.Object sender, System.EventArgs e)
		{
			int x = 1;
			int xx = 100;
			int xz = 10;
			NumericUpDown ND = (NumericUpDown)(sender);

			if (sender == NDRpmMax) {
				// The value is scaled, the remainder modulo the scaled increment is removed, and
				// the result is scaled back. For NDMapMax, 1.37 with increment 0.05 gives 137 - 2
				// = 135, so 1.35. A negative value keeps the dividend's sign and rounds toward
				// zero. Because the snapped value is already a multiple, setting it again in this
				// handler changes nothing.
				ND.Value = System.Convert.ToDecimal((ND.Value * (decimal)x - (ND.Value * (decimal)x % (ND.Increment * (decimal)x))) / (decimal)x);
			} else if (sender == NDMapMax) {
				ND.Value = System.Convert.ToDecimal((ND.Value * (decimal)xx - (ND.Value * (decimal)xx % (ND.Increment * (decimal)xx))) / (decimal)xx);
			} else if (sender == NDMapEtapa2) {
				ND.Value = System.Convert.ToDecimal((ND.Value * (decimal)xx - (ND.Value * (decimal)xx % (ND.Increment * (decimal)xx))) / (decimal)xx);
			} else if (sender == NDTpsEtapa2) {
				ND.Value = System.Convert.ToDecimal((ND.Value * (decimal)xz - (ND.Value * (decimal)xz % (ND.Increment * (decimal)xz))) / (decimal)xz);
			}


			// Keeps NDMapEtapa2 at least 0.1 below NDMapMax. With ramps (index 1), NDMapMax's
			// minimum also stays 0.1 above NDMapEtapa2.
			NDMapEtapa2.Maximum = NDMapMax.Value - System.Convert.ToDecimal(0.1);

			if (CBRampas.SelectedIndex == 1) {
				NDMapMax.Minimum = NDMapEtapa2.Value + System.Convert.ToDecimal(0.1);
			} else {
				NDMapMax.Minimum = System.Convert.ToDecimal(-0.9);
			}


		}

		/// <summary>
		/// Navigation runs on mouse-up rather than Click.
		/// </summary>
		private void LSig_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SetFunc_LSig_Click();
		}

		private void LAnt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			SetFunc_LAnt_Click();
		}
		#endregion


		#region "Codigo de designer"


		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// The finally makes the base form dispose even if DisposeComponents throws.
				try {
					this.DisposeComponents();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
		#endregion
	}
}
