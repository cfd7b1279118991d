using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;
using System.Web.UI;

using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Web.UI.WebControls;
using SecurityManager.Security;
using System.IO;
using AjaxControlToolkit;
using System.Drawing;

namespace DORBETRA.Olympus.Application.EnterpriseDesign.Catalogs
{
    /// <summary>
    /// Document management form
    /// Main body component to administer current page underlying data and GUI.
    /// </summary>
    public partial class LinkedDocuments : BasePage, ILinkedDocuments
    {
        private LinkedDocumentsPresenter objPresenter;                        //Declaration of Presenter (modelo - vista - presentador) 
        private ICompanyConfiguration objCurrentCompany;                      //Security Interface to manage user session
        byte[] FileBytes;                                                     // The file bite files

        /// <summary>
        /// Page size defaults to 20 rows and is exposed through MaxRowsByPage.
        /// </summary>
        private int _maxRows = 20;
        private string FileNameVal = string.Empty;
        const string ATTACHEDDOCUMENT_FILE = "ATTACHEDDOCUMENT_FILE_";
        const string ATTACHEDDOCUMENT_FILE_NAME = "ATTACHEDDOCUMENT_FILE_NAME_";

        #region Page events

        /// <summary>
        /// Load page event handling.
        /// Triggered on first client load, or later any post back event.
        /// Creates the presenter for this view and initializes it.
        /// </summary>
        /// <param name="sender">Object triggering the event</param>
        /// <param name="e">Event arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new presenter is built on every request. IsPostBack lets it tell the first load
            // from later postbacks.
            objPresenter = new LinkedDocumentsPresenter(this, this.IsPostBack);
            objPresenter.Initialize();
        }

