/*
 * Lets a user filter attached documents and delete or download them from a grid. Page_Load hands
 * this control to a new SearchDocumentsControlPresenter on each request. The control raises
 * SearchAttachedDocuments and DeleteAttachedDocument for subscribers and exposes the filter inputs
 * as typed, nullable properties. Tables passed to DocumentBind are shown in the grid and kept in
 * session along with the selected document ID, so later postbacks for delete, paging and download
 * can find the row. A download takes two postbacks: the grid command stores the ID and registers a
 * client call, then btnHide_Click writes the stored bytes to the response.
 */
namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    using DORBETRA.Olympus.Application.Utils;
    using DORBETRA.Olympus.Presenters.CustomControls;
    using DORBETRA.Olympus.Views.CustomControls.Interfaces;
    using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class Search_Documents_Control : UserControl, ISearchDocumentsView
    {
        #region Vars

        /// <summary>
        /// Variable privada para identificar que la pantalla ha tenido al menos un evento POST
        /// </summary>
        private bool blnIsPostBack;

        /// <summary>
        /// Se modifica la variable presenter agregando la variable <c>SearchDocumentsControlPresenter</c> para almacenar la lógica de <c>View</c>.
        /// </summary>
        private SearchDocumentsControlPresenter objPresenter;


        #endregion

        #region events

        /// <summary>
        /// Evento privado de load del contorl
        /// </summary>
        /// <param name="sender">Control que esta enviando el evento</param>
        /// <param name="e">Argumentos</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The presenter is created again on every request and receives the current postback
            // flag before Initialize runs.
            objPresenter = new SearchDocumentsControlPresenter(this, IsPostBack);

            objPresenter.Initialize();
        }

        /// <summary>
        /// Raised with no arguments, so any data the search needs has to come from this view's
        /// properties.
        /// </summary>
        public event SearchAttachedDocumentsHandler SearchAttachedDocuments;

        /// <summary>
        /// Raised only after AttachedDocumentID has been stored in session, which is the only way
        /// this control passes the target document along.
        /// </summary>
        public event DeleteAttachedDocumentHandler DeleteAttachedDocument;

        protected void btnSearchPeople_OnClick(object sender, System.EventArgs e)
        {
            // Null when nothing has subscribed, in which case the click does nothing.
            if (this.SearchAttachedDocuments != null)
            {
                this.SearchAttachedDocuments();
            }
        }

        protected void gvDocuments_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Eliminar")
            {
                // CommandArgument carries the ID before an optional '|' separator, so "15|x"
                // stores 15.
                string[] Arg = e.CommandArgument.ToString().Split('|');
                this.AttachedDocumentID = Convert.ToInt32(Arg[0]);

                // The ID must already be in session at this point, because the handler receives no
                // arguments.
                this.DeleteAttachedDocument();

                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjComplete", "alert('Documento eliminado correctamente.');", true);

                // The search is raised again after deletion so the list can be refreshed.
                this.SearchAttachedDocuments();
            }

            if (e.CommandName == "Descargar")
            {
                // Unlike delete, the whole argument is parsed as the ID here.
                this.AttachedDocumentID = int.Parse(e.CommandArgument.ToString());
                // Only stores the ID and schedules the client function; the file itself is written
                // later by btnHide_Click, which reads the same session ID.
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjDo", "downloadDocument();", true);

            }
        }

        protected void btnHide_Click(object sender, EventArgs e)
        {
            // When the hidden field holds "1", nothing is written and the field is only reset.
            if (hdnDownload.Value != "1")
            {
                // Looks up the document in the table that DocumentBind kept in session; ID 15
                // builds the filter "id_documento=15".
                DataRow[] rows = this.dtAttachedDocuments.Select("id_documento=" + this.AttachedDocumentID.ToString());

                // Column 7 holds the file content and column 2 the file name; DBNull becomes null,
                // so rows without content send nothing.
                byte[] fileBytes = (byte[])((rows[0].ItemArray[7] == DBNull.Value) ? null : rows[0].ItemArray[7]);

                if (fileBytes != null)
                {
                    if (fileBytes.Length > 0)
                    {
                        // Removes session entries whose key contains the file prefix before this
                        // file is sent.
                        for (int i = 0; i < Session.Keys.Count; i++)
                        {
                            if (Session.Keys[i].Contains("ATTACHEDDOCUMENT_FILE_") || Session.Keys[i].Contains("ATTACHEDDOCUMENT_FILE_NAME_"))
                                Session.Remove(Session.Keys[i]);
                        }

                        // The name from column 2 goes into the attachment header as it is.
                        Response.AddHeader("content-disposition", "attachment; filename=" + rows[0].ItemArray[2].ToString());
                        Response.BinaryWrite(fileBytes);

                        Response.Expires = -1;

                        Response.Flush();
                        Response.Clear();
                        Response.ClearContent();
                        Response.BufferOutput = false;
                        Response.Close();
                        // Response.End stops the request, so the hdnDownload reset below is
                        // reached only when no file was sent.
                        Response.End();
                    }
                }
            }
            
            hdnDownload.Value = "";
        }

        protected void gvDocuments_PageIndexChanged(object sender, GridViewPageEventArgs e)
        {
            // The search is raised before the new page index is applied, so DataBind pages over
            // whatever source is assigned by then, such as the table set by DocumentBind.
            if (this.SearchAttachedDocuments != null)
            {
                this.SearchAttachedDocuments();
            }

            this.gvDocuments.PageIndex = e.NewPageIndex;
            this.gvDocuments.DataBind();
        }
        #endregion 

        

        #region ISearchDocumentsView Members

        /// <summary>
        /// The backing field is written only through this setter; Page_Load passes IsPostBack to
        /// the presenter directly instead.
        /// </summary>
        public bool IsPagePostBack
        {
            get
            {
                return this.blnIsPostBack;
            }
            set
            {
                this.blnIsPostBack = value;
            }
        }

            
        public string SearchByCandidateName
        {
            get
            {
                return this.TxtPersonName.Text;
            }
            set
            {
                this.TxtPersonName.Text = value;
            }
        }

        public string SearchByDocumentName
        {
            get
            {
                return this.TxtDocumentName.Text;
            }
            set
            {
                this.TxtDocumentName.Text = value;
            }
        }        

        public int? SearchByDocumentType
        {
            get
            {
                // Index 0 is treated as no filter; otherwise the part of the value before '|' is
                // parsed, so "4|A" gives 4.
                if (this.DdlDocumentType.SelectedIndex == 0)
                {
                    return null;
                }
                return Convert.ToInt32(this.DdlDocumentType.SelectedValue.Split('|')[0]);
            }
            set
            {
                // A null value writes an empty string as the selected value.
                this.DdlDocumentType.SelectedValue = value.ToString();
            }
        }


        public bool? SearchByStatus
        {
            get
            {
                // An empty value means no status filter; otherwise bool.Parse accepts "True" or
                // "False" in any letter case.
                if (this.DdlDocumentEstatus.SelectedValue != "")
                {
                    return bool.Parse(this.DdlDocumentEstatus.SelectedValue);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DdlDocumentEstatus.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// As with the two expiration dates below, blank text means no filter, other text is parsed
        /// with the current culture, and setting null writes "" so it reads back as null.
        /// </summary>
        public DateTime? SearchByRegisterDate
        {
            get
            {
                if (this.TxtSerachByRegDate.Text == "")
                {
                    return null;
                }
                return DateTime.Parse(this.TxtSerachByRegDate.Text);
            }
            set
            {
                this.TxtSerachByRegDate.Text = value.ToString();
            }
        }

        public DateTime? SearchByExpirationDateFrom
        {
            get
            {
                if (this.TxtSearchFrom.Text == "")
                {
                    return null;
                }
                return DateTime.Parse(this.TxtSearchFrom.Text);
            }
            set
            {
                this.TxtSearchFrom.Text = value.ToString();
            }
        }

        public DateTime? SearchByExpirationDateTo
        {
            get
            {
                if (this.TxtSearchTo.Text == "")
                {
                    return null;
                }
                return DateTime.Parse(this.TxtSearchTo.Text);
            }
            set
            {
                this.TxtSearchTo.Text = value.ToString();
            }
        }


        public int PersonID
        {
            get
            {
                return ((BasePage)this.Page).CurrentIdentity.Id_Persona;
            }
        }

        /// <summary>
        /// Kept in session as a string so it survives from the command postback to the download
        /// postback; reads 0 when nothing was stored.
        /// </summary>
        public int AttachedDocumentID
        {
            get
            {
                if (((BasePage)this.Page).GetSessionValue("AttachedDocumentID") != null)
                    return int.Parse(((BasePage)this.Page).GetSessionValue("AttachedDocumentID").ToString());
                else
                    return 0;
            }
            set
            {
                ((BasePage)this.Page).AddSessionValue("AttachedDocumentID", value.ToString());
            }
        }

        /// <summary>
        /// Session copy of the last bound result table, used by btnHide_Click to find file bytes by
        /// document ID.
        /// </summary>
        public DataTable dtAttachedDocuments
        {
            get { return (DataTable)((BasePage)this.Page).GetSessionValue("DTDoctosVinculados"); }
            set { ((BasePage)this.Page).AddSessionValue("DTDoctosVinculados", value); }
        }

        

        public void DocumentTypesBind(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.DdlDocumentType, data, SelectionOptions.Seleccione);
        }

        public void DocumentBind(DataTable dt)
        {
            this.gvDocuments.DataSource = dt;
            this.gvDocuments.DataBind();

            // Stored after binding so later postbacks can reach the rows without searching again.
            this.dtAttachedDocuments = dt;
        }

        public int CompanyID
        {
            get
            {
                return ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID;
            }
        }

        /// <summary>
        /// Reads the KEYCODE session entry directly rather than through the BasePage helpers, and
        /// the getter expects that entry to be set already.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return ((BasePage)this.Page).Session["KEYCODE"].ToString();
            }
            set
            {
                ((BasePage)this.Page).Session["KEYCODE"] = value.ToString();
            }
        }

        #endregion

    }
}
