/*
 * Holds the SMTP server settings, fixed at construction through private setters, along with the
 * per-message fields that EMail reads when it builds and sends a message.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Utility
{
    public class EMailConfiguration
    {
        public EMailConfiguration(string serverSMTP, int serverPort, bool useSSL, string userName, string userPassword)
        {
            this.ServerSMTP = serverSMTP;
            this.ServerPort = serverPort;
            this.UseSSL = useSSL;
            this.UserName = userName;
            this.UserPassword = userPassword;
        }
        public string ServerSMTP { get; private set; }
        public int ServerPort { get; private set; }
        public bool UseSSL { get; private set; }
        public string UserName { get; private set; }
        public string UserPassword { get; private set; }

        /// <summary>
        /// When this is empty, EMail uses the first address of MsgTo, MsgCC or MsgCO as the sender.
        /// </summary>
        public string MsgSender { get; set; }
        public string MsgSubject { get; set; }
        /// <summary>
        /// Each recipient field takes semicolon-separated addresses; MsgCO fills the Bcc list.
        /// </summary>
        public string MsgTo { get; set; }
        public string MsgCC { get; set; }
        public string MsgCO { get; set; }
        public string MsgContentText { get; set; }
        public string MsgContentHTML { get; set; }
        public Uri MsgContentUrlImage { get; set; }
        public Uri MsgContentUrlTemplate { get; set; }
        /// <summary>
        /// Keys are given without the "@" that marks their placeholders in the body.
        /// </summary>
        public Dictionary<string, string> MsgContentParametersReplace { get; set; }
    }
}
