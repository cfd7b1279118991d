/*
 * Supplies lookup lists and one decrypted setting, with each static method opening its own
 * Entities context and disposing it before returning. The list methods project catalog rows into
 * Detail items that pair an id with display text. Each list is materialized with ToList inside the
 * using block, so nothing is enumerated after the context closes. Localized lists left-join
 * Texto_idioma on the row's text id and the requested language.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        /// <summary>
        /// Finds the company parameter whose stored name equals the fixed encrypted string,
        /// decrypts its value and returns it parsed as an integer, widened to double.
        /// </summary>
        public static double GetEvaluationAdquired()
        {
            using (Entities context = new Entities())
            {
                // ToArray()[0] throws when no row matches; with several matches only the first one
                // the query yields is used.
                var value = Encryption.Decrypt((from epe in context.Empresa_Parametros_Empresa
                                                join pe in context.Parametros_Empresa on epe.id_parametro equals pe.id_parametro
                                                where pe.nombre_parametro == "XbweViEuZhhfgLggPf8dngdqqJ+2oZREz8QzZ6j2FoI="
                                                select epe.valor).ToArray()[0].ToString());

                // Throws FormatException if the decrypted text is not an integer string; for
                // example "85" returns 85.0.
                return Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Get the job position list.
        /// </summary>
        /// <param name="companyId">Company id that query for.</param>
        /// <param name="languageId"></param>
        /// <param name="bilingual"></param>
        /// <returns>A List of job position.</returns>
        public static List<Detail> GetJobPosition(int companyId, int languageId, bool? bilingual = false)
        {
            List<Detail> detail = new List<Detail>();
            using (Entities context = new Entities())
            {
                // PuestoSel's results are listed first, so the Detail projection runs in memory,
                // and bilingual is passed through as given, null included.
                var listP = (from p in context.PuestoSel(companyId, languageId, bilingual).ToList()
                             select new Detail
                             {
                                 ItemId = p.ItemId,
                                 TextId = p.TextId
                             });
                detail.AddRange(listP);
            }
            return detail;
        }

        public static List<Detail> GetUniversity(int companyId)
        {
            using (Entities context = new Entities())
            {
                // Rows sharing a university name collapse into one item carrying the highest id,
                // so two rows named alike with ids 3 and 7 give one item with id 7.
                var universities = (from u in context.Universidades
                                group u by u.nombre_universidad into g
                                select new Detail
                                {
                                    ItemId = g.Max(t2 => t2.id_universidad),
                                    TextId = g.Key
                                });
                return universities.ToList();
            }
        }

        public static List<Detail> GetCarrer(int companyId, int languageId)
        {
            using (Entities context = new Entities())
            {
                // The correlated Where plus DefaultIfEmpty acts as a left join, so careers with no
                // text in the language still appear, showing descripcion instead.
                var qr = (from c in context.Carreras
                          from ti in context.Texto_idioma.Where(f => f.id_texto == c.id_texto && f.id_idioma == languageId).DefaultIfEmpty()
                          select new Detail
                          {
                              ItemId = c.id_carrera,
                              TextId =  ti.texto ?? c.descripcion
                          });
                return qr.ToList();
            }
        }

        public static List<Detail> GetStatusPerson(int companyId, int languageId)
        {
            using (Entities context = new Entities())
            {
                // Statuses without a translation fall back to the estatus column.
                var qr = (from e in context.Estatus_Persona
                          from ti in context.Texto_idioma.Where(f => f.id_texto == e.id_texto && f.id_idioma == languageId).DefaultIfEmpty()
                          select new Detail
                          {
                              ItemId = e.id_estatus,
                              TextId = ti.texto ?? e.estatus
                          });
                return qr.ToList();
            }
        }

        public static List<Detail> GetGradesSchool(int companyId, int languageId)
        {
            using (Entities context = new Entities())
            {
                // Translations match on id_texto_esc, while the fallback shows the row's id_texto
                // column.
                var qr = (from e in context.Escolaridad
                          from ti in context.Texto_idioma.Where(f => f.id_texto == e.id_texto_esc && f.id_idioma == languageId).DefaultIfEmpty()
                          select new Detail
                          {
                              ItemId = e.id_escolaridad,
                              TextId = ti.texto ?? e.id_texto
                          });
                          

                return qr.ToList();
            }
        }

        public static List<Detail> GetCivilStatus(int companyId, int languageId)
        {
            using (Entities context = new Entities())
            {
                // Civil statuses without a translation are kept, with an empty string as their
                // text.
                var qr = (from ec in context.Estado_Civil
                          from ti in context.Texto_idioma.Where(f => f.id_texto == ec.id_texto_descripcion && f.id_idioma == languageId).DefaultIfEmpty()
                          select new Detail
                          {
                              ItemId = ec.id_estado_civil,
                              TextId = ti.texto ?? string.Empty
                          });
                return qr.ToList();
            }
        }
    }
}
