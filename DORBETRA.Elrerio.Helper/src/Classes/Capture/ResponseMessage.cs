/*
 * Carries the result of an operation as a success flag plus a message text.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Capture
{
    
    public class ResponseMessage
    {
        /// <summary>
        /// Leaves IsSuccess false and Msg null until they are set.
        /// </summary>
        public ResponseMessage()
        {
            
        }

        public ResponseMessage(bool isSuccess, string msg)
        {
            IsSuccess = isSuccess;
            Msg = msg;
        }
        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
    }
}
