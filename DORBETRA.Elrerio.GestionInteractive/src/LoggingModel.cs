/*
 * Reads and writes log entries and log types in the database through Entity Framework contexts.
 * SaveLog is the target that Log writes to. GetLogTypes, ClearLog and GetLog offer listing,
 * purging and filtered querying of stored entries.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    internal class LoggingModel
    {
        internal static List<CatalogItem> GetLogTypes()
        {
            using (var entity = new Entities())
            {
                // ToList runs the query before the using block disposes the context. A deferred
                // query would fail after disposal.
                return entity.TipoLog.Select(tl => new CatalogItem { Id = tl.id_tipo_log, Name = tl.nombre }).ToList();
            }
        }

        internal static void SaveLog(LogEnum logType, string message, string exception)
        {
            using (var entity = new Entities())
            {
                // The entry time is DateTime.Now, in local server time, taken when the entry is
                // saved.
                var log = new Logueo { id_tipo_log = (int)logType, mensaje = message, excepcion = exception, fecha = DateTime.Now };
                entity.Logueo.Add(log);
                entity.SaveChanges();
            }
        }

        internal static void ClearLog(DateTime date)
        {
            using (var entity = new Entities())
            {
                // Deletes only entries strictly older than the given date. Entries stamped exactly
                // at that instant are kept.
                var logs = entity.Logueo.Where(f => f.fecha < date);
                entity.Logueo.RemoveRange(logs);
                entity.SaveChanges();
            }
        }

        internal static IQueryable<LogItem> GetLog(LogEnum logType, string message)
        {
            message = message ?? string.Empty;
            // The context is not disposed here, so the returned query stays usable. It runs
            // against the database only when the caller enumerates it.
            var context = new Entities();
            // LogEnum.All turns off the type filter, and an empty message, including a null one,
            // turns off the text filter. The inner join drops entries whose type id has no
            // matching TipoLog row.
            var result = from l in context.Logueo
                         join tl in context.TipoLog on l.id_tipo_log equals tl.id_tipo_log
                         where (logType == LogEnum.All || l.id_tipo_log == (int)logType) && (message.Length == 0 || l.mensaje.Contains(message))
                         select new LogItem
                         {
                             Id = l.Id,
                             LogType = tl.nombre,
                             Message = l.mensaje,
                             Exception = l.excepcion,
                             Date = l.fecha
                         };
            return result;
        }
    }
}
