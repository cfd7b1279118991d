/*
 * Reads a company's business-structure units into DataTables for a tree view, and deletes one unit
 * only when nothing depends on it. Each method opens and disposes its own ElrerioDataContext, so
 * calls share no state and need no order. Both read methods build the same query, found either by
 * company id or by the company that a corporate record points to. Each unit is paired with its
 * parent unit, rows are sorted by unit id, and the anonymous rows are turned into a DataTable with
 * AsDataTable.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        #region Methods

        /// <summary>
        /// Returns one row per unit of the given company, with its parent's id and name; an id with
        /// no units gives a table built from an empty sequence.
        /// </summary>
        public System.Data.DataTable GetBusinessStructureElementTreeView(int CompanyID)
        {
            System.Data.DataTable tbReturnTreeView;

            using (var context = new ElrerioDataContext())
            {
                // The second from with DefaultIfEmpty works as a left outer join, so root units
                // with no matching parent still appear and padre then carries no name.
                tbReturnTreeView =
                            (from EUA in context.Estructura_Negocio
                             from UA in context.Estructura_Negocio.Where(e => e.id_estructura_negocio == EUA.id_estructura_negocio_padre).DefaultIfEmpty()
                             where EUA.id_empresa == CompanyID
                             orderby EUA.id_estructura_negocio
                             select new
                             {
                                 id_estructura_negocio = EUA.id_estructura_negocio,
                                 nombre_estructura = EUA.nombre_estructura,
                                 idpadre = EUA.id_estructura_negocio_padre,
                                 padre = UA.nombre_estructura,
                                 fecha_creacion = string.Format("{0:MMM dd,yyyy}", EUA.fecha_modificacion),
                                 fecha_modificacion = string.Format("{0:MMM dd,yyyy}", EUA.fecha_modificacion)
                             }).AsDataTable();
            }

            return tbReturnTreeView;
        }

        /// <summary>
        /// Same rows as GetBusinessStructureElementTreeView, but the company is first looked up
        /// from the corporate record.
        /// </summary>
        public System.Data.DataTable GetBusinessStructureElementCorporativo(int idCorporativo)
        {
            System.Data.DataTable tbReturnTreeView;

            using (var context = new ElrerioDataContext())
            {
                int idCorporativoEmpresa;
                // With no matching corporate row SingleOrDefault yields 0, so the tree query looks
                // for company 0; more than one match throws InvalidOperationException.
                idCorporativoEmpresa = (from CO in context.Corporativo where CO.id_corporativo == idCorporativo select CO.id_empresa).SingleOrDefault();

                tbReturnTreeView =
                            (from EUA in context.Estructura_Negocio
                             from UA in context.Estructura_Negocio.Where(e => e.id_estructura_negocio == EUA.id_estructura_negocio_padre).DefaultIfEmpty()
                             where EUA.id_empresa == idCorporativoEmpresa
                             orderby EUA.id_estructura_negocio
                             select new
                             {
                                 id_estructura_negocio = EUA.id_estructura_negocio,
                                 nombre_estructura = EUA.nombre_estructura,
                                 idpadre = EUA.id_estructura_negocio_padre,
                                 padre = UA.nombre_estructura,
                                 fecha_creacion = string.Format("{0:MMM dd,yyyy}", EUA.fecha_modificacion),
                                 fecha_modificacion = string.Format("{0:MMM dd,yyyy}", EUA.fecha_modificacion)
                             }).AsDataTable();
            }

            return tbReturnTreeView;
        }

        /// <summary>
        /// Returns false and deletes nothing while the unit has child units in this company, is
        /// flagged default, has any company assigned to it, or is not a unit of this company;
        /// returns true only after the delete is submitted.
        /// </summary>
        public bool DeleteBussinessStructureElement(int CompanyID, int AUEID)
        {
            using (var context = new ElrerioDataContext())
            {
                // Children are counted only within this company, while the default flag and the
                // company assignments below are checked for this unit id in any company.
                int CountChild = (from EUA in context.Estructura_Negocio
                                  where EUA.id_estructura_negocio_padre == AUEID && EUA.id_empresa == CompanyID
                                  select EUA.id_estructura_negocio).Count();
                int CountDefault = (from EUA in context.Estructura_Negocio
                                    where EUA.id_estructura_negocio == AUEID && EUA.bit_Default == true
                                    select EUA.id_estructura_negocio).Count();

                int CountCompanies = (from EMP in context.Empresa
                                  where EMP.id_estructura_negocio == AUEID
                                  select EMP.id_estructura_negocio).Count();

                // Both guards return false, so their order does not change the result; for
                // example, a unit with no children but flagged default gives 0 + 1 = 1 and is
                // refused.
                if (CountCompanies > 0)
                {
                    return false;
                }
                else if (CountChild + CountDefault > 0)
                {
                    return false;
                }

                //get AUE structure and delete
                var element = (from e in context.Estructura_Negocio
                           where e.id_estructura_negocio == AUEID
                            && e.id_empresa == CompanyID
                            && e.bit_Default == false
                           select e).SingleOrDefault();
                // Null here means the unit id does not belong to this company, or is not flagged
                // false for default.
                if (element == null)
                    return false;

                context.Estructura_Negocio.DeleteOnSubmit(element);
                // Errors from the database during submit propagate as exceptions instead of
                // returning false.
                context.SubmitChanges();

                return true;

            }

        }

        #endregion
    }
}
