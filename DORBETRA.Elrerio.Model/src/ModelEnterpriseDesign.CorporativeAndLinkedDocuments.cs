/*
 * Reads and writes data through a fresh ElrerioDataContext per method, covering two areas: finding
 * which corporate group a company belongs to, and keeping linked-document rows.
 * GetIdCorporativoByEmpresa and GetEmpresaByStructure both read the Corporativo and
 * Corporativo_Empresa tables. Document names pass through Encrypt before every insert or update,
 * and ExistLinked_Document passes stored names through Decrypt before comparing them. No context
 * outlives its call, so entities returned to callers are no longer attached to a context.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data.OleDb;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        public int GetIdCorporativoByEmpresa(int idEmpresa)
        {
            int value;
            using (ElrerioDataContext dcElrerio = new ElrerioDataContext( ))
            {
                // SingleOrDefault yields 0 when no row matches and throws when more than one row
                // does.
                value = dcElrerio.Corporativo.Where(corp => corp.id_empresa == idEmpresa).Select(corp => corp.id_corporativo).SingleOrDefault( );
                // A 0 from the Corporativo lookup falls through to the Corporativo_Empresa table;
                // the method returns 0 only if neither table has the company.
                if (value == 0)
                    value = dcElrerio.Corporativo_Empresa.Where(corpE => corpE.id_empresa == idEmpresa).Select(corpE => corpE.id_corporativo).SingleOrDefault( );
            }
            return value;
        }

        /// <summary>
        /// Returns the companies of one corporate group, with the selected company first and the
        /// rest ordered by name, plus an empresaDefault flag.
        /// </summary>
        public DataTable GetEmpresaByStructure(List<int> structure_id, int idCorporativo, int idEmpresa)
        {
            DataTable result;
            using (ElrerioDataContext dcElrerio = new ElrerioDataContext( ))
            {
                var memberCompanies = from cor in dcElrerio.Corporativo_Empresa
                              join emp in dcElrerio.Empresa on cor.id_empresa equals emp.id_empresa
                              where cor.id_corporativo == idCorporativo
                              select new { emp.id_empresa, emp.nombre, emp.id_estructura_negocio };

                var cor_empDirecta = from cor_emp in dcElrerio.Corporativo
                                     join emp in dcElrerio.Empresa on cor_emp.id_empresa equals emp.id_empresa
                                     where cor_emp.id_corporativo == idCorporativo
                                     select new { emp.id_empresa, emp.nombre, emp.id_estructura_negocio };

                // Union removes rows that appear in both queries, so a company listed both ways
                // shows up once.
                var todas_emp = memberCompanies.Union(cor_empDirecta);

                // An empty structure_id list means no filtering by business structure.
                if (structure_id.Count > 0)
                {
                    // Descending on a bool puts true first; for idEmpresa 5 and rows (3,"B"),
                    // (5,"Z"), (7,"A") the order is 5, 7, 3.
                    var filteredStructure = todas_emp.Where(em => structure_id.Contains(Convert.ToInt32(em.id_estructura_negocio))).OrderByDescending(em => em.id_empresa == idEmpresa ? true : false).ThenBy(em => em.nombre);
                    result = filteredStructure.Select(em => new { em.id_empresa, em.nombre, em.id_estructura_negocio, empresaDefault = em.id_empresa == idEmpresa ? true : false }).AsDataTable( );
                }
                else
                {
                    var noFilteredStructure = todas_emp.OrderByDescending(em => em.id_empresa == idEmpresa ? true : false).ThenBy(em => em.nombre);
                    result = noFilteredStructure.Select(em => new { em.id_empresa, em.nombre, em.id_estructura_negocio, empresaDefault = em.id_empresa == idEmpresa ? true : false }).AsDataTable( );
                }
            }
            return result;
        }

        public Documento_Vinculado GetLinkedDocumentByID(int LinkedDocumentID)
        {
            using (ElrerioDataContext dcElrerio = new ElrerioDataContext())
            {
                return dcElrerio.Documento_Vinculado.SingleOrDefault(dv => dv.id_documento_vinculado == LinkedDocumentID);
            }
        }

        /// <summary>
        /// Treats an id of 0 as a new row and any other id as an update of the existing row.
        /// </summary>
        public void UpdateLinkedDocuments(Documento_Vinculado documento_vinculado, int companyID)
        {
            using (ElrerioDataContext dcElrerio = new ElrerioDataContext())
            {
                if (documento_vinculado.id_documento_vinculado == 0)
                {
                    // On insert, the caller's object itself has its name replaced by the Encrypt
                    // result before it is stored.
                    documento_vinculado.nombre_documento = Encrypt(documento_vinculado.nombre_documento);
                    dcElrerio.Documento_Vinculado.InsertOnSubmit(documento_vinculado);
                    dcElrerio.SubmitChanges( );
                }
                else
                {
                    // storedDocument is null when no row has this id, and the next assignment then throws.
                    Documento_Vinculado storedDocument = dcElrerio.Documento_Vinculado.SingleOrDefault(c => c.id_documento_vinculado == documento_vinculado.id_documento_vinculado);
                    storedDocument.bit_interactive = documento_vinculado.bit_interactive;
                    // On update, only the stored copy receives the Encrypt result; the caller's
                    // object keeps the name it was given.
                    storedDocument.nombre_documento = Encrypt(documento_vinculado.nombre_documento);
                    storedDocument.id_tipo_documento = documento_vinculado.id_tipo_documento;
                    storedDocument.codigo = documento_vinculado.codigo;
                    storedDocument.bit_vigencia = documento_vinculado.bit_vigencia;
                    storedDocument.plantilla = documento_vinculado.plantilla;
                    storedDocument.nombre_plantilla = documento_vinculado.nombre_plantilla;
                    dcElrerio.SubmitChanges();
                }
            }
        }

        public void DeleteLinked_Document(int LinkedDocumentID)
        {
            using (ElrerioDataContext dcElrerio = new ElrerioDataContext())
            {
                // An id with no row leaves nothing queued, so SubmitChanges then has no change to
                // send.
                Documento_Vinculado linkedDocument = dcElrerio.Documento_Vinculado.SingleOrDefault(c => c.id_documento_vinculado == LinkedDocumentID);
                if (linkedDocument != null)
                    dcElrerio.Documento_Vinculado.DeleteOnSubmit(linkedDocument);
                dcElrerio.SubmitChanges();
            }
        }

        /// <summary>
        /// Reports whether another linked document, excluding linkedID, already has this name and
        /// code.
        /// </summary>
        public bool ExistLinked_Document(int linkedID, string LinkedDocumentName, string LinkedCode)
        {
            using (ElrerioDataContext dcElrerio = new ElrerioDataContext())
            {
                string name = LinkedDocumentName.Trim().ToUpper();
                // Every other row is loaded into memory with its name passed through Decrypt,
                // because the comparison needs the Decrypt result.
                var linkedDocuments = dcElrerio.Documento_Vinculado.Where(DV => DV.id_documento_vinculado != linkedID).Select(DV => new
                {
                    DV.id_documento_vinculado,
                    DV.codigo,
                    nombre_documento = Decrypt(DV.nombre_documento)
                }).ToList();
                
                // The name match ignores case and surrounding spaces, but the code must match
                // exactly.
                var result = linkedDocuments.Where(Docto => Docto.nombre_documento.Trim().ToUpper() == name && Docto.codigo == LinkedCode);
                if (result.Count() > 0)
                    return true;
                return false;
            }
        }

    }
}
