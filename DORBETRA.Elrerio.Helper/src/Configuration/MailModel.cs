/*
 * Reads one company's mail settings from the entity context and returns them as a
 * MailConfiguration. Host, user name, password and sender are decrypted before the object is
 * handed back. Callers get null when the company has no settings row. UserEmailInfo and
 * EvaluatorUserEmailInfo are plain property holders with identical members and no behaviour of
 * their own.
 */
using System.Linq;
using System;
using System.Net.Mail;

namespace DORBETRA.Elrerio.Helper.Models.Configuration
{
    public class MailModel
    {
        /// <summary>
        /// Returns null when no Configuracion_Correo row matches companyId. SingleOrDefault throws
        /// InvalidOperationException if more than one row matches, so at most one row per company
        /// is expected.
        /// </summary>
        public static MailConfiguration GetConfiguration(Int32 companyId)
        {
            using (Entities ctx = new Entities())
            {
                var obj = (from cc in ctx.Configuracion_Correo
                           where cc.id_empresa == companyId
                           select new MailConfiguration()
                           {
                               Host = cc.host,
                               Port = cc.puerto ?? 0,
                               UserName = cc.usuario,
                               Password = cc.password,
                               SSL = cc.ssl ?? true,
                               Sender = cc.sender,
                               ubicacion = cc.ubicacion,
                               ubicacion_int = cc.ubicacion_int
                           }).SingleOrDefault();

                // Decryption runs only after the query has materialized the object, because
                // Decrypt is ordinary .NET code and cannot run inside the database projection.
                if (obj != null)
                {
                    // Only these four values pass through Decrypt. ubicacion and ubicacion_int are
                    // returned exactly as stored.
                    obj.Host = DORBETRA.Elrerio.Utility.Encryption.Decrypt(obj.Host);
                    obj.UserName = DORBETRA.Elrerio.Utility.Encryption.Decrypt(obj.UserName);
                    obj.Password = DORBETRA.Elrerio.Utility.Encryption.Decrypt(obj.Password);
                    obj.Sender = DORBETRA.Elrerio.Utility.Encryption.Decrypt(obj.Sender);
                }

                return obj;
            }
        }
    }

    public class MailConfiguration
    {
        public bool SSL
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public string Host
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public string Sender
        {
            get;
            set;
        }

        public string ubicacion
        {
            get;
            set;
        }

        public string ubicacion_int
        {
            get;
            set;
        }
    }

    public class UserEmailInfo
    {
        public string Name { get; set; }

        public string Account { get; set; }

        public string Password { get; set; }

        public string EMail { get; set; }

        public string Subject { get; set; }

        public string TemplateHTML { get; set; }

        public string AccessUrl { get; set; }

        public string SystemName { get; set; }
    }

    public class EvaluatorUserEmailInfo
    {
        public string Name { get; set; }

        public string Account { get; set; }

        public string Password { get; set; }

        public string EMail { get; set; }

        public string Subject { get; set; }

        public string TemplateHTML { get; set; }

        public string AccessUrl { get; set; }

        public string SystemName { get; set; }
    }
}
