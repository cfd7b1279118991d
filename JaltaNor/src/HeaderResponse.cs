using System;

namespace JaltaNor
{
    /// <summary>
    /// Response metadata; Login decides success from responseCode and leaves the other fields
    /// unread.
    /// </summary>
    public class HeaderResponse
    {
        private string _operationCode;

        private string _responseCode;

        private string _responseDescription;

        /// <summary>
        /// Typed as a string: this fits the sample where reasons is empty text, but it cannot take
        /// the array form in the failure sample.
        /// </summary>
        private string _reasons;

        private string _responseTime;

        /// <summary>
        /// A DateTime, not a string, so the serializer must be able to convert the responseDateTime
        /// text or deserialization fails.
        /// </summary>
        private DateTime _responseDateTime;

        public string operationCode
        {
            get { return this._operationCode; }
            set { this._operationCode = value; }
        }
        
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
       

        public string reasons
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
