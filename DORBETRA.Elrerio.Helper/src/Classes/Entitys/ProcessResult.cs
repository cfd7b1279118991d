/*
 * Reports whether an operation succeeded, with a message. The parameterless constructor leaves
 * IsSuccess false and Msg null.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class ProcessResult
    {
        public ProcessResult(bool isSuccess, string msg)
        {
            IsSuccess = isSuccess;
            Msg = msg;
        }
        public ProcessResult()
        {
        }

        public bool IsSuccess { get; set; }
        public string Msg { get; set; }
    }
}
