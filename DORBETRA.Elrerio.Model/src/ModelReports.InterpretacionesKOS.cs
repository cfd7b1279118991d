/*
 * Maps a culture code to a language id in the language catalog, and uses that id to fetch Kostick
 * interpretation texts for an exam as a DataTable. Each method opens and disposes its own data
 * context.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using DORBETRA.Elrerio.Model.LINQExtensions;

	public partial class ModelReports : ModelBase {

		private ModelSecurityManager objModelSecurity = new ModelSecurityManager();
		private DORBETRA.Olympus.Model.BusinessLogic.EnterpriseDesignBusinessComponent  objBusinessComponent =
		       new DORBETRA.Olympus.Model.BusinessLogic.EnterpriseDesignBusinessComponent();

		/// <summary>
		/// Returns the catalog's id_idioma for the culture code. SingleOrDefault gives 0 when no
		/// row matches and throws if several rows share the code.
		/// </summary>
		public  int getIdioma(string culture){

			var result = 0 ;

			using (var context = new ElrerioDataContext()) 
			{

				result = (from ic in context.Idioma_Catalogo 
				          where ic.codigo.Equals(culture)
					                select ic.id_idioma).SingleOrDefault() ;


				
			}			
			return result;
		}

		public System.Data.DataTable GetInterpretacionesKOS(int processID, long examID, string culture)
        {
            using (var context = new ElrerioDataContext())
            {
                var TestID = cInt(GetTestIdFromPersonTestId((int)examID));

                // Unlike getIdioma, FirstOrDefault here accepts duplicate codes and takes the
                // first match.
                var testInfo = (from ti in context.Idioma_Catalogo 
                                where ti.codigo.Equals(culture)
                                select ti).FirstOrDefault();

                var list = new List<ModelIntermediateClasses.Interpretations>();

                // An unknown culture returns an empty table instead of throwing.
                if (testInfo == null)
                    return list.AsDataTable();

                var GeneralInterpretations = context.Interpretaciones_Kostick_Sel(examID, testInfo.id_idioma).ToList();

                // Splitting by tipoint fixes the output order: all C.G rows first, then A.O, then
                // R, each in the procedure's order. Rows with any other tipoint are left out.
                var CG = GeneralInterpretations.Where(p => p.tipoint == "C.G").ToList();
                var AO = GeneralInterpretations.Where(p => p.tipoint == "A.O").ToList();
                var R = GeneralInterpretations.Where(p => p.tipoint == "R").ToList();

                foreach (var i in CG)
                {
                    // Within this loop tipoint is always "C.G", so categoria is 1. The A.O and R
                    // loops likewise give 2 and 3.
                    list.Add(new ModelIntermediateClasses.Interpretations()
                    {
                        categoria = i.tipoint == "C.G" ? 1 : i.tipoint == "A.O" ? 2 : i.tipoint == "R" ? 3 : 0,
                        texto = i.texto,
                    });
                }

                foreach (var i in AO)
                {
                    list.Add(new ModelIntermediateClasses.Interpretations()
                    {
                        categoria = i.tipoint == "C.G" ? 1 : i.tipoint == "A.O" ? 2 : i.tipoint == "R" ? 3 : 0,
                        texto = i.texto,
                    });
                }      

                foreach (var i in R)
                {
                    list.Add(new ModelIntermediateClasses.Interpretations()
                    {
                        categoria = i.tipoint == "C.G" ? 1 : i.tipoint == "A.O" ? 2 : i.tipoint == "R" ? 3 : 0,
                        texto = i.texto,
                    });
                }

                return list.AsDataTable();
            }
        }
	}
}
