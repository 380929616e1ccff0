using System.Windows.Forms;

namespace AplicacionGenerica
{
    /// <summary>
    /// The progress window that VPrincipal.SetFunc_Loading hides; nothing in the program fills it.
    /// </summary>
    public class VProceso : Form
    {
    }
}
