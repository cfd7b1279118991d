/*
 * Lets a user upload a file, choose a document type and an effective date, attach the file, and
 * then list, delete or download attached documents in a grid. An upload arrives on its own
 * asynchronous request, so its bytes and file name are kept in session state; a later Attach click
 * reads them back. Attach, delete, paging and download raise SaveAttachedDocuments,
 * SearchAttachedDocuments and DeleteAttachedDocument directly, so each event needs a handler
 * attached before a click is processed. After a search, the code expects dtAttachedDocuments to
 * hold the current rows. A download takes two steps: the grid command stores the row argument on
 * btnHide, and btnHide_Click writes the file to the response.
 */
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;
using DORBETRA.Olympus.Presenters.CustomControls;
using System.IO;
using AjaxControlToolkit;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Attached_Documents_Control : UserControl, IAttachedDocumentsView
    {
        #region CONSTANTES
        /// <summary>
        /// Session key prefixes, each followed by the session ID. This prefix is also the start of
        /// ATTACHEDDOCUMENT_FILE_NAME, so a Contains test on it matches both keys.
        /// </summary>
        private const string ATTACHEDDOCUMENT_FILE = "ATTACHEDDOCUMENT_FILE_";
        private const string ATTACHEDDOCUMENT_FILE_NAME = "ATTACHEDDOCUMENT_FILE_NAME_";
        #endregion

        #region VARIABLES
        
        /// <summary>
        /// Rebuilt on every Page_Load; control fields last only for one request.
        /// </summary>
        private AttachedDocumentsControlPresenter objPresenter;
        private IDorbetraIdentity objCurrentUser;
        private ICompanyConfiguration objCurrentCompany;
        private bool blnIsInteractive;
        private bool blnIsPostBack;
        /// <summary>
        /// Filled by AttachedDocumentsBind with a copy of the bound table; btnAttach_Click and
        /// btnHide_Click read it right after SearchAttachedDocuments, so that handler must leave it
        /// filled.
        /// </summary>
        private DataTable objAttachedDocumentsSource;
        private DataTable objAttachedDocumentTypesSource;
        private int objAttachedDocumentID;
        #endregion

        #region EVENTOS
        public event SaveAttachedDocumentsHandler SaveAttachedDocuments;
        public event SearchAttachedDocumentsHandler SearchAttachedDocuments;
        public event DeleteAttachedDocumentHandler DeleteAttachedDocument;

        #endregion

        #region PROPIEDADES
        private BasePage CurrentPage
        {
            get
            {
                return (BasePage)this.Page;
            }
        }

        /// <summary>
        /// Stored under the single session key "KEYCODE", so it is shared by everything in the
        /// session; reading it before it is set throws NullReferenceException.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return ((BasePage)this.Page).Session["KEYCODE"].ToString();
            }
            set
            {
                ((BasePage)this.Page).Session["KEYCODE"] = value;
            }
        }

        public string PersonName
        {
            set { lblPersonName.Text = value; }
        }
       

        /// <summary>
        /// Clears the form only in the browser through the clearContents() script; the uploaded
        /// bytes stay in session.
        /// </summary>
        public void ClearControls()
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "funcion", "clearContents();", true);
        }

        #endregion


        #region INTERFACE IAttachedDocumentsView Members

        public IDorbetraIdentity CurrentUser
        {
            get { return objCurrentUser; }
            set { objCurrentUser = value; }
        }

        public ICompanyConfiguration CurrentCompany
        {
            get { return objCurrentCompany; }
            set { objCurrentCompany = value; }
        }

        public bool IsPagePostBack
        {
            get { return blnIsPostBack; }
            set { blnIsPostBack = value; }
        }

        /// <summary>
        /// Item values are "a|b" and the getter returns the part after the first pipe, e.g. "7|CED"
        /// gives "CED"; a value with no pipe throws. The setter needs the full "a|b" value to match
        /// an item.
        /// </summary>
        public string DocumentCode
        {
            get
            {
                String[] strValues = ddlDocumentType.SelectedValue.Split('|');
                return strValues[1];
            }
            set { ddlDocumentType.SelectedValue = value; }
        }

        public int PersonID
        {
            // An empty hidden field gives 0; non-numeric text throws FormatException.
            get { return (HdnPersonID.Value != "") ? int.Parse(HdnPersonID.Value) : 0; }
            set { HdnPersonID.Value = value.ToString(); }
        }

        public int AttachedDocumentID
        {
            get { return objAttachedDocumentID; }
            set { objAttachedDocumentID = value; }
        }

        public bool IsInteractive
        {
            get { return blnIsInteractive; }
            set { blnIsInteractive = value; }
        }

        /// <summary>
        /// Null until an accepted upload stores bytes under the session-specific key.
        /// </summary>
        public byte[] AttachedDocument
        {
            get { return (byte[])this.Session[ATTACHEDDOCUMENT_FILE + this.Session.SessionID]; }
            set { this.Session[ATTACHEDDOCUMENT_FILE + this.Session.SessionID] = value; }
        }
        
        
        public DataTable dtAttachedDocuments
        {
            get { return objAttachedDocumentsSource; }
            set { objAttachedDocumentsSource = value; }
        }

        public DataTable dtAttachedDocumentTypes
        {
            get { return objAttachedDocumentTypesSource; }
            set { objAttachedDocumentTypesSource = value; }
        }

        /// <summary>
        /// Parsed with the current culture by Convert.ToDateTime; setting null writes an empty
        /// string, because a null nullable formats as "".
        /// </summary>
        public DateTime? EffectiveDate
        {
            get
            {
                if (txtDate.Text != "")
                {
                    return Convert.ToDateTime(txtDate.Text);
                }
                else
                {
                    return null;
                }
            }
            set
            {

                txtDate.Text = value.ToString();
            }
        }

        public string FileName
        {
            get
            {
                return (string)this.Session[ATTACHEDDOCUMENT_FILE_NAME + this.Session.SessionID]; 
            }
            set
            {
                this.Session[ATTACHEDDOCUMENT_FILE_NAME + this.Session.SessionID] = value;
            }
        }

        /// <summary>
        /// Empty gives false; bool.Parse accepts "True" or "False" in any case and throws on other
        /// text.
        /// </summary>
        public bool SearchOption
        {
            get { return (HdnSearch.Value != "") ? bool.Parse(HdnSearch.Value) : false; }
            set { HdnSearch.Value = value.ToString(); }
        }

        public void DocumentTypesBind(Dictionary<String, String> data)
        {
            UIUtils.SetDictionaryInList(ddlDocumentType, data, SelectionOptions.Seleccione);
        }


        /// <summary>
        /// Binds first, then keeps a copy so later changes to the caller's table do not reach the
        /// stored rows; a null table throws at Copy.
        /// </summary>
        public void AttachedDocumentsBind(DataTable data)
        {
            gvDocuments.DataSource = data;
            gvDocuments.DataBind();
            
            //Se guarda el DataSource
            dtAttachedDocuments = data.Copy();
        }


        #endregion


        #region Events-handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // Every browser whose type does not contain "FIREFOX" gets right-to-left direction on
            // the upload control.
            if (Request.Browser.Type.ToUpper().Contains("FIREFOX") == false)
            {
                this.afuDocument.Style.Add("direction", "rtl");
            }

            objPresenter = new AttachedDocumentsControlPresenter(this, base.IsPostBack);
            objPresenter.Initialize();
            // Effective dates must fall from today onward, formatted dd/MM/yyyy to match the
            // validator's bounds.
            DateRangeValidator.MinimumValue = DateTime.Now.ToString("dd/MM/yyyy");
            DateRangeValidator.MaximumValue = DateTime.MaxValue.ToString("dd/MM/yyyy");
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearControls();
        }

        /// <summary>
        /// Order matters: save, clear the form, search again, then rebind from the refreshed table.
        /// The session bytes are not removed here; only btnHide_Click removes them.
        /// </summary>
        protected void btnAttach_Click(object sender, EventArgs e)
        {
            hdnDownload.Value = "";
            if (AttachedDocument != null)
            {
                SaveAttachedDocuments();
                ClearControls();
                SearchAttachedDocuments();
                AttachedDocumentsBind(dtAttachedDocuments);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjComplete", "alert('Documento vinculado exitosamente.');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjError", "alert('Error, no se pudo vincular el documento.');", true);
            }
            
        }
        /// <summary>
        /// Resets the date validator so a prior failure does not stay visible after the type
        /// changes.
        /// </summary>
        protected void ddlDocumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateRangeValidator.IsValid = true;
        }

        protected void gvDocuments_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Eliminar")
            {
                // Only the first pipe-separated part is used, as the document id, e.g. "15|x"
                // gives 15.
                String[] strValues = e.CommandArgument.ToString().Split('|');
                AttachedDocumentID = Convert.ToInt32(strValues[0]);
                DeleteAttachedDocument();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjComplete", "alert('Documento eliminado correctamente.');", true);
                SearchAttachedDocuments();
                AttachedDocumentsBind(dtAttachedDocuments);
            }
            if (e.CommandName == "Descargar")
            {
                // Keeps the row argument on the hidden button so btnHide_Click can find the row on
                // its own postback.
                btnHide.CommandArgument = e.CommandArgument.ToString();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjDo", "downloadDocument();", true);
            }
        }

        /// <summary>
        /// Sets the new page and searches again; the grid is not rebound in this method.
        /// </summary>
        protected void gvDocuments_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gvDocuments.PageIndex = e.NewPageIndex;
            SearchAttachedDocuments();

        }

        /// <summary>
        /// Accepts only the listed extensions, compared in lower case, so "Scan.PDF" becomes ".pdf"
        /// and is stored, while "a.png" only turns the control red. Any exception is caught and
        /// ignored, leaving the earlier session values as they were.
        /// </summary>
        protected void afuDocument_UploadedComplete(object sender, AsyncFileUploadEventArgs e)
        {
            try
            {
                string imgType;
                var filename = this.afuDocument.PostedFile.FileName;
                imgType = System.IO.Path.GetExtension(filename);
                imgType = imgType.ToLower();
                if (imgType == ".gif" | imgType == ".doc" | imgType == ".pdf" | imgType == ".jpg" | imgType == ".jpeg" | imgType == ".docx" | imgType == ".jpe" | imgType == ".xls" | imgType == ".xlsx")
                {
                    AttachedDocument = this.afuDocument.FileBytes;
                    FileName = this.afuDocument.FileName;
                }
                else
                {
                    this.afuDocument.ErrorBackColor = System.Drawing.Color.Red;
                }
            }

            catch (Exception ex)
            {
                string errMsg = ex.Message;                          
            }
        }

        protected void btnHide_Click(object sender, EventArgs e)
        {
            // A value of "1" skips the download entirely.
            if (hdnDownload.Value != "1")
            {
                SearchAttachedDocuments();
                // The whole command argument goes into the filter expression; fila[0] assumes at
                // least one row matched, otherwise it throws IndexOutOfRangeException. Column 5
                // holds the file bytes and column 2 the file name.
                DataRow[] fila = dtAttachedDocuments.Select("id_documento=" + btnHide.CommandArgument);
                byte[] document = (fila[0].ItemArray[5] == DBNull.Value) ? null : (byte[])fila[0].ItemArray[5];
                if (document != null)
                {
                    if (document.Length > 0)
                    {
                        // Walks backward because each removal shifts the later indexes; removes
                        // upload keys for any session ID, not just the current one.
                        for (int i = Session.Keys.Count - 1; i >= 0; i--)
                        {
                            if (Session.Keys[i].Contains(ATTACHEDDOCUMENT_FILE) || Session.Keys[i].Contains(ATTACHEDDOCUMENT_FILE_NAME))
                                Session.Remove(Session.Keys[i]);
                        }
                        
                        // The stored file name is sent as the download name.
                        Response.AddHeader("content-disposition", "attachment; filename=" + fila[0].ItemArray[2].ToString());
                        // Takes the text after the last dot and compares it case-sensitively, so
                        // "Report.PDF" gives "PDF", which falls to the default; a name without a
                        // dot yields the whole name.
                        string extension = fila[0].ItemArray[2].ToString().Split('.').Last();
                        string ContentType = string.Empty;
                        switch (extension)
                        {
                            case "jpg":
                                ContentType = "image/jpg";
                                break;
                            case "jpeg":
                                ContentType = "image/jpeg";
                                break;
                            case "doc":
                                ContentType = "application/doc";
                                break;
                            case "docx":
                                ContentType = "application/doc";
                                break;
                            case "pdf":
                                ContentType = "application/pdf";
                                break;
                            case "gif":
                                ContentType = "image/gif";
                                break;
                            case "jpe":
                                ContentType = "image/jpe";
                                break;
                            case "xls":
                                ContentType = "application/xls";
                                break;
                            case "xlsx":
                                ContentType = "application/xls";
                                break;
                            default:
                                ContentType = "image/jpg";
                                break;
                        }
                        Response.ContentType = ContentType;
                        // Response.End ends the request by throwing ThreadAbortException, so after
                        // a successful download the reset below is not reached.
                        Response.BinaryWrite(document);
                        Response.Expires = -1;
                        Response.Flush();
                        Response.Clear();
                        Response.ClearContent();
                        Response.BufferOutput = false;
                        Response.End();
                    }
                }      
            }
            // Runs when nothing was written, clearing the flag for the next request.
            hdnDownload.Value = "";
        }
        #endregion
    }
}
