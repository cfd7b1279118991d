/*
 * Reads the sections of one questionnaire that fall in a protocol's block of ten positions. It
 * renumbers each section's position to 1 through 10 within that block, passes three text columns
 * through Decrypt, and returns the rows sorted by that local position as a DataTable.
 */
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ServiceModel;
using System.Transactions;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Web.Services;
using System.Net.Mail;
using System.Web.SessionState;
using System.Web;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        public DataTable GetSectionsAbstractaListByQuestionarieID(int languajeID, int questionarieID, int protocolId)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Only positions greater than (protocolId - 1) * 10 and up to protocolId * 10 pass
                // the filter, so protocolId 2 keeps positions 11 through 20.
                var result = (from scv in ctx.Seccion_Cuestionario_View
                              where scv.id_cuestionario == questionarieID
                              && scv.posicionamiento <= (protocolId * 10)
                              && scv.posicionamiento > ((protocolId - 1) * 10)
                              select new
                              {
                                  // Below, the position is taken modulo 10 with 0 mapped to 10, so
                                  // a block's last slot stays 10 instead of 0: 20 becomes 10 and
                                  // 13 becomes 3.
                                  id_seccion_cuestionario = scv.id_seccion_cuestionario,
                                  id_cuestionario = scv.id_cuestionario,
                                  id_pagina = scv.id_pagina,
                                  nombre_texto_id = scv.nombre_texto_id,
                                  instrucciones_cortas_texto_id = scv.instrucciones_cortas_texto_id,
                                  instrucciones_largas_texto_id = scv.instrucciones_largas_texto_id,
                                  tiempo_minutos = scv.tiempo_minutos,
                                  columnas_por_renglon = scv.columnas_por_renglon,
                                  posicionamiento = (scv.posicionamiento % 10 == 0) ? 10 : scv.posicionamiento % 10,
                                  desplegar_instrucciones = scv.desplegar_instrucciones,
                                  instrucciones_captura_texto_id = scv.instrucciones_captura_texto_id,

                                  seccion_descripcion = Decrypt(scv.seccion_descripcion),
                                  instrucciones_largas_texto = Decrypt(scv.instrucciones_largas_texto),
                                  instrucciones_cortas_texto = Decrypt(scv.instrucciones_cortas_texto),

                                  id_idioma = scv.id_idioma,
                                  instrucciones_captura_texto = scv.instrucciones_captura_texto
                              }).ToList().OrderBy(e => e.posicionamiento);

                // Sorting on the renumbered position happens in memory after ToList, and the
                // conversion runs before the using block disposes the context.
                return result.AsDataTable();
            }
        }
    }
}
