namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    /// <summary>
    /// Par nombre-valor de un punto de gráfica (LIFO).
    /// </summary>
    public class tu<TName, TVal>
    {
        public tu(TName name, TVal val)
        {
            this.name = name;
            this.val = val;
        }

        public TName name { get; private set; }
        public TVal val { get; private set; }
    }

    /// <summary>
    /// Nombre, valor y clave de un punto del perfil (LIFO).
    /// </summary>
    public class tw<TName, TVal, TClv>
    {
        public tw(TName name, TVal val, TClv clv)
        {
            this.name = name;
            this.val = val;
            this.clv = clv;
        }

        public TName name { get; private set; }
        public TVal val { get; private set; }
        public TClv clv { get; private set; }
    }
}
