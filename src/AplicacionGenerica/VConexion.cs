using System.IO.Ports;


namespace AplicacionGenerica
{
    public partial class VConexion : System.Windows.Forms.Form
    {
        public VSPort VSPortVentana;
        private static char[] W_PortNameAux = new char[100];

        public VConexion()
		{
			InitializeComponent();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			// The serial-port panel is built on PConexion, so it must follow InitializeComponent.
			VSPortVentana = new VSPort(this.PConexion, 0);
			// The panel starts with the connection state currently held in Module1.
			VSPortVentana.SetStateConexion(Module1.EstadoConexion, Module1.IndexVersionConexion, Module1.IndexPuertoConexion);
			init4Lenguaje();
		}

        private void init4Lenguaje()
        {
        	this.Text = "Conexión";
        }

        /// <summary>
        /// Runs the port panel's work. The dialog closes once the ECU is found, or on "Aceptar"
        /// offline; Module1 keeps the state as SetStateConexion reads it, so the dialog reopens in it.
        /// </summary>
        private void TSerie_Tick(object sender, System.EventArgs e)
        {
            byte conectado = VSPortVentana.MainTick(0);
            if (this.Visible && ((conectado == 1 && Module1.EstadoConexion == 0) || VSPortVentana.fCloseWindow == 1))
            {
                this.Close();
            }
            VSPortVentana.fCloseWindow = 0;
            Module1.EstadoConexion = (byte)(conectado == 1 ? 2 : 0);
            Module1.IndexVersionConexion = (byte)VSPortVentana.CBVersion.SelectedIndex;
            Module1.IndexPuertoConexion = (byte)VSPortVentana.CBPuerto.SelectedIndex;
        }
    }
}
