/*
 * A flat row with no constructor and no references. It combines a person's process with position,
 * vacancy, statuses, psi, comp and ent scores, per-test flags and education fields, so everything
 * comes from one object without following navigation. Every property is settable, so nothing here
 * ties these values back to the Persona_Proceso or Persona they mirror.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Persona_Proceso_PeopleInformation_View
    {
        public int id_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public Nullable<int> id_reclutador { get; set; }
        /// <summary>
        /// nombre_persona is one string, unlike the four name parts on Persona, so it can't be
        /// split back reliably.
        /// </summary>
        public string nombre_persona { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public string fecha_nacimiento { get; set; }
        public Nullable<int> id_puesto { get; set; }
        public Nullable<int> id_elemento_ua { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public string puesto { get; set; }
        public string nombre_vacante { get; set; }
        public int id_estatus_persona { get; set; }
        /// <summary>
        /// estatus_persona and estatus_proceso are text, but estatus_vacante is an int beside
        /// id_estatus_vacante, so it can't be shown as a label without a lookup.
        /// </summary>
        public string estatus_persona { get; set; }
        public int id_estatus_proceso { get; set; }
        public bool proceso_activo { get; set; }
        public string estatus_proceso { get; set; }
        public int id_vacante { get; set; }
        public int id_estatus_vacante { get; set; }
        public int estatus_vacante { get; set; }
        /// <summary>
        /// The psi scores are double while the comp and ent scores are decimal. C# won't mix them
        /// implicitly: rendimiento_psi + rendimiento_comp fails to compile, so one side needs an
        /// explicit cast, and decimal rounding differs from double.
        /// </summary>
        public Nullable<double> rendimiento_psi { get; set; }
        public Nullable<double> excedente_psi { get; set; }
        public string color_psi { get; set; }
        public string nombre_color_psi { get; set; }
        public string clasificacion_psi { get; set; }
        /// <summary>
        /// Each _prueba/_reporte pair is three-state. With IA_prueba null, IA_prueba == true is
        /// false and IA_prueba.GetValueOrDefault() is false, but IA_prueba != false is true.
        /// </summary>
        public Nullable<bool> INT_reporte { get; set; }
        public Nullable<decimal> rendimiento_comp { get; set; }
        public Nullable<decimal> excedente_comp { get; set; }
        public string color_comp { get; set; }
        public string nombre_color_comp { get; set; }
        public string solidez_comp { get; set; }
        public string clasificacion_comp { get; set; }
        public Nullable<bool> COMP_reporte { get; set; }
        public Nullable<decimal> rendimiento_ent { get; set; }
        public Nullable<decimal> excedente_ent { get; set; }
        public string color_ent { get; set; }
        public string nombre_color_ent { get; set; }
        public string clasificacion_ent { get; set; }
        public Nullable<bool> ENT_reporte { get; set; }
        public Nullable<bool> ENP_reporte { get; set; }
        public Nullable<bool> IA_prueba { get; set; }
        public Nullable<bool> IA_reporte { get; set; }
        public Nullable<bool> TMN_prueba { get; set; }
        public Nullable<bool> TMN_reporte { get; set; }
        public Nullable<bool> BTA_prueba { get; set; }
        public Nullable<bool> BTA_reporte { get; set; }
        public Nullable<bool> GDN_prueba { get; set; }
        public Nullable<bool> GDN_reporte { get; set; }
        public Nullable<bool> CLE_prueba { get; set; }
        public Nullable<bool> CLE_reporte { get; set; }
        public Nullable<bool> VPSW_prueba { get; set; }
        public Nullable<bool> VPSW_reporte { get; set; }
        public Nullable<bool> MMPI_prueba { get; set; }
        public Nullable<bool> MMPI_reporte { get; set; }
        public Nullable<bool> VALL_prueba { get; set; }
        public Nullable<bool> VALL_reporte { get; set; }
        public Nullable<bool> RAV_prueba { get; set; }
        public Nullable<bool> RAV_reporte { get; set; }
        public Nullable<bool> CP_prueba { get; set; }
        public Nullable<bool> CP_reporte { get; set; }
        public Nullable<bool> BAR_prueba { get; set; }
        public Nullable<bool> BAR_reporte { get; set; }
        public Nullable<bool> LIFO_prueba { get; set; }
        public Nullable<bool> LIFO_reporte { get; set; }
        public Nullable<bool> PPV_prueba { get; set; }
        public Nullable<bool> PPV_reporte { get; set; }
        public Nullable<bool> CPShort_prueba { get; set; }
        public Nullable<bool> CPShort_reporte { get; set; }
        public Nullable<bool> WON_prueba { get; set; }
        public Nullable<bool> WON_reporte { get; set; }
        /// <summary>
        /// Profile, scale and configuration keys are optional. Check HasValue before using them to
        /// look anything up.
        /// </summary>
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_baremo_tmn { get; set; }
        public Nullable<int> id_baremo_gdn { get; set; }
        public Nullable<int> id_baremo_bta { get; set; }
        public Nullable<int> id_configuracion_comp { get; set; }
        public int id_empresa { get; set; }
        public Nullable<int> id_titulo_profesional { get; set; }
        public string carrera { get; set; }
        public Nullable<int> id_universidad { get; set; }
        public string institucion_educativa { get; set; }
    }
}
