/*
 * Builds, for one person-process, an HTML list of the names of linked documents whose report flags
 * are set in the people-information view. Each method turns the view's true flags into short test
 * codes and loads them into a DataTable. It joins that table through the linked-document,
 * person-user document, person-user, person-process and document-group tables. The joined rows are
 * filtered by person-process, per-code "not applicable" flags, the obligatory field and the
 * document group; the names are then decrypted, deduplicated and joined with line breaks. The
 * interview method handles codes EC and EP, and the competence method handles RE.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Net.Mail;
using System.Data;
namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// Returns the decrypted, distinct names of linked documents for codes EC and EP, each
        /// followed by "&lt;br /&gt;". Returns an empty string when no flag is set or no document
        /// matches.
        /// </summary>
        private string GetReportsInterviewByPersonId(int personProcess, int userId)
        {
            using (ElrerioDataContext DataBase = new ElrerioDataContext())
            {
                #region Toma la informacion de los documentos validados en este proceso

                // Each flag equal to true adds "code,True|", so ENT_reporte true and ENP_reporte
                // false give "EC,True|". A flag not equal to true adds nothing.
                var enteReportes = from ppv in DataBase.Persona_Proceso_PeopleInformation_View
                                   where ppv.id_persona_proceso == personProcess
                                   select new { Reportes = (ppv.ENT_reporte == true ? "EC," + ppv.ENT_reporte + "|" : string.Empty) + (ppv.ENP_reporte == true ? "EP," + ppv.ENP_reporte + "|" : string.Empty) };

                // If the view has no row for this process, the flags are empty. Distinct reduces
                // duplicate view rows to one flag string.
                string reportFlags = (enteReportes.Distinct().FirstOrDefault() ?? new { Reportes = string.Empty }).Reportes;

                // Holds one row per code parsed from the flag string; the joins below use only
                // codigoPrueba.
                DataTable dt = new DataTable();
                dt.Columns.Add("codigoPrueba");
                dt.Columns.Add("estaDisponible");

                if (!reportFlags.Equals(string.Empty))
                {
                    // Splitting "EC,True|" gives "EC,True" and a trailing empty segment. The empty
                    // segment is skipped, so one row ("EC", "True") is added.
                    foreach (string reportFlag in reportFlags.Split('|'))
                        if (!reportFlag.Equals(string.Empty))
                            dt.Rows.Add(reportFlag.Split(',')[0], reportFlag.Split(',')[1]);
                }
                #region Unimos por apartes para evitar conflictos con linq to entities

                // The outer source is the in-memory DataTable, so this join and every later one
                // run as LINQ to Objects over the enumerated database tables. This is also what
                // lets Decrypt be called in the projection below.
                var R1 = from REP in dt.AsEnumerable()
                         join DV in DataBase.Documento_Vinculado on
                         REP.Field<string>("codigoPrueba") equals DV.codigo
                         select new { REP, DV };

                var R2 = from a in R1
                         join PUD in DataBase.Persona_Usuario_documentos on
                         a.DV.id_documento_vinculado equals PUD.id_documento
                         select new { a, PUD };

                var R3 = from a in R2
                         join PU in DataBase.Persona_Usuario on
                         a.PUD.id_persona_Usuario equals PU.id_persona_Usuario
                         select new { a, PU };

                var R4 = from a in R3
                         join PP in DataBase.Persona_Proceso on
                         a.PU.id_persona_proceso equals PP.id_persona_proceso
                         select new { a, PP };

                // Each join wraps the previous result in a new anonymous object named a. So
                // a.a.a.PU reaches the person-user, and a.a.a.a.a.REP reaches the DataTable row.
                var R5 = from a in R4
                         join TGD in DataBase.Tipo_Grupo_Documento on
                         a.a.a.a.DV.id_tipo_documento equals TGD.id_tipo_grupo
                         select new { a, TGD };
                #endregion
                var result = R5;
                // An EC row is kept only if the person-user does not mark the operational
                // environment as not applicable, and an EP row only if the social environment is
                // not so marked. Group ids -1 and 0 on the document type match any person-user
                // group.
                result = result.Where(a => a.a.a.PU.id_persona_proceso == personProcess &&
                         ((a.a.a.a.a.REP.Field<string>("codigoPrueba").Equals("EC") && a.a.a.PU.es_no_aplica_entorno_operacional == false) || (a.a.a.a.a.REP.Field<string>("codigoPrueba").Equals("EP") && a.a.a.PU.es_no_aplica_entorno_social == false)) && a.a.a.PU.es_obligatorio == 0 &&
                         (a.TGD.id_tipo_grupo == -1 || a.TGD.id_tipo_grupo == 0 || a.TGD.id_tipo_grupo == a.a.a.PU.id_tipo_grupo));

                var R8 = from a in result
                         select new { nombre_documento = Decrypt(a.a.a.a.a.DV.nombre_documento) };

                #endregion

                // Anonymous types compare by value, so duplicate decrypted names collapse to one.
                var r = R8.Distinct();
                string documentNames = string.Empty;

                foreach (var reportes in r)
                {
                    // Each name ends with its own "<br />", so two names A and B yield "A<br
                    // />B<br />".
                    documentNames += String.Concat(reportes.nombre_documento, "<br />");
                }

                return documentNames;
            };
        }

        /// <summary>
        /// Runs the same pipeline as the interview method, but reads only COMP_reporte, which
        /// produces code RE, and checks the competences not-applicable flag.
        /// </summary>
        private string GetReportsCompetencesByPersonId(int personProcess, int userId)
        {
            using (ElrerioDataContext DataBase = new ElrerioDataContext())
            {
                #region Toma la informacion de los documentos validados en este proceso

                var enteReportes = from ppv in DataBase.Persona_Proceso_PeopleInformation_View
                                   where ppv.id_persona_proceso == personProcess
                                   select new { Reportes = (ppv.COMP_reporte == true ? "RE," + ppv.COMP_reporte + "|" : string.Empty) };

                // As in the interview method, a missing view row gives an empty flag string. The
                // table then stays empty and the method returns an empty string.
                string reportFlags = (enteReportes.Distinct().FirstOrDefault() ?? new { Reportes = string.Empty }).Reportes;

                DataTable dt = new DataTable();
                dt.Columns.Add("codigoPrueba");
                dt.Columns.Add("estaDisponible");

                if (!reportFlags.Equals(string.Empty))
                {
                    foreach (string reportFlag in reportFlags.Split('|'))
                        if (!reportFlag.Equals(string.Empty))
                            dt.Rows.Add(reportFlag.Split(',')[0], reportFlag.Split(',')[1]);
                }
                #region Unimos por apartes para evitar conflictos con linq to entities

                var R1 = from REP in dt.AsEnumerable()
                         join DV in DataBase.Documento_Vinculado on
                         REP.Field<string>("codigoPrueba") equals DV.codigo
                         select new { REP, DV };

                var R2 = from a in R1
                         join PUD in DataBase.Persona_Usuario_documentos on
                         a.DV.id_documento_vinculado equals PUD.id_documento
                         select new { a, PUD };

                var R3 = from a in R2
                         join PU in DataBase.Persona_Usuario on
                         a.PUD.id_persona_Usuario equals PU.id_persona_Usuario
                         select new { a, PU };

                var R4 = from a in R3
                         join PP in DataBase.Persona_Proceso on
                         a.PU.id_persona_proceso equals PP.id_persona_proceso
                         select new { a, PP };

                var R5 = from a in R4
                         join TGD in DataBase.Tipo_Grupo_Documento on
                         a.a.a.a.DV.id_tipo_documento equals TGD.id_tipo_grupo
                         select new { a, TGD };
                #endregion
                var result = R5;
                // Only RE rows pass, and only when the person-user's competences flag is false.
                // The obligatory and group rules are the same as in the interview method.
                result = result.Where(a => a.a.a.PU.id_persona_proceso == personProcess &&
                         ((a.a.a.a.a.REP.Field<string>("codigoPrueba").Equals("RE") && a.a.a.PU.es_no_aplica_competencias == false)) && a.a.a.PU.es_obligatorio == 0 &&
                         (a.TGD.id_tipo_grupo == -1 || a.TGD.id_tipo_grupo == 0 || a.TGD.id_tipo_grupo == a.a.a.PU.id_tipo_grupo));

                var R8 = from a in result
                         select new { nombre_documento = Decrypt(a.a.a.a.a.DV.nombre_documento) };

                #endregion

                var r = R8.Distinct();
                string documentNames = string.Empty;

                foreach (var reportes in r)
                {
                    documentNames += String.Concat(reportes.nombre_documento, "<br />");
                }

                return documentNames;
            };
        }

    }
}
