/*
 * Builds and sends one HTML email from a template file, using SMTP settings loaded per company and
 * key code. The constructor fills a shared MailMessage through property setters, loads the
 * configuration, and only then creates the SmtpClient from the loaded host, port, SSL flag and
 * credentials. SendMail reads the template, replaces "@key" markers from the parameter dictionary,
 * attaches the image and HTML views, and sends synchronously. It returns an empty string on
 * success or an error text. SmtpHelper separately probes a server by expecting a 220 greeting and
 * then a 250 reply to HELO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Net.Configuration;
using DORBETRA.Olympus.Presenters.Utils;
using System.Data;

namespace DORBETRA.Olympus.Application
{
    public class MailUtils
    {
        /// <summary>
        /// Template del email a enviar
        /// </summary>
        private string _strTemplate;

        /// <summary>
        /// URL del logo de la empresa
        /// </summary>
        private string _strLogo;

        /// <summary>
        /// Holds the template text between reading it in SendMail and building the HTML view;
        /// GetParams replaces markers in place here.
        /// </summary>
        private StringBuilder strTemplatedHtml;

        /// <summary>
        /// Diccionario con los parametros del correo
        /// </summary>
        private Dictionary<string, string> _mailparams;
        private int _companyid;

        /// <summary>
        /// The To, Cc, From and Subject setters write into this message, so it must exist before
        /// any of them runs; SendMail disposes it after the send attempt.
        /// </summary>
        public MailMessage _correo;


        private PresenterUtils objPresenter;

        private string _host;
        private string _username;
        private string _password;
        private string _sender;
        private int _port;
        private bool _enablessl;
        /// <summary>
        /// Set by LoadMailConfig; when false, SendMail returns a message instead of sending.
        /// </summary>
        private bool _existsEmailConfiguration;

        /// <summary>
        /// Built once in the constructor from the settings loaded there, so later changes to Host,
        /// Port or the credentials do not reach it.
        /// </summary>
        SmtpClient smtp;

        /// <summary>
        /// SendEmailResponse recovers an instance of this delegate from the async state to end the
        /// call.
        /// </summary>
        private delegate void SendEmailDelegate(MailMessage m);
        public MailUtils(string strTemplateURL, string strTo, string strCC, string strSubject,
                                            Dictionary<string, string> parametros, string LogoUrl, int CompanyID, string KeyCode)
        {
            // Created first because the To, Cc, Subject and From setters add to this message.
            _correo = new MailMessage();

            // CompanyID is set before LoadMailConfig because the configuration lookup is keyed by
            // it. That lookup must also precede GetSmtp, which reads the values it loads.
            this.CompanyID = CompanyID;
            //Si la configuracion de EMAIL esta definida para empresa, usarla

            LoadMailConfig(KeyCode);

            strTemplatedHtml = new StringBuilder();

            TemplateURL = strTemplateURL;
            To = strTo;
            if (!String.IsNullOrEmpty(strCC))
                Cc = strCC;
            Subject = strSubject;
            EMailParams = parametros;
            LogoURL = LogoUrl;

            // When no configuration row was found, the client gets a null host, port 25, SSL off
            // and no credentials.
            smtp = GetSmtp();
        }
        /// <summary>
        /// Reads the first row of the company's mail configuration, and the row counts only if its
        /// host column is non-empty. Int32.Parse and Boolean.Parse throw on a malformed port or ssl
        /// value, and setting From throws when the sender is not a valid address. When no usable
        /// row exists, only the flag is cleared and the other settings keep their defaults.
        /// </summary>
        public void LoadMailConfig(string KeyCode)
        {
            objPresenter = new PresenterUtils();
            DataTable result = objPresenter.GetMailConfiguration(this.CompanyID, KeyCode);

            if (result.Rows.Count > 0 && !result.Rows[0]["host"].ToString().Equals(String.Empty))
            {
                From = result.Rows[0]["sender"].ToString();
                Host = result.Rows[0]["host"].ToString();
                UserName = result.Rows[0]["usuario"].ToString();
                Password = result.Rows[0]["password"].ToString();
                // The Port setter turns a stored port of 0 or less into 25, so "0" gives 25.
                Port = Int32.Parse(result.Rows[0]["puerto"].ToString());
                EnableSSL = Boolean.Parse(result.Rows[0]["ssl"].ToString());
                ExistsEmailConfiguration = true;
            }
            else
            {
                ExistsEmailConfiguration = false;
            }
        }
        #region Propiedades
        /// <summary>
        /// Propiedad de la empresa propietaria del template
        /// </summary>
        public int CompanyID
        {
            get
            {
                return _companyid;
            }
            set
            {
                _companyid = value;
            }
        }
        /// <summary>
        /// URL completo del archivo del template a cargarse
        /// </summary>
        /// <returns></returns>
        public string TemplateURL
        {
            get
            {
                return _strTemplate;
            }
            set
            {
                _strTemplate = value;
            }
        }
        /// <summary>
        /// Receptor del correo
        /// </summary>
        public string To
        {
            // Always returns an empty string; recipients live only in the message's To collection,
            // and each assignment adds to it rather than replacing it.
            get { return ""; }
            set { if (value.Length > 0) _correo.To.Add(value); }
        }
        /// <summary>
        /// Emisor del correo
        /// </summary>
        public string From
        {
            get
            {
                return _sender;
            }
            set
            {
                _sender = value;
                // Keeps the raw string for the getter and also sets the message sender, so an
                // invalid address fails here.
                _correo.From = new MailAddress(value);
            }
        }
        /// <summary>
        /// Receptor con copia al correo
        /// </summary>
        public string Cc
        {
            get { return ""; }
            // Only null is filtered here; the constructor also skips empty strings before
            // assigning.
            set { if (value != null) _correo.CC.Add(value); }
        }
        /// <summary>
        /// Titulo del correo
        /// </summary>
        public string Subject
        {
            get { return _correo.Subject; }
            set { _correo.Subject = value; }
        }
        /// <summary>
        /// Diccionario con los parametros a reemplazar en el template
        /// </summary>
        public Dictionary<string, string> EMailParams
        {
            get { return _mailparams; }
            set { _mailparams = value; }
        }
        /// <summary>
        /// Logo de la empresa al cual se enviara el correo
        /// </summary>
        public string LogoURL
        {
            get
            {
                return _strLogo;
            }
            set
            {
                _strLogo = value;
            }
        }
        public string Host
        {
            get
            {
                return _host;
            }
            set
            {
                _host = value;
            }
        }
        public string UserName
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }
        public int Port
        {
            get
            {
                // Both accessors map non-positive values to 25, so the getter never returns less
                // than 1. Example: Port = -3 stores 25.
                return _port > 0 ? _port : 25;
            }
            set
            {
                _port = value > 0 ? value : 25;
            }
        }
        public bool EnableSSL
        {
            get
            {
                return _enablessl;
            }
            set
            {
                _enablessl = value;
            }
        }
        public bool ExistsEmailConfiguration
        {
            get
            {
                return _existsEmailConfiguration;
            }
            set
            {
                _existsEmailConfiguration = value;
            }
        }
        #endregion


        #region Metodos
        /// <summary>
        /// Crea el cliente SMTP para el envio del correo
        /// </summary>
        /// <returns>SMTP client</returns>
        private SmtpClient GetSmtp()
        {
            //OJO: LOS PARAMETROS SON POR EMPRESA
            SmtpClient objSMTPClient = new SmtpClient();
            // When no host was loaded, the client keeps the default host it was constructed with.
            if (Host != null)
                objSMTPClient.Host = Host;

            objSMTPClient.Port = Port;

            objSMTPClient.EnableSsl = EnableSSL;

            // Credentials are attached only when both values are non-null. A loaded configuration
            // row supplies both, as empty strings at worst, because DBNull converts to an empty
            // string.
            if (UserName != null && Password != null)
                objSMTPClient.Credentials = new System.Net.NetworkCredential(UserName, Password);

            //Return the configured client for usage
            return objSMTPClient;
        }

        /// <summary>
        /// Hace un reemplazo de los parametros en el template
        /// </summary>
        public void GetParams()
        {
            // Replaces every "@key" in the template text with its value, in the dictionary's
            // enumeration order, so it must run after the template is appended. Example: key
            // "Total" with value "100" turns "@Total" into "100". The replacement is plain text,
            // so a key that is a prefix of another marker also matches inside it, as "@Id" does
            // inside "@IdCompany". A null value throws on ToString.
            System.Collections.IDictionaryEnumerator myEnumerator = EMailParams.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                strTemplatedHtml.Replace("@" + myEnumerator.Key, myEnumerator.Value.ToString());
            }
        }

        /// <summary>
        /// Se crea el subcorreo
        /// </summary>
        /// <param name="ImageURL"></param>
        /// <param name="Imgid"></param>
        public void CreateImageMailView(string ImageURL, string Imgid)
        {
            // With a non-null path, adds an alternate view whose content is the image file itself.
            // The view carries the same image as a linked resource under the given content id and
            // is sent base64.
            if (ImageURL != null)
            {
                LinkedResource IMG = new LinkedResource(ImageURL, "image/jpg");
                IMG.ContentId = Imgid;
                AlternateView alvImage = new AlternateView(ImageURL, "image/jpeg");
                alvImage.LinkedResources.Add(IMG);
                alvImage.ContentId = Imgid;
                alvImage.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                _correo.AlternateViews.Add(alvImage);
            }
        }
        /// <summary>
        /// Se crea la vista del correo
        /// </summary>
        public void CreateHtmlView()
        {
            // Built from the text after marker replacement. Its logo resource gets content id
            // "uniqueId", the same id SendMail gives the image view.
            AlternateView alvHtml = AlternateView.CreateAlternateViewFromString(strTemplatedHtml.ToString(), null, "text/html");
            if (LogoURL != null)
                alvHtml.LinkedResources.Add(new LinkedResource(LogoURL, "image/jpeg") { ContentId = "uniqueId" });
            _correo.AlternateViews.Add(alvHtml);
        }
        /// <summary>
        /// Proceso final, procesa y envía el correo
        /// </summary>
        public string SendMail()
        {
            //Sí existe alguna configuración, se envía el correo, sino no se intenta enviar.
            if (ExistsEmailConfiguration)
            {
                _correo.IsBodyHtml = true;
                // An empty template path skips reading the file and uses the subject as the body;
                // the HTML view is then skipped too, leaving only the image view when LogoURL is
                // set.
                string _template = TemplateURL;
                if (_template.Length > 0)
                    strTemplatedHtml.Append(File.ReadAllText(_template));
                else
                {
                    _correo.Body = Subject;
                    _correo.IsBodyHtml = true;
                }

                if (EMailParams != null)
                    GetParams();

                // Runs whether or not a template was read, so a set LogoURL always produces the
                // image view.
                CreateImageMailView(LogoURL, "uniqueId");

                if (_template.Length > 0)
                    CreateHtmlView();

                _correo.Priority = MailPriority.Normal;
                // The message is disposed when the send returns, so each instance can send only
                // once.
                using (_correo)
                    return SendsEmail(_correo, true);
            }
            else
                return "El correo no pudo ser enviado, falta parámetros de configuración. Verifique la sección ''Configuraciones > Correo''.";
        }
        /// <summary>
        /// Metodo para envio de correo electrónico
        /// </summary>
        /// <param name="m">Mensaje a enviar</param>
        /// <returns>string</returns>
        public string SendsEmail(MailMessage m, Boolean Async)
        {
            // Sends synchronously and turns each failure into a returned text; an empty string
            // means success.
            try
            {
                smtp.Send(m);

                return String.Empty;
            }
            catch (SmtpFailedRecipientException e)
            {
                // The recipient failure is caught before its base type SmtpException, and both add
                // the inner exception's message when one exists.
                return "Ha ocurrido el siguiente error al tratar de enviar el correo: " +
                    e.Message + " " + (e.InnerException != null ? e.InnerException.Message : String.Empty);
            }
            catch (SmtpException e)
            {
                return "Ha ocurrido el siguiente error al tratar de enviar el correo: " +
                    e.Message + " " + (e.InnerException != null ? e.InnerException.Message : String.Empty);
            }
            catch (Exception e)
            {
                return "Ha ocurrido el siguiente error al tratar de enviar el correo: " +
                    e.Message;
            }
        }

        /// <summary>
        /// Matches the SmtpClient SendCompleted signature and turns either an error or a
        /// cancellation into a thrown exception with the same text.
        /// </summary>
        private void MailDeliveryComplete(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                throw new Exception("Error en el envío de Correo Electrónico.");
            }

            if (e.Cancelled)
            {
                throw new Exception("Error en el envío de Correo Electrónico.");
            }
        }

        /// <summary>
        /// Ends a SendEmailDelegate call whose delegate was passed as the async state. If ending it
        /// throws, any pending asynchronous send on the shared client is cancelled.
        /// </summary>
        private void SendEmailResponse(IAsyncResult ar)
        {
            SendEmailDelegate sd = (SendEmailDelegate)ar.AsyncState;

            try
            {
                sd.EndInvoke(ar);
            }
            catch
            {
                smtp.SendAsyncCancel();
            }
        }
        #endregion
    }
    public static class SmtpHelper
    {
        /// <summary>
        /// Resolves the name and uses only its first address. DNS, port-parsing and connection
        /// errors propagate as exceptions, while a wrong reply code returns false. The socket is
        /// closed when the method returns.
        /// </summary>
        public static bool TestConnection(string smtpServerAddress, string port)
        {
            IPHostEntry hostEntry = Dns.GetHostEntry(smtpServerAddress);
            IPEndPoint endPoint = new IPEndPoint(hostEntry.AddressList[0], int.Parse(port));

            using (Socket tcpSocket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
            {
                tcpSocket.Connect(endPoint);
                if (CheckResponse(tcpSocket, 220) == false) return false;
                // Send HELO and check response
                SendData(tcpSocket, string.Format("HELO {0}\r\n", Dns.GetHostName()));
                if (CheckResponse(tcpSocket, 250) == false) return false;
                return true;
            }
        }
        private static void SendData(Socket socket, string data)
        {
            // Sends the whole command as ASCII in one call, including the CRLF terminator that
            // SMTP requires.
            byte[] dataArray = Encoding.ASCII.GetBytes(data);
            socket.Send(dataArray, 0, dataArray.Length, SocketFlags.None);
        }
        private static bool CheckResponse(Socket socket, int expectedCode)
        {
            // Polls every 100 ms until the server has sent something, closes the connection, or
            // the five-minute SMTP reply timeout (RFC 5321) passes.
            int waited = 0;
            while (socket.Available == 0)
            {
                if (waited >= 300000 || (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0))
                    return false;
                System.Threading.Thread.Sleep(100);
                waited += 100;
            }
            // Reads the bytes available so far and takes their first three characters as the reply
            // code. Example: "220 ready" gives 220. A multi-line reply is judged by its first code
            // only, and non-numeric leading characters make Convert.ToInt32 throw.
            byte[] responseArray = new byte[1024];
            socket.Receive(responseArray, 0, socket.Available, SocketFlags.None);
            string responseData = Encoding.ASCII.GetString(responseArray);
            int responseCode = Convert.ToInt32(responseData.Substring(0, 3));
            if (responseCode == expectedCode)
            {
                return true;
            }
            else return false;
        }
    }
}
