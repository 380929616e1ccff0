/*
 * Shows a window that loads channel properties from a text resource into the shared static array
 * OpPropiedad, lists them in an editable grid and lets the user add or remove the selected
 * channel. The constructor parses the file and fills the array. A timer then polls
 * Module1.ComandoPropiedad: codes 1 or 2 refill the grid from the array. While the window is
 * visible, each tick copies every row's widget choice back into the array. Cell edits write the
 * divisions and the rescaled limits back. The button flips the current row's State and leaves the
 * row in Module1.FilaPropiedad and a code of 3 or 4 in Module1.ComandoPropiedad.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace AplicacionGenerica
{
	public class VProperty : Form
	{
		/// <summary>
		/// Shared by every instance; the constructor replaces this 300-slot array with one sized to
		/// the number of records read.
		/// </summary>
		public static PROPIEDAD[] OpPropiedad = new PROPIEDAD[300];

		public static string[] PropertyData;

		/// <summary>
		/// Holds the fields of the record parsed most recently, so after loading it keeps the last
		/// record's fields.
		/// </summary>
		public static string[] PropertySubData;

		public static string[] PropertySubDataNumber;

		public static string[] OpProperty_Widget;

		public static DataGridViewComboBoxCell cbCell;

		private IContainer components;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewComboBoxColumn Column7;

		private RichTextBox RTFileLoad;

		private Panel PTabla;

		private DataGridView DTablaProperty;

		private TableLayoutPanel TLPrincipal;

		private TableLayoutPanel TLPropiedades;

		private TableLayoutPanel TLBotones;

		private Button BAceptar;

		private System.Windows.Forms.Timer Timer;

		/// <summary>
		/// Index 0 labels the button when the current row's State is nonzero, index 1 when it is
		/// zero.
		/// </summary>
		private static string[] Op_BAceptar;

		public VProperty()
		{
			bool creado = false;
			try
			{
				this.InitializeComponent();
				// The hidden RichTextBox is used only to read the resource file's text; the path
				// is relative to the working directory.
				this.RTFileLoad.LoadFile("Recursos\\R\\1.00\\VWidgets\\Property.txt");
				// Records are separated by '&' and fields within a record by ','.
				VProperty.PropertyData = this.RTFileLoad.Text.Split(new char[]
				{
					'&'
				});
				VProperty.PropertySubData = VProperty.PropertyData[0].Split(new char[]
				{
					','
				});
				// The field count comes from the first record only; later records are not checked
				// against it.
				Module1.NCamposPropiedad = Convert.ToInt16(VProperty.PropertySubData.Length);
				Module1.NPropiedades = Convert.ToInt16(VProperty.PropertyData.Length);
				VProperty.OpPropiedad = new PROPIEDAD[(int)Module1.NPropiedades];
				for (int i = 0; i < (int)Module1.NPropiedades; i++)
				{
					VProperty.PropertySubData = VProperty.PropertyData[i].Split(new char[]
					{
						','
					});
					// A record with fewer than 17 fields, a non-numeric field or a missing image
					// throws here. Field 4 is stored as its reciprocal, so "100" becomes 0.01, and
					// "0" gives infinity.
					VProperty.OpPropiedad[i] = new PROPIEDAD((ushort)Convert.ToInt16(VProperty.PropertySubData[0]), Image.FromFile("Recursos\\R\\1.00\\VWidgets\\" + VProperty.PropertySubData[1]), VProperty.PropertySubData[2], VProperty.PropertySubData[3], 1.0 / Convert.ToDouble(VProperty.PropertySubData[4]), Convert.ToDouble(VProperty.PropertySubData[5]), (byte)Convert.ToInt16(VProperty.PropertySubData[6]), Convert.ToDouble(VProperty.PropertySubData[7]), Convert.ToDouble(VProperty.PropertySubData[8]), Convert.ToDouble(VProperty.PropertySubData[9]), (byte)Convert.ToUInt16(VProperty.PropertySubData[10]), (byte)Convert.ToInt16(VProperty.PropertySubData[11]), Convert.ToInt16(VProperty.PropertySubData[12]), Convert.ToInt16(VProperty.PropertySubData[13]), Convert.ToInt16(VProperty.PropertySubData[14]), Convert.ToInt16(VProperty.PropertySubData[15]), (byte)Convert.ToInt16(VProperty.PropertySubData[16]));
				}
				// Refills the widget column from OpProperty_Widget, so the names written into
				// cells during a rebuild match the combo items.
				this.Init4Lenguaje();
				creado = true;
			}
			finally
			{
				// If loading fails, the partly built form is disposed, with its components and
				// timer, before the exception leaves the constructor.
				if (!creado)
				{
					this.Dispose(true);
				}
			}
		}
		/// <summary>
		/// With disposing set, the container is disposed before the base form, which also disposes
		/// the Timer registered in it.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
		private void DisposeComponents()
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
		private void InitializeComponent()
		{
			DataGridViewColumn[] dataGridViewColumns = null;
			object[] items = null;
			DataGridViewCellStyle dataGridViewCellStyle = null;
			ComponentResourceManager componentResourceManager = null;
			this.components = new Container();
			dataGridViewCellStyle = new DataGridViewCellStyle();
			componentResourceManager = new ComponentResourceManager(typeof(VProperty));
			this.PTabla = new Panel();
			this.DTablaProperty = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column6 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewTextBoxColumn();
			this.Column7 = new DataGridViewComboBoxColumn();
			this.TLPrincipal = new TableLayoutPanel();
			this.TLPropiedades = new TableLayoutPanel();
			this.TLBotones = new TableLayoutPanel();
			this.BAceptar = new Button();
			this.RTFileLoad = new RichTextBox();
			this.Timer = new System.Windows.Forms.Timer(this.components);
			this.PTabla.SuspendLayout();
			((ISupportInitialize)this.DTablaProperty).BeginInit();
			this.TLPrincipal.SuspendLayout();
			this.TLPropiedades.SuspendLayout();
			this.TLBotones.SuspendLayout();
			base.SuspendLayout();
			this.PTabla.Controls.Add(this.DTablaProperty);
			this.PTabla.Dock = DockStyle.Fill;
			this.PTabla.Location = new Point(20, 0);
			this.PTabla.Margin = new Padding(0);
			this.PTabla.Name = "PTabla";
			this.PTabla.Size = new Size(723, 275);
			this.PTabla.TabIndex = 11;
			this.DTablaProperty.AllowUserToDeleteRows = false;
			this.DTablaProperty.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.DTablaProperty.BackgroundColor = Color.White;
			this.DTablaProperty.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.DTablaProperty.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewColumns = new DataGridViewColumn[]
			{
				this.Column1,
				this.Column2,
				this.Column6,
				this.Column3,
				this.Column4,
				this.Column5,
				this.Column7
			};
			this.DTablaProperty.Columns.AddRange(dataGridViewColumns);
			this.DTablaProperty.Dock = DockStyle.Fill;
			this.DTablaProperty.EditMode = DataGridViewEditMode.EditOnEnter;
			this.DTablaProperty.EnableHeadersVisualStyles = false;
			this.DTablaProperty.GridColor = Color.LightBlue;
			this.DTablaProperty.Location = new Point(0, 0);
			this.DTablaProperty.Margin = new Padding(0);
			this.DTablaProperty.MultiSelect = false;
			this.DTablaProperty.Name = "DTablaProperty";
			this.DTablaProperty.RowHeadersVisible = false;
			this.DTablaProperty.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.DTablaProperty.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.DTablaProperty.Size = new Size(723, 275);
			this.DTablaProperty.TabIndex = 11;
			this.DTablaProperty.CellEndEdit += new DataGridViewCellEventHandler(this.DTablaProperty_CellEndEdit);
			this.DTablaProperty.SelectionChanged += new EventHandler(this.DTablaProperty_SelectionChanged);
			this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Column1.FillWeight = 355.33f;
			this.Column1.Frozen = true;
			this.Column1.HeaderText = "Señal";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Resizable = DataGridViewTriState.True;
			this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column1.Width = 130;
			this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column2.FillWeight = 57.445f;
			this.Column2.HeaderText = "Unidad";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Resizable = DataGridViewTriState.False;
			this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column6.FillWeight = 57.445f;
			this.Column6.HeaderText = "Divisiones";
			this.Column6.Name = "Column6";
			this.Column6.Resizable = DataGridViewTriState.False;
			this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column3.FillWeight = 57.445f;
			this.Column3.HeaderText = "Máximo";
			this.Column3.Name = "Column3";
			this.Column3.Resizable = DataGridViewTriState.False;
			this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column4.FillWeight = 57.445f;
			this.Column4.HeaderText = "Mínimo";
			this.Column4.Name = "Column4";
			this.Column4.Resizable = DataGridViewTriState.False;
			this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column5.FillWeight = 57.445f;
			this.Column5.HeaderText = "Punto en Rojo";
			this.Column5.Name = "Column5";
			this.Column5.Resizable = DataGridViewTriState.False;
			this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.Column7.DefaultCellStyle = dataGridViewCellStyle;
			this.Column7.DropDownWidth = 3;
			this.Column7.FillWeight = 57.445f;
			this.Column7.FlatStyle = FlatStyle.Popup;
			this.Column7.HeaderText = "Widget";
			items = new object[]
			{
				"Digital",
				"Barra"
			};
			this.Column7.Items.AddRange(items);
			this.Column7.MaxDropDownItems = 3;
			this.Column7.Name = "Column7";
			this.Column7.Resizable = DataGridViewTriState.True;
			this.TLPrincipal.ColumnCount = 1;
			this.TLPrincipal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.TLPrincipal.Controls.Add(this.TLPropiedades, 0, 1);
			this.TLPrincipal.Controls.Add(this.TLBotones, 0, 2);
			this.TLPrincipal.Dock = DockStyle.Fill;
			this.TLPrincipal.Location = new Point(0, 0);
			this.TLPrincipal.Margin = new Padding(0);
			this.TLPrincipal.Name = "TLPrincipal";
			this.TLPrincipal.RowCount = 3;
			this.TLPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			this.TLPrincipal.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.TLPrincipal.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			this.TLPrincipal.Size = new Size(763, 375);
			this.TLPrincipal.TabIndex = 12;
			this.TLPropiedades.ColumnCount = 3;
			this.TLPropiedades.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.TLPropiedades.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.TLPropiedades.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.TLPropiedades.Controls.Add(this.PTabla, 1, 0);
			this.TLPropiedades.Dock = DockStyle.Fill;
			this.TLPropiedades.Location = new Point(0, 50);
			this.TLPropiedades.Margin = new Padding(0);
			this.TLPropiedades.Name = "TLPropiedades";
			this.TLPropiedades.RowCount = 1;
			this.TLPropiedades.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.TLPropiedades.RowStyles.Add(new RowStyle(SizeType.Absolute, 275f));
			this.TLPropiedades.Size = new Size(763, 275);
			this.TLPropiedades.TabIndex = 0;
			this.TLBotones.ColumnCount = 3;
			this.TLBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.TLBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.TLBotones.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.TLBotones.Controls.Add(this.BAceptar, 2, 0);
			this.TLBotones.Controls.Add(this.RTFileLoad, 1, 0);
			this.TLBotones.Dock = DockStyle.Fill;
			this.TLBotones.Location = new Point(0, 325);
			this.TLBotones.Margin = new Padding(0);
			this.TLBotones.Name = "TLBotones";
			this.TLBotones.RowCount = 1;
			this.TLBotones.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.TLBotones.Size = new Size(763, 50);
			this.TLBotones.TabIndex = 1;
			this.BAceptar.BackColor = Color.White;
			this.BAceptar.FlatStyle = FlatStyle.Flat;
			this.BAceptar.Location = new Point(666, 3);
			this.BAceptar.Name = "BAceptar";
			this.BAceptar.Size = new Size(75, 23);
			this.BAceptar.TabIndex = 0;
			this.BAceptar.Text = "Agregar";
			this.BAceptar.UseVisualStyleBackColor = false;
			this.BAceptar.Click += new EventHandler(this.button1_Click);
			this.RTFileLoad.Location = new Point(103, 3);
			this.RTFileLoad.Name = "RTFileLoad";
			this.RTFileLoad.Size = new Size(100, 44);
			this.RTFileLoad.TabIndex = 1;
			this.RTFileLoad.Text = "";
			this.RTFileLoad.Visible = false;
			this.Timer.Enabled = true;
			this.Timer.Interval = 1;
			this.Timer.Tick += new EventHandler(this.Timer_Tick);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(763, 375);
			base.Controls.Add(this.TLPrincipal);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "VProperty";
			this.Text = "Seleccion de Canal";
			this.PTabla.ResumeLayout(false);
			((ISupportInitialize)this.DTablaProperty).EndInit();
			this.TLPrincipal.ResumeLayout(false);
			this.TLPropiedades.ResumeLayout(false);
			this.TLBotones.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Resets the title, button text and headers. It replaces the combo items with
		/// OpProperty_Widget, because a combo cell value missing from Items is rejected by the
		/// grid.
		/// </summary>
		private void Init4Lenguaje()
		{
			this.Text = "Seleccion de canal";
			this.BAceptar.Text = "Agregar";
			this.DTablaProperty.Columns[0].HeaderText = "Señal";
			this.DTablaProperty.Columns[1].HeaderText = "Unidad";
			this.DTablaProperty.Columns[2].HeaderText = "Divisiones";
			this.DTablaProperty.Columns[3].HeaderText = "Máximo";
			this.DTablaProperty.Columns[4].HeaderText = "Mínimo";
			this.DTablaProperty.Columns[5].HeaderText = "Punto en Rojo";
			this.DTablaProperty.Columns[6].HeaderText = "Widget";
			((DataGridViewComboBoxColumn)this.DTablaProperty.Columns[6]).Items.Clear();
			((DataGridViewComboBoxColumn)this.DTablaProperty.Columns[6]).Items.AddRange(VProperty.OpProperty_Widget);
		}
		private void Timer_Tick(object sender, EventArgs e)
		{
			// Module1.ComandoPropiedad acts as a command code shared with other forms: 1 or 2 asks for the grid
			// to be rebuilt, 5 is just acknowledged, and this form writes 3 or 4 when a channel is
			// added or removed. Resetting it to 0 makes each request run once.
			if (Module1.ComandoPropiedad == 1 || Module1.ComandoPropiedad == 2)
			{
				Module1.ComandoPropiedad = 0;
				this.DTablaProperty.AllowUserToAddRows = true;
				// With AllowUserToAddRows on, the extra row is the new-row placeholder, so rows 0
				// to Length-1 hold the records.
				this.DTablaProperty.RowCount = VProperty.OpPropiedad.Length + 1;
				for (int i = 0; i < VProperty.OpPropiedad.Length; i++)
				{
					this.DTablaProperty.Rows[i].Cells[0].Value = VProperty.OpPropiedad[i].Canal;
					this.DTablaProperty.Rows[i].Cells[1].Value = VProperty.OpPropiedad[i].Unidad;
					this.DTablaProperty.Rows[i].Cells[2].Value = VProperty.OpPropiedad[i].Divisiones;
					// The grid shows stored values multiplied by Decimales; for example, Maximo
					// 500 with Decimales 0.1 is shown as 50.
					this.DTablaProperty.Rows[i].Cells[3].Value = VProperty.OpPropiedad[i].Decimales * VProperty.OpPropiedad[i].Maximo;
					this.DTablaProperty.Rows[i].Cells[4].Value = VProperty.OpPropiedad[i].Decimales * VProperty.OpPropiedad[i].Minimo;
					this.DTablaProperty.Rows[i].Cells[5].Value = VProperty.OpPropiedad[i].Decimales * VProperty.OpPropiedad[i].PuntoRojo;
					// WidgetIndex must be 0 or 1 to index OpProperty_Widget.
					this.DTablaProperty.Rows[i].Cells[6].Value = VProperty.OpProperty_Widget[(int)VProperty.OpPropiedad[i].WidgetIndex];
					this.DTablaProperty.Rows[i].Visible = VProperty.OpPropiedad[i].IsVisible;
					this.SetStateColor(i);
				}
				// With nothing selected, row 0 is selected, which needs at least one record.
				if (!this.IsSelectedACell(this.DTablaProperty))
				{
					this.SetCellSelectedIndex(0);
				}
				this.DTablaProperty.AllowUserToAddRows = false;
				// Under Mono the placeholder is not added again while the current cell is on the
				// last row, so on a second rebuild RowCount's extra row stays; it is dropped here.
				this.DTablaProperty.RowCount = VProperty.OpPropiedad.Length;
			}
			else
			{
				if (Module1.ComandoPropiedad == 5)
				{
					Module1.ComandoPropiedad = 0;
				}
			}
			// EditedFormattedValue is read, so a widget choice still being edited is copied on the
			// next tick.
			if (this.Visible)
			{
				for (int j = 0; j < this.DTablaProperty.RowCount; j++)
				{
					this.GetWidgetIndex(j);
				}
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsSelectedACell(DataGridView DataGridViewX)
		{
			bool result;
			if (DataGridViewX.SelectedCells.Count != 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		private void button1_Click(object sender, EventArgs e)
		{
			// Toggles State between 0 and 1 for the current cell's row, which must exist.
			if (VProperty.OpPropiedad[this.DTablaProperty.CurrentCell.RowIndex].State != 0)
			{
				VProperty.OpPropiedad[this.DTablaProperty.CurrentCell.RowIndex].State = 0;
			}
			else
			{
				VProperty.OpPropiedad[this.DTablaProperty.CurrentCell.RowIndex].State = 1;
			}
			this.SetStateColor(this.DTablaProperty.CurrentCell.RowIndex);
			if (VProperty.OpPropiedad[this.DTablaProperty.CurrentCell.RowIndex].State != 0)
			{
				this.BAceptar.Text = VProperty.Op_BAceptar[0];
			}
			else
			{
				this.BAceptar.Text = VProperty.Op_BAceptar[1];
			}
			// The row index is narrowed to a byte, so only rows 0 to 255 reach Module1.FilaPropiedad intact.
			Module1.FilaPropiedad = (byte)this.DTablaProperty.CurrentCell.RowIndex;
			// 3 is posted when the row's State is now nonzero, 4 when it is back to 0.
			if (VProperty.OpPropiedad[this.DTablaProperty.CurrentCell.RowIndex].State != 0)
			{
				Module1.ComandoPropiedad = 3;
			}
			else
			{
				Module1.ComandoPropiedad = 4;
			}
		}
		private void SetCellSelectedIndex(byte IndexX)
		{
			// Moves the current cell to the given row, recolors that row and labels the button for
			// its state.
			this.DTablaProperty.CurrentCell = this.DTablaProperty.Rows[(int)IndexX].Cells[0];
			this.SetStateColor((int)IndexX);
			if (VProperty.OpPropiedad[(int)IndexX].State != 0)
			{
				this.BAceptar.Text = VProperty.Op_BAceptar[0];
			}
			else
			{
				this.BAceptar.Text = VProperty.Op_BAceptar[1];
			}
		}
		private void DTablaProperty_SelectionChanged(object sender, EventArgs e)
		{
			// Any exception here is ignored, for example one caused by a null current cell or by
			// the placeholder row during a rebuild, which has no entry in OpPropiedad.
			try
			{
				this.SetStateColor(this.DTablaProperty.CurrentCell.RowIndex);
				if (VProperty.OpPropiedad[this.DTablaProperty.CurrentCell.RowIndex].State != 0)
				{
					this.BAceptar.Text = VProperty.Op_BAceptar[0];
				}
				else
				{
					this.BAceptar.Text = VProperty.Op_BAceptar[1];
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// A nonzero State shows the row light gray, or gray when selected; State 0 uses the system
		/// highlight colors.
		/// </summary>
		private void SetStateColor(int IndexX)
		{
			if (VProperty.OpPropiedad[IndexX].State != 0)
			{
				Color backColor = Color.LightGray;
				this.DTablaProperty.Rows[IndexX].DefaultCellStyle.BackColor = backColor;
				Color selectionBackColor = Color.Gray;
				this.DTablaProperty.Rows[IndexX].DefaultCellStyle.SelectionBackColor = selectionBackColor;
			}
			else
			{
				Color backColor = SystemColors.HighlightText;
				this.DTablaProperty.Rows[IndexX].DefaultCellStyle.BackColor = backColor;
				Color selectionBackColor = SystemColors.Highlight;
				this.DTablaProperty.Rows[IndexX].DefaultCellStyle.SelectionBackColor = selectionBackColor;
			}
		}
		private void GetWidgetIndex(int fila)
		{
			// Any value other than exactly "Digital", including an empty cell, maps to index 1.
			string value = Convert.ToString(this.DTablaProperty.Rows[fila].Cells[6].EditedFormattedValue);
			if (value == "Digital")
			{
				VProperty.OpPropiedad[fila].WidgetIndex = 0;
			}
			else
			{
				VProperty.OpPropiedad[fila].WidgetIndex = 1;
			}
		}
		/// <summary>
		/// Reverses the display scaling: an edited 50 with Decimales 0.1 stores 50 / 0.1 = 500. An
		/// empty cell converts to 0, and non-numeric text throws from inside the edit event.
		/// </summary>
		private void SetFunc_OpPropiedad(byte FilaX)
		{
			VProperty.OpPropiedad[(int)FilaX].Divisiones = Convert.ToDouble(this.DTablaProperty.Rows[(int)FilaX].Cells[2].Value);
			VProperty.OpPropiedad[(int)FilaX].Maximo = Convert.ToDouble(this.DTablaProperty.Rows[(int)FilaX].Cells[3].Value) / VProperty.OpPropiedad[(int)FilaX].Decimales;
			VProperty.OpPropiedad[(int)FilaX].Minimo = Convert.ToDouble(this.DTablaProperty.Rows[(int)FilaX].Cells[4].Value) / VProperty.OpPropiedad[(int)FilaX].Decimales;
			VProperty.OpPropiedad[(int)FilaX].PuntoRojo = Convert.ToDouble(this.DTablaProperty.Rows[(int)FilaX].Cells[5].Value) / VProperty.OpPropiedad[(int)FilaX].Decimales;
			this.GetWidgetIndex(FilaX);
		}
		private void DTablaProperty_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex -1 is the header row. The byte cast keeps only rows 0 to 255 intact.
			if (e.RowIndex != -1)
			{
				this.SetFunc_OpPropiedad((byte)e.RowIndex);
			}
		}
		static VProperty()
		{
			// Set once before any instance exists, because the constructor's Init4Lenguaje reads
			// these names.
			VProperty.OpProperty_Widget = new string[]
			{
				"Digital",
				"Barra"
			};
			VProperty.cbCell = new DataGridViewComboBoxCell();
			VProperty.Op_BAceptar = new string[]
			{
				"Quitar",
				"Agregar"
			};
		}
	}
}
