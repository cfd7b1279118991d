/*
 * Settings row keyed by id_empresa, with a virtual Empresa and Giro_Empresa. It mixes nullable
 * toggles and counters, non-nullable bool switches and int limits, email addresses, location
 * strings and interactive welcome and farewell texts. It has no logic; each value is read and
 * written as stored.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Parametros
    {
        public int id_empresa { get; set; }
        public Nullable<bool> Tope_Rendimiento { get; set; }
        public Nullable<bool> Codigo_Puesto_automatico { get; set; }
        public string Prefijo_Codigo_Puesto { get; set; }
        /// <summary>
        /// A nullable counter next to Prefijo_Codigo_Puesto and Codigo_Puesto_automatico. Nothing
        /// here increments it or enforces a range.
        /// </summary>
        public Nullable<int> Consec_Codigo_Puesto { get; set; }
        public Nullable<bool> Mostrar_descriptores { get; set; }
        public Nullable<int> edad_predefinida_beta { get; set; }
        public Nullable<System.DateTime> Prox_revision_Perfiles { get; set; }
        public Nullable<int> id_giro { get; set; }
        /// <summary>
        /// Nullable, so a company may leave the psi and comp range counts unset.
        /// </summary>
        public Nullable<int> rangos_psi { get; set; }
        public Nullable<int> rangos_comp { get; set; }
        public Nullable<int> Ediciones_Permitidas { get; set; }
        public string ubicacion { get; set; }
        public string ubicacion_int { get; set; }
        public string mensaje_privacidad_datos { get; set; }
        public string correo_envio_candidato { get; set; }
        public string correo_renvio_candidato { get; set; }
        public string correo_envio_usuario { get; set; }
        public string correo_renvio_usuario { get; set; }
        /// <summary>
        /// From here, most switches and both tope counters are non-nullable, defaulting to false
        /// and 0 on a new instance.
        /// </summary>
        public bool bit_psi_puestos { get; set; }
        public bool bit_links_aplicacion { get; set; }
        public bool bit_opcion_descriptor { get; set; }
        public int tope_cursos { get; set; }
        public bool bit_seleccionar_puesto { get; set; }
        public bool bit_informacion_interactive { get; set; }
        public bool bit_competencia_seccionada { get; set; }
        public bool bit_descarga_reporte { get; set; }
        public string interactive_bienvenida { get; set; }
        public string interactive_instrucciones_bienvenida { get; set; }
        public string interactive_despedida { get; set; }
        public bool bit_cierre_automatico { get; set; }
        /// <summary>
        /// roles_personas_asociadas is a single string, so any list of roles must be encoded inside
        /// it.
        /// </summary>
        public string roles_personas_asociadas { get; set; }
        public int tope_cursos_evaluado { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Giro_Empresa Giro_Empresa { get; set; }
    }
}
