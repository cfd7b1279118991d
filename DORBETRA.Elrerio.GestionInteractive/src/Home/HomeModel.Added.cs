/*
 * Reads profile data for the home pages: a city's location label, the languages of the person
 * behind a user account, and that person's active linked documents with decrypted names and short
 * dates. Both public methods open their own context and turn the user id into a person id first,
 * while the label helper works on the caller's context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.GestionInteractive.Classes.Home;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Home
{
    partial class HomeModel
    {
        /// <summary>
        /// Texto de ubicación de una ciudad: "ciudad, estado, país"; vacío sin ciudad
        /// </summary>
        private string getstringLabelUbicacion(int? cityId, Entities context)
        {
            // Inner joins: a city whose estado or country row is missing also yields no row, and
            // so an empty label.
            var u = (from c in context.Ciudad
                     join e in context.Estado on c.id_estado equals e.id_estado
                     join p in context.Pais on e.id_pais equals p.id_pais
                     where c.id_ciudad == cityId
                     select new { ciudad = c.nombre, estado = e.nombre, pais = p.nombre }).FirstOrDefault();

            // Example: city A in state B of country C gives "A, B, C".
            return u == null ? string.Empty : string.Format("{0}, {1}, {2}", u.ciudad, u.estado, u.pais);
        }

        /// <summary>
        /// Idiomas actuales de la persona del usuario
        /// </summary>
        public List<LanguagesList> getIdiomasPersonaHistoria(int userId)
        {
            using (Entities context = new Entities())
            {
                // FirstOrDefault turns an unknown user into person id 0, and the query below then
                // looks up person 0.
                int personId = context.Usuario.Where(f => f.id_usuario == userId).Select(f => f.id_persona).FirstOrDefault();

                // The score goes to the first nullable argument when EsPorcentaje is true and to
                // the second otherwise, so a null EsPorcentaje counts as not a percentage;
                // LanguagesList is built in memory after ToList.
                return (from ip in context.Idioma_Persona
                        join ic in context.Idioma_Catalogo on ip.id_idioma equals ic.id_idioma
                        where ip.id_persona == personId
                        select new { ip.id_idioma, ic.nombre, ip.EsPorcentaje, ip.puntaje }).ToList()
                        .Select(f => new LanguagesList(f.id_idioma, f.nombre, f.EsPorcentaje == true ? f.puntaje : null, f.EsPorcentaje == true ? null : f.puntaje))
                        .ToList();
            }
        }

        /// <summary>
        /// Documentos vinculados que la persona del usuario tiene cargados y activos; qTicks solo evita la caché del navegador
        /// </summary>
        public List<object> getDocumentosVinculadosAdjuntos(int userId, long qTicks)
        {
            using (Entities context = new Entities())
            {
                // As in getIdiomasPersonaHistoria, an unknown user becomes person id 0.
                int personId = context.Usuario.Where(f => f.id_usuario == userId).Select(f => f.id_persona).FirstOrDefault();

                // Only rows with bit_activo true are read; decryption and date formatting run in
                // memory after ToList. ToShortDateString follows the current thread culture, and a
                // missing fecha_vigencia becomes an empty string.
                return (from dvp in context.Documento_Vinculado_Persona
                        join dv in context.Documento_Vinculado on dvp.id_documento_vinculado equals dv.id_documento_vinculado
                        where dvp.id_persona == personId && dvp.bit_activo == true
                        select new { dvp.id_documento, dvp.id_documento_vinculado, dv.nombre_documento, dvp.nombre_archivo, dvp.fecha_registro, dvp.fecha_vigencia }).ToList()
                        .Select(f => (object)new
                        {
                            f.id_documento,
                            f.id_documento_vinculado,
                            nombre_documento = Encryption.Decrypt(f.nombre_documento),
                            f.nombre_archivo,
                            fecha_registro = f.fecha_registro.ToShortDateString(),
                            fecha_vigencia = f.fecha_vigencia.HasValue ? f.fecha_vigencia.Value.ToShortDateString() : string.Empty
                        }).ToList();
            }
        }
    }
}
