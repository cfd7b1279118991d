/*
 * Flat result row that gathers, for one person in a process, identity, photo, position, vacancy
 * and status names, three groups of score fields, and a pair of flags per test code. It ends with
 * the profile, baremo, configuration and company ids tied to those tests. Nearly every member is
 * nullable, so any value may come back empty and consumers must check HasValue before reading it.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class fnPersona_Proceso_Pruebas_Result
    {
        /// <summary>
        /// id is the only non-nullable member, so it is the one value every row carries.
        /// </summary>
        public int id { get; set; }
        public Nullable<int> id_persona { get; set; }
        public Nullable<int> id_persona_proceso { get; set; }
        public Nullable<bool> recurso_clave { get; set; }
        /// <summary>
        /// Raw image bytes; may be null.
        /// </summary>
        public byte[] photo { get; set; }
        public string nombre_persona { get; set; }
        public Nullable<int> id_puesto { get; set; }
        public string puesto { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_vacante { get; set; }
        public string nombre_vacante { get; set; }
        public Nullable<int> id_estatus_persona { get; set; }
        public string estatus_persona { get; set; }
        public Nullable<int> id_estatus_proceso { get; set; }
        public Nullable<bool> proceso_activo { get; set; }
        public string estatus_proceso { get; set; }
        /// <summary>
        /// The _psi group holds performance, surplus, a color code with its name, and a
        /// classification; the _comp and _ent groups repeat that shape, and _comp adds
        /// solidez_comp.
        /// </summary>
        public Nullable<decimal> rendimiento_psi { get; set; }
        public Nullable<decimal> excedente_psi { get; set; }
        public string color_psi { get; set; }
        public string nombre_color_psi { get; set; }
        public string clasificacion_psi { get; set; }
        /// <summary>
        /// INT_reporte, COMP_reporte and ENT_reporte are report flags for the three score groups
        /// and have no matching _prueba flag.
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
        /// <summary>
        /// From here each test code appears as a _prueba and _reporte pair; keep both when adding
        /// or removing a code so the pairs stay aligned.
        /// </summary>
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
        /// Profile id, the baremo ids for TMN, GDN and BTA, the comp configuration id and the
        /// company id; all nullable, so a row may lack any of them.
        /// </summary>
        public Nullable<int> id_perfil { get; set; }
        public Nullable<int> id_baremo_tmn { get; set; }
        public Nullable<int> id_baremo_gdn { get; set; }
        public Nullable<int> id_baremo_bta { get; set; }
        public Nullable<int> id_configuracion_comp { get; set; }
        public Nullable<int> id_empresa { get; set; }
    }
}
