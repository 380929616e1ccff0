namespace Language.Lang
{
    /// <summary>The texts a window asks for by id.</summary>
    public enum id { MensajeAlerta, BotonAceptar }

    public static class The
    {
        public static string GetAvailableString(id Id)
        {
            switch (Id)
            {
                case id.MensajeAlerta: return "Alerta";
                case id.BotonAceptar: return "Aceptar";
            }
            return Id.ToString();
        }
    }
}
