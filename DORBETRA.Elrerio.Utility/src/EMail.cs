/*
 * Sends HTML email over SMTP using an EMailConfiguration. SendEmail first validates the server and
 * content settings, then CreateEMail assembles the message. Inside it, GetMailContent picks and
 * fills the body, GetMailSender picks the From address, and semicolon-separated recipient lists
 * are split into To, CC and Bcc. An optional JPEG is attached as a linked resource with a fixed
 * content id so the HTML can embed it. IsValidEMail is a separate pattern check on a single
 * address string.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Utility
{
    #region <Main Class>
    public static class EMail
    {
        /// <summary>
        /// Validation errors are raised as plain Exception with Spanish messages before any
        /// connection is made. SMTP failures from Send propagate unchanged. The message and the
        /// client are both disposed once sending ends.
        /// </summary>
        public static void SendEmail(EMailConfiguration config)
        {
            ValidateServerMailConfig(config);

            using (MailMessage Mail = CreateEMail(config))
            using (SmtpClient client = new SmtpClient(config.ServerSMTP, config.ServerPort))
            {
                client.EnableSsl = config.UseSSL;
                client.Credentials = new NetworkCredential(config.UserName, config.UserPassword);
                client.Send(Mail);
            }
        }
        private static MailMessage CreateEMail(EMailConfiguration config)
        {
            string strTemplatedHtml = GetMailContent(config);

            MailMessage _mensaje = new MailMessage();
            // Content goes only into alternate views, and the view built below is HTML, so plain
            // MsgContentText is also delivered as HTML markup.
            _mensaje.BodyEncoding = Encoding.UTF8;
            _mensaje.IsBodyHtml = true;
            _mensaje.Priority = MailPriority.Normal;
            _mensaje.From = new MailAddress(GetMailSender(config));

            _mensaje.Subject = config.MsgSubject;
            if (!string.IsNullOrEmpty(config.MsgTo))
            {
                string[] _MsgTo = config.MsgTo.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string _item in _MsgTo)
                    _mensaje.To.Add(_item);
            }
            if (!string.IsNullOrEmpty(config.MsgCC))
            {
                string[] _MsgCC = config.MsgCC.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string _item in _MsgCC)
                    _mensaje.CC.Add(_item);
            }
            if (!string.IsNullOrEmpty(config.MsgCO))
            {
                string[] _MsgCO = config.MsgCO.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string _item in _MsgCO)
                    _mensaje.Bcc.Add(_item);
            }

            // This view and the HTML view's linked resource both use the id "uniqueId", so the
            // HTML content can reference the image as cid:uniqueId.
            if (config.MsgContentUrlImage != null)
                _mensaje.AlternateViews.Add(CreateImageMailView(config.MsgContentUrlImage, "uniqueId"));

            AlternateView _htmlView = CreateHtmlView(strTemplatedHtml);
            if (config.MsgContentUrlImage != null)
                _htmlView.LinkedResources.Add(CreateImageResource(config.MsgContentUrlImage, "uniqueId"));
            _mensaje.AlternateViews.Add(_htmlView);

            return _mensaje;
        }
        private static string GetMailSender(EMailConfiguration config)
        {
            if (!string.IsNullOrEmpty(config.MsgSender))
                return config.MsgSender;

            if (!string.IsNullOrEmpty(config.MsgTo))
            {
                string[] _MsgTo = config.MsgTo.Split(new char[] { ';' });
                return _MsgTo[0];
            }
            if (!string.IsNullOrEmpty(config.MsgCC))
            {
                string[] _MsgCC = config.MsgCC.Split(new char[] { ';' });
                return _MsgCC[0];
            }
            if (!string.IsNullOrEmpty(config.MsgCO))
            {
                string[] _MsgCO = config.MsgCO.Split(new char[] { ';' });
                return _MsgCO[0];
            }
            return "noreply@mailer.example";
        }
        /// <summary>
        /// Checks run in this order, and the first missing setting throws; port 0 counts as
        /// missing. A template Uri counts as content even if the file does not exist, and that only
        /// fails later when GetMailContent reads it.
        /// </summary>
        private static void ValidateServerMailConfig(EMailConfiguration config)
        {
            if (string.IsNullOrEmpty(config.ServerSMTP))
                throw new Exception("No se proporciono el nombre o ip del servidor de correo electrónico.");

            if (config.ServerPort == 0)
                throw new Exception("No se proporciono el puerto por el cual se conectara al servidor de correo electrónico.");

            if (string.IsNullOrEmpty(config.UserName))
                throw new Exception("No se proporciono el nombre de usuario del servicio de correo electrónico");

            if (string.IsNullOrEmpty(config.UserPassword))
                throw new Exception("No se proporciono la contraseña de usuario del servicio de correo electrónico");

            if (string.IsNullOrEmpty(config.MsgTo)
                && string.IsNullOrEmpty(config.MsgCC)
                && string.IsNullOrEmpty(config.MsgCO))
                throw new Exception("No se proporciono ningun destinatario de correo electrónico");

            if (string.IsNullOrEmpty(config.MsgContentText)
                && string.IsNullOrEmpty(config.MsgContentHTML)
                && config.MsgContentUrlTemplate == null)
                throw new Exception("No se proporciono el contenido del correo electrónico");
        }
        /// <summary>
        /// Text takes precedence, then HTML, then the template file; once one is non-empty, the
        /// later ones are ignored. If none applies, the result is an empty string.
        /// </summary>
        private static string GetMailContent(EMailConfiguration config)
        {
            string _msgContent = string.Empty;
            if (!string.IsNullOrEmpty(config.MsgContentText))
            {
                _msgContent = config.MsgContentText;
            }
            else if (!string.IsNullOrEmpty(config.MsgContentHTML))
            {
                _msgContent = config.MsgContentHTML;
            }
            else if (config.MsgContentUrlTemplate != null)
            {
                // Only the Uri's LocalPath is read, so the template must be a local file.
                _msgContent = File.ReadAllText(config.MsgContentUrlTemplate.LocalPath);
            }

            if (config.MsgContentParametersReplace != null)
            {
                // For each key K, every "@K" is replaced by its value, in the dictionary's
                // enumeration order; for example, {Name: Ana} turns "Hola @Name" into "Hola Ana".
                // When one key is a prefix of another, such as Id and IdUser, whichever is applied
                // first also rewrites the start of the longer placeholder. A null value throws
                // NullReferenceException.
                IDictionaryEnumerator _IDictionaryEnumerator = ((IDictionary)config.MsgContentParametersReplace).GetEnumerator();
                while (_IDictionaryEnumerator.MoveNext())
                {
                    _msgContent = _msgContent.Replace("@" + _IDictionaryEnumerator.Key, _IDictionaryEnumerator.Value.ToString());
                }
            }
            return _msgContent;
        }
        /// <summary>
        /// Builds a Base64-encoded JPEG view from the file at the Uri's LocalPath and attaches the
        /// same image as a linked resource with the same content id.
        /// </summary>
        private static AlternateView CreateImageMailView(Uri imageUri, string imageId)
        {
            string _strUrlImage = imageUri.LocalPath;
            LinkedResource _ImageResource = CreateImageResource(imageUri, imageId);

            return new AlternateView(_strUrlImage, MediaTypeNames.Image.Jpeg)
            {
                LinkedResources = { _ImageResource },
                ContentId = imageId,
                TransferEncoding = TransferEncoding.Base64
            };
        }
        /// <summary>
        /// The image file at the Uri's LocalPath as a JPEG linked resource with the given ContentId.
        /// </summary>
        private static LinkedResource CreateImageResource(Uri imageUri, string imageId)
        {
            return new LinkedResource(imageUri.LocalPath, MediaTypeNames.Image.Jpeg) { ContentId = imageId };
        }
        private static AlternateView CreateHtmlView(string strTemplatedHtml)
        {
            return AlternateView.CreateAlternateViewFromString(strTemplatedHtml, Encoding.UTF8, MediaTypeNames.Text.Html);
        }
        public static bool IsValidEMail(string email)
        {
            string pattern = @"[A-Za-z0-9\._%-]+@[A-Za-z0-9\.-]+\.[A-Za-z]{2,10}";
            if (Regex.IsMatch(email, pattern))
            {
                if (Regex.Replace(email, pattern, string.Empty).Length == 0)
                    return true;
                return false;
            }
            else
            {
                return false;
            }
        }
    }
    #endregion
}
