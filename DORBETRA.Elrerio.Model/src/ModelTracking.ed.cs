/*
 * Reads one company's segments from the database, sorted by name, into a dictionary that maps each
 * segment id, as text, to its name.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelTracking
    {
        /// <summary>
        /// Segmentos de la empresa (id, nombre), ordenados por nombre.
        /// </summary>
        public Dictionary<string, string> GetSegments(int companyID)
        {
            // The dictionary is fully built before the context is disposed, so callers get plain
            // data with no open query behind it.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return context.Segmento.Where(s => s.id_empresa == companyID).OrderBy(s => s.nombre).ToList()
                    .ToDictionary(s => s.id_segmento.ToString(), s => s.nombre);
        }
    }
}
