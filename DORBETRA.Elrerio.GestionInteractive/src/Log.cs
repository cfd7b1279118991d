/*
 * Provides static logging helpers that filter each message by a numeric threshold read from the
 * application settings. Messages that pass the filter are saved to the database through
 * LoggingModel.SaveLog. If that save throws, the failure and the original entry are formatted
 * together and appended to a fixed text file instead. The file write swallows its own errors, so a
 * failure at that last step does not escape RegisterLog.
 */
using DORBETRA.Elrerio.Language;
using System;
using System.Configuration;
using System.IO;
using System.Text;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    internal class Log
    {
        internal static void Info(string message)
        {
            // An entry is written only when the configured level is less than or equal to the enum
            // value of its kind. A higher setting therefore mutes the lower-valued kinds.
            if (GetLevelLog() <= (int)LogEnum.Info)
                RegisterLog(LogEnum.Info, message, null);
        }

        internal static void Warn(string message)
        {
            if (GetLevelLog() <= (int)LogEnum.Warn)
                RegisterLog(LogEnum.Warn, message, null);
        }

        internal static void Debug(string message)
        {
            if (GetLevelLog() <= (int)LogEnum.Debug)
                RegisterLog(LogEnum.Debug, message, null);
        }

        internal static void Error(string message)
        {
            Error(message, null);
        }

        internal static void Error(string message, Exception exception)
        {
            if (GetLevelLog() <= (int)LogEnum.Error)
                RegisterLog(LogEnum.Error, message, exception);
        }

        /// <summary>
        /// The exception must not be null, because its Message is read before any check. The same
        /// applies to Fatal(Exception).
        /// </summary>
        internal static void Error(Exception exception)
        {
            Error(exception.Message, exception);
        }

        internal static void Fatal(string message)
        {
            Fatal(message, null);
        }

        internal static void Fatal(string message, Exception exception)
        {
            if (GetLevelLog() <= (int)LogEnum.Fatal)
                RegisterLog(LogEnum.Fatal, message, exception);
        }

        internal static void Fatal(Exception exception)
        {
            Fatal(exception.Message, exception);
        }

        private static void RegisterLog(LogEnum logType, string message, Exception exception)
        {
            // The exception text is built before the try block so that both the database path and
            // the file fallback use the same text. For a null exception it is empty.
            var exceptionText = GetStrException(exception);
            try
            {
                Models.LoggingModel.SaveLog(logType, message, exceptionText);
            }
            catch (Exception ex)
            {
                // Format argument 0 is the save failure's message followed by its stack trace, if
                // any. Arguments 1 to 3 are the original kind, message and exception text, so the
                // file keeps the entry that could not be stored.
                var str_log = string.Format(LngPyxoomInt.LogSaveException, ex.Message + (ex.StackTrace ?? string.Empty), logType, message, exceptionText);
                RegisterLogFile(str_log);
            }
        }

        private static void RegisterLogFile(string log)
        {
            // Any error here, such as missing rights to create the folder or file, is discarded by
            // the empty catch. Nothing is reported.
            try
            {
                var rootPath = @"C:\PyxoomError";
                if (!Directory.Exists(rootPath)) Directory.CreateDirectory(rootPath);
                // Each entry is appended to Log.txt inside the folder, which was just created if
                // it was absent.
                rootPath += @"\Log.txt";
                var str_log = new StringBuilder();
                // Each entry is one line prefixed with the local time, for example 20240131154502
                // -> message. The StreamWriter opened below appends to the file rather than
                // overwriting it.
                str_log.AppendLine(DateTime.Now.ToString("yyyyMMddHHmmss") + " -> " + log);
                using (var wStream = new StreamWriter(rootPath, true))
                {
                    wStream.Write(str_log.ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the text recursively. It holds the message, then the stack trace when present,
        /// then the inner exception rendered by this same method. A chain of three exceptions is
        /// therefore nested two levels deep, and a null input returns an empty string.
        /// </summary>
        private static string GetStrException(Exception ex)
        {
            if (ex == null) return string.Empty;
            var content = new StringBuilder();
            content.AppendFormat("{0}: {1}", LngPyxoomInt.Exception, ex.Message);
            if (ex.StackTrace != null)
                content.AppendFormat("{0}{1}: {2}", Environment.NewLine, LngPyxoomInt.Trace, ex.StackTrace);
            if (ex.InnerException != null)
                content.AppendFormat("{0}{1}: {2}", Environment.NewLine, LngPyxoomInt.InnerException, GetStrException(ex.InnerException));
            return content.ToString();
        }

        private static int GetLevelLog()
        {
            var level_log = 0;
            // A missing setting returns 0. An unparseable value also ends as 0, because TryParse
            // writes 0 on failure.
            if (ConfigurationManager.AppSettings["LogDORBETRA"] == null) return level_log;
            int.TryParse(ConfigurationManager.AppSettings["LogDORBETRA"].ToString(), out level_log);
            return level_log;
        }
    }
}
