/*
 * Reads and writes per-company interactive texts that are stored encrypted. Each private getter
 * joins the company's text-settings row to the language text table through a different text id
 * column (welcome, welcome instruction, farewell), picks the row for one language and returns it
 * through Decrypt. SaveNewCandidateTemplate encrypts a message once and writes the same ciphertext
 * to a company parameter's value and to each language row of that parameter's text, all in one
 * SubmitChanges.
 */
using System;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        private String GetWelcomeMessage(ElrerioDataContext context, int companyId, int languageId)
        {
            // SingleOrDefault gives null when the company has no text in this language and throws
            // when more than one row matches; that null is still passed to Decrypt.
            var query = (from eti in context.EmpresaTextosInteractive
                         join ti in context.Texto_idioma on eti.id_texto_bienvenida equals ti.id_texto
                         where eti.id_empresa == companyId && ti.id_idioma == languageId
                         select ti.texto).SingleOrDefault();

            return Decrypt(query);
        }

        private String GetWelcomeInstruction(ElrerioDataContext context, int companyId, int languageId)
        {
            var query = (from eti in context.EmpresaTextosInteractive
                         join ti in context.Texto_idioma on eti.id_texto_instrBienvenida equals ti.id_texto
                         where eti.id_empresa == companyId && ti.id_idioma == languageId
                         select ti.texto).SingleOrDefault();

            return Decrypt(query);
        }

        private String GetGoodBye(ElrerioDataContext context, int companyId, int languageId)
        {
            var query = (from eti in context.EmpresaTextosInteractive
                         join ti in context.Texto_idioma on eti.id_texto_despedida equals ti.id_texto
                         where eti.id_empresa == companyId && ti.id_idioma == languageId
                         select ti.texto).SingleOrDefault();

            return Decrypt(query);
        }

        public void SaveNewCandidateTemplate(Int32 CompanyId, String message)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Single throws unless exactly one parameter has this name, so a missing or
                // duplicated parameter stops the save here.
                int mail_candidate = context.Parametros_Empresa.Where(pe => pe.nombre_parametro == "IJZVvk/PpjhNkB5Mmav+loG67fsJd2gDc9RBPy1OJvY=").Select(pe => pe.id_parametro).Single();

                // This text id may be null and is the key that selects the language rows to
                // overwrite below.
                long? lng_text = (from epe in context.Empresa_Parametros_Empresa
                           where epe.id_empresa == CompanyId && epe.id_parametro == mail_candidate
                           select epe.id_texto).Single();


                Empresa_Parametros_Empresa companyParameter = context.Empresa_Parametros_Empresa.Where(e => e.id_empresa == CompanyId && e.id_parametro == mail_candidate).Single();
                // A null message throws here, before any row has been changed.
                string encryptedMessage = Encrypt(message.ToString());
                companyParameter.valor = encryptedMessage;

                
                
                // Every language row with this text id is updated; if the company's id_texto is
                // null or no row matches, no text row is updated.
                foreach (Texto_idioma languageText in context.Texto_idioma.Where(e => e.id_texto == lng_text).ToList())
                    languageText.texto = encryptedMessage;

                // The parameter value and the text rows are committed together; nothing is written
                // if an earlier Single threw.
                context.SubmitChanges();
            }
        }
    }
}
