using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign
    {
        /// <summary>
        /// Regresa los rangos de color (detalle) de la configuracion de la empresa y nivel organizacional,
        /// con la descripcion en el idioma dado cuando la hay.
        /// </summary>
        public DataTable GetColorRangeDetail(int companyID, int orgLevelID, int rangeNumber, bool bitTope, bool bitPsi, int languageId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var query = from RC in context.Rango_Color
                            join CD in context.Color_Detalle on RC.id_rango_color equals CD.id_rango_color
                            where RC.id_empresa == companyID && RC.id_nivel_organizacional == orgLevelID && RC.num_rangos == rangeNumber
                                && RC.bit_tope == bitTope && RC.bit_psicometria == bitPsi
                            orderby CD.rango
                            select new
                            {
                                id_configuracion_color_comp = RC.id_rango_color,
                                id_configuracion_color_comp_det = CD.id_color,
                                CD.rango,
                                CD.nombre,
                                descripcion = context.Texto_idioma.Where(t => t.id_texto == CD.id_texto_descripcion && t.id_idioma == languageId).Select(t => t.texto).FirstOrDefault() ?? CD.descripcion,
                                CD.color,
                                CD.nombre_color,
                                CD.lim_inf,
                                CD.lim_sup,
                                CD.excedente,
                                bit_excedido = CD.bit_excedido ?? false,
                                bit_excluyente = CD.bit_excluido ?? false
                            };
                return query.AsDataTable();
            }
        }

        /// <summary>
        /// Regresa los examenes con indicadores (id_examen_persona, id_persona_proceso) de los procesos
        /// de la empresa cuyo puesto es del nivel organizacional dado.
        /// </summary>
        public DataTable ColorGetFilter(int companyID, int orgLevelID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var query = from IND in context.Indicadores
                            join PP in context.Persona_Proceso on IND.id_persona_proceso equals PP.id_persona_proceso
                            join VA in context.Vacante on PP.id_vacante equals VA.id_vacante
                            join PU in context.Puesto on (PP.id_puesto ?? VA.id_puesto) equals PU.id_puesto
                            where VA.id_empresa == companyID && PU.id_nivel_organizacional == orgLevelID
                            select new { IND.id_examen_persona, IND.id_persona_proceso };
                return query.AsDataTable();
            }
        }
    }
}
