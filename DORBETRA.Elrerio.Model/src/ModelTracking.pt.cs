using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The grid columns each user chooses to see (Columnas_Usuario, Columna_Usuario_Documentos).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// Every column with codigo, nombre_columna and bit_activo (the user chose it); bit_remover false.
        /// </summary>
        public DataTable GetUserColumns(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from c in context.Columnas_Usuario
                        orderby c.id_columna_usuario
                        select new
                        {
                            c.id_columna_usuario,
                            c.nombre_columna,
                            c.codigo,
                            bit_activo = context.Usuario_Columnas_Usuario.Any(u => u.id_usuario == userID && u.id_columna_usuario == c.id_columna_usuario),
                            bit_remover = false
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// The columns of the person history grid: the user's columns.
        /// </summary>
        public DataTable GetUserColumnsAddPerson(int userID)
        {
            return GetUserColumns(userID);
        }

        /// <summary>
        /// Keeps only the given column codes as the user's columns (none when null).
        /// </summary>
        public void SaveUserColumns(int userID, string[] codes)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                context.Usuario_Columnas_Usuario.DeleteAllOnSubmit(context.Usuario_Columnas_Usuario.Where(u => u.id_usuario == userID));
                if (codes != null)
                    context.Usuario_Columnas_Usuario.InsertAllOnSubmit(context.Columnas_Usuario.Where(c => codes.Contains(c.codigo)).ToList()
                        .Select(c => new Usuario_Columnas_Usuario { id_usuario = userID, id_columna_usuario = c.id_columna_usuario }));
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// The shared documents grid's columns with codigo, nombre_columna, modulo and bit_activo.
        /// </summary>
        public DataTable GetUserColumnsDocuments(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from c in context.Columna_Usuario_Documentos
                        orderby c.id_columna_usuario_documento
                        select new
                        {
                            c.id_columna_usuario_documento,
                            c.nombre_columna,
                            c.codigo,
                            c.modulo,
                            bit_activo = context.usuario_columna_usuario_documentos.Any(u => u.id_usuario == userID && u.columna_usuario == c.id_columna_usuario_documento)
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// Keeps only the given codes as the user's shared documents columns (none when null).
        /// </summary>
        public void SaveUserColumnsDocuments(int userID, string[] codes)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                context.usuario_columna_usuario_documentos.DeleteAllOnSubmit(context.usuario_columna_usuario_documentos.Where(u => u.id_usuario == userID));
                if (codes != null)
                    context.usuario_columna_usuario_documentos.InsertAllOnSubmit(context.Columna_Usuario_Documentos.Where(c => codes.Contains(c.codigo)).ToList()
                        .Select(c => new usuario_columna_usuario_documentos { id_usuario = userID, columna_usuario = c.id_columna_usuario_documento }));
                context.SubmitChanges();
            }
        }
    }
}