        /// <summary>
        /// Trigger data load in page
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            this.SearchLinkedDocument.Invoke();
        }

        /// <summary>
        /// Save one document button handling
        /// Click on save button triggers this event.
        /// Saving a document when no other document has the same name.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!objPresenter.ExistsLinkedDocument())
            {
                this.SaveLinkedDocument.Invoke();
                // Read before Clear(), which empties hdnLinkedDocumentID. At this point 0 still
                // means the entry was new and created; any other ID means an existing entry was
                // updated.
                if (this.LinkedDocumentID == 0)
                    ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Elemento creado satisfactoriamente.');", true);
                else
                    ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Elemento actualizado satisfactoriamente.');", true);
                Clear();
                this.SearchLinkedDocument.Invoke();                
            }
            else
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Ya existe un elemento con el mismo nombre');", true);
                // On a duplicate only the code box is emptied. Name and flags stay so the user can
                // correct and save again.
                this.LinkedCode = String.Empty;
            }
        }

        /// <summary>
        /// Cancel current document editing.
        /// Click on cancel button triggers this event.
        /// Clear Document data.
        /// </summary>
        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Hanlder for changing pages
        /// </summary>
        protected void ddlSelectedPage_SelectedIndexChanged(object sender,EventArgs e)
        {
            if (this.CurrentPage != Int32.Parse(ddlSelectedPage.SelectedValue))
            {
                this.CurrentPage = Int32.Parse(ddlSelectedPage.SelectedValue);
                this.SearchLinkedDocumentByPage.Invoke();
            }
        }


        protected void OnCommand(object sender, CommandEventArgs e)
        {            
            string ids = e.CommandArgument.ToString();
            // CommandArgument is pipe-separated. EDIT reads id|code|name|interactive|validity,
            // DELETE reads only the id, and a download keeps the whole string for btnHide_Click,
            // which takes the id and the file name.
            string[] parts = ids.Split('|');
            switch (e.CommandName)
            {
                case "BACK_PAGE":
                    if (CurrentPage == 1)//no se puede hacer nada porque la pagina actual deberia de ser 0
                        break;
                    CurrentPage = CurrentPage - 1;
                    this.SearchLinkedDocumentByPage.Invoke();
                    // Set after the search so the dropdown shows the page just loaded.
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    this.upLinkedDocuments.Update();
                    break;

                case "NEXT_PAGE":
                    // The last page is the number of items in the page dropdown, which
                    // BindPagesList fills with one item per page.
                    if (CurrentPage == ddlSelectedPage.Items.Count)//no se puede hacer nada porque la pagina actual es igual al numero de paginas total
                        break;
                    CurrentPage = CurrentPage + 1;
                    this.SearchLinkedDocumentByPage.Invoke();
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    this.upLinkedDocuments.Update();
                    break;
                case "EDIT":
                    this.LinkedDocumentID = Convert.ToInt32(parts[0]);
                    this.LinkedCode = parts[1];
                    this.LinkedDocument_Name = parts[2];
                    CheckBox cbInteractive = (this.cbInteractive);

                     // The flags arrive as Boolean text, so only an exact "True" checks the box.
                     // Any other text, including "true", leaves it unchecked.
                     cbInteractive.Checked = ((parts[3].Equals("True")) ? true : false);
                    cbVigencia.Checked = ((parts[4].Equals("True")) ? true : false);
                    
                    break;
                case "DELETE":
                    this.LinkedDocumentID = Convert.ToInt32(parts[0]);
                    this.DeleteLinkedDocument.Invoke();
                    ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('El elemento se ha eliminado.');", true);
                    this.SearchLinkedDocument.Invoke();
                    this.Clear();
                    this.upLinkedDocuments.Update();
                    break;
                case "Descargar":
                    // btnHide_Click reads this argument back on a later postback to find the
                    // document id and file name.
                    this.btnHide.CommandArgument = e.CommandArgument.ToString();
                    ScriptManager.RegisterStartupScript(Page, GetType(), "msjDo",
                     "ViewDocument('+" + e.CommandArgument.ToString().Split('|')[0] + "');", true);
                    break;

            }
        }



        #endregion

        #region Imp ILinkedDocument Interface

        /// <summary>
        /// Cancelling keeps the grid out of its built-in edit mode. Editing runs through OnCommand
        /// instead.
        /// </summary>
        protected void gvLinkedDocuments_RowEditing(object sender, GridViewEditEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Cancelling keeps the grid out of its built-in delete. Deletion runs through OnCommand
        /// instead.
        /// </summary>
        protected void gvLinkedDocuments_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            e.Cancel = true;
        }

        #region BindRegion

        /// <summary>
        /// Clear current page as you,ve started again.
        /// </summary>
        public void Clear()
        {
            cbInteractive.Checked = true;
            this.txtNombre.Text = string.Empty;
            this.txtCode.Text = string.Empty;
            this.hdnLinkedDocumentID.Value = string.Empty;
            cbInteractive.Checked = true;

            ScriptManager.RegisterStartupScript(Page, GetType(), "funcion", "clearContents();", true); 
         }

        /// <summary>
        /// Handles the delete event of a linked document.
        /// </summary>
        public void LinkedDocumentsDelete()
        {
            this.DeleteLinkedDocument.Invoke();
            ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('El elemento se ha eliminado');", true);
            this.SearchLinkedDocument.Invoke();
            this.Clear();
        }

        /// <summary>
        /// Handles the upload file event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AjaxControlToolkit.AsyncFileUploadEventArgs"/> instance containing the event data.</param>
        protected void afuDocument_UploadedComplete(object sender, AsyncFileUploadEventArgs e)
        {
            try
            {
                String extension;
                string filename = this.afuDocument.PostedFile.FileName.ToString();

                // Path.GetExtension returns an empty string for a name without a dot, so such a
                // file falls through to the rejection branch.
                extension = Path.GetExtension(filename);
                extension = extension.ToLower();
                // Lower-casing makes the check case-insensitive, so "Scan.PDF" is accepted. The
                // non-short-circuit | evaluates every comparison but gives the same result as ||.
                if (extension == ".gif" | extension == ".doc" | extension == ".pdf" | extension == ".jpg" | extension == ".jpeg" | extension == ".docx" | extension == ".jpe")
                {
                    this.AttachedDocument = afuDocument.FileBytes;
                    this.FileName = afuDocument.FileName;
                    return;
                }

                // Rejected files are not stored. The upload control only shows its error colour.
                afuDocument.ErrorBackColor = System.Drawing.Color.Red;
                return;
            }
            catch (Exception ex)
            {
                string error = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnHide control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnHide_Click(object sender, EventArgs e)
        {
            string CommandArgument = btnHide.CommandArgument;
            string[] parts = CommandArgument.Split('|');
            int doc_Id = int.Parse(parts[0]);
            byte[] docs = this.objPresenter.GetDocumentFile(doc_Id);
            // A null or empty result sends no file, and the postback finishes as a normal page
            // response.
            if (docs != null)
                if (docs.Length > 0)
                {
                    Response.AddHeader("content-disposition", "attachment; filename=" + parts[1]);

                    // Takes the text after the last dot, so "Plan.Final.PDF" gives "pdf". A name
                    // with no dot yields the whole name, which lands in the default branch.
                    string extArchivo = parts[1].Split('.').Last().ToLower();
                    string contenttype = string.Empty;
                    switch (extArchivo)
                    {
                        case "jpg":
                            contenttype = "image/jpg";
                            break;
                        case "jpeg":
                            contenttype = "image/jpeg";
                            break;
                        case "doc":
                            contenttype = "application/doc";
                            break;
                        case "docx":
                            contenttype = "application/doc";
                            break;
                        case "pdf":
                            contenttype = "application/pdf";
                            break;
                        case "gif":
                            contenttype = "image/gif";
                            break;
                        case "jpe":
                            contenttype = "image/jpe";
                            break;
                        default:
                            contenttype = "image/jpg";
                            break;
                    }

                    Response.ContentType = contenttype;
                    Response.BinaryWrite(docs);
                    Response.Expires = -1;
                    // Flushed before the buffer is cleared. Clearing first would discard the file
                    // bytes.
                    Response.Flush();
                    Response.Clear();
                    Response.ClearContent();
                    Response.BufferOutput = false;
                    Response.SuppressContent = true;
                    // Skips the remaining pipeline events for this request after the file has been
                    // sent.
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
        }

        #endregion

        #region "Build Grid"

        /// <summary>
        /// Binds the page mumber list to display
        /// </summary>
        /// <param name="data">The data.</param>
        public void BindPagesList(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.ddlSelectedPage, data);
            // The first entry is dropped. NEXT_PAGE then treats the remaining item count as the
            // last page number.
            this.ddlSelectedPage.Items.RemoveAt(0);
            // Every new result set starts again at page 1.
            this.CurrentPage = 1;
            this.ddlSelectedPage.SelectedValue = this.CurrentPage.ToString();
        }

        /// <summary>
        /// Binds the linked documents list.
        /// </summary>
        /// <param name="data">The data.</param>
        public void LinkedDocumentsBind(object data)
        {
            this.gvLinkedDocuments.DataSource = data;
            this.gvLinkedDocuments.DataBind();
            this.lblFoundRegisters.Text = this.TotalRows.ToString() + " registro(s) encontrado(s)";
        }
        #endregion //BindRegion

        #endregion

        #region Propiedades

        /// <summary>
        /// Gets or sets document Identifier.
        /// </summary>
        public int LinkedDocumentID
        {
            get
            {
                // An empty hidden field means no entry is selected. The ID is then 0, which
                // btnGuardar_Click treats as creating a new entry.
                if (hdnLinkedDocumentID.Value == "")
                    return 0;
                else
                    return Convert.ToInt32(hdnLinkedDocumentID.Value);
            }
            set
            {
                this.hdnLinkedDocumentID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets document Code.
        /// </summary>
        public string LinkedCode
        {
            get
            {
                // Trimmed and HTML-encoded on read, decoded on write. Typing "A&B" gives "A&amp;B"
                // to the presenter, and setting "A&amp;B" shows "A&B" in the box.
                return Server.HtmlEncode(txtCode.Text.Trim());                           
            }
            set
            {
                txtCode.Text = Server.HtmlDecode(value);
            }
        }

        /// <summary>
        /// Gets or sets if a document is interactive.
        /// </summary>
        public bool ShowInteractive
        {
            get
            {
                return this.cbInteractive.Checked;
            }
            set
            {
                this.cbInteractive.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets if a document is visible.
        /// </summary>
        public bool ShowVigencia
        {
            get
            {
                return this.cbVigencia.Checked;
            }
            set
            {
                this.cbVigencia.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets document Name. 
        /// </summary>
        public string LinkedDocument_Name
        {
            get
            {
                // Same encoding rule as LinkedCode: trimmed and encoded on read, decoded on write.
                return Server.HtmlEncode(this.txtNombre.Text.Trim());
            }
            set
            {
                this.txtNombre.Text = Server.HtmlDecode(value);
            }
        }
        
      
        /// <summary>
        /// Gets or sets maximum rows in grid page.
        /// </summary>
        public int MaxRowsByPage
        {
            get
            {
                return this._maxRows;
            }
            set
            {
                this._maxRows = value;
            }
        }

        /// <summary>
        /// Gets or sets current query page.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                // Pages are 1-based. An empty hidden field, as on first load, means page 1.
                if (hdfCurrentPage.Value.Equals(""))
                    return 1;
                return Int32.Parse(hdfCurrentPage.Value);
            }
            set
            {
                hdfCurrentPage.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets total rows assigned to the current query.
        /// </summary>
        public int TotalRows
        {
            get
            {
                // An empty hidden field counts as 0 rows, so the label reads "0 registro(s)"
                // before any search.
                if (hdnFoundRegisters.Value.Equals(string.Empty))
                    return 0;
                return int.Parse(hdnFoundRegisters.Value);
            }
            set
            {
                hdnFoundRegisters.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets the filter document values.
        /// </summary>
        public string FilterLinkedDocumentSearch
        {
            // An empty filter is returned as four commas, five empty fields, never as an empty
            // string.
            get { return this.hdnFiltersLinkedDocuments.Value.Length == 0 ? ",,,," : this.hdnFiltersLinkedDocuments.Value; }
            set { this.hdnFiltersLinkedDocuments.Value = value;}
        }

        public byte[] AttachedDocument
        {
            get { return this.FileBytes; }
            set { this.FileBytes = value; }
        }

        public string FileName
        {
            get { return this.FileNameVal; }
            set { this.FileNameVal = value; }
          }

        #endregion

        #region "Eventos"

        public event LinkedDocumentSaveHandler SaveLinkedDocument;
        public event LinkedDocumentDeleteHandler DeleteLinkedDocument;
        public event LinkedDocumentSearchHandler SearchLinkedDocument;
        public event SearchLinkedDocumentsByPage SearchLinkedDocumentByPage;
        

        #endregion


       




    }
}
