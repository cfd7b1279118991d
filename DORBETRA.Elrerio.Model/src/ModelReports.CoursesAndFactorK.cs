/*
 * Builds report data for one person-process record: two queries join a course table to its result
 * table and return the matching courses as a DataTable, and a third resolves the company through
 * the person. Each public method opens and disposes its own ElrerioDataContext, so callers share
 * no state and need no call order. Two private helpers map score codes and classification type
 * codes.
 */
using System;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data;
using System.Data.OleDb;
namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// Returns at most five matching technical courses. The query has no ordering, so which
        /// five come back is not fixed here.
        /// </summary>
        public DataTable GetEvaluateTechnicalCourses(int personProcessID)
        {
            using (var wsContext = new ElrerioDataContext())
            {
                var query = (from ct in wsContext.Curso_Tecnico
                             join rctp in wsContext.Resultado_Curso_Tecnico_Proceso
                             on ct.id_curso_tecnico equals rctp.id_curso_tecnico
                             where rctp.id_persona_proceso== personProcessID
                             select new
                             {
                                 ct.id_curso_tecnico,
                                 ct.nombre_curso,
                                 ct.proveedor,
                                 ct.Sede,
                                 ct.link,
                             }).Take(5);
                                
                // Converting inside the using block lets the deferred query run while the context
                // is still open.
                return (query.AsDataTable());
            }
        }


        /// <summary>
        /// Unlike the technical-course query, this one has no row limit and returns every
        /// development course with a result for the process.
        /// </summary>
        public DataTable GetEvaluateDevelopmentPersonalCourses(int personProcessID)
        {
            using (var wsContext = new ElrerioDataContext())
            {
                var query = (from cdp in wsContext.Curso_Desarrollo_Personal
                             join rcdp in wsContext.Resultado_Curso_Desarrollo_Personal
                             on cdp.id_curso_desarrollo equals rcdp.id_curso_desarrollo
                             where rcdp.id_persona_proceso == personProcessID
                             select new
                             {
                                 cdp.id_curso_desarrollo,
                                 cdp.nombre_curso,

                             });


  return (query.AsDataTable());
            }
        }   
  
           

        public int GetCompanyIdFromPersonProcess(int personProcessID)
        {
                using (var wsContext = new ElrerioDataContext())
                {
                    var query = (from pp in wsContext.Persona_Proceso
                                 join p in wsContext.Persona
                                 on pp.id_persona equals p.id_persona
                                 where pp.id_persona_proceso == personProcessID
                                 select p.id_empresa).SingleOrDefault();
                    return query;
                }
     
        }

        /// <summary>
        /// For a recognised code, the K share is valorK times a fraction for that code, rounded
        /// half away from zero. With isNatural set, the method returns valor minus that share;
        /// otherwise it returns the share itself. A null valorK on a known code, or a null valor
        /// with isNatural set, throws InvalidOperationException.
        /// </summary>
        private decimal getNaturalOrFactorK(String codigo, int? valor, int? valorK, Boolean isNatural)
        {

            switch (codigo)
            {
                case "V64":
                    // Example: valor 10 and valorK 5 give 5 × 0.50 = 2.5, which rounds to 3. The
                    // natural result is 7 and the K result is 3.
                    if (isNatural)
                        return (valor - Math.Round((decimal)(double)(valorK * 0.50), MidpointRounding.AwayFromZero)).Value;
                    else
                        return Math.Round((decimal)(double)(valorK * 0.50), MidpointRounding.AwayFromZero);
                case "V59":
                    if (isNatural)
                        return (valor - Math.Round((decimal)(double)(valorK * 0.40), MidpointRounding.AwayFromZero)).Value;
                    else
                        return Math.Round((decimal)(double)(valorK * 0.40), MidpointRounding.AwayFromZero);
                // V66 and V67 use the whole of valorK as the K share.
                case "V66":
                    if (isNatural)
                        return (valor - Math.Round((decimal)valorK, MidpointRounding.AwayFromZero)).Value;
                    else
                        return Math.Round((decimal)valorK, MidpointRounding.AwayFromZero);
                case "V67":
                    if (isNatural)
                        return (valor - Math.Round((decimal)valorK, MidpointRounding.AwayFromZero)).Value;
                    else
                        return Math.Round((decimal)valorK, MidpointRounding.AwayFromZero);
                case "V62":
                    if (isNatural)
                        return (valor - Math.Round((decimal)(double)(valorK * 0.20), MidpointRounding.AwayFromZero)).Value;
                    else
                        return Math.Round((decimal)(double)(valorK * 0.20), MidpointRounding.AwayFromZero);

                // Other codes have no K share, so the natural result is valor unchanged and the K
                // result is 0.
                default:
                    if (isNatural)
                        return (decimal)valor;
                    else
                        return (decimal)0;
            }

             




        }
        /// <summary>
        /// Type codes o, s, s1, s2, s3 and v get their own labels. Any other value, null included,
        /// falls through to "Basica".
        /// </summary>
        private String getClasificacion(String tipo)
        {

            switch (tipo)
            {
                case "o":
                    return "Contenido";
                case "s1":
                    return "Suplementaria";
                case "s2":
                    return "Suplementaria";
                case "s3":
                    return "Suplementaria";
                   case "s":
                    return "Suplementaria";
                case "v":
                    return "Validacion";
                default:
                    return "Basica";
            }

        }

        
    }
}
