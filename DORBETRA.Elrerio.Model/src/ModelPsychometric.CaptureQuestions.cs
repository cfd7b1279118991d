/*
 * Reads one questionnaire's non-demo questions in one language, joined to their sections, and
 * returns them as a DataTable ordered by section, then question position, optionally decrypting
 * question text.
 */
using System;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;


namespace DORBETRA.Elrerio.Model
{
	public partial class ModelPsychometric:ModelBase
	{
		
		public  DataTable GetCaptureQuestionsByQuestionarieID(int languajeID, int questionarieID, int positioning, bool decrypt)
		{
			DataTable dtQuestions;
            using (ElrerioDataContext Context = new ElrerioDataContext())
            {
                // Only sections positioned below 11 are kept; seccion_pos maps multiples of 10 to
                // 10, so positions 0 and 10 both give 10, while 7 stays 7.
                var QuestionList = (from sc in Context.Seccion_Cuestionario join ppv in Context.Preguntas_Prueba_View on sc.id_seccion_cuestionario equals ppv.id_seccion_cuestionario where ppv.id_idioma == languajeID && sc.id_cuestionario == questionarieID && ppv.isDemo == false && sc.posicionamiento < 11 orderby sc.posicionamiento, ppv.posicionamiento select new { ppv.id_cuestionario, ppv.id_idioma, ppv.id_seccion_cuestionario, ppv.id_texto, ppv.id_texto_url_imagen, ppv.id_tipo_pregunta, ppv.imagen, ppv.IsBinary, ppv.isDemo, ppv.posicionamiento, pregunta_descripcion = ((decrypt) ? this.Decrypt(ppv.pregunta_descripcion) : ppv.pregunta_descripcion), ppv.respuestas_requeridas, ppv.url_imagen, ppv.id_preguntas_prueba, seccion_pos = ((((Convert.ToInt32(sc.posicionamiento) % 10 == 0)) ? 10 : Convert.ToInt32(sc.posicionamiento))) });
                // Filled inside the using block because the query runs only when enumerated, which
                // needs the open context.
                dtQuestions = QuestionList.AsDataTable();
                
            }
            
			return dtQuestions;
		}
    }

}
