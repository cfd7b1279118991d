namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    /// <summary>
    /// Clase Generica que nos permite crear un mensaje con diferentes parametros.
    /// </summary>
    public class ResponseMessage
    {
        /// <summary>
        /// Empty constructor for deserialization; IsSuccess is then false and Msg null.
        /// </summary>
        public ResponseMessage(){}
        /// <summary>
        /// Builds a result with its success flag and message in one step.
        /// </summary>
        public ResponseMessage(bool isSuccess, string msg)
        {
            this.IsSuccess = isSuccess;
            this.Msg = msg;
          }


        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
    }
}
