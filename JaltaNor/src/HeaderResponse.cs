/*
 * Holds the header part of the service reply, with one property per JSON key so
 * JavaScriptSerializer can fill it by name. Most values stay as strings, operationCode and
 * responseTime included, while responseDateTime is typed as DateTime and reasons stays untyped.
 */
using System;

namespace JaltaNor
{
    public class HeaderResponse
    {
        private string _operationCode;

        private string _responseCode;

        private string _responseDescription;

        /// <summary>
        /// Typed as an object: it takes both the empty text of the success sample and the array
        /// of reasons of the failure sample.
        /// </summary>
        private object _reasons;

        private string _responseTime;

        private DateTime _responseDateTime;

        public string operationCode
        {
            get { return this._operationCode; }
            set { this._operationCode = value; }
        }
        
        /// <summary>
        /// Login does not read this property; IsResponseCodeOK looks up the same key in the raw
        /// JSON instead.
        /// </summary>
        public string responseCode
        {
            get { return this._responseCode; }
            set { this._responseCode = value; }
        }
        

        public string responseDescription
        {
            get { return this._responseDescription; }
            set { this._responseDescription = value; }
        }
       

        public object reasons
        {
            get { return this._reasons; }
            set { this._reasons = value; }
        }
        

        public string responseTime
        {
            get { return this._responseTime; }
            set { this._responseTime = value; }
        }
       

        public DateTime responseDateTime
        {
            get { return this._responseDateTime; }
            set { this._responseDateTime = value; }
        }
    }
}
