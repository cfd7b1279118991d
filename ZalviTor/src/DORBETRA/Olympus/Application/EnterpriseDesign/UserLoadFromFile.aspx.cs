/*
 * Runs a web page that creates or updates user accounts in bulk from an uploaded comma-separated
 * file. The upload handler turns each line into a UsersRegistration and caches the batch in file
 * order under a key tied to the session. The process button pops each record, raises SaveUserCA or
 * UpdUserCA, and sorts the results into a success table and an error table. Both tables are cached
 * the same way so the grids can page and the failures can be downloaded. Successful users are
 * mailed their account details on a thread-pool thread, and an upload must come before processing,
 * since processing reads the cached batch.
 */
namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Text;
    using System.Threading;
    using System.Data;
    using DORBETRA.Olympus.Presenters.EnterpriseDesign;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;

    /// <summary>
    /// Summary description for UserLoadFromFile.
    /// </summary>
    public partial class UserLoadFromFile : BasePage, IUserLoadFromFileView
    {
        /// <summary>
        /// Name Cache Identifier
        /// </summary>
        private const string ATTACHEDDOCUMENT_FILE = "StrmSvc";
        /// <summary>
        /// Name Cache Identifier
        /// </summary>
        private const string DTCONTENT_GRID = "dtUR";
        /// <summary>
        /// Name Cache Identifier
        /// </summary>
        private const string DTCONTENT_GRID_ERROR = "dtURE";
        /// <summary>
        /// Hours cached datatable
        /// </summary>
        private const int TIME_CACHE_HOUR = 2;
		
        /// <summary>
        /// Presenter
        /// </summary>
        private UserLoadFromFilePresenter objPresenter;

        #region Events Handlers

        /// <summary>
        /// Save User Candidate Account Event
        /// </summary>
        public event SaveUserCAHandler SaveUserCA;
        /// <summary>
        /// Update User Candidate Account Event
        /// </summary>
        public event UpdUserCAHandler UpdUserCA;

        #endregion

        #region IUserLoadFromFileView Members

        /// <summary>
        /// Cargar registros desde la pantalla de carga de archivos
        /// </summary>
        public Stack<UsersRegistration> AttachedDocument
        {
            // Reads the batch stored by the upload handler. The key joins the prefix with the
            // session ID, so each session sees only its own batch, and the result is null once the
            // two-hour entry has expired or was never set.
            get
            {
                return (Stack<UsersRegistration>)HttpContext.Current.Cache.Get(ATTACHEDDOCUMENT_FILE + Session.SessionID);
            }
            set
            {
                // An existing entry is removed before inserting, so every assignment restarts the
                // two-hour expiration from now rather than keeping the old deadline.
                if (HttpContext.Current.Cache[ATTACHEDDOCUMENT_FILE + Session.SessionID] != null)
                    HttpContext.Current.Cache.Remove(ATTACHEDDOCUMENT_FILE + Session.SessionID);
                // Absolute expiration with no sliding window means reading the value does not
                // extend its life: an entry set at 10:00 is gone after 12:00 however often the
                // page is used.
                HttpContext.Current.Cache.Insert(ATTACHEDDOCUMENT_FILE + Session.SessionID, value, null, DateTime.Now.AddHours(TIME_CACHE_HOUR), System.Web.Caching.Cache.NoSlidingExpiration);
            }
        }

        /// <summary>
        /// Cargar usuarios ya insertados
        /// </summary>
        public DataTable UsersRegistered
        {
            // Holds the records that were saved or updated successfully. It is written once per
            // processing run and read back when the success grid changes page.
            get
            {
                return (DataTable)HttpContext.Current.Cache.Get(DTCONTENT_GRID + Session.SessionID);
            }

            set
            {
                // Uses the same remove-then-insert pattern as the batch, so each processing run
                // replaces the previous table and its two-hour deadline.
                if (HttpContext.Current.Cache[DTCONTENT_GRID + Session.SessionID] != null)
                    HttpContext.Current.Cache.Remove(DTCONTENT_GRID + Session.SessionID);
                HttpContext.Current.Cache.Insert(DTCONTENT_GRID + Session.SessionID, value, null, DateTime.Now.AddHours(TIME_CACHE_HOUR), System.Web.Caching.Cache.NoSlidingExpiration);
            }
        }

        /// <summary>
        /// Cargar usuarios con error o existentes
        /// </summary>
        public DataTable UsersError
        {
            // Holds the failed records with their Msg text. The download button exports this
            // table, and a null value means it expired or processing never ran in this session.
            get
            {
                return (DataTable)HttpContext.Current.Cache.Get(DTCONTENT_GRID_ERROR + Session.SessionID);
            }

            set
            {
                if (HttpContext.Current.Cache[DTCONTENT_GRID_ERROR + Session.SessionID] != null)
                    HttpContext.Current.Cache.Remove(DTCONTENT_GRID_ERROR + Session.SessionID);
                HttpContext.Current.Cache.Insert(DTCONTENT_GRID_ERROR + Session.SessionID, value, null, DateTime.Now.AddHours(TIME_CACHE_HOUR), System.Web.Caching.Cache.NoSlidingExpiration);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Datatable Users Registration
        /// </summary>
        private DataTable dtUsersClean
        {
            // Builds a brand-new empty table on every read, so callers that add rows never affect
            // each other. The column order matters because GetRowFor writes the first seventeen
            // columns by position.
            get
            {
                // Columns 0 to 16 follow the CSV field order parsed by ReformatValuesUser, and num
                // at index 17 holds the record's line number in the file.
                return new DataTable()
                {
                    Columns =
                    {
                        new DataColumn("OldUserName", typeof(string)),
                        new DataColumn("OldPassword", typeof(string)),
                        new DataColumn("UserName", typeof(string)),
                        new DataColumn("Password", typeof(string)),
                        new DataColumn("FirstName", typeof(string)),
                        new DataColumn("MiddleName", typeof(string)),
                        new DataColumn("FirstLastName", typeof(string)),
                        new DataColumn("SecondLastName", typeof(string)),
                        new DataColumn("Birthday", typeof(string)),
                        new DataColumn("Gender", typeof(string)),
                        new DataColumn("Email", typeof(string)),
                        new DataColumn("PhoneNumber", typeof(string)),
                        new DataColumn("CompanyNameToEvent", typeof(string)),
                        new DataColumn("JobPositionCode", typeof(string)),
                        new DataColumn("JobPositionName", typeof(string)),
                        new DataColumn("UserOwner", typeof(string)),
                        new DataColumn("PersonalIdentifier", typeof(string)),
                        new DataColumn("num", typeof(int))
                    }
                };
            }
        }

        /// <summary>
        /// Datatable Users Not Registration
        /// </summary>
        private DataTable dtUsersErrorClean
        {
            // Clone copies the columns but no rows, so the error table has the same eighteen
            // columns plus Msg at index 18.
            get
            {
                /*Se clonarán las columnas que tiene el dtUserClean y se le agregará el campo Msg para guardar el 
                 * (error) mensaje de por qué no se inserto un registro*/
                DataTable retVal = dtUsersClean.Clone();
                // Msg exists only in this schema, which is why only rows of this table may be
                // given a non-null message in GetRowFor.
                retVal.Columns.Add(new DataColumn("Msg", typeof(string)));
                return retVal;
            }
        }

        #endregion
		
        /// <summary>
        /// Runs on every request before the button and upload handlers, so the presenter exists
        /// whenever those handlers use it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is built with this view, which is how the SaveUserCA and UpdUserCA
            // events raised during processing reach the save and update logic.
            objPresenter = new UserLoadFromFilePresenter(this);

            //Desactivar div de las acciones del UsuarioView - de la variable de sesión RightContainer
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "disableDivActions", "var objDivRightContainer = document.getElementById('RightContainer'); if (objDivRightContainer != null) { objDivRightContainer.style.display = 'none'; }", true);

            // Passing IsPostBack limits the grid reset and button disabling to the first load.
            // Later postbacks keep the grids as the handlers bound them.
            InitializeControls(this.Page.IsPostBack);
        }

        protected void btnProcessFile_Click(object sender, EventArgs e)
        {
            // Processing pops every record from the stack it is given and caches both result
            // tables before returning, which the error check below relies on.
            ProccesRegistersFile(AttachedDocument);
            ActivateDivsGrid(true);

            // Disables the process button on the client once a run completes. The upload handler
            // enables it again when a new file is loaded.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "invBtnProcess", "document.getElementById('" + btnProcessFile.ClientID + "').disabled=true;", true);

            // Reads the error table ProccesRegistersFile just cached. The download button is made
            // visible only when at least one record failed.
            if(UsersError.Rows.Count > 0)
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "invBtnDownErrors", "document.getElementById('" + btnDownLoadErrors.ClientID + "').style.display = 'block';", true);

            modalMessage.Hide();
        }

        protected void btnClean_Click(object sender, EventArgs e)
        {
            // Clears the list, the labels and both grids, and disables the buttons on the client.
            // The cached tables stay until they expire or are overwritten.
            CleanControls();
        }

        protected void btnDownLoadErrors_Click(object sender, EventArgs e)
        {
            // Exports the cached error table without headers, so each line carries the seventeen
            // input fields, the line number and the failure message.
            ExportDataTableToFileExcel(UsersError, "RegistersError.csv", false);
        }

        /// <summary>
        /// Writes a four-line sample file straight to the response and ends the request, so no page
        /// is rendered for this click.
        /// </summary>
        protected void CreateExampleFile_Click(object sender, ImageClickEventArgs e)
        {
            // Each sample line has seventeen fields in the order ReformatValuesUser expects. The
            // first two fields are empty, so processing treats these rows as new accounts and
            // raises SaveUserCA rather than UpdUserCA.
            StringBuilder stbExampleUserFile = new StringBuilder();
            // Splitting this line on commas gives seventeen values. Index 2 to 7 hold the user
            // name, password and names, 8 the birthday, 9 the gender, 10 the e-mail, 11 the phone,
            // 12 the event and 13 the job code. Index 14 is an empty job name, 15 the owner, and
            // 16 an empty personal identifier after the trailing comma.
            stbExampleUserFile.Append(",,usuarioA,usuarioA,usuarioA,usuarioA,usuarioA,usuarioA,10/10/1980,M,usuarioA@cliente.example,8100000000,Evento Mayo 2012,1,,admin,");
            stbExampleUserFile.Append("\n");
            // Rows B, C and D leave the middle name empty, rows C and D also leave the second last
            // name empty, and rows B and D fill the job position name, showing which fields may be
            // blank.
            stbExampleUserFile.Append(",,usuarioB,usuarioB,usuarioB,,usuarioB,usuarioB,10/10/1980,F,usuarioB@cliente.example,8100000000,Evento Mayo 2012,1,Dirección de Administración,admin,");
            stbExampleUserFile.Append("\n");
            stbExampleUserFile.Append(",,usuarioC,usuarioC,usuarioC,,usuarioC,,10/10/1980,M,usuarioC@cliente.example,8100000000,Evento Mayo 2012,1,,admin,");
            stbExampleUserFile.Append("\n");
            // The last line has no trailing newline, so the file does not end with an empty line.
            stbExampleUserFile.Append(",,usuarioD,usuarioD,usuarioD,,usuarioD,,10/10/1980,M,usuarioD@cliente.example,8100000000,Evento Mayo 2012,1,Dirección de Administración,admin,");
            Response.AddHeader("content-disposition", "attachment; filename=Example.csv");
            Response.ContentEncoding = Encoding.Default;
            Response.Charset = "UTF-8";
            Response.Write(stbExampleUserFile.ToString());
            Response.Expires = -1;
            Response.Flush();
            Response.Clear();
            Response.ClearContent();
            Response.BufferOutput = false;
            Response.Close();
            Response.End();
        }

        /// <summary>
        /// Turns each uploaded line into one UsersRegistration and caches the whole batch for the
        /// process button. Any failure is shown as an alert instead of being thrown.
        /// </summary>
        protected void fuAddFileCSV_UploadedComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
        {
            try
            {
                Stack<UsersRegistration> stkArchivoAdjunto = new Stack<UsersRegistration>();

                // Without a file the handler stops before touching the cache, so any earlier batch
                // stays available.
                if (!fuAddFileCSV.HasFile)
                {
                    ShowAlertMessage("Debe seleccionar un archivo *.csv");
                    return;
                }

                // Only the file name's extension is checked here; the contents are checked only
                // when they are parsed.
                if (!CheckExtensionFile(fuAddFileCSV.FileName)) 
                {
                    ShowAlertMessage("El archivo que intenta subir no tiene el formato *.csv");
                    return;
                }

                try
                {
                    // Lines are pushed here in file order, which leaves the last line on top. The
                    // second stack below reverses this.
                    Stack<UsersRegistration> stkUsersInverted = new Stack<UsersRegistration>();
                    var asyncStreamContents = fuAddFileCSV.FileContent;
                    var streamReader = new System.IO.StreamReader(asyncStreamContents, System.Text.Encoding.Default);
                    while (streamReader.EndOfStream == false)
                    {
                        String line = streamReader.ReadLine();
                        // Every line produces a record, including an empty one: it splits into a
                        // single empty field, so its record has only OldUserName set, to an empty
                        // string, plus its number.
                        string[] arrLine = line.Split(',');

                        // The record number is the count so far plus one, so the first line gets 1
                        // and the second 2. This is the num column shown in both grids.
                        UsersRegistration URUser = ReformatValuesUser(arrLine, stkUsersInverted.Count + 1);
                        stkUsersInverted.Push(URUser);
                    }

                    streamReader.Close();
                    asyncStreamContents.Close();
                    
                    // Popping into the second stack reverses the order: lines A, B, C end with A
                    // on top, so ProccesRegistersFile pops them back in file order A, B, C.
                    while (stkUsersInverted.Count > 0)
                        stkArchivoAdjunto.Push(stkUsersInverted.Pop());

                    // The setter replaces any earlier batch for this session and starts its
                    // two-hour expiration.
                    AttachedDocument = stkArchivoAdjunto;
                    btnProcessFile.Enabled = true;

                    // The count reported is the number of lines read, including empty ones.
                    ShowAlertMessage("Se termino la carga del archivo " + fuAddFileCSV.FileName + " filas: " + stkArchivoAdjunto.Count());
                }
                catch (Exception exc)
                {
                    // The inner handler reports the full exception text, stack trace included,
                    // while the outer one below reports only the message.
                    ShowAlertMessage(exc.ToString());
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowAlertMessage(ex.Message);
            }
        }

        /// <summary>
        /// Paging rebinds from the cached success table because a grid's DataSource is not kept
        /// between requests. A null table means the two-hour entry expired, so the page is reset.
        /// </summary>
        protected void gdvUsersRegistered_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gdvUsersRegistered.PageIndex = e.NewPageIndex;

            DataTable dtContent = UsersRegistered;
            if (dtContent != null)
            {
                gdvUsersRegistered.DataSource = dtContent;
                gdvUsersRegistered.DataBind();
            }
            else
            {
                ShowAlertMessage("Se ha finalizado su tiempo de retencion de datos de la pagina");
                CleanControls();
            }
        }

        /// <summary>
        /// Rebinds the same way as the success grid, reading the cached error table instead.
        /// </summary>
        protected void gdvUsersError_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gdvUsersError.PageIndex = e.NewPageIndex;

            DataTable dtContent = UsersError;
            if (dtContent != null)
            {
                gdvUsersError.DataSource = dtContent;
                gdvUsersError.DataBind();
            }
            else
            {
                ShowAlertMessage("Se ha finalizado su tiempo de retencion de datos de la pagina");
                CleanControls();
            }
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls(bool isPostBack)
        {
            // On first load both grids are bound to empty tables with the same schemas a
            // processing run uses, and the result panels stay hidden.
            if (!isPostBack)
            {
                //Inicializa los grids de los usuarios ya insertados y de los que no se insrtaron por un error
                ActivateDivsGrid(false);

                gdvUsersRegistered.DataSource = dtUsersClean;
                gdvUsersRegistered.DataBind();

                gdvUsersError.DataSource = dtUsersErrorClean;
                gdvUsersError.DataBind();

                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "invBtnProcess", "document.getElementById('" + btnProcessFile.ClientID + "').disabled=true;", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "invBtnDownLoadErrors", "document.getElementById('" + btnDownLoadErrors.ClientID + "').disabled=true;", true);                
            }
        }

        /// <summary>
        /// Cleans the controls.
        /// </summary>
        private void CleanControls()
        {
            lstResult.Items.Clear();
            lblUsersError.Text = string.Empty;
            lblUsersRegistered.Text = string.Empty;
            ActivateDivsGrid(false);
            // Passing false forces the first-load reset even though this runs during a postback.
            InitializeControls(false);

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "invBtnProcess", "document.getElementById('" + btnProcessFile.ClientID + "').disabled=true;", true);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "invBtnErrorToExcel", "document.getElementById('" + btnProcessFile.ClientID + "').disabled=true;", true);
            // Queues a call to the client function clearContents to run once the response loads.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "funcion", "clearContents();", true);
        }

        /// <summary>
        /// Procces the registers file.
        /// </summary>
        /// <param name="stkUsers">The STK users.</param>
        private void ProccesRegistersFile(Stack<UsersRegistration> stkUsers)
        {
            // The count is taken before the loop empties the stack, so the final message reports
            // every record, including the failed ones.
            int UsersProcesed = stkUsers.Count;
            // Both tables come from the property getters, which build fresh empty tables, so each
            // run starts without rows from earlier runs.
            DataTable dtUsersInserted = dtUsersClean;
            DataTable dtErrorUsers = dtUsersErrorClean;
            // The expiration days are read once and passed to every SaveUserCA call; an update
            // receives only the record.
            int days = objPresenter.GetDaysExpiration();
            UsersRegistration URUser;
            string strResultMethods;
            DataRow dr;
            while (stkUsers.Count > 0)
            {
                URUser = stkUsers.Pop();
                try
                {
                    strResultMethods = string.Empty;
                    // A record is new only when OldUserName and OldPassword are both null or
                    // empty; if either holds text, it is sent as an update.
                    if (string.IsNullOrEmpty(URUser.OldUserName) && string.IsNullOrEmpty(URUser.OldPassword))
                        strResultMethods = SaveUserCA(URUser, days);
                    else
                        strResultMethods = this.UpdUserCA(URUser);
                    // Only the exact, case-sensitive string "ok" counts as success. Any other
                    // returned text becomes the record's Msg, and a null result throws here and is
                    // caught below, so it too lands in the error table with the exception message.
                    if (strResultMethods.Equals("ok"))
                    {
                        //Se cargaran los valores al datatable de los usuarios insertados, sólo para mostrar en el GridView
                        dr = GetRowFor(URUser, dtUsersInserted.NewRow(), null);
                        //Se agrega la fila en el dtUserClean para mostrar en el GridView los que fueron insertados con éxito
                        dtUsersInserted.Rows.Add(dr);
                    }
                    else
                    {
                        //Se cargaran los valores al datatable de error, sólo para mostrar en el GridView
                        dr = GetRowFor(URUser, dtErrorUsers.NewRow(), strResultMethods);
                        //Se agrega la fila en el dtUserError para mostrar en el GridView los que no fueron insertados
                        dtErrorUsers.Rows.Add(dr);
                    }
                }
                catch (Exception exp)
                {
                    //Se cargaran los valores al datatable de error, sólo para mostrar en el GridView
                    dr = GetRowFor(URUser, dtErrorUsers.NewRow(), exp.Message);
                    //Se agrega la fila en el dtUserError para mostrar en el GridView los que no fueron insertados
                    dtErrorUsers.Rows.Add(dr);
                }
            }

            // Caching both tables here is what lets paging and the error download work on later
            // requests.
            UsersRegistered = dtUsersInserted;
            UsersError = dtErrorUsers;

            #region Creacion del mail
            // The message template and the days are read on the request thread and captured by the
            // background work below.
            string mainMessage = objPresenter.GetMainMessage();
            days = objPresenter.GetDaysExpiration();
            // The mail loop runs on a thread-pool thread, so the response does not wait for
            // sending. It walks the same success table bound to the grid, and a failed send for
            // one row does not stop the rows after it.
            ThreadPool.QueueUserWorkItem((state) =>
            {
                foreach (DataRow csRow in dtUsersInserted.Rows)
                {
                    try
                    {
                        // The full name is the first name plus the first last name, so the
                        // sample's first row gives "usuarioA usuarioA". isForwarding is passed as
                        // false.
                        SendMailAccountTemplate(csRow["FirstName"].ToString() + " " + csRow["FirstLastName"].ToString(), csRow["Email"].ToString(), csRow["JobPositionName"].ToString(), csRow["UserName"].ToString(), csRow["Password"].ToString(), csRow["UserOwner"].ToString(), false, days.ToString(), mainMessage);
                    }
                    catch (Exception)
                    {
                    }
                }
            });
            #endregion Creacion del mail


            // The count equals the rows added in the success branch. With the four sample rows all
            // saved, this label reads 4 and the error label reads 0.
            lblUsersRegistered.Text = dtUsersInserted.Rows.Count.ToString() + " registros de usuarios cargados con éxito";
            gdvUsersRegistered.DataSource = dtUsersInserted;
            gdvUsersRegistered.DataBind();

            // The download button is enabled only when at least one record failed; otherwise it
            // keeps its earlier state.
            if (dtErrorUsers.Rows.Count > 0)
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "invBtnDownLoadErrors", "document.getElementById('" + btnDownLoadErrors.ClientID + "').disabled=false;", true);
            lblUsersError.Text = dtErrorUsers.Rows.Count.ToString() + " registros de usuarios con error en el proceso";
            gdvUsersError.DataSource = dtErrorUsers;
            gdvUsersError.DataBind();

            ShowAlertMessage("Se termino de procesar el archivo " + hdnNameFile.Value + " con " + UsersProcesed.ToString() + " registros.");
        }

        /// <summary>
        /// Recovery a register by the end position in the cavaret
        /// </summary>
        /// <param name="sURcolumns">Row with format string based en csv separete by comma</param>
        /// <param name="numReg">Number of the register</param>
        /// <returns> User Registration </returns>
        private UsersRegistration ReformatValuesUser(string[] sURcolumns, int numReg)
        {
            // Maps fields by position: indexes 0 to 17 fill the matching property, fields beyond
            // index 17 are ignored, and properties missing from a short line keep their default
            // value.
            UsersRegistration retUsersRegistration = new UsersRegistration();
            retUsersRegistration.num = numReg;
            // Looping only up to the array length means a short line is accepted: a line of five
            // fields sets OldUserName through FirstName and nothing else.
            for (int i = 0; i < sURcolumns.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        retUsersRegistration.OldUserName = sURcolumns[0];
                        break;
                    case 1:
                        retUsersRegistration.OldPassword = sURcolumns[1];
                        break;
                    case 2:
                        retUsersRegistration.UserName = sURcolumns[2];
                        break;
                    case 3:
                        retUsersRegistration.Password = sURcolumns[3];
                        break;
                    case 4:
                        retUsersRegistration.FirstName = sURcolumns[4];
                        break;
                    case 5:
                        retUsersRegistration.MiddleName = sURcolumns[5];
                        break;
                    case 6:
                        retUsersRegistration.FirstLastName = sURcolumns[6];
                        break;
                    case 7:
                        retUsersRegistration.SecondLastName = sURcolumns[7];
                        break;
                    case 8:
                        retUsersRegistration.Birthday = sURcolumns[8];
                        break;
                    case 9:
                        retUsersRegistration.Gender = sURcolumns[9];
                        break;
                    case 10:
                        retUsersRegistration.Email = sURcolumns[10];
                        break;
                    case 11:
                        retUsersRegistration.PhoneNumber = sURcolumns[11];
                        break;
                    case 12:
                        retUsersRegistration.CompanyNameToEvent = sURcolumns[12];
                        break;
                    case 13:
                        retUsersRegistration.JobPositionCode = sURcolumns[13];
                        break;
                    case 14:
                        retUsersRegistration.JobPositionName = sURcolumns[14];
                        break;
                    case 15:
                        retUsersRegistration.UserOwner = sURcolumns[15];
                        break;
                    case 16:
                        retUsersRegistration.PersonalIdentifier = sURcolumns[16];
                        break;
                    case 17:
                        // Index 17 fills Ingles, which GetRowFor does not copy, so this value
                        // never appears in either grid or in the error download.
                        retUsersRegistration.Ingles = sURcolumns[17];
                        break;
                };
            }
            return retUsersRegistration;
        }

        /// <summary>
        /// Gets the row for.
        /// </summary>
        /// <param name="urUser">The ur user.</param>
        /// <param name="dr">The dr new datatable.</param>
        /// <param name="msgError">The error message, or null.</param>
        /// <returns> </returns>
        private DataRow GetRowFor(UsersRegistration urUser, DataRow dr, string msgError)
        {
            // Columns are filled by position 0 to 16, so this property order must match the column
            // order built in dtUsersClean.
            dr[0] = urUser.OldUserName;
            dr[1] = urUser.OldPassword;
            dr[2] = urUser.UserName;
            dr[3] = urUser.Password;
            dr[4] = urUser.FirstName;
            dr[5] = urUser.MiddleName;
            dr[6] = urUser.FirstLastName;
            dr[7] = urUser.SecondLastName;
            dr[8] = urUser.Birthday;
            dr[9] = urUser.Gender;
            dr[10] = urUser.Email;
            dr[11] = urUser.PhoneNumber;
            dr[12] = urUser.CompanyNameToEvent;
            dr[13] = urUser.JobPositionCode;
            dr[14] = urUser.JobPositionName;
            dr[15] = urUser.UserOwner;
            dr[16] = urUser.PersonalIdentifier;
            // Msg exists only in the error table, so a message may be passed only with an error
            // row; with a success row the missing column would throw.
            if (msgError != null)
                dr["Msg"] = msgError;
            // num is written by name, which puts the line number at index 17 in both tables.
            dr["num"] = urUser.num;
            return dr;
        }

        /// <summary>
        /// Checks the extension file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns> Condition of extension is valid </returns>
        private bool CheckExtensionFile(string fileName)
        {
            // GetExtension returns the text from the last dot, so "usuarios.CSV" gives ".CSV" and
            // passes after ToLower. "usuarios.csv.txt" gives ".txt" and a name with no dot gives
            // an empty string; both are rejected.
            string stExtension = System.IO.Path.GetExtension(fileName);
            if (stExtension.ToLower() == ".csv")
                return true;
            return false;
        }

        /// <summary>
        /// Shows the alert message.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        private void ShowAlertMessage(string msg)
        {
            // Every message is added to the result list, but the alert uses a fixed key, and
            // ScriptManager ignores a second registration with the same type and key. So only the
            // first message of a request becomes an alert.
            lstResult.Items.Add(msg);
            // JavaScriptStringEncode escapes quotes and line breaks, so a message such as
            // exception text cannot end the alert string early.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msgAlert", "alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');", true);
        }

        /// <summary>
        /// Show or Hide Panels(div's)
        /// </summary>
        /// <param name="activate">TRUE to show everything, FALSE to hide everything</param>
        private void ActivateDivsGrid(bool activate)
        {
            // One value drives both result panels, so they are shown or hidden together, and the
            // null check in each script skips a missing element.
            string sactivate = activate ? "block" : "none";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "disableDivUserRegitered", "var objDivUserRegitered = document.getElementById('divUserRegitered'); if (objDivUserRegitered != null) { objDivUserRegitered.style.display = '" + sactivate + "'; }", true);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "disableDivErrors", "var objDivUserError = document.getElementById('divUserError'); if (objDivUserError != null) { objDivUserError.style.display = '" + sactivate + "'; }", true);
        }

        /// <summary>
        /// Exports the DataTable to file: comma separated values (.csv or .txt)
        /// </summary>
        /// <param name="dtContent">Content of the datatalbe.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="withHeaders">TRUE to show headers</param>
        private void ExportDataTableToFileExcel(DataTable dtContent, string fileName, bool withHeaders)
        {
            // The delimiter is a comma when the name ends with .csv in any letter case and a tab
            // otherwise. The only caller passes RegistersError.csv, so it is a comma.
            string delimiter = fileName.ToLower().EndsWith(".csv") ? "," : "\t";
            StringBuilder sw = new StringBuilder();
            if (withHeaders)
            {
                foreach (DataColumn column in dtContent.Columns)
                {
                    sw.Append(column.ColumnName);
                    sw.Append(delimiter);
                }
                sw.Append("\n");
            }

            // Every field, the last included, is followed by the delimiter, so a nineteen-value
            // error row yields nineteen commas. Line breaks inside values become spaces so each
            // record stays on one line.
            foreach (DataRow datarow in dtContent.Rows)
            {
                foreach (object field in datarow.ItemArray)
                {
                    // Empty cells hold DBNull rather than null, and DBNull turns into empty text
                    // through ToString.
                    if (field != null)
                        sw.Append(field.ToString().Replace('\n', ' ').Replace('\r', ' '));
                    sw.Append(delimiter);
                }
                sw.Append("\n");
            }            
            Response.AddHeader("content-disposition", "attachment; filename=RegistersError.csv");
            Response.ContentEncoding = Encoding.Default;
            Response.Charset = "UTF-8";
            Response.Write(sw.ToString());
            Response.Expires = -1;
            Response.Flush();
            Response.Clear();
            Response.ClearContent();
            Response.BufferOutput = false;
            Response.Close();
            // End finishes the request after the content is written, so the page itself is not
            // rendered into the file.
            Response.End();
        }

        /// <summary>
        /// Fills the mail template's placeholders for one user and sends the mail; the background
        /// loop calls it once per inserted row.
        /// </summary>
        public void SendMailAccountTemplate(String candidate, String email, String jobPosition, String login, String password, String manager, bool isForwarding, string dias, string mainMessage)
        {
            Dictionary<string, string> zip = new Dictionary<string, string>();
            /*Se reemplaza por los valores que tendra el mensaje*/
            mainMessage = mainMessage.Replace("@nombre", candidate);
            mainMessage = mainMessage.Replace("@usuario", login);
            mainMessage = mainMessage.Replace("@contraseña", password);
            mainMessage = mainMessage.Replace("@name", candidate);
            mainMessage = mainMessage.Replace("@jobposition", jobPosition);
            mainMessage = mainMessage.Replace("@administrador", manager);
            // The link comes from the presenter on each call, so every mail makes one presenter
            // call.
            mainMessage = mainMessage.Replace("@liga", objPresenter.GetUbicacionInteractive());
            mainMessage = mainMessage.Replace("@dias", dias);

            zip.Add("mainMessage", mainMessage);

            MailUtils emailSender = new MailUtils(this.TemplateUrl, email, String.Empty, "Cuenta de Acceso a Pyxoom", zip, LogoImageURL, ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID, this.KeyCode);

            string strResult = emailSender.SendMail();

            // SendMail's empty result string is treated as success; any other text is shown in the
            // alert.
            if (strResult == String.Empty)
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos enviados con éxito');", true);
            else
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('" + HttpUtility.JavaScriptStringEncode(strResult) + "');", true);
        }

        public string TemplateUrl
        {
            // Server.MapPath turns the application-relative path into a path on the server's file
            // system, and that path is what the mail sender receives as the template.
            get { return Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplate.htm"); }
        }

        public string LogoImageURL
        {
            // The logo is also a file-system path from MapPath and is passed to the mail sender.
            get { return Server.MapPath("~/Resources/Images/logo-company.png"); }
        }
    }
}
