namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Status codes of person processes, as stored in Persona_Proceso.
    /// </summary>
    public static class BasePuestos
    {
        /// <summary>
        /// Persona_Proceso.id_estatus_proceso.
        /// </summary>
        public enum EstatusBusqueda
        {
            AbiertoYAbierto = 1,
            Cerrado = 2
        }

        /// <summary>
        /// Persona_Proceso.id_estatus_persona.
        /// </summary>
        public enum EstatusPersonaVacante
        {
            EnProceso = 1
        }

        /// <summary>
        /// Persona_Proceso.envio_datos.
        /// </summary>
        public enum EstatusEnvioDatos
        {
            NoEnviado = 0,
            Enviado = 1
        }
    }

    /// <summary>
    /// Status codes of vacancies (Vacante.id_estatus).
    /// </summary>
    public static class BaseVacante
    {
        public enum EstatusPublicacionVacante
        {
            ACTIVO = 1
        }
    }
}
