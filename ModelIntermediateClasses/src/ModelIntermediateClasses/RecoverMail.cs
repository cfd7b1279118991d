/*
 * Groups an AccessUrl, a KeyCode and a Message string with a list of RecoverMailUser entries, so
 * one instance can carry several accounts at once. All four start as null and are stored as given.
 * The class builds no URL and validates no code.
 */
using System.Collections.Generic;

namespace ModelIntermediateClasses
{
    public class RecoverMail
    {
        #region Properties

        private string _AccessUrl = null;
        /// <summary>
        /// AccessUrl
        /// </summary>
        public string AccessUrl
        {
            get { return _AccessUrl; }
            set {

                // AccessUrl is kept as a plain string; nothing here checks that it is a
                // well-formed URL.
                if (_AccessUrl!=value) 
                { 
                    _AccessUrl = value;
                } 

            }
        }

        private string _KeyCode = null;
        /// <summary>
        /// KeyCode
        /// </summary>
        public string KeyCode
        {
            get { return _KeyCode; }
            set {

                if (_KeyCode!=value) 
                { 
                    _KeyCode = value;
                } 

            }
        }

        private string _Message = null;
        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get { return _Message; }
            set {

                if (_Message!=value) 
                { 
                    _Message = value;
                } 

            }
        }


        /// <summary>
        /// Accounts stays null until it is assigned, so code that loops over it must handle null as
        /// well as an empty list. The setter keeps the caller's list object, not a copy.
        /// </summary>
        private List<RecoverMailUser> _Accounts = null;
        /// <summary>
        /// Accounts
        /// </summary>
        public List<RecoverMailUser> Accounts
        {
            get { return _Accounts; }
            set
            {

                if (_Accounts != value)
                {
                    _Accounts = value;
                }

            }
        }


        #endregion

    }
}
