/*
 * Reads and writes the administrative-unit elements that make up a company's tree, and each call
 * opens and disposes its own data context. One reader flattens the active elements of one or more
 * companies into "id,name,parentId" strings. The saver inserts or updates a single element. The
 * other reader joins each non-generic element to its parent's name and formats its dates. Both
 * readers return their rows through AsDataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data.SqlTypes;
using System.Data.Linq.SqlClient;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {        
        /// <summary>
        /// Obtiene tabla con los elementos de unidad administrativa   
        /// </summary>
        /// <param name="idEmpresa">ID de la empresa</param>
        /// <param name="selectedCompanies">Agencias seleccionadas</param>
        /// <returns>Tabla con los elementos</returns>
        public DataTable GetAdministrativesElements_TreeView(int idEmpresa, string selectedCompanies = "")
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // selectedCompanies holds semicolon-separated ids, and when it is non-empty it
                // replaces idEmpresa entirely, so "3;7" queries only companies 3 and 7; int.Parse
                // throws on any piece that is not numeric, including an empty piece.
                var param = selectedCompanies.Length > 0 ? selectedCompanies.Split(';').Select(n => int.Parse(n)).ToList() : new List<int> { idEmpresa };

                var elements = from EUA in db.Elemento_Unidad_Administrativa
                               where param.Contains(EUA.id_empresa) && EUA.bit_Activa == true
                               orderby EUA.id_elemento_ua
                               select new
                               {
                                   // Root elements get parent 0, so element 12 named "Ventas" with
                                   // no parent becomes "12,Ventas,0".
                                   elemento = (EUA.id_elemento_ua + ",") + EUA.nombre + ","
                                   + (EUA.id_elemento_ua_padre == null ? 0 : EUA.id_elemento_ua_padre),
                                   id_elemento_ua = EUA.id_elemento_ua
                               };
                return elements.AsDataTable();
            }
        }

        public void SaveAUE_TreeView(int CompanyID, int AUEID, string Name, int AUE_ParentID, int UserID, DateTime date, bool Active)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // An AUEID of 0 means a new element; otherwise the row is loaded by id, and if no
                // row matches, SingleOrDefault gives null and the next assignment throws.
                Elemento_Unidad_Administrativa AUE = AUEID == 0 ? new Elemento_Unidad_Administrativa() : db.Elemento_Unidad_Administrativa.SingleOrDefault(r => r.id_elemento_ua == AUEID);
                AUE.nombre = Name;
                AUE.id_empresa = CompanyID;
                // A parent id equal to the element's own id keeps the current parent, so an
                // element cannot become its own parent; for a new element, AUEID 0 with
                // AUE_ParentID 0 keeps the default null parent.
                AUE.id_elemento_ua_padre = AUEID == AUE_ParentID ? AUE.id_elemento_ua_padre : AUE_ParentID;
                // Only inserts record the creator and creation date, and updates touch only the
                // modification date.
                if (AUEID == 0)
                {
                    AUE.id_persona_crea = UserID;
                    AUE.fecha_creacion = date;
                }
                else
                    AUE.fecha_modificacion = date;
                AUE.bit_Generico = false;
                AUE.bit_Activa = Active;
                // A new entity still has id 0 until it is submitted, so only new elements are
                // queued for insert, while loaded rows are tracked and saved by SubmitChanges.
                if (AUE.id_elemento_ua == 0)
                    db.Elemento_Unidad_Administrativa.InsertOnSubmit(AUE);
                db.SubmitChanges();
            }
        }
        

        /// <summary>
        /// Obtiene tabla de unidades administrativas del arbol diseño empresarial
        /// </summary>
        /// <param name="CompanyID">ID de la empresa</param>
        /// <returns>Tabla de unidades administrativas</returns>
        public DataTable GetAdministrativeUnitsElementTreeView(int CompanyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var results = from EUA in context.Elemento_Unidad_Administrativa
                              from UA in context.Elemento_Unidad_Administrativa.Where(e => e.id_elemento_ua == EUA.id_elemento_ua_padre).DefaultIfEmpty()
                              where EUA.id_empresa == CompanyID && EUA.bit_Generico == false
                              orderby EUA.id_elemento_ua
                              select new
                                  {
                                      id_elemento_ua = EUA.id_elemento_ua,
                                      nombre = EUA.nombre,
                                      idpadre = EUA.id_elemento_ua_padre,
                                      padre = UA.nombre,
                                      fecha_creacion = String.Format("{0:MMM dd,yyyy}", EUA.fecha_creacion),
                                      fecha_modificacion = String.Format("{0:MMM dd,yyyy}", EUA.fecha_modificacion),
                                      bit_Activa = EUA.bit_Activa,
                                      bit_Generico = EUA.bit_Generico
                                  };
                return results.AsDataTable();
            }
        }        
    }
}
