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
			VSPortVentana.SetStateConexion(Module1.tf, Module1.wk, Module1.yu);
			init4Lenguaje();
		}

        private void init4Lenguaje()
        {
        	this.Text = "Conexión";
        }

        private void TSerie_Tick(object sender, System.EventArgs e)
        {
        }
    }
}
