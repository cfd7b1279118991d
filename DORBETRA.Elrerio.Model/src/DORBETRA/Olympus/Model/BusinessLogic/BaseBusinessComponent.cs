/*
 * Runs stored procedures for derived business classes over one connection string and owner prefix
 * read from app settings, and turns names to and from their encrypted form. A call fills the
 * shared parameter list through the AddParameter overloads, then runs one of ExecuteAction,
 * ExecuteScalar, GetData, GetDataSet or GetDataNoOwner, which copy that list into a new command.
 * Each run opens its own connection and closes it on success or failure. Errors come out as a new
 * Exception with a Spanish message that wraps the original. Encryption and decryption are handed
 * to ModelBase.
 */
#region Using Statements

using System;
using System.Configuration;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;
using System.Net.Mail;
using System.ServiceModel;
using Microsoft.WindowsAzure.MediaServices.Client;
using Model.Clases;
using System.Xml.Linq;
using Model.Interfaces;

#endregion

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    /// <summary>
    /// Base for business objects
    /// </summary>
    public abstract class BaseBusinessComponent
    {
        #region Constructor

        /// <summary>
        /// Procedure mode starts off, and the parameter list starts empty so the first call sends
        /// only what the subclass adds.
        /// </summary>
        protected BaseBusinessComponent()
        {
            this.blnProcedureMode = false;
            this.objParameters = new List<SqlParameter>();
            this.strConnectionString = WebConfigurationManager.AppSettings[BaseBusinessComponent.CONNECTION_STRING_KEY];
            // The owner setting gets a dot appended, so a procedure "X" runs as "owner.X"; if the
            // setting is missing, null plus "." leaves just "." as the prefix.
            this.strDatabaseOwner = System.Configuration.ConfigurationManager.AppSettings[BaseBusinessComponent.DATABASE_OWNER] + ".";
        }
        #endregion

        #region Private
        private const string CONNECTION_STRING_KEY = "CONNECTION_STRING_KEY";
        private const string DATABASE_OWNER = "DATABASE_OWNER";

        private bool blnProcedureMode;
        private string strDatabaseOwner;
        private string strConnectionString;
        private System.Collections.Generic.List<SqlParameter> objParameters;
        /// <summary>
        /// Set only through KEY, which keeps at most the first eight characters.
        /// </summary>
        string _Key;
        private DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
        private bool ProcedureMode
        {
            get { return this.blnProcedureMode; }
            set { this.blnProcedureMode = value; }
        }
                public string KEY
        {
            get { return _Key; }
            set
            {
                // Substring(0, 8) keeps the first eight characters and throws
                // ArgumentOutOfRangeException for a value shorter than eight; a null value throws
                // NullReferenceException.
                _Key = value.Substring(0, 8);
            }
        }
        #endregion

        #region Data Members

        /// <summary>
        /// The same SqlParameter objects are added to each new command and stay in that command's
        /// collection. ADO.NET rejects adding a parameter that another collection already holds, so
        /// clear and rebuild the list before running a second command on this object.
        /// </summary>
        protected void ResetParameters()
        {
            this.objParameters.Clear();
        }

        protected void AddParameter(string name, object value, bool nullable)
        {
            SqlParameter testParameter;

            if (value == null)
                testParameter = new SqlParameter("@" + name, System.DBNull.Value);
            else
                testParameter = new SqlParameter("@" + name, value);

            testParameter.IsNullable = nullable;
            this.objParameters.Add(testParameter);
        }

        protected void AddParameter(string name, object value)
        {
            AddParameter(name, value, true);
        }

        /// <summary>
        /// Returned so the caller can read the parameter's Value after execution, when the
        /// procedure may have written to it.
        /// </summary>
        protected SqlParameter AddParameterInputOutput(string name, object value, bool nullable)
        {
            SqlParameter testParameter;

            if (value == null)
                testParameter = new SqlParameter("@" + name, System.DBNull.Value);
            else
                testParameter = new SqlParameter("@" + name, value);

            testParameter.IsNullable = nullable;
            testParameter.Direction = ParameterDirection.InputOutput;
            this.objParameters.Add(testParameter);
            return testParameter;
        }

        /// <summary>
        /// Fixes the SQL type instead of letting ADO.NET infer it from the value, which matters
        /// when the value is null and there is nothing to infer from.
        /// </summary>
        protected void AddParameter(string name, object value, bool nullable, SqlDbType dataType)
        {
            SqlParameter testParameter;

            if (value == null)
                testParameter = new SqlParameter("@" + name, System.DBNull.Value);
            else
                testParameter = new SqlParameter("@" + name, value);

            testParameter.IsNullable = nullable;
            testParameter.SqlDbType = dataType;
            this.objParameters.Add(testParameter);
        }

        /// <summary>
        /// Same as the typed overload, plus a Size for variable-length types such as VarChar.
        /// </summary>
        protected void AddParameter(string name, object value, bool nullable, SqlDbType dataType, int length)
        {
            SqlParameter testParameter;

            if (value == null)
                testParameter = new SqlParameter("@" + name, System.DBNull.Value);
            else
                testParameter = new SqlParameter("@" + name, value);

            testParameter.IsNullable = nullable;
            testParameter.SqlDbType = dataType;
            testParameter.Size = length;
            this.objParameters.Add(testParameter);
        }
        #endregion

        #region Methods

        protected void ExecuteAction(string procedureName)
        {
            // The owner prefix from the constructor is put in front of the procedure name here.
            SqlCommand testCommand = new SqlCommand(strDatabaseOwner + procedureName, new SqlConnection(strConnectionString));
            testCommand.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter testParameter in this.objParameters)
                testCommand.Parameters.Add(testParameter);

            testCommand.Connection.Open();

            try
            {
                // CommandTimeout is in seconds, so 30000 allows a little over eight hours.
                testCommand.CommandTimeout = 30000;
                // The returned reader is not read; the procedure runs for its effects.
                testCommand.ExecuteReader();
            }
            catch (Exception exception)
            {
                if (testCommand.Connection.State != ConnectionState.Closed)
                {
                    testCommand.Connection.Close();
                }
                // The original exception is kept as the inner exception.
                throw new Exception("Ocurrió un error al afectar la BD. " , exception);
            }
            finally
            {
                if (testCommand.Connection.State != ConnectionState.Closed)
                    testCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Writes each changed row of the table through one stored procedure inside one
        /// transaction. An empty table does nothing and opens no connection.
        /// </summary>
        protected void ExecuteAction(string procedureName, DataTable table)
        {
            SqlDataAdapter testDataAdapter = new SqlDataAdapter();
            if (table.Rows.Count != 0)
            {

                SqlConnection testConnection = new SqlConnection(this.strConnectionString);
                testConnection.Open();
                SqlTransaction testTransaction = testConnection.BeginTransaction("SaveData");
                try
                {
                    testDataAdapter.InsertCommand = new SqlCommand(strDatabaseOwner + procedureName, testConnection, testTransaction);
                    testDataAdapter.UpdateCommand = new SqlCommand(strDatabaseOwner + procedureName, testConnection, testTransaction);

                    testDataAdapter.InsertCommand.CommandType = CommandType.StoredProcedure;
                    testDataAdapter.UpdateCommand.CommandType = CommandType.StoredProcedure;

                    foreach (SqlParameter parameter in this.objParameters)
                    {
                        // Only the names of the shared parameters are used. Each new parameter
                        // draws its value from the row column named like it without the "@", so
                        // "@id_persona" reads column "id_persona".
                        SqlParameter pr = new SqlParameter(parameter.ParameterName, System.DBNull.Value);
                        pr.SourceColumn = pr.ParameterName.Remove(0, 1);
                        testDataAdapter.InsertCommand.Parameters.Add(pr);
                    }

                    foreach (SqlParameter parameter in this.objParameters)
                    {
                        SqlParameter pr = new SqlParameter(parameter.ParameterName, System.DBNull.Value);
                        pr.SourceColumn = pr.ParameterName.Remove(0, 1);
                        testDataAdapter.UpdateCommand.Parameters.Add(pr);
                    }
                    // Update sends Added rows through InsertCommand and Modified rows through
                    // UpdateCommand; both call the same procedure, so it must handle insert and
                    // update alike.
                    testDataAdapter.Update(table);
                }
                catch (Exception exception)
                {
                    // After a rollback the connection is closed here, so the finally block sees it
                    // closed and skips the commit.
                    testTransaction.Rollback();
                    if (testConnection.State != ConnectionState.Closed)
                        testConnection.Close();
                    throw new Exception("Ocurrió un error al afectar la BD. ", exception);
                }
                finally
                {
                    if (testConnection.State != ConnectionState.Closed)
                    {
                        // Reached on success, while the connection is still open, so the commit
                        // comes before the close.
                        testTransaction.Commit();
                        testConnection.Close();
                    }
                }
            }
        }

        protected object ExecuteScalar(string procedureName)
        {
            SqlCommand testCommand;
            object returnValue = null;            

            testCommand = new SqlCommand(strDatabaseOwner + procedureName, new SqlConnection(strConnectionString));

            testCommand.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter testParameter in this.objParameters)
                testCommand.Parameters.Add(testParameter);

            testCommand.Connection.Open();

            try
            {
                // Returns the first column of the first row, or null when the procedure yields no
                // rows.
                returnValue = testCommand.ExecuteScalar();
            }
            catch (Exception exception)
            {
                if (testCommand.Connection.State != ConnectionState.Closed)
                {                    
                    testCommand.Connection.Close();
                }
                throw new Exception("Ocurrió un error al accesar la BD. " , exception);
            }
            finally
            {
                if (testCommand.Connection.State != ConnectionState.Closed)
                    testCommand.Connection.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Fills one DataTable from the first result set of the procedure.
        /// </summary>
        protected DataTable GetData(string procedureName)
        {
            DataTable testTable = new DataTable();
            SqlDataAdapter testDataAdapter = new SqlDataAdapter(strDatabaseOwner + procedureName, new SqlConnection(strConnectionString));
            testDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter testParameter in this.objParameters)
                testDataAdapter.SelectCommand.Parameters.Add(testParameter);

            try
            {
                testDataAdapter.SelectCommand.Connection.Open();
                testDataAdapter.SelectCommand.CommandTimeout = 30000;
                testDataAdapter.Fill(testTable);
            }
            catch (Exception exception)
            {
                if (testDataAdapter.SelectCommand.Connection.State != ConnectionState.Closed)
                    testDataAdapter.SelectCommand.Connection.Close();
                // The inner message is put before the Spanish text as well as kept as the inner
                // exception.
                throw new Exception(exception.Message + "Ocurrió un error al realizar la consulta." , exception);
            }
            finally
            {
                if (testDataAdapter.SelectCommand.Connection.State != ConnectionState.Closed)
                    testDataAdapter.SelectCommand.Connection.Close();
            }

            return testTable;
        }

        protected DataSet GetDataSet(string procedureName)
        {
            DataSet testDataSet = new DataSet();
            SqlDataAdapter testDataAdapter = new SqlDataAdapter(strDatabaseOwner + procedureName, new SqlConnection(strConnectionString));
            testDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter testParameter in this.objParameters)
                testDataAdapter.SelectCommand.Parameters.Add(testParameter);

            try
            {
                // In SqlCommand a timeout of zero means no limit, so this call waits as long as
                // the procedure runs.
                testDataAdapter.SelectCommand.CommandTimeout = 00;
                testDataAdapter.SelectCommand.Connection.Open();
                // Each result set of the procedure becomes its own table in the DataSet.
                testDataAdapter.Fill(testDataSet);
            }
            catch (Exception exception)
            {
                if (testDataAdapter.SelectCommand.Connection.State != ConnectionState.Closed)
                    testDataAdapter.SelectCommand.Connection.Close();
                throw new Exception(exception.Message + "Ocurrió un error al realizar la consulta.", exception);
            }
            finally
            {
                if (testDataAdapter.SelectCommand.Connection.State != ConnectionState.Closed)
                    testDataAdapter.SelectCommand.Connection.Close();
            }

            return testDataSet;
        }

        /// <summary>
        /// Same as GetData, but the procedure name is used as given, with no owner prefix, for
        /// procedures outside the configured owner.
        /// </summary>
        protected DataTable GetDataNoOwner(string procedureName)
        {
            DataTable testTable = new DataTable();
            SqlDataAdapter testDataAdapter = new SqlDataAdapter(procedureName, new SqlConnection(strConnectionString));
            testDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter testParameter in this.objParameters)
                testDataAdapter.SelectCommand.Parameters.Add(testParameter);

            try
            {
                testDataAdapter.SelectCommand.Connection.Open();
                testDataAdapter.SelectCommand.CommandTimeout = 30000;
                testDataAdapter.Fill(testTable);
            }
            catch (Exception exception)
            {
                if (testDataAdapter.SelectCommand.Connection.State != ConnectionState.Closed)
                    testDataAdapter.SelectCommand.Connection.Close();
                throw new Exception(exception.Message + "Ocurrió un error al realizar la consulta.", exception);
            }
            finally
            {
                if (testDataAdapter.SelectCommand.Connection.State != ConnectionState.Closed)
                    testDataAdapter.SelectCommand.Connection.Close();
            }

            return testTable;
        }

        /// <summary>
        /// Turns "" into null so that AddParameter sends DBNull rather than an empty string; other
        /// strings are passed back unchanged.
        /// </summary>
        protected object VerifyEmptyString(string data)
        {
            if (data == null || data.Equals(""))
                return null;
            return data;
        }

        /// <summary>
        /// Returns the login at index 0 and the password at index 1, both encrypted. The login is
        /// the first name followed by the person id, so "Ana" and 42 give "Ana42". Adding the id
        /// always yields a non-empty string, so the empty check never turns the login into null.
        /// </summary>
        public string[] Generate_Login_and_Password(int id_persona, string primer_nombre, string primer_apellido, string strKey)
        {
            // Runs first, so a key shorter than eight characters throws before any login is built.
            KEY = strKey;
            string login = primer_nombre + id_persona.ToString();
            login = login == null || login == "" ? null : Encrypt(login);
            // A nine-character random password from ModelBase, stored only in encrypted form.
            string password = new ModelBase().GenerateRandomPassword(9);
            password = password == null || password == "" ? null : Encrypt(password);
            return new string[] { login, password };
        }

        private void ResetObjects()
        {
            // Replaces the DES provider with a fresh one before each Encrypt call.
            cryptoProvider = new DESCryptoServiceProvider();
        }

        /// <summary>
        /// Obtiene el codigo de encriptacion
        /// </summary>
        public string EncryptionKeyCode
        {
            get
            {
                string key = string.Empty;
                key = "YOUR_KEY";
                return key;
            }
        }

        /// <summary>
        /// Funcion de encriptacion usando un codigo de encriptacion
        /// </summary>
        /// <param name="sTexto">Texto a encriptar</param>
        public string Encrypt(string sTexto)
        {
            // The provider is replaced before the empty check, so this happens even when no text
            // is encrypted.
            ResetObjects();
            if (string.IsNullOrEmpty(sTexto))
            {
                // Null and "" come back unchanged rather than being encrypted.
                return sTexto;
            }
            ModelBase clsBase = new ModelBase();
            return clsBase.Encrypt(sTexto);
        }

        /// <summary>
        /// Funcion de desencriptacion usando un codigo de encriptacion
        /// </summary>
        /// <param name="sTexto">Texto a desencriptar</param>
        public string Decrypt(string sTexto)
        {
            // Unlike Encrypt, this has no empty check; null or "" go straight to ModelBase.
            ModelBase clsBase = new ModelBase();
            return clsBase.Decrypt(sTexto);
        }
        #endregion

        #region Getters
        /// <summary>
        /// Age in whole years counted from today's date, and 0 when no birth date is given.
        /// </summary>
        protected int GetAge(DateTime? birthDay)
        {
            if (!birthDay.HasValue)
                return 0;
            int diaN, mesN, añoN, diaA, mesA, añoA, edad;
            diaN = birthDay.Value.Day;
            mesN = birthDay.Value.Month;
            añoN = birthDay.Value.Year;
            diaA = DateTime.Now.Day;
            mesA = DateTime.Now.Month;
            añoA = DateTime.Now.Year;
            int yearDifference = añoA - añoN;
            edad = yearDifference;
            // Starts from the difference in years and takes one off when this year's birthday is
            // still ahead. For example, with a year difference of 24, a birth on day 15 of month 6
            // and today day 10 of month 6, the same-month branch sees 10 < 15 and gives 23. When
            // the birth month is earlier than today's month, the difference is kept.
            if (mesN == mesA && diaN == diaA)
                edad = yearDifference; // Es tú cumple!! así que la edad queda como estaba!!
            else if (mesN > mesA)
                edad--; // Aún no es tu cumple entonces tienes un año menos!!
            else if (añoN < añoA && mesN == mesA && diaA < diaN)
                edad--; // Todavía no es tu cumple entonces tienes un año menos!!
            else
                edad = yearDifference; // No te hemos felicitado así que la edad queda como estaba!
            return edad;
        }

        /// <summary>
        /// Each space-separated part is decrypted on its own, so the input must hold parts
        /// encrypted one by one, as GetEncryptFullName produces them.
        /// </summary>
        public string GetDecryptFullName(string fullName)
        {
            string fullNameDecrypted = string.Empty;
            if (fullName == null)
                return fullNameDecrypted;
            string[] names = fullName.Split(' ');
            foreach (string encryptedName in names)
            {
                fullNameDecrypted += Decrypt(encryptedName);
                // Every part gets a space after it, so the result ends with a trailing space: two
                // parts give "first second ". A null input gives "".
                fullNameDecrypted += " ";
            }
            return fullNameDecrypted;
        }

        /// <summary>
        /// Encrypts each space-separated part on its own and joins the results with single spaces,
        /// with none at the end.
        /// </summary>
        public string GetEncryptFullName(string fullName)
        {
            string fullNameEncrypted = string.Empty;
            if (fullName == null)
                return fullNameEncrypted;
            string[] names = fullName.Split(' ');
            foreach (string decryptedName in names)
            {
                // An empty first part encrypts to "" and leaves the result empty, so the next part
                // is added with no space before it: " x" gives just the encrypted "x".
                if (fullNameEncrypted == string.Empty)
                {
                    fullNameEncrypted += Encrypt(decryptedName);
                }
                else {
                    fullNameEncrypted += " "+Encrypt(decryptedName);
                }
            }
            return fullNameEncrypted;
        }
        #endregion
    }
}
