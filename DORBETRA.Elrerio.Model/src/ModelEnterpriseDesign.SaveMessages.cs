/*
 * Stores each company's interactive texts (welcome, welcome instruction, goodbye, privacy notice
 * and internal privacy notice) per language in Texto_idioma, passing each text through Encrypt
 * first, and records which roles may share documents. Each text saver joins
 * EmpresaTextosInteractive to Texto_idioma through one text-id column, then either updates the
 * matching row or builds a new one keyed one past the current maximum id. SaveMessage runs three
 * savers in order on one shared context. SaveParametersSharedDocuments parses a delimited role
 * list and updates or inserts one configuration row per role.
 */
using System;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        #region Private Methods

        /// <summary>
        /// Hands the exception to LogSQLExceptions; none of the save methods in this file catch
        /// exceptions, so their failures reach the caller rather than this method.
        /// </summary>
        private void GuardarError(Exception e)
        {
            LogSQLExceptions(e);
        }

        #endregion       

        /// <summary>
        /// One context serves all three saves, but each helper calls SubmitChanges itself, so if
        /// the goodbye save throws, the welcome and instruction texts have already been submitted.
        /// </summary>
        public void SaveMessage(int companyId, string message_bienvenida, string message_inst, string message_despedida, int languageId) 
        {
            using (ElrerioDataContext c = new ElrerioDataContext())
            {
                SaveTextoInteractiveWelcome(c, companyId, languageId, message_bienvenida);
                SaveTextoInteractiveWelcomeInstruction(c, companyId, languageId, message_inst);
                SaveTextoInteractiveGoodBye(c, companyId, languageId, message_despedida);
            }                            
        }

        private void SaveTextoInteractiveWelcome(ElrerioDataContext context, int companyId, int languageId, string text)
        {
            bool isnewTextoIdioma = false;
            // SingleOrDefault returns null when the company has no text in this language, and
            // throws if more than one row matches the company and language.
            var textoIdioma = (from eti in context.EmpresaTextosInteractive
                               join ti in context.Texto_idioma on eti.id_texto_bienvenida equals ti.id_texto
                               where (eti.id_empresa == companyId && ti.id_idioma == languageId)
                               select ti).SingleOrDefault();            
            if (textoIdioma == null)
            {
                // The new key is one past the largest existing id_texto_idioma, e.g. a maximum of
                // 120 gives 121; Max over an empty table throws, so at least one row must already
                // exist.
                long idMax = context.Texto_idioma.Select(f => f.id_texto_idioma).Max();
                // Reuses the company's existing welcome text id so the new language row joins the
                // same text group; if the company has no EmpresaTextosInteractive row,
                // SingleOrDefault yields the column type's default value.
                var idTextoExist = context.EmpresaTextosInteractive.Where(f => f.id_empresa == companyId).Select(f => f.id_texto_bienvenida).SingleOrDefault();
                textoIdioma = new Texto_idioma() { id_texto_idioma = idMax + 1, id_texto = idTextoExist, id_idioma = languageId };
                isnewTextoIdioma = true;
            }
            textoIdioma.texto = Encrypt(text);
            // Only new rows need InsertOnSubmit; a row found by the query is tracked by the
            // context, so assigning texto is enough for SubmitChanges to update it.
            if (isnewTextoIdioma) context.Texto_idioma.InsertOnSubmit(textoIdioma);
            context.SubmitChanges();
        }

        /// <summary>
        /// Same steps as SaveTextoInteractiveWelcome, keyed on id_texto_instrBienvenida instead of
        /// the welcome column.
        /// </summary>
        private void SaveTextoInteractiveWelcomeInstruction(ElrerioDataContext context, int companyId, int languageId, string text)
        {
            bool isnewTextoIdioma = false;
            var textoIdioma = (from eti in context.EmpresaTextosInteractive
                               join ti in context.Texto_idioma on eti.id_texto_instrBienvenida equals ti.id_texto
                               where (eti.id_empresa == companyId && ti.id_idioma == languageId)
                               select ti).SingleOrDefault();
            if (textoIdioma == null)
            {
                long idMax = context.Texto_idioma.Select(f => f.id_texto_idioma).Max();
                var idTextoExist = context.EmpresaTextosInteractive.Where(f => f.id_empresa == companyId).Select(f => f.id_texto_instrBienvenida).SingleOrDefault();
                textoIdioma = new Texto_idioma() { id_texto_idioma = idMax + 1, id_texto = idTextoExist, id_idioma = languageId };
                isnewTextoIdioma = true;
            }
            textoIdioma.texto = Encrypt(text);
            if (isnewTextoIdioma) context.Texto_idioma.InsertOnSubmit(textoIdioma);
            context.SubmitChanges();
        }

        /// <summary>
        /// Same steps as SaveTextoInteractiveWelcome, keyed on id_texto_despedida.
        /// </summary>
        private void SaveTextoInteractiveGoodBye(ElrerioDataContext context, int companyId, int languageId, string text)
        {
            bool isnewTextoIdioma = false;
            var textoIdioma = (from eti in context.EmpresaTextosInteractive
                               join ti in context.Texto_idioma on eti.id_texto_despedida equals ti.id_texto
                               where (eti.id_empresa == companyId && ti.id_idioma == languageId)
                               select ti).SingleOrDefault();
            if (textoIdioma == null)
            {
                long idMax = context.Texto_idioma.Select(f => f.id_texto_idioma).Max();
                var idTextoExist = context.EmpresaTextosInteractive.Where(f => f.id_empresa == companyId).Select(f => f.id_texto_despedida).SingleOrDefault();
                textoIdioma = new Texto_idioma() { id_texto_idioma = idMax + 1, id_texto = idTextoExist, id_idioma = languageId };
                isnewTextoIdioma = true;
            }
            textoIdioma.texto = Encrypt(text);
            if (isnewTextoIdioma) context.Texto_idioma.InsertOnSubmit(textoIdioma);
            context.SubmitChanges();
        }

        /// <summary>
        /// Same lookup, new-key and encrypt steps as the message savers, on the
        /// id_texto_avisoPrivacidad column, but with its own context and a single SubmitChanges.
        /// </summary>
        public void SavePrivacy(int companyId, string noticeOfPrivacity, int languageId)
        {
            bool isnewTextoIdioma = false;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var textoIdioma = (from eti in context.EmpresaTextosInteractive
                                   join ti in context.Texto_idioma on eti.id_texto_avisoPrivacidad equals ti.id_texto
                                   where (eti.id_empresa == companyId && ti.id_idioma == languageId)
                                   select ti).SingleOrDefault();
                if (textoIdioma == null)
                {
                    long idMax = context.Texto_idioma.Select(f => f.id_texto_idioma).Max();
                    var idTextoPrivacyExist = context.EmpresaTextosInteractive.Where(f => f.id_empresa == companyId).Select(f => f.id_texto_avisoPrivacidad).SingleOrDefault();
                    textoIdioma = new Texto_idioma() { id_texto_idioma = idMax + 1, id_texto = idTextoPrivacyExist, id_idioma = languageId };
                    isnewTextoIdioma = true;
                }
                textoIdioma.texto = Encrypt(noticeOfPrivacity);
                if(isnewTextoIdioma) context.Texto_idioma.InsertOnSubmit(textoIdioma);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Identical to SavePrivacy except that it joins on id_texto_avisoInternoPrivacidad.
        /// </summary>
        public void SaveInternPrivacy(int companyId, string noticeOfPrivacity, int languageId)
        {
            bool isnewTextoIdioma = false;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var textoIdioma = (from eti in context.EmpresaTextosInteractive
                                   join ti in context.Texto_idioma on eti.id_texto_avisoInternoPrivacidad equals ti.id_texto
                                   where (eti.id_empresa == companyId && ti.id_idioma == languageId)
                                   select ti).SingleOrDefault();
                if (textoIdioma == null)
                {
                    long idMax = context.Texto_idioma.Select(f => f.id_texto_idioma).Max();
                    var idTextoPrivacyExist = context.EmpresaTextosInteractive.Where(f => f.id_empresa == companyId).Select(f => f.id_texto_avisoInternoPrivacidad).SingleOrDefault();
                    textoIdioma = new Texto_idioma() { id_texto_idioma = idMax + 1, id_texto = idTextoPrivacyExist, id_idioma = languageId };
                    isnewTextoIdioma = true;
                }
                textoIdioma.texto = Encrypt(noticeOfPrivacity);
                if (isnewTextoIdioma) context.Texto_idioma.InsertOnSubmit(textoIdioma);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// The roles string holds '|'-separated entries of the form code.active.name, e.g.
        /// "ADM.true.Admin|USR.false.User". A null roles string throws on Split, and an active part
        /// that bool.Parse cannot read throws before anything is submitted.
        /// </summary>
        public void SaveParametersSharedDocuments(int CompanyId, string roles, int usuario_registra, DateTime fecha_registro) 
        {
            string[] Roles;
            string rol;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Roles = roles.Split('|');
                foreach (string rol_configuracion in Roles)
                {
                    // The code before the first dot identifies the role; it is looked up together
                    // with the company.
                    rol = rol_configuracion.Split('.')[0];
                    // SingleOrDefault throws if the company already has two rows with this role
                    // code.
                    var isRol = context.Configuracion_Compartir_Documentos.SingleOrDefault(p => p.codigo_rol == rol && p.id_empresa == CompanyId);
                    if (isRol != null)
                    {
                        isRol.id_usuario_modifica = usuario_registra;
                        // Existing rows get the current clock time as their modification time,
                        // while new rows use the caller's fecha_registro.
                        isRol.fecha_modifica = DateTime.Now;
                        // Only the active flag changes on an existing row; the name part of the
                        // entry is not read here.
                        isRol.bit_activo = bool.Parse(rol_configuracion.Split('.')[1]);
                    }
                    else
                    {
                        Configuracion_Compartir_Documentos nuevaConf = new Configuracion_Compartir_Documentos();
                        nuevaConf.id_empresa = CompanyId;
                        nuevaConf.codigo_rol = rol_configuracion.Split('.')[0];
                        // The name is the third dot-separated part, so an entry with fewer than
                        // three parts throws IndexOutOfRangeException, and any text after a
                        // further dot is dropped.
                        nuevaConf.nombre_rol = rol_configuracion.Split('.')[2];
                        nuevaConf.id_usuario_registra = usuario_registra;
                        nuevaConf.fecha_registro = fecha_registro;
                        // New rows start with no modifier or modification date; these are filled
                        // only when a later call finds the row.
                        nuevaConf.id_usuario_modifica = null;
                        nuevaConf.fecha_modifica = null;
                        nuevaConf.bit_activo = bool.Parse(rol_configuracion.Split('.')[1]);

                        context.Configuracion_Compartir_Documentos.InsertOnSubmit(nuevaConf);
                    }
                }
                // A single SubmitChanges writes every queued update and insert, so a parsing
                // failure earlier in the loop leaves the database unchanged.
                context.SubmitChanges();
            }
        }
    }
}
