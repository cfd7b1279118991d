/*
 * Runs stored procedures over ADO.NET for derived business classes, and encrypts or decrypts short
 * strings. A derived class first calls ResetParameters, then the AddParameter methods to fill the
 * shared parameter list, then one of ExecuteAction, ExecuteScalar, GetData or GetDataSet. Each of
 * these prefixes the procedure name with the owner schema, attaches the list, opens a connection
 * built from the Entity Framework connection string, and closes it before returning or rethrowing.
 * Failures surface as a plain Exception that wraps the original error. Encrypt and Decrypt use DES
 * with key bytes derived from EncryptionKeyCode, and Generate_Login_and_Password uses Encrypt to
 * produce an encrypted login and random password pair.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using System;



using DORBETRA.Elrerio.Helper.Models;


namespace DORBETRA.Elrerio.Helper.Models.Reports 
{
	/// <summary>
	/// Clase base donde se encuentran los métodos que llaman a un Stored Procedure de la Base de Datos
	/// </summary>
	public class BaseBusinessComponent
	{
		private const string DATABASE_OWNER = "DATABASE_OWNER";

		private bool blnProcedureMode;
		/// <summary>
		/// Schema prefix joined to every procedure name, so a procedure "GetX" runs as
		/// "ElrerioUser.GetX"; it is fixed in the constructor.
		/// </summary>
		private string strDatabaseOwner;
		private string strConnectionString;
		/// <summary>
		/// Parameters accumulated by the AddParameter methods and read by every execution method.
		/// Executing does not clear this list, and a SqlParameter can belong to only one command's
		/// Parameters collection at a time, so ResetParameters must run before the parameters for
		/// the next call are added.
		/// </summary>
		private List<SqlParameter> objParameters;



		private string _Key;
		/// <summary>
		/// Replaced with a fresh provider by ResetObjects at the start of each Encrypt and Decrypt
		/// call.
		/// </summary>
		private DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();


		/// <summary>
		/// Inicializa el componente de negocio con la cadena de conexión.
		/// </summary>
		protected BaseBusinessComponent() 
		{
			this.blnProcedureMode = false;
			this.objParameters = new List<SqlParameter>();
            

            Entities db = new Entities();


            // The Entity Framework context is read only for its connection string, which every
            // ADO.NET call in this class then reuses.
            this.strConnectionString = db.Database.Connection.ConnectionString;
            this.strDatabaseOwner = "ElrerioUser.";
        }




		/// <summary>
		/// Indica si el componente de negocio trabaja en modo procedimiento.
		/// </summary>
		private Boolean ProcedureMode
		{
			get 
			{
				return this.blnProcedureMode;
			}
			set 
			{
				this.blnProcedureMode = value;
			}
		}


		public string KEY {
			get { return _Key; }
			// Keeps only the first eight characters; a null value or one shorter than eight
			// characters throws from Substring.
			set { _Key = value.Substring(0,8); }
		}



		protected void ResetParameters() 
		{
			// Must be called between procedure calls, since the list otherwise carries the
			// previous call's parameters into the next one.
			this.objParameters.Clear();
		}


		protected void AddParameter(string name , Object value, Boolean nullable) 
		{
			SqlParameter objParameter; 

			// A C# null becomes DBNull.Value so the parameter is sent as SQL NULL; the name always
			// gets an "@" prefix, so "Id" becomes "@Id".
			if (value == null) 
			{
				objParameter = new SqlParameter("@" + name , System.DBNull.Value );
			} 
			else 
			{
				objParameter = new SqlParameter("@" + name , value);
			}

			objParameter.IsNullable = nullable;
			this.objParameters.Add(objParameter);
		}

		/// <summary>
		/// Adds an input parameter that is never sent as NULL.
		/// </summary>
		protected void AddParameter(string name , Object value) 
		{
			AddParameter(name, value, false);
		}

		/// <summary>
		/// Same null handling as AddParameter, but the parameter is marked InputOutput and returned
		/// so the caller can read its Value after the procedure has run.
		/// </summary>
		protected SqlParameter AddParameterInputOutput(string name , Object value, Boolean nullable)
		{
			SqlParameter objParameter;

			if (value == null)
			{
				objParameter = new SqlParameter("@" + name, System.DBNull.Value);
			}
			else
			{
				objParameter = new SqlParameter("@" + name, value);
			}

			objParameter.IsNullable = nullable;
			objParameter.Direction = ParameterDirection.InputOutput;
			this.objParameters.Add(objParameter);

			return objParameter;
		}

		/// <summary>
		/// Sets SqlDbType explicitly instead of leaving ADO.NET to infer the type from the value's
		/// CLR type.
		/// </summary>
		protected void AddParameter(string name , Object value, Boolean nullable , SqlDbType dataType) 
		{
			SqlParameter objParameter;
			if (value == null) 
			{
				objParameter = new SqlParameter("@" + name , System.DBNull.Value );
			} 
			else 
			{
				objParameter = new SqlParameter("@" + name , value);
			}
			objParameter.IsNullable = nullable;
			objParameter.SqlDbType = dataType;
			this.objParameters.Add(objParameter);
		}

		/// <summary>
		/// Adds an explicit Size to the typed overload, for example a length of 50 for a character
		/// column.
		/// </summary>
		protected void AddParameter(string name , Object value, Boolean nullable , SqlDbType dataType , int length) 
		{
			SqlParameter objParameter;
			if (value == null) 
			{
				objParameter = new SqlParameter("@" + name , System.DBNull.Value );
			} 
			else 
			{
				objParameter = new SqlParameter("@" + name , value);
			}
			objParameter.IsNullable = nullable;
			objParameter.SqlDbType = dataType;
			objParameter.Size = length;
			this.objParameters.Add(objParameter);
		}

		/// <summary>
		/// Realiza una acción en la base de datos.
		/// </summary>
		protected void ExecuteAction(string procedureName) 
		{
			// Each call gets a new connection, and the command text is the owner prefix plus
			// procedureName.
			SqlCommand objCommand = new SqlCommand(this.strDatabaseOwner + procedureName , new SqlConnection(this.strConnectionString));  
			objCommand.CommandType = CommandType.StoredProcedure;
			foreach (SqlParameter objParameter in this.objParameters) 
			{
				objCommand.Parameters.Add(objParameter);
			}
			objCommand.Connection.Open();
			try 
			{
				// CommandTimeout is in seconds, so 80000 allows about 22 hours before the call is
				// aborted.
				objCommand.CommandTimeout = 80000;
				// The returned reader is never read; the procedure runs for its side effects, and
				// the connection is closed in finally.
				objCommand.ExecuteReader();
			} 
			catch (Exception ex) 
			{
				if (objCommand.Connection.State != ConnectionState.Closed) 
				{
					objCommand.Connection.Close();
				}
				// The original exception, such as a SqlException, is kept only as InnerException,
				// so callers must look there for the database error.
				throw new Exception("Ocurrió un error al afectar la BD. " , ex);
			} 
			finally 
			{
				if (objCommand.Connection.State != ConnectionState.Closed) 
				{
					objCommand.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Actualiza un datatable.
		/// </summary>
		protected void ExecuteAction(string procedureName , DataTable table) 
		{
			SqlDataAdapter objDataAdapter = new SqlDataAdapter();
			// A table with no rows opens no connection and does nothing.
			if (table.Rows.Count != 0) 
			{
				SqlConnection objConnection = new SqlConnection(strConnectionString);
				objConnection.Open();
				// Both adapter commands run on this one connection inside the "SaveData"
				// transaction.
				SqlTransaction objTransaction = objConnection.BeginTransaction("SaveData");
				try 
				{
					// Insert and update call the same procedure; SqlDataAdapter.Update sends rows
					// in the Added state through InsertCommand, rows in the Modified state through
					// UpdateCommand, and skips Unchanged rows.
					objDataAdapter.InsertCommand = new SqlCommand(this.strDatabaseOwner + procedureName , objConnection , objTransaction);
					objDataAdapter.UpdateCommand = new SqlCommand(this.strDatabaseOwner + procedureName , objConnection , objTransaction);

					objDataAdapter.InsertCommand.CommandType = CommandType.StoredProcedure;
					objDataAdapter.UpdateCommand.CommandType = CommandType.StoredProcedure;

					SqlParameter objParameter;

					// Only the names of the stored parameters matter here. Each becomes a fresh
					// parameter bound to the column of the same name without the "@", so "@Nombre"
					// reads column "Nombre" of each row. The two loops build separate instances
					// because one SqlParameter cannot sit in two commands.
					foreach (SqlParameter param in this.objParameters) 
					{
						objParameter = new SqlParameter(param.ParameterName , System.DBNull.Value);
						objParameter.SourceColumn = objParameter.ParameterName.Remove(0 , 1);
						objDataAdapter.InsertCommand.Parameters.Add(objParameter);
					}
					foreach (SqlParameter param in this.objParameters) 
					{
						objParameter = new SqlParameter(param.ParameterName , System.DBNull.Value);
						objParameter.SourceColumn = objParameter.ParameterName.Remove(0 , 1);
						objDataAdapter.UpdateCommand.Parameters.Add(objParameter);
					}
					objDataAdapter.Update(table);
				} 
				catch (Exception ex) 
				{
					// The catch closes the connection after rolling back, so the finally block
					// below finds it closed and skips the commit.
					objTransaction.Rollback();

					if (objConnection.State != ConnectionState.Closed) 
					{
						objConnection.Close();
					}
					throw new Exception("Ocurrió un error al afectar la BD. " , ex);
				} 
				finally 
				{
					if (objConnection.State != ConnectionState.Closed) 
					{
						// On the success path the connection is still open here, so the
						// transaction commits before the connection closes.
						objTransaction.Commit(); 
						objConnection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Realiza una acción en la base de datos.
		/// </summary>
		protected object ExecuteScalar(string procedureName) 
		{
			SqlCommand objCommand;
			object value = null;
			objCommand = new SqlCommand(this.strDatabaseOwner + procedureName , new SqlConnection(this.strConnectionString));
			objCommand.CommandType = CommandType.StoredProcedure;
			foreach (SqlParameter objParameter in this.objParameters) 
			{
				objCommand.Parameters.Add(objParameter);
			}
			objCommand.Connection.Open();
			try 
			{
				value = objCommand.ExecuteScalar();
			} 
			catch (Exception ex) 
			{
				if (objCommand.Connection.State != ConnectionState.Closed) 
				{
					objCommand.Connection.Close();
				}
				throw new Exception("Ocurrió un error al accesar la BD. " , ex);
			} 
			finally 
			{
				if (objCommand.Connection.State != ConnectionState.Closed) 
				{
					objCommand.Connection.Close();
				}
			}
			return value;
		}



		/// <summary>
		/// Regresa en un datatable los datos de la base de datos.
		/// </summary>
		protected DataTable GetData(string procedureName) 
		{
			DataTable datos = new DataTable();
			SqlDataAdapter objAdapter = new SqlDataAdapter(this.strDatabaseOwner + procedureName , new SqlConnection(this.strConnectionString));
			objAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			foreach (SqlParameter objParameter in this.objParameters) 
			{
				objAdapter.SelectCommand.Parameters.Add(objParameter);
			}
			try 
			{
				objAdapter.SelectCommand.Connection.Open();
                // A timeout of 30000 seconds allows a little over 8 hours.
                objAdapter.SelectCommand.CommandTimeout = 30000;

                objAdapter.Fill(datos);
            } 
			catch (Exception ex) 
			{
				if (objAdapter.SelectCommand.Connection.State != ConnectionState.Closed) 
				{
					objAdapter.SelectCommand.Connection.Close();
				}
				// The message is the inner error text followed directly by the Spanish suffix,
				// with no separator between them.
				throw new Exception(ex.Message + "Ocurrió un error al realizar la consulta." , ex);
			} 
			finally 
			{
				if (objAdapter.SelectCommand.Connection.State != ConnectionState.Closed) 
				{
					objAdapter.SelectCommand.Connection.Close();
				}
			}
			return datos;
		}

		/// <summary>
		/// Regresa en un dataset los datos de la base de datos.
		/// </summary>
		protected DataSet GetDataSet(string procedureName) 
		{
			DataSet datos = new DataSet();
			SqlDataAdapter objAdapter = new SqlDataAdapter(this.strDatabaseOwner + procedureName , new SqlConnection(this.strConnectionString));
			objAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			foreach (SqlParameter objParameter in this.objParameters) 
			{
				objAdapter.SelectCommand.Parameters.Add(objParameter);
			}
			try 
			{
				// A timeout of 0 means the command waits without limit.
				objAdapter.SelectCommand.CommandTimeout = 0;
				objAdapter.SelectCommand.Connection.Open();
				objAdapter.Fill(datos);
			} 
			catch (Exception ex) 
			{
				if (objAdapter.SelectCommand.Connection.State != ConnectionState.Closed) 
				{
					objAdapter.SelectCommand.Connection.Close();
				}
				throw new Exception(ex.Message + "Ocurrió un error al realizar la consulta." , ex);
			} 
			finally 
			{
				if (objAdapter.SelectCommand.Connection.State != ConnectionState.Closed) 
				{
					objAdapter.SelectCommand.Connection.Close();
				}
			}
			return datos;
		}

		/// <summary>
		/// Turns null and "" into null, which AddParameter then sends as DBNull; a string of spaces
		/// such as " " is returned unchanged.
		/// </summary>
		protected Object VerifyEmptyString(String data) 
		{
			if (data == null || data.Equals("")) 
			{
				return null;
			}
			else 
			{
				return data;
			}
		}



        /// <summary>
        /// The login is primer_nombre followed by id_persona, so "Ana" and 42 give "Ana42", and a
        /// null name gives just "42". The password comes from GenerateRandomPassword called with 9.
        /// Both are encrypted and returned in the order login, password. A strKey shorter than
        /// eight characters throws when it is assigned to KEY.
        /// </summary>
        public string[] Generate_Login_and_Password(int id_persona, string primer_nombre, string primer_apellido, string strKey) {

            KEY = strKey;
            string strUsuario = Convert.ToString(primer_nombre) + Convert.ToString(id_persona),
                    strPassword = new BaseModel().GenerateRandomPassword(9);

            strUsuario = ((strUsuario == null) || (strUsuario == "")) ? null : Encrypt(strUsuario);
            strPassword = ((strPassword == null) || (strPassword == "")) ? null : Encrypt(strPassword);

            return new string[] {strUsuario, strPassword};
        }


        private void ResetObjects() 
		{
			this.cryptoProvider = new DESCryptoServiceProvider();
		}


        /// <summary>
        /// Encrypt and Decrypt both derive their DES key from this value as ASCII bytes, so
        /// changing it leaves every previously encrypted string unreadable; DES needs exactly eight
        /// key bytes.
        /// </summary>
        public string EncryptionKeyCode {
            get {
                return "CHANGEME";
            }
        }

        public string Encrypt(string sTexto) {
            ResetObjects();
            // Null and empty strings are returned as they are, without encryption.
            if (String.IsNullOrEmpty(sTexto))
                return sTexto;

            //Take the encryption key and turn it into a byte array
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(EncryptionKeyCode);

            using (var ms = new MemoryStream()) {
                var crypto = new CryptoStream(ms, cryptoProvider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
                var writer = new StreamWriter(crypto);
                writer.Write(sTexto);
                // The writer must be flushed before FlushFinalBlock, so that all text bytes reach
                // the cipher before the final padded block is written.
                writer.Flush();
                crypto.FlushFinalBlock();
                writer.Flush();
                // GetBuffer can return an array longer than the written data, so only the first
                // ms.Length bytes are Base64-encoded.
                return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
            }
        }

        public string Decrypt(string sTexto) 
        {
            var ms = new MemoryStream();


            ResetObjects();

			// Null and empty input is returned unchanged, mirroring Encrypt.
			if (String.IsNullOrEmpty(sTexto))
				return sTexto;
            

			cryptoProvider = new DESCryptoServiceProvider();
			ms.Position = 0;


			// Input must be valid Base64, or FromBase64String throws FormatException; a value
			// produced with a different key usually fails with a CryptographicException when the
			// padding is checked.
			ms = new MemoryStream(Convert.FromBase64String(sTexto));


			var crypto = new CryptoStream(ms, cryptoProvider.CreateDecryptor(System.Text.Encoding.ASCII.GetBytes(EncryptionKeyCode), System.Text.Encoding.ASCII.GetBytes(EncryptionKeyCode)), CryptoStreamMode.Read);

			var r = new StreamReader(crypto);

			// ReadToEnd pulls the bytes through the decryptor and decodes them as text, giving
			// back the string that was passed to Encrypt.
			return r.ReadToEnd();
		}


    }
}
