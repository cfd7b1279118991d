/*
 * Records exceptions and messages in three places: the Windows Event Log, the SQL table
 * PyxoomUser.Logueo, and a text file under a fixed folder. LogExceptions turns an exception and
 * its whole inner-exception chain into one text and writes it to the event log. If that write
 * fails, it falls back to SaveError. Each LogSQLExceptions overload inserts one row per call and
 * opens and closes its own connection, and DeleteLogSQLException removes old rows from that table.
 * The only state is two static fields, the file name and the folder, shared by every caller.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace DORBETRA.Elrerio.Utility
{
    public class CatchError
    {

        /// <summary>
        /// SaveError builds its target file as path + fileName + ".txt".
        /// </summary>
        static string fileName = "PHErrors.txt";
        static string path = @"C:\PyxoomError\";
		
		/// <summary>
		/// Creating any instance resets the static fileName for every caller. None of the logging
		/// members need an instance, because they are all static.
		/// </summary>
		public CatchError()
        {
            fileName = "PHErrors.txt";
        }

        /// <summary>
        /// Each exception in the chain, outermost first, adds a block of type name, message and
        /// stack trace, with blank lines between them.
        /// </summary>
        public static void LogExceptions(Exception ex, string connectionString = "")
        {
            StringBuilder msg = new StringBuilder();
            msg.Append("Exception Type: " + Environment.NewLine);
            msg.Append(ex.GetType().Name);
            msg.Append(Environment.NewLine + Environment.NewLine);
            msg.Append("Message: " + Environment.NewLine);
            msg.Append(ex.Message + Environment.NewLine + Environment.NewLine);
            msg.Append("Stack Trace: " + Environment.NewLine);
            msg.Append(ex.StackTrace + Environment.NewLine + Environment.NewLine);

            // Follows InnerException links until one is null, so a chain of three exceptions
            // produces three blocks in the same text.
            Exception nested = ex.InnerException;
            while (nested != null)
            {
                msg.Append("Exception Type: " + Environment.NewLine);
                msg.Append(nested.GetType().Name);
                msg.Append(Environment.NewLine + Environment.NewLine);
                msg.Append("Message: " + Environment.NewLine);
                msg.Append(nested.Message + Environment.NewLine + Environment.NewLine);
                msg.Append("Stack Trace: " + Environment.NewLine);
                msg.Append(nested.StackTrace + Environment.NewLine + Environment.NewLine);
                nested = nested.InnerException;
            }


            try
            {
                // Creating an event source usually needs administrative rights. If that or the
                // write throws, the catch below takes over.
                if (!EventLog.SourceExists("PyxoomHelper"))
                    EventLog.CreateEventSource("PyxoomHelper", "Pyxoom");
                EventLog myLog = new EventLog { Source = "PyxoomHelper" };
                myLog.WriteEntry(msg.ToString(), EventLogEntryType.Error);

            }
            catch
            {
                // Only the top-level message reaches the file, not the assembled text with stack
                // traces and inner exceptions. An I/O failure here propagates to the caller of
                // LogExceptions.
                SaveError(ex.Message);
              
            }
        }
        /// <summary>
        /// Stores the stack trace in mensaje when there is one, otherwise the message, and stores
        /// the message in excepcion. An exception that was never thrown has a null StackTrace, so
        /// it falls back to Message. Errors from Open and the insert are caught and dropped, so
        /// database problems never reach the caller.
        /// </summary>
        public static void LogSQLExceptions(Exception ex, string connectionString, int idlogError = 4)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    using (SqlCommand sqlComm = new SqlCommand())
                    {
                        // fecha comes from the local clock of this process, not the database
                        // server's clock.
                        var log = new
                        {
                            logtypeId = idlogError,
                            date = DateTime.Now,
                            message = ex.StackTrace != null ? ex.StackTrace : ex.Message,
                            exception = ex.Message
                        };
                        sqlComm.Parameters.Clear();
                        sqlComm.Connection = conn;
                        sqlComm.CommandText = @"insert into PyxoomUser.Logueo(id_tipo_log,fecha,mensaje,excepcion) values(@id_tipo_log,@fecha,@mensaje,@excepcion)";
                        sqlComm.Parameters.AddWithValue("@id_tipo_log", log.logtypeId);
                        sqlComm.Parameters.AddWithValue("@fecha", log.date);
                        sqlComm.Parameters.AddWithValue("@mensaje", log.message);
                        sqlComm.Parameters.AddWithValue("@excepcion", log.exception);
                        sqlComm.ExecuteNonQuery();

                    }

                }
                catch (Exception)
                {

                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Writes the same text into both mensaje and excepcion. Unlike the Exception overload,
        /// failures from Open or ExecuteNonQuery propagate; the finally block only closes the
        /// connection.
        /// </summary>
        public static void LogSQLExceptions(string messageException, string connectionString, int idlogError = 4)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    using (SqlCommand sqlComm = new SqlCommand())
                    {
                        var log = new
                        {
                            logtypeId = idlogError,
                            date = DateTime.Now,
                            message = messageException,
                            exception = messageException
                        };
                        sqlComm.Parameters.Clear();
                        sqlComm.Connection = conn;
                        sqlComm.CommandText = @"insert into PyxoomUser.Logueo(id_tipo_log,fecha,mensaje,excepcion) values(@id_tipo_log,@fecha,@mensaje,@excepcion)";
                        sqlComm.Parameters.AddWithValue("@id_tipo_log", log.logtypeId);
                        sqlComm.Parameters.AddWithValue("@fecha", log.date);
                        sqlComm.Parameters.AddWithValue("@mensaje", log.message);
                        sqlComm.Parameters.AddWithValue("@excepcion", log.exception);
                        sqlComm.ExecuteNonQuery();

                    }

                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Performs the same insert as the overload above, with the type id fixed at 4. A call with
        /// exactly two strings binds to this overload, because C# prefers the candidate that needs
        /// no omitted optional argument.
        /// </summary>
        public static void LogSQLExceptions(string messageException, string connectionString)
        {
            var idlogError = 4;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    using (SqlCommand sqlComm = new SqlCommand())
                    {
                        var log = new
                        {
                            logtypeId = idlogError,
                            date = DateTime.Now,
                            message = messageException,
                            exception = messageException
                        };
                        sqlComm.Parameters.Clear();
                        sqlComm.Connection = conn;
                        sqlComm.CommandText = @"insert into PyxoomUser.Logueo(id_tipo_log,fecha,mensaje,excepcion) values(@id_tipo_log,@fecha,@mensaje,@excepcion)";
                        sqlComm.Parameters.AddWithValue("@id_tipo_log", log.logtypeId);
                        sqlComm.Parameters.AddWithValue("@fecha", log.date);
                        sqlComm.Parameters.AddWithValue("@mensaje", log.message);
                        sqlComm.Parameters.AddWithValue("@excepcion", log.exception);
                        sqlComm.ExecuteNonQuery();

                    }

                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Deletes every row whose fecha is more than 30 days before the database server's current
        /// time. For example, a row written 31 days ago is removed and one written 29 days ago
        /// stays. Errors propagate to the caller.
        /// </summary>
        public static void DeleteLogSQLException(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();

                    using (SqlCommand sqlComm = new SqlCommand())
                    {
               
                        sqlComm.Parameters.Clear();
                        sqlComm.Connection = conn;
                        sqlComm.CommandText = @"delete from PyxoomUser.Logueo where fecha<DATEADD(dd,-30, getdate())";
                        sqlComm.ExecuteNonQuery();

                    }

                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Creates the folder on first use, then appends the text followed by a newline. File I/O
        /// errors are not caught, which matters when LogExceptions calls this from inside its
        /// catch.
        /// </summary>
        public static void SaveError(string error)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            File.AppendAllText(String.Format(path + "{0}.txt", fileName), error.ToString() + Environment.NewLine);
        }

        /// <summary>
        /// The path parameter hides the static field, so the folder comes from the caller while the
        /// file name still comes from fileName.
        /// </summary>
        static void SaveError(string path, string error)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            File.AppendAllText(String.Format(path + "{0}.txt", fileName), error.ToString() + Environment.NewLine);
        }
    }
}
