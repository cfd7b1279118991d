/*
 * Returns, as a DataTable, the non-demo questions of one language and questionnaire section,
 * ordered by position and filtered by how many answers each question requires.
 */
using System.Linq;
using System.Data;
using System.Data.Linq;

using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// withSeries picks questions needing exactly 2 answers when true and exactly 1 when false,
        /// so questions with any other required count are never returned.
        /// </summary>
        public DataTable GetBarsitQuestionsList(int languageID, int sectionID, bool withSeries)
        {
            // The result is built into a DataTable inside this block, before the context is
            // disposed when the block ends.
            using (ElrerioDataContext cnx = new ElrerioDataContext())
            {
                return (from P in cnx.Preguntas_Prueba_View
                        where P.id_idioma == languageID && P.id_seccion_cuestionario == sectionID &&  P.isDemo == false && P.respuestas_requeridas == (withSeries ? 2 : 1)
                        orderby P.posicionamiento
                        select new
                        {
                            // The projection carries each view field across under the same name,
                            // including isDemo.
                            id_idioma = P.id_idioma,
                            id_preguntas_prueba = P.id_preguntas_prueba,
                            id_cuestionario = P.id_cuestionario,
                            id_seccion_cuestionario = P.id_seccion_cuestionario,
                            id_texto = P.id_texto,
                            id_tipo_pregunta = P.id_tipo_pregunta,
                            id_texto_url_imagen = P.id_texto_url_imagen,
                            imagen = P.imagen,
                            pregunta_descripcion = P.pregunta_descripcion,
                            posicionamiento = P.posicionamiento,
                            url_imagen = P.url_imagen,
                            respuestas_requeridas = P.respuestas_requeridas,
                            IsBinary = P.IsBinary,
                            isDemo = P.isDemo
                        }).AsDataTable();
            }
        }

    }
}
