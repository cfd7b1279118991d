/*
 * A flat result row describing one person within a process. It has identity and status columns,
 * three score blocks, a set of per-test flags, configuration ids and summary fields. Every column
 * can be null, so a consumer must handle missing values in each one. Each per-test flag is a
 * Nullable<bool>, so it has three states: true, false or null.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Procesos_GetFilterPeople_SP_Result
    {
        /// <summary>
        /// id_persona_proceso is a nullable int here, while the person-process filter result stores
        /// it as a long. Copying from that result into this one needs a cast, which can overflow
        /// for values above int.MaxValue.
        /// </summary>
        public Nullable<int> id { get; set; }
        public Nullable<int> id_persona { get; set; }
        public Nullable<int> id_persona_proceso { get; set; }
        public string nombre_persona { get; set; }
        public string puesto { get; set; }
        /// <summary>
        /// Raw image bytes; null unless filled.
        /// </summary>
        public byte[] photo { get; set; }
        public string nombre_vacante { get; set; }
        /// <summary>
        /// Two status pairs follow, each a numeric id with its text: one for the persona and one
        /// for the proceso.
        /// </summary>
        public Nullable<int> id_estatus_persona { get; set; }
        public string estatus_persona { get; set; }
        public Nullable<int> id_estatus_proceso { get; set; }
        public string estatus_proceso { get; set; }
        public Nullable<bool> proceso_activo { get; set; }
        public Nullable<bool> Evento { get; set; }
        public Nullable<bool> Privado { get; set; }
        /// <summary>
        /// Score block with the psi suffix: two decimals for rendimiento and excedente, then color,
        /// color name and clasificacion text, closed by the INT_reporte flag.
        /// </summary>
        public Nullable<decimal> rendimiento_psi { get; set; }
        public Nullable<decimal> excedente_psi { get; set; }
        public string color_psi { get; set; }
        public string nombre_color_psi { get; set; }
        public string clasificacion_psi { get; set; }
        public Nullable<bool> INT_reporte { get; set; }
        /// <summary>
        /// Same layout with the comp suffix, plus an extra solidez_comp text before COMP_reporte.
        /// </summary>
        public Nullable<decimal> rendimiento_comp { get; set; }
        public Nullable<decimal> excedente_comp { get; set; }
        public string color_comp { get; set; }
        public string nombre_color_comp { get; set; }
        public string clasificacion_comp { get; set; }
        public string solidez_comp { get; set; }
        public Nullable<bool> COMP_reporte { get; set; }
        /// <summary>
        /// Same layout again with the ent suffix, closed by ENT_reporte.
        /// </summary>
        public Nullable<decimal> rendimiento_ent { get; set; }
        public Nullable<decimal> excedente_ent { get; set; }
        public string color_ent { get; set; }
        public string nombre_color_ent { get; set; }
        public string clasificacion_ent { get; set; }
        public Nullable<bool> ENT_reporte { get; set; }
        /// <summary>
        /// From here each test code has three flags, _prueba, _reporte and _retomada: sixteen codes
        /// from IA to KOS, 48 columns in all. A new code should follow the same three suffixes.
        /// </summary>
        public Nullable<bool> IA_prueba { get; set; }
        public Nullable<bool> IA_reporte { get; set; }
        public Nullable<bool> IA_retomada { get; set; }
        public Nullable<bool> TMN_prueba { get; set; }
        public Nullable<bool> TMN_reporte { get; set; }
        public Nullable<bool> TMN_retomada { get; set; }
        public Nullable<bool> BTA_prueba { get; set; }
        public Nullable<bool> BTA_reporte { get; set; }
        public Nullable<bool> BTA_retomada { get; set; }
        public Nullable<bool> GDN_prueba { get; set; }
        public Nullable<bool> GDN_reporte { get; set; }
        public Nullable<bool> GDN_retomada { get; set; }
        public Nullable<bool> CLE_prueba { get; set; }
        public Nullable<bool> CLE_reporte { get; set; }
        public Nullable<bool> CLE_retomada { get; set; }
        public Nullable<bool> VPSW_prueba { get; set; }
        public Nullable<bool> VPSW_reporte { get; set; }
        public Nullable<bool> VPSW_retomada { get; set; }
        public Nullable<bool> MMPI_prueba { get; set; }
        public Nullable<bool> MMPI_reporte { get; set; }
        public Nullable<bool> MMPI_retomada { get; set; }
        public Nullable<bool> VALL_prueba { get; set; }
        public Nullable<bool> VALL_reporte { get; set; }
        public Nullable<bool> VALL_retomada { get; set; }
        public Nullable<bool> RAV_prueba { get; set; }
        public Nullable<bool> RAV_reporte { get; set; }
        public Nullable<bool> RAV_retomada { get; set; }
        public Nullable<bool> CP_prueba { get; set; }
        public Nullable<bool> CP_reporte { get; set; }
        public Nullable<bool> CP_retomada { get; set; }
        public Nullable<bool> BAR_prueba { get; set; }
        public Nullable<bool> BAR_reporte { get; set; }
        public Nullable<bool> BAR_retomada { get; set; }
        public Nullable<bool> LIFO_prueba { get; set; }
        public Nullable<bool> LIFO_reporte { get; set; }
        public Nullable<bool> LIFO_retomada { get; set; }
        public Nullable<bool> PPV_prueba { get; set; }
        public Nullable<bool> PPV_reporte { get; set; }
        public Nullable<bool> PPV_retomada { get; set; }
        public Nullable<bool> CPShort_prueba { get; set; }
        public Nullable<bool> CPShort_reporte { get; set; }
        public Nullable<bool> CPShort_retomada { get; set; }
        public Nullable<bool> WON_prueba { get; set; }
        public Nullable<bool> WON_reporte { get; set; }
        public Nullable<bool> WON_retomada { get; set; }
        public Nullable<bool> KOS_prueba { get; set; }
        public Nullable<bool> KOS_reporte { get; set; }
        public Nullable<bool> KOS_retomada { get; set; }
        /// <summary>
        /// Configuration ids for the row. Among the sixteen test codes, baremo ids exist only for
        /// tmn, gdn and bta.
        /// </summary>
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_baremo_tmn { get; set; }
        public Nullable<int> id_baremo_gdn { get; set; }
        public Nullable<int> id_baremo_bta { get; set; }
        public Nullable<int> id_configuracion_comp { get; set; }
        /// <summary>
        /// Row-level flags and the empresa id.
        /// </summary>
        public Nullable<bool> seleccionado { get; set; }
        public Nullable<int> id_empresa { get; set; }
        public Nullable<bool> recurso_clave { get; set; }
        /// <summary>
        /// Free-text summary; this class imposes no format on it.
        /// </summary>
        public string pruebas_resumen { get; set; }
        /// <summary>
        /// A nullable count carried on each row; this class does not compute it.
        /// </summary>
        public Nullable<int> registros { get; set; }
    }
}
