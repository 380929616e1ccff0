namespace Language.Lang
{
    /// <summary>The texts a window asks for by id.</summary>
    public enum IdTexto { MensajeAlerta, BotonAceptar }

    public static class Textos
    {
        public static string GetAvailableString(IdTexto Id)
        {
            switch (Id)
            {
                case IdTexto.MensajeAlerta: return "Alerta";
                case IdTexto.BotonAceptar: return "Aceptar";
            }
            // An id with no text of its own gives its enum name, so nothing is ever null.
            return Id.ToString();
        }
    }
}
