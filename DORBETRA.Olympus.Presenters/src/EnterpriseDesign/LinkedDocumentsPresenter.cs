using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;


namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// Presenter for the linked document templates of the current company. It binds its handlers to
    /// the view's events when it is built, so each page instance needs its own presenter.
    /// </summary>
    public class LinkedDocumentsPresenter : BasePresenter
    {       
        bool blnIsPostBack = false;
        ILinkedDocuments objView = null;
        ModelEnterpriseDesign objModel = null;
                
        /// <summary>
        /// isPostBack is stored so that Initialize runs the first search only on the first load of
        /// the page.
        /// </summary>
        public LinkedDocumentsPresenter(ILinkedDocuments view, bool isPostBack)
            : base(view)
        {
            objView = view;
            blnIsPostBack = isPostBack;

            objModel = new ModelEnterpriseDesign();

            // Handlers are bound here rather than in Initialize, so the view's events work on
            // postbacks too.
            objView.SaveLinkedDocument += SaveLinkedDocuments;
            objView.DeleteLinkedDocument += DeleteLinkedDocuments;
            objView.SearchLinkedDocument += SearchLinkedDocuments;
            objView.SearchLinkedDocumentByPage += SearchLinkedDocumentsByPage;
        }

        public void Initialize()
        {
            // On a postback the grid and the page list come from the view's own state, and no
            // search is needed.
            if (!blnIsPostBack)
            {
                SearchLinkedDocuments();
            }
        }

        #region Guardar Documentos Vinculados

        /// <summary>
        /// Guarda return  save the linked documents into the database
        /// </summary>
        void SaveLinkedDocuments()
        {
            // A new entity is used when LinkedDocumentID is zero or less. Otherwise the stored
            // record is loaded and its fields are overwritten, so one method serves both insert
            // and update.
            DORBETRA.Elrerio.Model.Documento_Vinculado linkedDocumentObj = new DORBETRA.Elrerio.Model.Documento_Vinculado();
            if (objView.LinkedDocumentID > 0)
                linkedDocumentObj = objModel.GetLinkedDocumentByID(objView.LinkedDocumentID);          

            linkedDocumentObj.nombre_documento = objView.LinkedDocument_Name;
            linkedDocumentObj.bit_interactive = objView.ShowInteractive;
            linkedDocumentObj.codigo = objView.LinkedCode;
            // The document type is always saved as 1 from this screen.
            linkedDocumentObj.id_tipo_documento = 1;
            linkedDocumentObj.bit_vigencia = objView.ShowVigencia;
            linkedDocumentObj.plantilla = objView.AttachedDocument;
            linkedDocumentObj.nombre_plantilla = objView.FileName;
            // A text record is saved from the document name, and its id is kept on the document.
            linkedDocumentObj.id_texto = objModel.SaveTextoDocumentoVinculado(objView.LinkedDocument_Name);            

            // Saving is scoped to the company of the current configuration, not to a company taken
            // from the document.
            objModel.UpdateLinkedDocuments(linkedDocumentObj,this.objView.CurrentCompanyConfiguration.CompanyID);            
        }

        /// <summary>
        /// Reads the stored file through ModelTracking rather than the enterprise design model.
        /// </summary>
        public byte[] GetDocumentFile(int documentID)
        {
            ModelTracking objModelTracking = new ModelTracking();

            return objModelTracking.GetDocumentFile(documentID);
        }

        /// <summary>
        /// realiza la eliminacion fisica del documento vinculado.
        /// </summary>
        void DeleteLinkedDocuments()
        {
            objModel.DeleteLinked_Document(objView.LinkedDocumentID);            
        }

        /// <summary>
        /// Verifica que exista algun documento vinculado con el mismo nombre o con el mismo código.
        /// </summary>
        public bool ExistsLinkedDocument()
        {
            // The current ID is passed so that the record being edited can be told apart from
            // another record with the same name or code.
            return objModel.ExistLinked_Document(objView.LinkedDocumentID, objView.LinkedDocument_Name, objView.LinkedCode);
        }

        /// <summary>
        /// Busca los elementos que cumplan con esas características.
        /// </summary>
        void SearchLinkedDocuments()
        {
            // Saves the criteria as "company,code,name,interactive", with code and name escaped,
            // so that later page changes reuse them even if the view's inputs change.
            // SearchLinkedDocumentsByPage reads the fields back in this same order.
            this.objView.FilterLinkedDocumentSearch =
              this.objView.CurrentCompanyConfiguration.CompanyID + "," +
              Uri.EscapeDataString(this.objView.LinkedCode ?? string.Empty) + "," +
              Uri.EscapeDataString(this.objView.LinkedDocument_Name ?? string.Empty) + "," +
              this.objView.ShowInteractive;

            GetLinkedDocumentsBind(this.objView.CurrentCompanyConfiguration.CompanyID, objView.LinkedDocument_Name, objView.LinkedCode, objView.ShowInteractive);
        }

        /// <summary>
        /// Busca los documentos vinculados de la página actual con el filtro guardado.
        /// </summary>
        public void SearchLinkedDocumentsByPage()
        {
            // Fields are read by position: 0 company, 1 code, 2 name, 3 interactive flag, as
            // written by SearchLinkedDocuments.
            string[] strFilter = objView.FilterLinkedDocumentSearch.Split(',');
            int intCompanyID = Convert.ToInt32(strFilter[0]);
            string strLinkedDocumentCode = Uri.UnescapeDataString(strFilter[1].ToString());
            string strLinkedDocument_Name = Uri.UnescapeDataString(strFilter[2].ToString());
            bool blnShowInteractive = Convert.ToBoolean(strFilter[3].ToString());

            GetLinkedDocumentsBind(intCompanyID, strLinkedDocument_Name, strLinkedDocumentCode, blnShowInteractive);
        }

        /// <summary>
        /// GetLinkedDocumentsBind() return  Get linked documents by bind
        /// </summary>
        /// <param name="CompanyID">int CompanyID</param>
        /// <param name="linkedDocument_Name">String  linkedDocument_Name</param>
        /// <param name="linkedDocumentCode">String linkedDocumentCode</param>
        /// <param name="showInteractive">Boolean showInteractive</param>
        public void GetLinkedDocumentsBind(int CompanyID, string linkedDocument_Name, string linkedDocumentCode, bool showInteractive)
        {
            int intTotalRows = objModel.GetLinkedDocumentsTotalOfPages(CompanyID, linkedDocument_Name, linkedDocumentCode, showInteractive);

            if (intTotalRows > 0)
            {
                // The page list is rebuilt only when the row count changes, so the selected page
                // keeps its value while paging over the same result.
                if (objView.TotalRows != intTotalRows)
                {
                    objView.TotalRows = intTotalRows;

                    // Worked example: 25 rows with 10 per page gives 25 / 10 = 2 with a remainder
                    // of 5, so there are 3 pages.
                    decimal decResiduo = intTotalRows % objView.MaxRowsByPage;
                    int intTotalPages = Convert.ToInt32(intTotalRows / objView.MaxRowsByPage);

                    // Fewer rows than one page gives 0 by integer division, so it is raised to one
                    // page.
                    intTotalPages = intTotalPages == 0 ? 1 : intTotalPages;
                    // The remainder check skips the extra page when the remainder equals the
                    // total. For example, 5 rows with 10 per page already counts as 1 page from
                    // the line above.
                    intTotalPages = decResiduo > 0 && decResiduo != intTotalRows ? intTotalPages + 1 : intTotalPages;
                    Dictionary<string, string> listPages = new Dictionary<string, string>();

                    for (int i = 1; i <= intTotalPages; i++)
                    {
                        listPages.Add(i.ToString(), i.ToString()); //Con los valores anteriores se crea el combobox de paginación   
                    }
                    objView.BindPagesList(listPages);
                }
            }
            else
                objView.TotalRows = 0;

            // The current page is always bound, including when the count is zero, so an empty
            // search clears the grid.
            objView.LinkedDocumentsBind(objModel.GetCurrentLinkedDocuments(CompanyID, linkedDocument_Name,
                linkedDocumentCode, showInteractive, objView.CurrentPage, objView.MaxRowsByPage));
        }
        #endregion
    }
}
