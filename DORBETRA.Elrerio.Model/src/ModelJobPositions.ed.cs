/*
 * Searches a company's job positions with optional filters, counts or pages the results, and
 * creates a position with its profile details. SearchJobPositions builds one unexecuted query,
 * which GetRowCountJP counts and GetJobPositionsWithPage orders and pages, so the count and the
 * pages see the same filters. JobPositionCreate saves in two steps because the detail rows and the
 * company link need the keys the first save produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelJobPositions
    {
        /// <summary>
        /// Puestos de la empresa (o de las empresas seleccionadas) con los filtros de
        /// la busqueda: elemento administrativo, nivel, codigo y nombre (parte), generico, segmento; para
        /// seguimiento solo los activos.
        /// </summary>
        private IQueryable<Puesto> SearchJobPositions(ElrerioDataContext context, int companyID, int? elementID, int? levelID, string code, string name,
            bool? generic, bool isForTracking, int? segmentID, List<int> selectedCompanies)
        {
            // A null or empty selection falls back to companyID alone.
            List<int> companies = selectedCompanies != null && selectedCompanies.Count > 0 ? selectedCompanies : new List<int> { companyID };
            // Each filter is skipped when its argument is null or empty, and a segment of 0 also
            // counts as no filter. code and name match as substrings, and tracking keeps only
            // positions with id_estatus_puesto 1. The query is not run here, so it has to be
            // enumerated while the caller's context is still open.
            return (from P in context.Puesto
                    where context.Puesto_Empresa.Any(pe => pe.id_puesto == P.id_puesto && companies.Contains(pe.id_empresa))
                          && (elementID == null || P.id_elemento_ua == elementID)
                          && (levelID == null || P.id_nivel_organizacional == levelID)
                          && (string.IsNullOrEmpty(code) || P.codigo.Contains(code))
                          && (string.IsNullOrEmpty(name) || P.nombre.Contains(name))
                          && (generic == null || P.bit_generico == generic)
                          && (!isForTracking || P.id_estatus_puesto == 1)
                          && (segmentID == null || segmentID == 0 || context.Puesto_Segmento.Any(s => s.id_puesto == P.id_puesto && s.id_segmento == segmentID))
                    select P);
        }

        public int GetRowCountJP(int companyID, int? elementID, int? levelID, int? groupID, int? superiorID, DateTime? beginDate, DateTime? endDate,
            string code, string name, bool? generic, bool useForEmployees, bool forConsultancy, bool isForTracking, int? segmentID, List<int> selectedCompanies)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return SearchJobPositions(context, companyID, elementID, levelID, code, name, generic, isForTracking, segmentID, selectedCompanies).Count();
        }

        /// <summary>
        /// Una pagina (base 1) de la busqueda de puestos, ordenada por nombre.
        /// </summary>
        public DataTable GetJobPositionsWithPage(int companyID, int? elementID, int? levelID, int? groupID, int? superiorID, DateTime? beginDate, DateTime? endDate,
            string code, string name, bool? generic, bool useForEmployees, bool forConsultancy, int currentPage, int maxRowsByPage, bool isForTracking, int? segmentID, List<int> selectedCompanies)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from P in SearchJobPositions(context, companyID, elementID, levelID, code, name, generic, isForTracking, segmentID, selectedCompanies)
                        join N in context.Nivel_Organizacional on P.id_nivel_organizacional equals N.id_nivel_organizacional into niveles
                        from N in niveles.DefaultIfEmpty()
                        orderby P.nombre
                        select new { P.id_puesto, P.codigo, P.nombre, P.descripcion, P.id_perfil, P.id_nivel_organizacional, nivel = N.nombre, P.bit_generico })
                       .Skip((currentPage - 1) * maxRowsByPage).Take(maxRowsByPage).AsDataTable();
        }

        /// <summary>
        /// Da de alta el puesto con su perfil nuevo, los detalles psicometricos y de competencias del
        /// perfil, y lo liga a la empresa.
        /// </summary>
        public int JobPositionCreate(Puesto jobPosition, List<Detalle_Psicometria> psychometrics, List<Detalle_Competencias> competences, string giro, string puesto, string nivel,
            bool withPPV, int companyID, int personID, bool isCorporative)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The first SubmitChanges stores the position so that jobPosition.id_perfil and
                // id_puesto hold their keys before the details and the company link use them.
                context.Puesto.InsertOnSubmit(jobPosition);
                context.SubmitChanges();
                foreach (Detalle_Psicometria d in psychometrics)
                    d.id_perfil = jobPosition.id_perfil;
                foreach (Detalle_Competencias d in competences)
                    d.id_perfil = jobPosition.id_perfil;
                context.Detalle_Psicometria.InsertAllOnSubmit(psychometrics);
                context.Detalle_Competencias.InsertAllOnSubmit(competences);
                context.Puesto_Empresa.InsertOnSubmit(new Puesto_Empresa { id_puesto = jobPosition.id_puesto, id_empresa = companyID });
                // The detail rows and the Puesto_Empresa link are stored together in this second
                // SubmitChanges.
                context.SubmitChanges();
                return jobPosition.id_puesto;
            }
        }
    }
}
