namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security
{
    /// <summary>
    /// Estructura de datos para el encabezado de puestos
    /// </summary>
    public struct JobPositionHeader
    {
        /// <summary>
        /// Column index of a header within the loaded layout.
        /// </summary>
        public int position;
        public string header;


    }
}
